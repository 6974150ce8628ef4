/*
 * Holds one Kardex_Hamkaran row: HeaderID, the date given twice as MiladiDate and ShamsiDate
 * strings, employee, cost centre, item and product details, Quantity, voucher data and insert
 * audit fields.
 */
using System;
using Garratix.Common.Utils;
using Garratix.BusinessLogic.Configuration;
using System.Data.Common;
using System.Data.SqlClient;
using Dapper;
using Garratix.BusinessLogic.Cmn;

namespace Garratix.BusinessLogic.Cmn
{
    public class Kardex_Hamkaran : BaseEntity
    {
        public int Kardex_HamkaranID { get; set; }
        public int HeaderID { get; set; }
        public string MiladiDate { get; set; }
        public string ShamsiDate { get; set; }
        public string Type { get; set; }
        public string Employee { get; set; }
        public string PersonalCode { get; set; }
        public string Number { get; set; }
        /// <summary>
        /// CostCenterCode, ItemID and Quantity are nullable ints, so a missing value reads as null
        /// rather than 0.
        /// </summary>
        public Nullable<int> CostCenterCode { get; set; }
        public string CostCenterName { get; set; }
        public Nullable<int> ItemID { get; set; }
        public string ProductCode { get; set; }
        public string ProductName { get; set; }
        public Nullable<int> Quantity { get; set; }
        public Nullable<int> InventoryVoucherSpecificationID { get; set; }
        public string VoucherName { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
    }
}
