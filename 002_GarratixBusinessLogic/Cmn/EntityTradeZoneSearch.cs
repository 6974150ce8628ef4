/*
 * Search row that adds to BaseEntity a trade zone's int ID, name, address and location name.
 */
using Garratix.BusinessLogic.Cmn;
using System.ComponentModel.DataAnnotations;

namespace Garratix.BusinessLogic.Cmn
{
    public class EntityTradeZoneSearch : BaseEntity
    {
        public int TradeZoneID { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public string LocationName { get; set; }
    }
}
