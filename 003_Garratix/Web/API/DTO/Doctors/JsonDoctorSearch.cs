/*
 * Represents one row of a doctor search result as flat properties that mix int keys, nullable int
 * date IDs and nullable flags with string fields for names, dates and descriptions. Nothing in the
 * class derives one field from another, so the caller must fill each pair of ID and string form
 * separately. Only DoctorID and TotalCount are non-nullable value types and default to 0 when
 * absent.
 */
namespace Garratix.Web.API.DTO.Doctors
{
    using System;
    
    public class JsonDoctorSearch : BaseJsonObject
    {
        public int DoctorID { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string DisplayName { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string Nezam { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string DoctorGradeName { get; set; }
        /// <summary>
        /// IsActiveGrade and IsActive below are Nullable&lt;bool&gt;, so absent stays distinct from
        /// false.
        /// </summary>
        public Nullable<bool> IsActiveGrade { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string ActionTypeName { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string DoctorSkills { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string DocDesc { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string DoctorMobile { get; set; }
        /// <summary>
        /// UserFavorited, HasFavorite and HasMissedCall are Nullable&lt;int&gt;, not bool, so any
        /// int value is accepted.
        /// </summary>
        public Nullable<int> UserFavorited { get; set; }
        public Nullable<int> LastVisitDateID { get; set; }
        public Nullable<int> LastActionPlanDateID { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string RegistInfo { get; set; }
        /// <summary>
        /// FrequencyResult has no IsNullable attribute and is omitted from the XML when null.
        /// </summary>
        public string FrequencyResult { get; set; }
        public Nullable<int> HasFavorite { get; set; }
        public Nullable<int> HasMissedCall { get; set; }
        public Nullable<bool> IsActive { get; set; }
        /// <summary>
        /// The _Insert and _Edit suffixes pair each display-name string with its PFullDate string
        /// of the same suffix.
        /// </summary>
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string DisPlayName_Insert { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string DisPlayName_Edit { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string PFullDate_Insert { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string PFullDate_Edit { get; set; }
        /// <summary>
        /// TotalCount is a plain int on each row.
        /// </summary>
        public int TotalCount { get; set; }
        /// <summary>
        /// These strings sit beside LastVisitDateID and LastActionPlanDateID, but nothing here
        /// converts between them.
        /// </summary>
        public string LastVisitDateStr { get; set; }
        public string LastActionPlanDateStr { get; set; }
    }
}
