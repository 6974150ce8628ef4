/*
 * RivalProduct is an entity for one rival product that must belong to a RivalCompany and a
 * RivalProductGroup, may belong to a RivalBrand, and links to its prices, product pairings and
 * BonusProduct rows.
 */
using System;
using System.Collections.Generic;
using Garratix.BusinessLogic.Cmn;

namespace Garratix.BusinessLogic.Doctors
{
    public class RivalProduct
    {
        public int RivalProductID { get; set; }
        public string Name { get; set; }
        public int RivalCompanyID { get; set; }
        /// <summary>
        /// Nullable, so a product can exist without a brand while RivalCompanyID still ties it to a
        /// company.
        /// </summary>
        public Nullable<int> RivalBrandID { get; set; }
        public int RivalProductGroupID { get; set; }
        public bool IsActive { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }

        #region Navigation Properties

        public virtual RivalBrand NpRivalBrand { get; set; }

        public virtual RivalProductGroup NpRivalProductGroup { get; set; }

        public virtual RivalCompany NpRivalCompany { get; set; }

        public virtual ICollection<RivalProductPrice> NpRivalProductPrices { get; set; }

        public virtual ICollection<ProductRivalProduct> NpProductRivalProducts { get; set; }

        public virtual ICollection<BonusProduct> NpBonusProducts { get; set; }

        #endregion
    }
}
