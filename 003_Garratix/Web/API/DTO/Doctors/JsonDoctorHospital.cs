/*
 * Links one doctor to one hospital by two required int IDs, plus one nullable date and user stamp
 * shared by insert and edit.
 */
namespace Garratix.Web.API.DTO.Doctors
{
    using System;
    
    public class JsonDoctorHospital : BaseJsonObject
    {
        public int DoctorHospitalID { get; set; }
        public int DoctorID { get; set; }
        public int HospitalID { get; set; }
        public Nullable<int> InsertEditDateID { get; set; }
        public Nullable<int> InsertEditUserID { get; set; }
    }
}
