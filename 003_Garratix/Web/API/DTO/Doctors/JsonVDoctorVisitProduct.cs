/*
 * One product line within a doctor visit, joined to the visit by non-nullable DoctorVisitID. It is
 * flattened with company, brand, product group, status definitions, a text and a numeric value,
 * and several name fields. ID is a separate nullable key beside DoctorVisitProductID.
 */
using System.Xml.Serialization;

namespace Garratix.Web.API.DTO.Doctors
{
    public class JsonVDoctorVisitProduct : BaseJsonObject
    {
        public int? ID{ get; set; }
        public int DoctorVisitProductID{ get; set; }
        public int DoctorVisitID{ get; set; }
        public int? DoctorVisitProductStatusID{ get; set; }
        public short CompanyID{ get; set; }
        [XmlElement(IsNullable = true)]
        public string CompanyName{ get; set; }
        public int ProductID{ get; set; }
        /// <summary>
        /// The attribute here applies to int? BrandID, so XmlSerializer writes a null brand as
        /// xsi:nil. ProductName below has no attribute and is omitted when null.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public int? BrandID{ get; set; }
        public string ProductName{ get; set; }
        public int ProductGroupID{ get; set; }
        [XmlElement(IsNullable = true)]
        public string ProductGroupName{ get; set; }
        [XmlElement(IsNullable = true)]
        public string ProductGroup_TreeCode{ get; set; }
        /// <summary>
        /// Both are bytes limited to 0 to 255. TourVisitPackNum is a string in JsonVDoctorVisit.
        /// </summary>
        public byte TourVisitPackNum{ get; set; }
        public byte VisitLevelID{ get; set; }
        public int? InsertUserID{ get; set; }
        public int? EditUserID{ get; set; }
        public int? TourID{ get; set; }
        public int? TourVisitSubTourID{ get; set; }
        public int? InsertDateID{ get; set; }
        [XmlElement(IsNullable = true)]
        public string InsertDateP{ get; set; }
        public string CommonName{ get; set; }
        public System.DateTime? InsertDateE{ get; set; }
        public int? EditDateID{ get; set; }
        [XmlElement(IsNullable = true)]
        public string EditDateP{ get; set; }
        public System.DateTime? EditDateE{ get; set; }
        /// <summary>
        /// Status and parent status each have a nullable ID with PName and EName strings. ValTxt
        /// and ValNum hold a text value and a nullable numeric value side by side.
        /// </summary>
        public int? ProductStatus_DfnID{ get; set; }
        public string ProductStatus_DfnID_PName{ get; set; }
        public string ProductStatus_DfnID_EName{ get; set; }
        public string ValTxt{ get; set; }
        public double? ValNum{ get; set; }
        public int? ProductStatus_ParentDfnID{ get; set; }
        public string ProductStatus_ParentDfnID_PName{ get; set; }
        public string ProductStatus_ParentDfnID_EName{ get; set; }
        public string BrandName{ get; set; }
        public string Description{ get; set; }
        /// <summary>
        /// Of AwarenessName, InterestName, TrialName and UseName, only AwarenessName is marked to
        /// serialize null as xsi:nil.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string AwarenessName{ get; set; }
        public string InterestName{ get; set; }
        public string TrialName{ get; set; }
        public string UseName{ get; set; }
        /// <summary>
        /// ProductCompanyName and ProductgroupName are distinct properties from CompanyName and
        /// ProductGroupName; C# member names are case-sensitive.
        /// </summary>
        public string ProductCompanyName{ get; set; }
        public string ProductgroupName{ get; set; }
        }
}
