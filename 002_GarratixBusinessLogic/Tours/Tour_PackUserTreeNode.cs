/*
 * Node for a tree of packs and users, keyed by string EntityID and ParentID, with short and full
 * text and an optional UserTypeID.
 */
using System;

namespace Garratix.BusinessLogic.Tours
{
    public class Tour_PackUserTreeNode
    {
        public string EntityID { get; set; }
        public string ParentID { get; set; }
        public string Text { get; set; }
        public string FullText { get; set; }
        public Nullable<byte> UserTypeID { get; set; }
    } // end class Tour_PackUserTreeNode
}// end namespace Garratix.BusinessLogic.Tours
