/*
 * Holds one address of a Darokhane: location and route IDs, address text, post code, optional
 * coordinates and audit IDs. It is followed by display fields for the location, route, hospital,
 * name and a hospital code.
 */
using System;
using System.Xml.Serialization;

namespace Garratix.Web.API.DTO.Darokhanes
{
    public class JsonDarokhaneAddress : BaseJsonObject
    {
        public Int32 DarokhaneAddressID { get; set; }
        public Int32 DarokhaneID { get; set; }
        public Int32? LocationID { get; set; }
        [XmlElement(IsNullable = true)]
        public String Address { get; set; }
        [XmlElement(IsNullable = true)]
        public String PostCode { get; set; }
        public Int32? InsertDateID { get; set; }
        public Int32? InsertUserID { get; set; }
        public Int32? EditDateID { get; set; }
        public Int32? EditUserID { get; set; }
        /// <summary>
        /// Nullable coordinates; null means no position was supplied.
        /// </summary>
        public Double? LAT { get; set; }
        public Double? LANG { get; set; }
        public Int32? RouteID { get; set; }

        public string LocationText { get; set; }
        public string RouteName { get; set; }
        public string HospitalNameText { get; set; }

        public string Name { get; set; }
        /// <summary>
        /// A nullable int code; this type gives its values no meaning and checks no range.
        /// </summary>
        public int? DarokhaneHospitalTogglingCode { get; set; }
        /// <summary>
        /// A string rather than a bool, so callers compare its text, not a truth value.
        /// </summary>
        public string IsHospital { get; set; }
    }
}
