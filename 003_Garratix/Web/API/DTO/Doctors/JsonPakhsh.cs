/*
 * Holds one Pakhsh record: name, code, address and contact strings, three nullable flags and a
 * nullable Pri int, plus a combined insert/edit stamp.
 */
namespace Garratix.Web.API.DTO.Doctors
{
    using System;
    
    public class JsonPakhsh : BaseJsonObject
    {
        public int PakhshID { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string Name { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string Code { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string Address { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string Tel { get; set; }
        /// <summary>
        /// The Nullable&lt;bool&gt; flags have three states, so absent stays distinct from false.
        /// </summary>
        public Nullable<bool> IsActive { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string WebSite { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string Email { get; set; }
        public Nullable<bool> IsPakhsh { get; set; }
        public Nullable<bool> IsAnbar { get; set; }
        /// <summary>
        /// IsCodeUnique is only a flag, and nothing in this class checks Code against other
        /// records.
        /// </summary>
        public Nullable<bool> IsCodeUnique { get; set; }
        public Nullable<int> InsertEditDateID { get; set; }
        public Nullable<int> InsertEditUserID { get; set; }
        public Nullable<int> Pri { get; set; }
    }
}
