/*
 * Describes one Darokhane address along with names taken from other records: the Darokhane name,
 * location text, route name and hospital name sit next to their IDs. Every ID except the two keys
 * is nullable. The name strings are written as nil XML elements when null.
 */
using System;
using System.Xml.Serialization;

namespace Garratix.Web.API.DTO.Darokhanes
{
    public class JsonAllDarokhaneAddress : BaseJsonObject
    {
        public Int32 DarokhaneAddressID { get; set; }
        public Int32 DarokhaneID { get; set; }
        public String DarokhaneName { get; set; }
        public Int32? LocationID { get; set; }
        [XmlElement(IsNullable = true)]
        public String LocationText { get; set; }
        [XmlElement(IsNullable = true)]
        public String Address { get; set; }
        [XmlElement(IsNullable = true)]
        public String PostCode { get; set; }
        public Int32? InsertDateID { get; set; }
        public Int32? InsertUserID { get; set; }
        public Int32? EditDateID { get; set; }
        public Int32? EditUserID { get; set; }
        /// <summary>
        /// Both coordinates are nullable, so an address without a position carries null rather than
        /// 0,0.
        /// </summary>
        public Double? LAT { get; set; }
        public Double? LANG { get; set; }
        public Int32? RouteID { get; set; }
        [XmlElement(IsNullable = true)]
        public String RouteName { get; set; }
        /// <summary>
        /// Nullable, so an address row can omit a hospital and leave HospitalName null too.
        /// </summary>
        public Int32? HospitalID { get; set; }
        [XmlElement(IsNullable = true)]
        public String HospitalName { get; set; }
    }
}
