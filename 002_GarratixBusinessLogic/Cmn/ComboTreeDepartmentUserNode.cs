/*
 * The same node shape as ComboTreeGenericNode plus a nullable byte UserTypeID (0–255), which stays
 * null for nodes that have none.
 */
using System;

namespace Garratix.BusinessLogic.Cmn
{
    public class ComboTreeDepartmentUserNode
    {
        public string EntityID { get; set; }
        public string ParentID { get; set; }
        public string Text { get; set; }
        public string FullText { get; set; }
        public Boolean IsActive { get; set; }

        public byte? UserTypeID { get; set; }
    }
}
