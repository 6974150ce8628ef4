/*
 * One node of a department-and-user combo tree, where ParentID refers to another node's EntityID
 * and both are strings.
 */
namespace Garratix.API.DTO.Cmn
{
    public class JsonComboTreeDepartmentUserNode
    {
       
        public string EntityID { get; set; }
        public string ParentID { get; set; }
        public string Text { get; set; }
        public string FullText { get; set; }
        public bool IsActive { get; set; }
        public byte? UserTypeID { get; set; }
    }
}
