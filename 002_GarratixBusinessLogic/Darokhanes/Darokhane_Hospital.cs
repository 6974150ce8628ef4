/*
 * Links a Darokhane to a Hospital by their IDs, with one shared insert/edit audit pair and virtual
 * navigations to both.
 */
using System;
using Garratix.BusinessLogic.Doctors;
namespace Garratix.BusinessLogic.Darokhanes
{
    public partial class DarokhaneHospital : BaseEntity
    {
        public int DarokhaneHospitalID { get; set; }
        public int DarokhaneID { get; set; }
        public int HospitalID { get; set; }
        public Nullable<int> InsertEditDateID { get; set; }
        public Nullable<int> InsertEditUserID { get; set; }
    
        public virtual Darokhane NpDarokhane { get; set; }
        public virtual Hospital NpHospital { get; set; }
    }
}
