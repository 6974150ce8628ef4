/*
 * Describes one department search result. Each ID (department, parent department, SazmanID,
 * SazmanMarkazID) is paired with its name text, and there is an IsActive flag and a
 * DepartmentFullText string; the class inherits BaseJsonObject and has no behavior.
 */
using System;

namespace Garratix.Web.API.DTO.Doctors
{
    public class JsonDepartment_Search : BaseJsonObject
    {
        public short DepartmentID { get; set; }
        public string Name { get; set; }
        public Nullable<short> ParentDepartmentID { get; set; }
        public string ParentDepartmentName { get; set; }
        public Nullable<int> SazmanID { get; set; }
        public Nullable<int> SazmanMarkazID { get; set; }
        public string SazmanMarkazName { get; set; }
        public string SazmanName { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public string DepartmentFullText { get; set; }
    }
}
