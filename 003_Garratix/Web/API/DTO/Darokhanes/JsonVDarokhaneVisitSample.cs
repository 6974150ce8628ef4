/*
 * Data shape for one sample line handed out in a Darokhane visit, inheriting BaseJsonObject, with
 * product identity, quantity and audit fields.
 */
using System;
using System.Xml.Serialization;

namespace Garratix.Web.API.DTO.Darokhanes
{
    public class JsonVDarokhaneVisitSample : BaseJsonObject
    {
        public int DarokhaneVisitSampleID { get; set; }
        public int DarokhaneVisitID { get; set; }
        public int PubProductID { get; set; }
        [XmlElement(IsNullable = true)]
        public string PubProductName { get; set; }
        [XmlElement(IsNullable = true)]
        public string PubProductCode { get; set; }
        [XmlElement(IsNullable = true)]
        public string PubProductTypeName { get; set; }
        [XmlElement(IsNullable = true)]
        public string PubProductType_TreeCode { get; set; }
        /// <summary>
        /// A double, so fractional quantities are representable; it is always written, with 0 when
        /// unset.
        /// </summary>
        public double Number { get; set; }
        public int InsertUserID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        public Nullable<Int32> InsertDateID { get; set; }
        [XmlElement(IsNullable = true)]
        public string InsertDateP { get; set; }
        public Nullable<System.DateTime> InsertDateE { get; set; }
        public Nullable<Int32> EditDateID { get; set; }
        [XmlElement(IsNullable = true)]
        public string EditDateP { get; set; }
        public Nullable<System.DateTime> EditDateE { get; set; }
        /// <summary>
        /// Nullable, unlike PubProductID, so a sample may have no type ID while still carrying the
        /// type name and tree-code strings.
        /// </summary>
        public Nullable<int> PubProductTypeID { get; set; }
    }
}
