/*
 * One contact entry for a Darokhane: a personnel type, an optional user, the contact text and its
 * type, a permission type and a combined insert/edit audit pair.
 */
using System;
using System.Xml.Serialization;

namespace Garratix.Web.API.DTO.Darokhanes
{
    public class JsonDarokhaneContactInfo : BaseJsonObject
    {
        public Int32 DarokhaneContactInfoID { get; set; }
        public Int32 DarokhaneID { get; set; }
        public Byte? DarokhanePersonnelTypeID { get; set; }
        public Int32? UserID { get; set; }
        [XmlElement(IsNullable = true)]
        public String ContactInfo { get; set; }
        public Byte? ContactType { get; set; }
        public Byte? PermissionTypeID { get; set; }
        public Int32? InsertEditDateID { get; set; }
        public Int32? InsertEditUserID { get; set; }

        /// <summary>
        /// Display names for the two byte codes above; nothing here keeps them in step with those
        /// codes.
        /// </summary>
        public String PersonnelType { get; set; }
        public String ContactTypeName { get; set; }
    }
}
