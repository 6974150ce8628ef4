/*
 * Display row for a doctor's product grade, pairing the grade's keys and audit IDs with a product
 * name and a code. ProductID is nullable while ProductGradeID is not.
 */
namespace Garratix.BusinessLogic.Doctors
{
    public class DoctorProductGrade_Show
    {
        public int DoctorProductGradeId { get; set; }
        public int DoctorID { get; set; }
        public int? ProductID { get; set; }
        public int? InsertEditDateID { get; set; }
        public int? InsertEditUserID { get; set; }
        public int ProductGradeID { get; set; }
        public string ProductName { get; set; }
        public string Code { get; set; }
    }
}
