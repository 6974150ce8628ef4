/*
 * One node of a tree, linked to its parent through string IDs, with short and full display text
 * and a required active flag.
 */
namespace Garratix.BusinessLogic.Doctors
{
    public class DepartmentUserDeviceTreeNode
    {
        public string EntityID { get; set; } 
        public string ParentID { get; set; }
        public string Text { get; set; }
        public string FullText { get; set; }
        public bool IsActive { get; set; }
    }
}
