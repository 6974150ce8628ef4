/*
 * One location tree node. Its Int32 ParentID reads 0 when absent, unlike the string ParentID of
 * JsonTreeNode.
 */
using System;

namespace Garratix.Web.API.DTO.Cmn
{
    public class JsonLocationTreeNode : BaseJsonObject
    {
        public String EntityID { get; set; }
        public Int32 ParentID { get; set; }
        public String Text { get; set; }
        public String FullText { get; set; }
        public Byte Code { get; set; }
    }
}
