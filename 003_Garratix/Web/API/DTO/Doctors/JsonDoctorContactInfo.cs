/*
 * Holds one contact entry for a doctor: required row and doctor IDs, nullable byte codes and
 * stamps, plus two free strings, PersonnelType and ContactTypeName.
 */
namespace Garratix.Web.API.DTO.Doctors
{
    using System;
    
    public class JsonDoctorContactInfo : BaseJsonObject
    {
        public int DoctorContactInfoID { get; set; }
        public int DoctorID { get; set; }
        /// <summary>
        /// Nullable&lt;byte&gt; keeps any set value within 0–255, and it may also be absent.
        /// </summary>
        public Nullable<byte> DoctorPersonnelTypeID { get; set; }
        public Nullable<int> UserID { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string ContactInfo { get; set; }
        public Nullable<byte> ContactType { get; set; }
        public Nullable<byte> PermissionTypeID { get; set; }
        public Nullable<int> InsertEditDateID { get; set; }
        public Nullable<int> InsertEditUserID { get; set; }
        public string PersonnelType { get; set; }
        public string ContactTypeName { get; set; }
    }
}
