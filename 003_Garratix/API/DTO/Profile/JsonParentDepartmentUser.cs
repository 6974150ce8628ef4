/*
 * Row pairing a department, with its parent and full text, with a user; the nullable user fields
 * let a row hold no user values.
 */
namespace Garratix.API.DTO.Profile
{
    public class JsonParentDepartmentUser
    {       
        public string Department_Name { get; set; }
        public string DepartmentFullText { get; set; }
        public string User_DisplayName { get; set; }
        public string DepartmentID { get; set; }
        public string ParentDepartmentID { get; set; }
        public int? UserID { get; set; }
        public bool? Department_IsActive { get; set; }
        public bool? User_IsActive { get; set; }
    }
}
