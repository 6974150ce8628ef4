/*
 * Holds the map point of one entity: optional IDs, nullable LAT and LANG doubles, the display
 * name, address and location text, and the last edit IDs.
 */
using System.Web;

namespace Garratix.API.DTO.Cmn
{
    public class JsonEntityPoint
    {
        public int? EntityAddressID { set; get; }
        public int? EntityID { set; get; }
        public int? EntityObjectID { set; get; }
        public double? LAT { set; get; }
        public double? LANG { set; get; }
        public string EntityDisplayName { set; get; }
        public string EntityAddress { set; get; }
        public string EntityLocation { set; get; }
        public int? EntityEditDateID { set; get; }
        public int? EntityEditUserID { set; get; }
    }
}
