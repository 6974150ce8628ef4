/*
 * Data shape for a Darokhane–Pakhsh code link, inheriting BaseJsonObject, with ID, name, audit and
 * contact fields but no behaviour.
 */
using System;
using System.Xml.Serialization;

namespace Garratix.Web.API.DTO.Darokhanes
{
    public class JsonVDarokhanePakhshCode : BaseJsonObject
    {
        public int DarokhanePakhshCodeID { get; set; }
        public Nullable<int> DarokhaneID { get; set; }
        [XmlElement(IsNullable = true)]
        public string DarokhaneName { get; set; }
        public Nullable<int> PakhshID { get; set; }
        [XmlElement(IsNullable = true)]
        public string PakhshName { get; set; }
        public Nullable<int> PakhshMarkazID { get; set; }
        [XmlElement(IsNullable = true)]
        public string MarkazName { get; set; }
        [XmlElement(IsNullable = true)]
        public string VisitorName { get; set; }
        [XmlElement(IsNullable = true)]
        public string Code { get; set; }
        /// <summary>
        /// A byte array; XmlSerializer and Json.NET both write it as base64 text.
        /// </summary>
        public byte[] CodeEn { get; set; }
        public bool IsActive { get; set; }
        public Nullable<int> InsertEditUserID { get; set; }
        public Nullable<int> InsertEditDateID { get; set; }
        [XmlElement(IsNullable = true)]
        public string InsertEditDateP { get; set; }
        public Nullable<DateTime> InsertEditDateE { get; set; }
        [XmlElement(IsNullable = true)]
        public string MoassesName { get; set; }
        [XmlElement(IsNullable = true)]
        public string ContactNumber { get; set; }
        [XmlElement(IsNullable = true)]
        public string Address { get; set; }
        /// <summary>
        /// IsNullable on a Nullable&lt;bool&gt; makes XmlSerializer write a nil element when there
        /// is no value, alongside the non-nullable IsActive above.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public Nullable<bool> DarokhanePakhshCodeIsActive { get; set; }
        /// <summary>
        /// Has no XmlElement attribute, so it is omitted from XML when null.
        /// </summary>
        public string InsertEditDisplayName { get; set; }
    }
}
