
/*
 * Links one trade zone to an optional location by ID, with a combined insert/edit date ID and user
 * ID.
 */
namespace Garratix.Web.API.DTO.Doctors
{
    public class JsonTradeZoneLocation : BaseJsonObject
    {
        public int TradeZoneLocationID { get; set; }
        public int TradeZoneID { get; set; }
        public int? LocationID { get; set; }
        public int? InsertEditDateID { get; set; }
        public int? InsertEditUserID { get; set; }       	
    }
}
