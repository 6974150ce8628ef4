/*
 * Holds one product line within a doctor visit, keyed by DoctorVisitID. It has optional company,
 * brand and product IDs, a required VisitLevelID byte, and fixed numbered status slots. It ends
 * with name strings that sit beside those IDs.
 */
namespace Garratix.Web.API.DTO.Doctors
{
    using System;
    
    public class JsonDoctorVisitProduct : BaseJsonObject
    {
        public int DoctorVisitProductID { get; set; }
        public int DoctorVisitID { get; set; }
        /// <summary>
        /// CompanyID is a Nullable&lt;short&gt;, so any set value must fall between -32768 and
        /// 32767, unlike the int IDs around it.
        /// </summary>
        public Nullable<short> CompanyID { get; set; }
        public Nullable<int> BrandID { get; set; }
        public Nullable<int> ProductID { get; set; }
        /// <summary>
        /// TourVisitPackNum is a Nullable&lt;byte&gt; here, whereas JsonDoctorVisitSearch holds it
        /// as a string.
        /// </summary>
        public Nullable<byte> TourVisitPackNum { get; set; }
        public byte VisitLevelID { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        public Nullable<int> DoctorPrescriptionNum { get; set; }
        /// <summary>
        /// The status slots are separate fixed properties rather than a collection. A payload can
        /// therefore carry at most seven Drp values, three Txt values and four Num values, and
        /// adding one means adding a property.
        /// </summary>
        public Nullable<int> DrpProductStatusDfnID1 { get; set; }
        public Nullable<int> DrpProductStatusDfnID2 { get; set; }
        public Nullable<int> DrpProductStatusDfnID3 { get; set; }
        public Nullable<int> DrpProductStatusDfnID4 { get; set; }
        public Nullable<int> DrpProductStatusDfnID5 { get; set; }
        public Nullable<int> DrpProductStatusDfnID6 { get; set; }
        public Nullable<int> DrpProductStatusDfnID7 { get; set; }
        public string TxtProductStatusDfnID1 { get; set; }
        public string TxtProductStatusDfnID2 { get; set; }
        public string TxtProductStatusDfnID3 { get; set; }
        public Nullable<int> NumProductStatusDfnID1 { get; set; }
        public Nullable<int> NumProductStatusDfnID2 { get; set; }
        public Nullable<int> NumProductStatusDfnID3 { get; set; }
        public Nullable<int> NumProductStatusDfnID4 { get; set; }
        /// <summary>
        /// Only ProductName and BrandName are written as nil elements when null; the name strings
        /// from AwarenessName down lack the attribute and are dropped.
        /// </summary>
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string ProductName { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string BrandName { get; set; }
        public string AwarenessName { get; set; }
        public string InterestName { get; set; }
        public string TrialName { get; set; }
        public string UseName { get; set; }
        public string ProductCompanyName { get; set; }
        public string ProductgroupName { get; set; }
    }
}
