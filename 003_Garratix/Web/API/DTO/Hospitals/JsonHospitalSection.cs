/*
 * Links a hospital to one of its sections. It stores the SectionID, the Modir text, BedCount as
 * text, and the insert and edit audit IDs, while HospitalSectionID identifies the link row itself.
 */
using System;
using System.Xml.Serialization;

namespace Garratix.Web.API.DTO.Hospitals
{
    public class JsonHospitalSection : BaseJsonObject
    {
        public int HospitalSectionID { get; set; }
        public int HospitalID { get; set; }
        public Nullable<int> SectionID { get; set; }
        [XmlElement(IsNullable = true)]
        public string Modir { get; set; }
        [XmlElement(IsNullable = true)]
        public string BedCount { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
    }
}
