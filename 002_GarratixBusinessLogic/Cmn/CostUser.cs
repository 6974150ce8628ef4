/*
 * Records one cost assigned to a user. UserID, CostDateID and CostID are required integers, while
 * amount, calculation type, location, text and audit stamps may be null. Navigation properties
 * reach the Cost, User and Location rows.
 */
using System.Data.SqlTypes;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Profile;
using System;

namespace Garratix.BusinessLogic.Cmn
{
    public class CostUser : BaseEntity
    {
        public int CostUserID { get; set; }
        public int UserID { get; set; }
        public int CostDateID { get; set; }
        public int CostID { get; set; }
        public Nullable<int> Amount { get; set; }
        public Nullable<int> CalcTypeID { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        public Nullable<int> LocationID { get; set; }
        public string DESC { get; set; }
        public string StatusComment { get; set; }
        /// <summary>
        /// Status is a nullable byte, so it is 0 to 255 or null.
        /// </summary>
        public Nullable<byte> Status { get; set; }

        public virtual Cost NpCost { get; set; }
        public virtual User NpUser { get; set; }
        public virtual Location NpLocation { get; set; }
    }
}
