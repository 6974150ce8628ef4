/*
 * Names one price type keyed by ProductPriceTypeID, with a PriceName, nullable stamps and a
 * virtual collection of the ProductPrice rows of that type.
 */
namespace Garratix.BusinessLogic.Doctors
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    
    #region [1]
    public partial class ProductPriceType
    {
        [Key]
        public int ProductPriceTypeID { get; set; }
        #region [Info Class]
        public string PriceName { get; set; }
        public Nullable<int> InsertEditDateID { get; set; }
        public Nullable<int> InsertEditUserID { get; set; }
        #endregion [Info Class]
        public virtual ICollection<ProductPrice> NpProductPrices { get; set; }
    }
    #endregion [1]
}
