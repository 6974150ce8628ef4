/*
 * Data shape for one product line within a Darokhane visit, inheriting BaseJsonObject. It carries
 * product, brand and group identifiers, audit dates, and a status definition with its parent, in
 * Persian- and English-name forms.
 */
using System;
using System.Xml.Serialization;

namespace Garratix.Web.API.DTO.Darokhanes
{
    public class JsonVDarokhaneVisitProduct : BaseJsonObject
    {
        public int DarokhaneVisitProductID { get; set; }
        public int DarokhaneVisitID { get; set; }
        public Nullable<int> DarokhaneVisitProductStatusID { get; set; }
        public Nullable<int> ID { get; set; }
        /// <summary>
        /// A short, so company IDs above 32767 cannot be held.
        /// </summary>
        public short CompanyID { get; set; }
        [XmlElement(IsNullable = true)]
        public string CompanyName { get; set; }
        public int ProductID { get; set; }
        /// <summary>
        /// IsNullable on this nullable int writes a nil element when BrandID has no value;
        /// ProductName below has no attribute and is omitted when null.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public Nullable<Int32> BrandID { get; set; }
        public string ProductName { get; set; }
        public int ProductGroupID { get; set; }
        [XmlElement(IsNullable = true)]
        public string ProductGroupName { get; set; }
        [XmlElement(IsNullable = true)]
        public string ProductGroup_TreeCode { get; set; }
        /// <summary>
        /// A byte here, limited to 0–255; JsonVDarokhaneVisit stores the same name as a string.
        /// </summary>
        public byte TourVisitPackNum { get; set; }
        public byte VisitLevelID { get; set; }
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
        public Nullable<int> ProductStatus_DfnID { get; set; }
        public string ProductStatus_DfnID_PName { get; set; }
        public string ProductStatus_DfnID_EName { get; set; }
        /// <summary>
        /// ValTxt and ValNum are separate text and numeric slots; neither is derived from the other
        /// here.
        /// </summary>
        public string ValTxt { get; set; }
        public Nullable<double> ValNum { get; set; }
        public Nullable<int> ProductStatus_ParentDfnID { get; set; }
        public string ProductStatus_ParentDfnID_PName { get; set; }
        public string ProductStatus_ParentDfnID_EName { get; set; }
        public string CommonName { get; set; }
        public string BrandName { get; set; }
        public string Description { get; set; }
    }
}
