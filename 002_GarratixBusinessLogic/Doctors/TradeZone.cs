/*
 * Describes a named trade zone with an address and audit IDs, on top of BaseEntity. Its
 * collections are join rows that attach the zone to doctors, locations, tours, Darokhane records
 * and hospitals, so one zone can be shared across all of those areas.
 */
using System;
using System.Collections.Generic;
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Hospitals;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Tours;

namespace Garratix.BusinessLogic.Doctors
{
    public class TradeZone : BaseEntity
    {
        #region ScalarProperty
        public int TradeZoneID { get; set; }
        public string TradeZoneName { get; set; }
        public string Address { get; set; }

        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        #endregion

        #region ContractNavigationProperty
        public virtual ICollection<DoctorTradeZone> NpDoctorTradeZones { get; set; }
        /// <summary>
        /// Each TradeZoneLocation in this list points back here through its TradeZoneID.
        /// </summary>
        public virtual ICollection<TradeZoneLocation> NpTradeZoneLocations { get; set; }
        public virtual ICollection<TourTradeZone> NpTourTradeZones { get; set; }
        public virtual ICollection<DarokhaneTradeZone> NpDarokhaneTradeZones { get; set; }
        public virtual ICollection<HospitalTradeZone> NpHospitalTradeZones { get; set; }
        #endregion
    }
}
