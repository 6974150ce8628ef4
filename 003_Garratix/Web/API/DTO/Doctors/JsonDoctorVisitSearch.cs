/*
 * Represents one row of a visit search result, holding raw IDs next to string fields. These
 * include txt-prefixed forms of the visit flags and levels, display names, P-suffixed date
 * strings, and names for tour, skill, city type, call type and clock set. No member is computed
 * from another, so every ID and its string form must be filled independently. RowID,
 * DoctorVisitID, DoctorID, IsPubVisit, VisitCount and NemaiandeID are the only non-nullable value
 * types besides the strings.
 */
namespace Garratix.Web.API.DTO.Doctors
{
    using System;
    
    public class JsonDoctorVisitSearch : BaseJsonObject
    {
        /// <summary>
        /// RowID is the only Nullable&lt;long&gt; among these DTOs, so it accepts values beyond the
        /// int range.
        /// </summary>
        public Nullable<long> RowID { get; set; }
        public int DoctorVisitID { get; set; }
        public int DoctorID { get; set; }
        /// <summary>
        /// IsPubVisit is a bool with a separate txtIsPubVisit string; nothing here keeps the two in
        /// step.
        /// </summary>
        public bool IsPubVisit { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string txtIsPubVisit { get; set; }
        /// <summary>
        /// Unlike JsonDoctorVisit, which holds the level and status fields as bytes, this class
        /// carries only their text forms.
        /// </summary>
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string txtAccLevel { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string txtAccLevelStatus { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string txtMasirLevel { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string txtMasirLevelStatus { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string DoctorDisplayName { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string NemaiandeDisplayName { get; set; }
        /// <summary>
        /// VisitDateID and VisitDateP are set independently; neither is derived from the other.
        /// </summary>
        public Nullable<int> VisitDateID { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string VisitDateP { get; set; }
        /// <summary>
        /// XmlSerializer maps this member only under the exact name written here.
        /// </summary>
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string PerviousVisitDatePNemaiande { get; set; }
        /// <summary>
        /// VisitCount is a plain int and defaults to 0 when absent.
        /// </summary>
        public int VisitCount { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string VisitDesc { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string Nezam { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string DoctorCode { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string SkillFullName { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string TourName { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string InsertDateP { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string InsertUserDisplayName { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string VisitAddress { get; set; }
        public Nullable<int> DoctorActionType { get; set; }
        public int NemaiandeID { get; set; }
        public Nullable<int> TourID { get; set; }
        public Nullable<int> SkillID { get; set; }
        public Nullable<int> LocationID { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string LocVisitAddress { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string CityTypeName { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string RegistInfo { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string CallTypeName { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string ClockSetName { get; set; }
        /// <summary>
        /// ClockSetID and CallTypeID appear alongside ClockSetName and CallTypeName, both as codes
        /// and as text.
        /// </summary>
        public Nullable<byte> ClockSetID { get; set; }
        public Nullable<int> DoubleNemaiandeID { get; set; }
        public Nullable<int> CallTypeID { get; set; }
        /// <summary>
        /// Visitimportance is a string beside the nullable VisitImportanceDfnID, with no conversion
        /// between them.
        /// </summary>
        public string Visitimportance { get; set; }
        public Nullable<int> VisitImportanceDfnID { get; set; }

        /// <summary>
        /// TourVisitPackNum is a string here but a Nullable&lt;byte&gt; in JsonDoctorVisitProduct,
        /// so moving it between the two needs a conversion. These last three strings lack
        /// IsNullable and are omitted when null.
        /// </summary>
        public string TourVisitPackNum { get; set; }
        public string LocationText { get; set; }
        public string DisplayName { get; set; }
    }
}
