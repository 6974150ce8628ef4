/*
 * Links a Darokhane to a TradeZone by their IDs, with virtual navigations to both;
 * InsertEditUserID is a required int, while the date is nullable.
 */
using System;
using Garratix.BusinessLogic.Doctors;
namespace Garratix.BusinessLogic.Darokhanes
{
    public partial class DarokhaneTradeZone : BaseEntity
    {

        public int DarokhaneTradeZoneID { get; set; }
        public int DarokhaneID { get; set; }
        public int TradeZoneID { get; set; }
        public Nullable<int> InsertEditDateID { get; set; }
        public int InsertEditUserID { get; set; }
    
        public virtual Darokhane NpDarokhane { get; set; }
        public virtual TradeZone NpTradeZone { get; set; }
    }
}
