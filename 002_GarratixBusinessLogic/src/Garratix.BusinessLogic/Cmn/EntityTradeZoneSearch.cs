using Garratix.Data.Cmn.SP;
using Garratix.BusinessLogic.Cmn;
using Garratix.Common.Service;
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
