/*
 * Search-result form of a bonus product, like JsonBonusProduct but with FromDate and ToDate as
 * strings instead of integer IDs, plus display names for the product and rival product.
 */
using System;

namespace Garratix.API.DTO.Cmn
{
    public class JsonBonusProductSearch
    {

        public int BonusProductID { get; set; }
        public string Name { get; set; }
        public string FromDate { get; set; }
        public string ToDate { get; set; }
        public string Description { get; set; }
        public bool IsActive { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        public Nullable<int> ProductID { get; set; }
        /// <summary>
        /// Display name shown alongside ProductID.
        /// </summary>
        public string ProductName { get; set; }
        public Nullable<int> RivalProductID { get; set; }
        public string RivalProductName { get; set; }
    }
}
