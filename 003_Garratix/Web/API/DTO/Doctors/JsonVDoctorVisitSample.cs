/*
 * A sample handed out during a doctor visit, linked by DoctorVisitID. It holds the PubProduct, its
 * type and tree code, a quantity, and insert and edit stamps.
 */
using System.Xml.Serialization;

namespace Garratix.Web.API.DTO.Doctors
{
    public class JsonVDoctorVisitSample : BaseJsonObject
    {
        public int DoctorVisitSampleID{ get; set; }
        public int DoctorVisitID{ get; set; }
        /// <summary>
        /// Non-nullable ints, so an unset product or type reads as zero rather than missing.
        /// </summary>
        public int PubProductID{ get; set; }
        [XmlElement(IsNullable = true)]
        public string PubProductName{ get; set; }
        [XmlElement(IsNullable = true)]
        public string PubProductCode{ get; set; }
        public int PubProductTypeID{ get; set; }
        [XmlElement(IsNullable = true)]
        public string PubProductTypeName{ get; set; }
        [XmlElement(IsNullable = true)]
        public string PubProductType_TreeCode{ get; set; }
        /// <summary>
        /// A double, so fractional quantities can be sent.
        /// </summary>
        public double Number{ get; set; }
        public int? InsertUserID{ get; set; }
        public int? EditUserID{ get; set; }
        /// <summary>
        /// Insert and edit dates each appear as an ID, a string and a DateTime?. All three may be
        /// null and are set independently.
        /// </summary>
        public int? InsertDateID{ get; set; }
        [XmlElement(IsNullable = true)]
        public string InsertDateP{ get; set; }
        public System.DateTime? InsertDateE{ get; set; }
        public int? EditDateID{ get; set; }
        [XmlElement(IsNullable = true)]
        public string EditDateP{ get; set; }
        public System.DateTime? EditDateE{ get; set; }
    }
}
