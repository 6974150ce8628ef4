/*
 * Pairs a DoctorID with a UserID under a FavoriteDoctorID, using three required ints plus one
 * shared insert/edit stamp.
 */
namespace Garratix.Web.API.DTO.Doctors
{
    using System;
    
    public class JsonFavoriteDoctor : BaseJsonObject
    {
        public int FavoriteDoctorID { get; set; }
        public int DoctorID { get; set; }
        public int UserID { get; set; }
        public Nullable<int> InsertEditDateID { get; set; }
        public Nullable<int> InsertEditUserID { get; set; }
    }
}
