/*
 * Row for one CostUser record: the user and display name, a cost date, the cost with its type and
 * calculation fields, optional product, product group, PubProduct, PubProductType and location
 * targets, a status with a comment, and audit IDs. Three int flags, CanDelete, CanEdit and
 * CanStatusChange, travel with each row.
 */
using System;

namespace Garratix.BusinessLogic.Cmn
{
    public class CostUserSearch
    {
        public Nullable<long> RowID { get; set; }
        public int CostUserID { get; set; }
        public int UserID { get; set; }
        public string DisplayName { get; set; }
        public int CostDateID { get; set; }
        public int CostID { get; set; }
        public string CostName { get; set; }
        public Nullable<byte> CostType { get; set; }
        public string CostType_Name { get; set; }
        public Nullable<bool> IsCalc { get; set; }
        /// <summary>
        /// Amount is a nullable int, so fractions do not fit and null is kept apart from 0.
        /// </summary>
        public Nullable<int> Amount { get; set; }
        /// <summary>
        /// CalcTypeID (int) and CalcType (byte) are separate fields, each with its own name string.
        /// </summary>
        public Nullable<int> CalcTypeID { get; set; }
        public string CalcTypeID_Name { get; set; }
        public string CalcType_Name { get; set; }
        public Nullable<byte> CalcType { get; set; }
        public Nullable<int> ProductID { get; set; }
        public Nullable<int> ProductGroupID { get; set; }
        public Nullable<int> PubProductID { get; set; }
        public Nullable<int> PubProductTypeID { get; set; }
        public Nullable<int> LocationID { get; set; }
        public string LocationText { get; set; }
        public string DESC { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        public string Status_Name { get; set; }
        public string StatusComment { get; set; }
        public Nullable<byte> Status { get; set; }
        /// <summary>
        /// These flags are ints, not bools, so nothing in the type limits them to 0 or 1.
        /// </summary>
        public int CanDelete { get; set; }
        public int CanEdit { get; set; }
        public int CanStatusChange { get; set; }
    }
}
