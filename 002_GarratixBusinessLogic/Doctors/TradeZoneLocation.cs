/*
 * Joins one trade zone to an optional location, on top of BaseEntity.
 */
using System;
using Garratix.BusinessLogic.Cmn;

namespace Garratix.BusinessLogic.Doctors
{
    public class TradeZoneLocation : BaseEntity
    {
        #region ScalarProperty
        public int TradeZoneLocationID { get; set; }
        /// <summary>
        /// Required, unlike LocationID, so every row belongs to a trade zone but may lack a
        /// location.
        /// </summary>
        public int TradeZoneID { get; set; }
        public Nullable<int> LocationID { get; set; }
        public Nullable<int> InsertEditDateID { get; set; }
        public Nullable<int> InsertEditUserID { get; set; }
        #endregion
        #region ContractNavigationProperty
        public virtual TradeZone NpTradeZone { get; set; }
        public virtual Location NpLocation { get; set; }
        #endregion
    }
}
