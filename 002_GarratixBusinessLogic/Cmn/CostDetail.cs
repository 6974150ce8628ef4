/*
 * One line under a Cost, joined by CostID and reached through NpCost. Every other value is
 * nullable, so either end of the FromDateID to ToDateID range may be absent.
 */
using System;
using Garratix.BusinessLogic.Doctors;
using System.Data.SqlTypes;

namespace Garratix.BusinessLogic.Cmn
{
    public class CostDetail : BaseEntity
    {
        public int CostDetailID { get; set; }
        public int CostID { get; set; }
        public Nullable<int> CalcSource { get; set; }
        public Nullable<int> FromDateID { get; set; }
        public Nullable<int> ToDateID { get; set; }
        public Nullable<int> Per { get; set; }
        public Nullable<int> EntityID { get; set; }
        public Nullable<int> EntityObjectID { get; set; }
        /// <summary>
        /// Amount is an int, so it holds only whole values, unlike the double quantities used
        /// elsewhere here.
        /// </summary>
        public Nullable<int> Amount { get; set; }
        public Nullable<int> CalcTypeID { get; set; }

        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }

        public virtual Cost  NpCost { get; set; }
    }
}
