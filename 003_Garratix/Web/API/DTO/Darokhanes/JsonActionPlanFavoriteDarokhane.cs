/*
 * Flattens one Darokhane into a single row: name strings for the record and linked people, action
 * type, grade, description, address and city, fourteen DOWAP counters, a frequency result and an
 * address count. XmlSerializer writes each string as a nil element when it is null, so readers see
 * the field either way. The counters are nullable ints, so null is kept apart from zero.
 */
using System;
using System.Xml.Serialization;

namespace Garratix.Web.API.DTO.Darokhanes
{
    public class JsonActionPlanFavoriteDarokhane : BaseJsonObject
    {
        public Int32 DarokhaneID { get; set; }
        [XmlElement(IsNullable = true)]
        public String Name { get; set; }
        [XmlElement(IsNullable = true)]
        public String Moases { get; set; }
        [XmlElement(IsNullable = true)]
        public String ModireKharid { get; set; }
        [XmlElement(IsNullable = true)]
        public String MasoleFani { get; set; }
        [XmlElement(IsNullable = true)]
        public String MasoleForosh { get; set; }
        [XmlElement(IsNullable = true)]
        public String ActionTypeName { get; set; }
        [XmlElement(IsNullable = true)]
        public String GradeName { get; set; }
        [XmlElement(IsNullable = true)]
        public String DarokhaneDesc { get; set; }
        [XmlElement(IsNullable = true)]
        public String Address { get; set; }
        [XmlElement(IsNullable = true)]
        public String City { get; set; }
        /// <summary>
        /// The fourteen DOWAP fields share one naming pattern: first digit 1 through 7, second
        /// digit 1 or 2, for example DOWAP41 and DOWAP42. Any code that reads them by name has to
        /// follow that scheme.
        /// </summary>
        public Int32? DOWAP11 { get; set; }
        public Int32? DOWAP12 { get; set; }
        public Int32? DOWAP21 { get; set; }
        public Int32? DOWAP22 { get; set; }
        public Int32? DOWAP31 { get; set; }
        public Int32? DOWAP32 { get; set; }
        public Int32? DOWAP41 { get; set; }
        public Int32? DOWAP42 { get; set; }
        public Int32? DOWAP51 { get; set; }
        public Int32? DOWAP52 { get; set; }
        public Int32? DOWAP61 { get; set; }
        public Int32? DOWAP62 { get; set; }
        public Int32? DOWAP71 { get; set; }
        public Int32? DOWAP72 { get; set; }
        /// <summary>
        /// Free text; the type does not limit its values.
        /// </summary>
        public String FrequencyResult { get; set; }
        /// <summary>
        /// Non-nullable, so a missing count reads as 0.
        /// </summary>
        public Int32 AddressCount { get; set; }
    }
}
