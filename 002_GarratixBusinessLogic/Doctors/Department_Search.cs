/*
 * Search-result row for a department, pairing the parent department, Sazman and SazmanMarkaz IDs
 * with their names, plus a full-text label.
 */
namespace Garratix.BusinessLogic.Doctors
{
    public class Department_Search : BaseEntity
    {
        /// <summary>
        /// DepartmentID and ParentDepartmentID are shorts, matching DepartmentID in
        /// DoctorDepartmentGrade.
        /// </summary>
        public short DepartmentID { get; set; }
        public string Name { get; set; }
        public short? ParentDepartmentID { get; set; }
        public string ParentDepartmentName { get; set; }
        public int? SazmanID { get; set; }
        public int? SazmanMarkazID { get; set; }
        public string SazmanMarkazName { get; set; }
        public string SazmanName { get; set; }
        public bool? IsActive { get; set; }
        public string DepartmentFullText { get; set; }

    }
}
