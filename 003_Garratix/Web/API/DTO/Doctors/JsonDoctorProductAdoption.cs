/*
 * Records one product adoption entry for a doctor; only the row and doctor IDs are required, while
 * product, adoption, user and date IDs are nullable and may be absent.
 */
namespace Garratix.Web.API.DTO.Doctors
{
    using System;
    
    public class JsonDoctorProductAdoption : BaseJsonObject
    {
        public int DoctorProductAdoptionID { get; set; }
        public int DoctorID { get; set; }
        public Nullable<int> ProductID { get; set; }
        public Nullable<int> ProductAdoptionID { get; set; }
        public Nullable<int> UserID { get; set; }
        public Nullable<int> AdoptionDateID { get; set; }
        public Nullable<int> InsertEditDateID { get; set; }
        public Nullable<int> InsertEditUserID { get; set; }
    }
}
