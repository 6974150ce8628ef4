/*
 * Holds one route search row with an ID, a name, an optional active flag, insert and edit IDs, and
 * an int TotalCount.
 */
using System.Web;

namespace Garratix.API.DTO.Cmn
{
    public class JsonRoutSearch
    {
        public int RouteID { set; get; }
        public string Name { set; get; }
        public bool? IsActive { set; get; }
        public int? InsertEditDateID { set; get; }
        public int? InsertEditUserIDMyProperty { set; get; }
        public int TotalCount { set; get; }
    }
}
