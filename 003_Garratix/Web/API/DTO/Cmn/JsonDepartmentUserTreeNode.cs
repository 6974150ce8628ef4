/*
 * Holds one node of a department and user tree, keyed by string EntityID and ParentID, with a
 * short Text and a longer FullText.
 */
using System.Xml.Serialization;

namespace Garratix.Web.API.DTO.Cmn
{
    public class JsonDepartmentUserTreeNode : BaseJsonObject
    {
        public string EntityID { get; set; }
        public string ParentID { get; set; }
        public string Text { get; set; }
        public string FullText { get; set; }
    }
}
