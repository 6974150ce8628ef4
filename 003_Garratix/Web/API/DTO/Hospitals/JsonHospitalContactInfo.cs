/*
 * Holds one contact entry for a hospital person: the hospital, the personnel type, the user, the
 * contact text, a ContactType code and a PermissionTypeID, plus a combined insert/edit audit pair.
 */
using System;
using System.Xml.Serialization;

namespace Garratix.Web.API.DTO.Hospitals
{
    public class JsonHospitalContactInfo : BaseJsonObject
    {
        public int HospitalContactInfoID { get; set; }
        public Nullable<int> HospitalID { get; set; }
        public Nullable<byte> HospitalPersonnelTypeID { get; set; }
        public Nullable<int> UserID { get; set; }
        public string ContactInfo { get; set; }
        public Nullable<byte> ContactType { get; set; }
        public Nullable<byte> PermissionTypeID { get; set; }
        public Nullable<int> InsertEditDateID { get; set; }
        public Nullable<int> InsertEditUserID { get; set; }

        /// <summary>
        /// These two strings sit apart from the coded columns above and carry no XmlElement
        /// marking, so XmlSerializer leaves them out when null.
        /// </summary>
        public string PersonnelType { get; set; }
        public string ContactTypeName { get; set; }

    }
}
