/*
 * A join row between a Doctor and a TradeZone, with one nullable date ID and user ID pair shared
 * by insert and edit.
 */
using System;

namespace Garratix.BusinessLogic.Doctors
{
    public class DoctorTradeZone : BaseEntity
    {
        public int DoctorTradeZoneId { get; set; }
        public int DoctorID { get; set; }
        public int TradeZoneID { get; set; }
        public Nullable<int> InsertEditDateID { get; set; }
        public Nullable<int> InsertEditUserID { get; set; }

        public virtual Doctor NpDoctor { get; set; }
        public virtual TradeZone NpTradeZone { get; set; }
    }
}
