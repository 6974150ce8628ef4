/*
 * Describes one Company on top of BaseEntity, keyed by a short CompanyID, with name, location id,
 * web site, email, telephone, address, a Logo text, an active flag and a single InsertEdit stamp
 * pair. It exposes virtual collections of brands, locations, products, three kinds of visit
 * products and external sales channels.
 */
namespace Garratix.BusinessLogic.Doctors
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    
    #region [1 - doctor]
    public partial class Company : BaseEntity
    {
        [Key]
        public short CompanyID { get; set; }
        #region [Info Class]
        public string Name { get; set; }
        public Nullable<int> LocationID { get; set; }
        public string WebSite { get; set; }
        public string Email { get; set; }
        public string Telephone { get; set; }
        public string Address { get; set; }
        public string Logo { get; set; }
        public bool IsActive { get; set; }
        public Nullable<int> InsertEditDateID { get; set; }
        public Nullable<int> InsertEditUserID { get; set; }
        #endregion [Info Class]
        public virtual ICollection<Brand> NpBrands { get; set; }
        public virtual ICollection<Location> NpLocations { get; set; }
        public virtual ICollection<Garratix.BusinessLogic.Darokhanes.DarokhaneVisitProduct> NpDarokhaneVisitProducts { get; set; }
        public virtual ICollection<DoctorVisitProduct> NpDoctorVisitProducts { get; set; }
        public virtual ICollection<Product> NpProducts { get; set; }
        public virtual ICollection<Garratix.BusinessLogic.Tours.TourVisitProduct> NpTourVisitProducts { get; set; }
        public virtual ICollection<Garratix.BusinessLogic.Cmn.ExternalSalesChannel> NpExternalSalesChannel { get; set; }
    }
    #endregion [1 - doctor]
}
