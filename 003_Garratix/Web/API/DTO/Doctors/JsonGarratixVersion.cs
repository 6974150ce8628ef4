/*
 * Describes one recorded application version: an ID, an overall VersionNo, an AppType code, an
 * insertion time, and separate version strings for core, web, script, report and Android plus
 * VersionNumber. It is a plain BaseJsonObject DTO with no logic.
 */
using System;
using System.Xml.Serialization;

namespace Garratix.Web.API.DTO.Doctors
{
    public class JsonGarratixVersion : BaseJsonObject
    {
        public int GarratixVersionID { get; set; }
        public string VersionNo { get; set; }
        public Nullable<decimal> AppType { get; set; }
        /// <summary>
        /// InsertDateTime is a real DateTime, unlike the int date IDs used in the other DTOs.
        /// </summary>
        public Nullable<System.DateTime> InsertDateTime { get; set; }
        [XmlElement(IsNullable = true)]
        public string VersionNo_Core { get; set; }
        [XmlElement(IsNullable = true)]
        public string VersionNo_Web { get; set; }
        [XmlElement(IsNullable = true)]
        public string VersionNo_Script { get; set; }
        [XmlElement(IsNullable = true)]
        public string VersionNo_Report { get; set; }
        [XmlElement(IsNullable = true)]
        public string VersionNo_Android { get; set; }
        [XmlElement(IsNullable = true)]
        public string VersionNumber { get; set; }
    }
}
