/*
 * Holds one Markaz under a Pakhsh, linked through the required PakhshID. It has optional ModirID
 * and SarparastID ints, several contact strings that are written as nil when null, and a FullName
 * string.
 */
namespace Garratix.Web.API.DTO.Doctors
{
    using System;
    
    public class JsonPakhshMarkaz : BaseJsonObject
    {
        public int PakhshMarkazID { get; set; }
        public int PakhshID { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string MarkazName { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string Code { get; set; }
        public Nullable<int> ModirID { get; set; }
        public Nullable<int> SarparastID { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string Tel { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string Fax { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string Address { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string WebSite { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string Email { get; set; }
        /// <summary>
        /// IsActive is a plain bool that defaults to false, while IsCentralStock is nullable and
        /// may be absent.
        /// </summary>
        public bool IsActive { get; set; }
        public Nullable<bool> IsCentralStock { get; set; }
        public Nullable<int> InsertEditDateID { get; set; }
        public Nullable<int> InsertEditUserID { get; set; }
        /// <summary>
        /// FullName has no IsNullable attribute and is omitted from the XML when null.
        /// </summary>
        public string FullName { get; set; }
    }
}
