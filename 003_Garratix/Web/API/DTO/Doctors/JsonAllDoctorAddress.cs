/*
 * Carries one doctor address row between the API and its clients as a flat set of auto-properties.
 * The doctor's name and the location and route texts sit beside their numeric IDs. It inherits
 * BaseJsonObject and has no logic of its own.
 */
using System;
using System.Xml.Serialization;

namespace Garratix.Web.API.DTO.Doctors
{
    public class JsonAllDoctorAddress : BaseJsonObject
    {
        public int DoctorAddressID { get; set; }
        public int DoctorID { get; set; }
        /// <summary>
        /// With IsNullable set, XmlSerializer writes a null DoctorName as an element marked xsi:nil
        /// instead of dropping it.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string DoctorName { get; set; }
        public Nullable<int> LocationID { get; set; }
        [XmlElement(IsNullable = true)]
        public string Address { get; set; }
        [XmlElement(IsNullable = true)]
        public string PostCode { get; set; }
        [XmlElement(IsNullable = true)]
        public string Telephone { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        /// <summary>
        /// LAT and LANG are nullable doubles, so an address without coordinates carries null rather
        /// than 0.
        /// </summary>
        public Nullable<double> LAT { get; set; }
        public Nullable<double> LANG { get; set; }
        public Nullable<int> RouteID { get; set; }
        public string LocationText { get; set; }
        public string RouteName { get; set; }
    }
}
