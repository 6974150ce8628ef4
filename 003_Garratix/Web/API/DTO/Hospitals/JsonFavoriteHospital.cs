/*
 * Records a hospital marked as a favorite, linking HospitalID to UserID, with one combined
 * InsertEditDateID/InsertEditUserID audit pair instead of separate insert and edit fields.
 */
using System;
using System.Xml.Serialization;

namespace Garratix.Web.API.DTO.Hospitals
{
    public class JsonFavoriteHospital : BaseJsonObject
    {
        public int FavoriteHospitalID { get; set; }
        public Nullable<int> HospitalID { get; set; }
        public Nullable<int> UserID { get; set; }
        public Nullable<int> InsertEditDateID { get; set; }
        public Nullable<int> InsertEditUserID { get; set; }
    }
}
