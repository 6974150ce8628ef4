/*
 * Records a product adoption for a Darokhane. The Darokhane, product, ProductAdoption, user and
 * adoption date IDs are all nullable, so a row can exist with any of them missing. Virtual
 * navigations point to Darokhane, Date, Product and ProductAdoption.
 */
using System;
using Garratix.BusinessLogic.Doctors;
namespace Garratix.BusinessLogic.Darokhanes
{
    public partial class DarokhaneProductAdoption : BaseEntity
    {

        public int DarokhaneProductAdoptionID { get; set; }
        public Nullable<int> DarokhaneID { get; set; }
        public Nullable<int> ProductID { get; set; }
        public Nullable<int> ProductAdoptionID { get; set; }
        public Nullable<int> UserID { get; set; }
        public Nullable<int> AdoptionDateID { get; set; }
        public Nullable<int> InsertEditDateID { get; set; }
        public Nullable<int> InsertEditUserID { get; set; }
    
        public virtual Darokhane NpDarokhane { get; set; }
        public virtual Date NpDate { get; set; }
        public virtual Product NpProduct { get; set; }
        public virtual ProductAdoption NpProductAdoption { get; set; }
    }
}
