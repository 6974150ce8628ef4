/*
 * Data shape for a full Darokhane visit view, inheriting BaseJsonObject, with property
 * declarations only. It groups visit, tour, location, audit and device fields. Several values
 * appear as a number beside a txt-prefixed text form, and dates appear in ID, P and E variants.
 */
using System;
using System.Xml.Serialization;

namespace Garratix.Web.API.DTO.Darokhanes
{
    public class JsonVDarokhaneVisit : BaseJsonObject
    {
        /// <summary>
        /// The ints, shorts, bytes and bools without Nullable never serialize as nil; an unset one
        /// is written as its default, 0 or false.
        /// </summary>
        public int DarokhaneVisitID { get; set; }
        public Nullable<bool> IsMissedCall { get; set; }
        public int DarokhaneID { get; set; }
        [XmlElement(IsNullable = true)]
        public string DarokhaneName { get; set; }
        public int DarokhaneGradeID { get; set; }
        [XmlElement(IsNullable = true)]
        public string DarokhaneCode { get; set; }
        public int DarokhaneActionTypeID { get; set; }
        [XmlElement(IsNullable = true)]
        public string DarokhaneActionType { get; set; }
        [XmlElement(IsNullable = true)]
        public string VisitAddress { get; set; }
        /// <summary>
        /// Non-nullable here but nullable in JsonDarokhaneVisitSearch, so a missing location
        /// arrives there as null and here as 0.
        /// </summary>
        public int LocationID { get; set; }
        public int NemaiandeID { get; set; }
        [XmlElement(IsNullable = true)]
        public string NemaiandeDisplayName { get; set; }
        public short DepartmentID { get; set; }
        [XmlElement(IsNullable = true)]
        public string DepartmentName { get; set; }
        [XmlElement(IsNullable = true)]
        public string Department_TreeCode { get; set; }
        [XmlElement(IsNullable = true)]
        public string VisitTime { get; set; }
        public int TourID { get; set; }
        [XmlElement(IsNullable = true)]
        public string TourName { get; set; }
        public Nullable<Int32> TourStartDateID { get; set; }
        [XmlElement(IsNullable = true)]
        public string TourStartDateP { get; set; }
        public Nullable<System.DateTime> TourStartDateE { get; set; }
        public Nullable<Int32> TourEndDateID { get; set; }
        [XmlElement(IsNullable = true)]
        public string TourEndDateP { get; set; }
        public Nullable<System.DateTime> TourEndDateE { get; set; }
        public int TourVisitSubTourID { get; set; }
        public int TotalVisitNum { get; set; }
        /// <summary>
        /// Byte codes (0–255) such as AccLevel, AccLevelStatus, MasirLevel and MasirLevelStatus
        /// each sit beside a txt string member; the two are set independently.
        /// </summary>
        public byte AccLevel { get; set; }
        [XmlElement(IsNullable = true)]
        public string txtAccLevel { get; set; }
        public byte AccLevelStatus { get; set; }
        [XmlElement(IsNullable = true)]
        public string txtAccLevelStatus { get; set; }
        public byte MasirLevel { get; set; }
        [XmlElement(IsNullable = true)]
        public string txtMasirLevel { get; set; }
        public byte MasirLevelStatus { get; set; }
        [XmlElement(IsNullable = true)]
        public string txtMasirLevelStatus { get; set; }
        /// <summary>
        /// A plain bool here; JsonDarokhaneVisitSearch declares the same name as
        /// Nullable&lt;bool&gt;.
        /// </summary>
        public bool IsPubVisit { get; set; }
        [XmlElement(IsNullable = true)]
        public string txtIsPubVisit { get; set; }
        public byte VisitGroupID { get; set; }
        [XmlElement(IsNullable = true)]
        public string VisitDesc { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        [XmlElement(IsNullable = true)]
        public string InsertUserDisplayName { get; set; }
        [XmlElement(IsNullable = true)]
        public string EditUserDisplayName { get; set; }
        /// <summary>
        /// This nullable date integer is marked IsNullable and writes a nil element, but VisitDateP
        /// below has no attribute and is left out when null, unlike the other P strings in this
        /// class.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public Nullable<int> VisitDateID { get; set; }
        public string VisitDateP { get; set; }
        public Nullable<DateTime> VisitDateE { get; set; }
        public Nullable<Int32> InsertDateID { get; set; }
        [XmlElement(IsNullable = true)]
        public string InsertDateP { get; set; }
        public Nullable<System.DateTime> InsertDateE { get; set; }
        public Nullable<Int32> EditDateID { get; set; }
        [XmlElement(IsNullable = true)]
        public string EditDateP { get; set; }
        public Nullable<System.DateTime> EditDateE { get; set; }
        [XmlElement(IsNullable = true)]
        public string PerviousVisitDateP { get; set; }
        [XmlElement(IsNullable = true)]
        public string PerviousVisitDatePNemaiande { get; set; }
        public Nullable<int> VisitCount { get; set; }
        [XmlElement(IsNullable = true)]
        public string DarokhaneDesc { get; set; }
        [XmlElement(IsNullable = true)]
        public string Location_TreeCode { get; set; }
        [XmlElement(IsNullable = true)]
        public string ProvinceName { get; set; }
        [XmlElement(IsNullable = true)]
        public string BigCityName { get; set; }
        [XmlElement(IsNullable = true)]
        public string CityName { get; set; }
        /// <summary>
        /// A nullable byte, while ClockSetID further down is a nullable Int32.
        /// </summary>
        public Nullable<byte> ActionPlanClockSetID { get; set; }
        [XmlElement(IsNullable = true)]
        public string MantaghehName { get; set; }
        [XmlElement(IsNullable = true)]
        public string NahiehName { get; set; }
        [XmlElement(IsNullable = true)]
        public string MahalehName { get; set; }
        [XmlElement(IsNullable = true)]
        public string PName { get; set; }
        [XmlElement(IsNullable = true)]
        public string CallType_Per { get; set; }
        /// <summary>
        /// Declared as a string despite its ID-style name, so it is not read or written as a
        /// number.
        /// </summary>
        public string PNameDFNID { get; set; }
        [XmlElement(IsNullable = true)]
        public string LocationText { get; set; }
        public Nullable<int> DoubleNemaiandeID { get; set; }
        public Nullable<Int32> CallTypeID { get; set; }
        public Nullable<Int32> VisitDeviceTypeID { get; set; }
        /// <summary>
        /// A free string with no format checking in this class.
        /// </summary>
        public string ClientEndTime { get; set; }
        /// <summary>
        /// A nullable Int32, not a bool, so any integer or null can appear.
        /// </summary>
        public Nullable<Int32> IsTablet { get; set; }
        /// <summary>
        /// Paired nullable doubles; either may be null independently of the other.
        /// </summary>
        public Nullable<Double> LAT { get; set; }
        public Nullable<Double> LANG { get; set; }
        public Nullable<Int32> ClockSetID { get; set; }
        [XmlElement(IsNullable = true)]
        public string DisplayName { get; set; }
        /// <summary>
        /// A string here, while JsonVDarokhaneVisitProduct declares TourVisitPackNum as a byte.
        /// </summary>
        public string TourVisitPackNum { get; set; }
    }
}
