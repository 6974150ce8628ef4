/*
 * Holds one trade zone search row with its ID, name, address and location name, and derives from
 * BaseJsonObject.
 */
using System.Web;
using Garratix.Web.API.DTO;

namespace Garratix.API.DTO.Cmn
{
    public class
        JsonEntityTradeZoneSearch : BaseJsonObject
    {
        public int TradeZoneID { set; get; }
        public string Name { set; get; }
        public string Address { set; get; }
        public string LocationName { set; get; }
    }
}
