/*
 * Describes one Brand keyed by BrandID, with a name, a CompanyID, an active flag and nullable
 * stamps. It has virtual collections of linked doctor, tour and Darokhane visit products,
 * products, companies and external sales channels.
 */
namespace Garratix.BusinessLogic.Doctors
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    
    #region [1 - doctor]
    public partial class Brand
    {
        [Key]
        public int BrandID { get; set; }
        #region [Info Class]
        public string Name { get; set; }
        /// <summary>
        /// CompanyID is a short, matching the short key of Company. NpCompanys is still a
        /// collection, so the scalar id and that collection are separate links and are not kept in
        /// step here.
        /// </summary>
        public short CompanyID { get; set; }
        public bool IsActive { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        #endregion [Info Class]
        public virtual ICollection<DoctorVisitProduct> NpDoctorVisitProducts { get; set; }
        public virtual ICollection<Product> NpProducts { get; set; }
        public virtual ICollection<Garratix.BusinessLogic.Tours.TourVisitProduct> NpTourVisitProducts { get; set; }
        public virtual ICollection<Garratix.BusinessLogic.Darokhanes.DarokhaneVisitProduct> NpDarokhaneVisitProducts { get; set; }
        public virtual ICollection<Company> NpCompanys { get; set; }
        public virtual ICollection<Garratix.BusinessLogic.Cmn.ExternalSalesChannel> NpExternalSalesChannel { get; set; }
    }
    #endregion [1 - doctor]
}
