/*
 * Holds one price row for a PubProduct: its key, the PubProduct ID, an optional price date and
 * price, and optional insert and edit date and user IDs, with a navigation property to the
 * PubProduct.
 */
namespace Garratix.BusinessLogic.Doctors
{
    using System;
    using System.ComponentModel.DataAnnotations;
    
    #region [1 - doctor]
    public partial class PubProductPrice
    {
        [Key]
        public int PubProductPriceID { get; set; }
        #region [Info Class]
        public int PubProductID { get; set; }
        public Nullable<int> PriceDateID { get; set; }
        /// <summary>
        /// Unlike ProductPrice, the price may be null.
        /// </summary>
        public Nullable<int> Price { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        #endregion [Info Class]
        public virtual PubProduct NpPubProduct { get; set; }
    }
    #endregion [1 - doctor]
}
