/*
 * Describes a product with names, a required company, an optional brand and group, sale figures,
 * status flags and audit IDs. Its navigation collections connect it to visits, grades, adoptions,
 * sales, prices, codes, rival products, bonuses and external sales channels across several
 * modules. Only CompanyID and IsDeleted are non-nullable among the descriptive fields, so every
 * product has a company ID and a definite deleted flag.
 */
using System;
using System.Collections.Generic;
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Foroshes;
using Garratix.BusinessLogic.Hospitals;
using Garratix.BusinessLogic.Profile;
using Garratix.BusinessLogic.Tours;
using Garratix.BusinessLogic.Cmn;

namespace Garratix.BusinessLogic.Doctors
{
    public class Product
    {
        #region ScalarProperty
        public int ProductID { get; set; }
        public string Name { get; set; }
        public string CommonName { get; set; }
        public string PacketPCName { get; set; }
        /// <summary>
        /// Non-nullable short, unlike BrandID and ProductGroupID, so a product cannot be stored
        /// without a company ID.
        /// </summary>
        public short CompanyID { get; set; }
        public Nullable<int> BrandID { get; set; }
        public Nullable<int> ProductGroupID { get; set; }
        /// <summary>
        /// IsActive is nullable while IsDeleted is not, so the two flags are independent. A product
        /// can be inactive, deleted, both or neither, and IsActive can also be unset.
        /// </summary>
        public Nullable<bool> IsActive { get; set; }
        public bool IsDeleted { get; set; }
        public Nullable<bool> HasGrade { get; set; }
        public Nullable<bool> HasAdoption { get; set; }
        /// <summary>
        /// Floating-point factor, while SaleAVGPoint is a whole number; both are optional.
        /// </summary>
        public Nullable<double> SaleCoefficient { get; set; }
        public Nullable<int> SaleAVGPoint { get; set; }

        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        #endregion

        #region ContractNavigationProperty
        public virtual ICollection<DoctorVisitProduct> NpDoctorVisitProducts { get; set; }
        public virtual ICollection<DoctorProductGrade> NpDoctorProductGrades { get; set; }
        public virtual ICollection<TourVisitProduct> NpTourVisitProducts { get; set; }
        public virtual ICollection<DarokhaneProductAdoption> NpDarokhaneProductAdoptions { get; set; }
        public virtual ICollection<DarokhaneVisitProduct> NpDarokhaneVisitProducts { get; set; }
        public virtual ICollection<DarokhaneVisitInvoiceDetail> NpDarokhaneVisitInvoiceDetails { get; set; }
        public virtual Brand NpBrand { get; set; }
        public virtual ProductGroup NpProductGroup { get; set; }
        public virtual ICollection<Forosh> NpForoshes { get; set; }
        public virtual ICollection<ForoshDaily> NpForoshDailys { get; set; }
        public virtual ICollection<DoctorProductAdoption> NpDoctorProductAdoptions { get; set; }
        public virtual Company NpCompany { get; set; }
        public virtual ICollection<HospitalSectionDetailInfo> NpHospitalSectionDetailInfos { get; set; }
        public virtual ICollection<ProductCode> NpProductCodes { get; set; }
        public virtual ICollection<UserResProductGroup> NpUserResProductGroups { get; set; }
        public virtual ICollection<ProductPrice> NpProductPrices { get; set; }
        /// <summary>
        /// Links the product to its rival products through a separate join type rather than a
        /// direct collection of Product.
        /// </summary>
        public virtual ICollection<ProductRivalProduct> NpProductRivalProducts { get; set; }
        public virtual ICollection<BonusProduct> NpBonusProducts { get; set; }
        public virtual ICollection<ExternalSalesChannel> NpExternalSalesChannel { get; set; }
        #endregion
    }
}
