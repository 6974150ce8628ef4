/*
 * Records a device and a product used in one hospital section, keyed by ID and pointing at both
 * the hospital and the section. Consumption is kept as free text, and the audit IDs are nullable.
 */
using System;
using System.Xml.Serialization;

namespace Garratix.Web.API.DTO.Hospitals
{
    public class JsonHospitalSectionDetailInfo : BaseJsonObject
    {
        public int ID { get; set; }     // HospitalSectionDetailInfoID
        public int HospitalID { get; set; }
        public int HospitalSectionID { get; set; }
        /// <summary>
        /// DeviceID and ProductID are non-nullable ints, so an unset one reads as 0.
        /// </summary>
        public int DeviceID { get; set; }
        public int ProductID { get; set; }
        [XmlElement(IsNullable = true)]
        public string Consumption { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
    }
}
