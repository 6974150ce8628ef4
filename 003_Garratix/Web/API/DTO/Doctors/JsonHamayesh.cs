/*
 * Describes one Hamayesh record with a name, an optional description, start and end date IDs, an
 * IsActive flag and separate insert and edit stamps.
 */
namespace Garratix.Web.API.DTO.Doctors
{
    using System;
    
    public class JsonHamayesh : BaseJsonObject
    {
        public int HamayeshID { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string Name { get; set; }
        /// <summary>
        /// Both date IDs are nullable, so either end of the range may be missing.
        /// </summary>
        public Nullable<int> StartDateID { get; set; }
        public Nullable<int> EndDateID { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string HamayeshDesc { get; set; }
        public bool IsActive { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        /// <summary>
        /// StartDateP and EndDateP are strings set apart from StartDateID and EndDateID; nothing
        /// here converts between them or checks that start precedes end.
        /// </summary>
        public string StartDateP { get; set; }
        public string EndDateP { get; set; }
    }
}
