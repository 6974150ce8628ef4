/*
 * Holds one address of a hospital, keyed by the required HospitalID. Location, coordinates and
 * route are all optional. The LocationText, HospitalName and RouteName strings sit beside the IDs
 * without being derived from them.
 */
namespace Garratix.Web.API.DTO.Doctors
{
    using System;
    
    public class JsonHospitalAddress : BaseJsonObject
    {
        public int HospitalAddressID { get; set; }
        public int HospitalID { get; set; }
        public Nullable<int> LocationID { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string Address { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string PostCode { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string Telephone { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        public Nullable<double> LAT { get; set; }
        public Nullable<double> LANG { get; set; }
        /// <summary>
        /// This member is named RouteID here but RoutID in JsonDoctorBuilding, and each is
        /// serialized under its own exact name.
        /// </summary>
        public Nullable<int> RouteID { get; set; }
        /// <summary>
        /// These three strings lack IsNullable, so XmlSerializer drops them when null, while
        /// Address, PostCode and Telephone are written as nil.
        /// </summary>
        public string LocationText { get; set; }
        public string HospitalName { get; set; }
        public string RouteName { get; set; }
    }
}
