/*
 * Holds one product price row: its key, the product and price type IDs, a required whole-number
 * price, and optional price-date, insert and edit date and user IDs, with navigation properties to
 * the product and price type.
 */
namespace Garratix.BusinessLogic.Doctors
{
    using System;
    using System.ComponentModel.DataAnnotations;
    
    #region [1]
    public partial class ProductPrice
    {
        [Key]
        public int ProductPriceID { get; set; }
        #region [Info Class]
        public int ProductID { get; set; }
        public Nullable<int> PriceDateID { get; set; }
        public int ProductPriceTypeID { get; set; }
        /// <summary>
        /// Non-nullable, so every row carries a value; zero is the default when unset.
        /// </summary>
        public int Price { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        #endregion [Info Class]
        public virtual Product NpProduct { get; set; }
        public virtual ProductPriceType NpProductPriceType { get; set; }
    }
    #endregion [1]
}
