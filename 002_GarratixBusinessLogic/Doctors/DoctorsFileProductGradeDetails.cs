/*
 * Holds Code, Name, PFullDate and DisplayName texts with a ProductID that, unlike in
 * DoctorsFileProductGrade, can be null.
 */
namespace Garratix.BusinessLogic.Doctors
{
    public partial class DoctorsFileProductGradeDetails
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public string PFullDate { get; set; }
        public string DisplayName { get; set; }
        public int? ProductID { get; set; }
    }
}
