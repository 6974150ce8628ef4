/*
 * Full record for one Darokhane as it passes through the API. It holds names of the place and
 * several linked people, grade and action type IDs, three images, descriptions, a replacement ID,
 * audit IDs, an economic code and an address with its location and route. Raw IDs sit beside
 * display strings, so whoever fills the object must keep each name consistent with its ID.
 */
using System.Xml.Serialization;

namespace Garratix.Web.API.DTO.Darokhanes
{
    public class JsonDarokhane : BaseJsonObject
    {
        public int DarokhaneID { get; set; }
        [XmlElement(IsNullable = true)]
        public string Name { get; set; }
        [XmlElement(IsNullable = true)]
        public string Moases { get; set; }
        [XmlElement(IsNullable = true)]
        public string MasoleFani { get; set; }
        [XmlElement(IsNullable = true)]
        public string ModireKharid { get; set; }
        [XmlElement(IsNullable = true)]
        public string MasoleForosh { get; set; }
        public int? GradeID { get; set; }
        public bool? IsActive { get; set; }
        public int? ActionTypeID { get; set; }
        /// <summary>
        /// Images travel as raw byte arrays, and XmlSerializer writes a byte[] as base64 text, so
        /// each image adds about a third to its size in the payload.
        /// </summary>
        public byte[] Image1 { get; set; }
        public byte[] Image2 { get; set; }
        public byte[] Image3 { get; set; }
        [XmlElement(IsNullable = true)]
        public string DarokhaneDesc { get; set; }
        [XmlElement(IsNullable = true)]
        public string DataDesc { get; set; }
        /// <summary>
        /// IsNullable applies to this int?, so a null replacement is written as a nil element
        /// instead of being omitted.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public int? ReplaceDarokhaneID { get; set; }
        public string WebSite { get; set; }
        public int? InsertDateID { get; set; }
        public int? InsertUserID { get; set; }
        public int? EditDateID { get; set; }
        public int? EditUserID { get; set; }
        /// <summary>
        /// Kept as a raw byte array; this type neither encodes nor decodes it.
        /// </summary>
        public byte[] EconomicCodeEn { get; set; }
        [XmlElement(IsNullable = true)]
        public string Seller { get; set; }
        [XmlElement(IsNullable = true)]
        public string Malek { get; set; }
        public int? DarokhaneID_TELLEVELData { get; set; }

        [XmlElement(IsNullable = true)]
        public string DarokhaneAddress { get; set; }
        /// <summary>
        /// A string, unlike the int IDs around it, so it is not parsed or range-checked here.
        /// </summary>
        public string DarokhaneAddressID { get; set; }
        public string DarokhaneAddressLocation { get; set; }
        public string RouteName { get; set; }
        public int? RouteID { get; set; }
    }

}        
