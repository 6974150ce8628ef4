/*
 * Reduced trade zone search row holding only ID, name and address.
 */
using System.Web;

namespace Garratix.BusinessLogic.Cmn
{
    public class TradeZoneSearch_Compact
    {
        public int TradeZoneID { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
    }
}
