/*
 * Describes one Location with its parent, holding both IDs as strings, along with the names,
 * nullable active flags and a full text.
 */
using System.Web;

namespace Garratix.API.DTO.Cmn
{
    public class JsonChildLocation
    {
        public string ParentLocationID { set; get; }

        public bool? Location_IsActive { set; get; }

        public bool? ParentLocation_IsActive { set; get; }

        public string Location_Name { set; get; }

        public string LocationFullText { set; get; }

        public string LocationID { set; get; }

        public string ParentLocation_Name { set; get; }
    }
}
