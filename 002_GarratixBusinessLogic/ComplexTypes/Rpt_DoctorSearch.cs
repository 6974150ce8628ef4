/*
 * Plain search-report row for doctors: an integer DoctorID plus name, location, address and skill
 * strings, with no logic.
 */
namespace Garratix.BusinessLogic.ComplexTypes
{
    public class Rpt_DoctorSearch
    {
        public int DoctorID { get; set; }
        public string DoctorName { get; set; }
        public string DoctorLocation { get; set; }
        public string DoctorAddress { get; set; }
        public string DoctorSkill { get; set; }
    }
}
