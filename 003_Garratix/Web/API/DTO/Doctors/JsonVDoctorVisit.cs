/*
 * Flattened view of one doctor visit, combining doctor, skill, location, department and tour data.
 * It also holds the access and Masir level codes, dates, call type, device and position. Key IDs
 * such as DoctorID, SkillID, LocationID, NemaiandeID, DepartmentID and TourID are non-nullable, so
 * an unset one reads as zero. Dates, user IDs and position are nullable. With XmlSerializer,
 * marked members write null as xsi:nil, while unmarked null strings such as ClientEndTime and
 * PNameDFNID are left out.
 */
using System.Xml.Serialization;

namespace Garratix.Web.API.DTO.Doctors
{
    public class JsonVDoctorVisit: BaseJsonObject
    {
        public int DoctorVisitID{ get; set; }
        /// <summary>
        /// Nullable, so a row can leave the missed-call state unknown instead of false.
        /// </summary>
        public bool? IsMissedCall { get; set; }
        public int DoctorID { get; set; }
        [XmlElement(IsNullable = true)]
        public string DoctorFName{ get; set; }
        [XmlElement(IsNullable = true)]
        public string DoctorLName{ get; set; }
        [XmlElement(IsNullable = true)]
        public string DoctorDisplayName{ get; set; }
        [XmlElement(IsNullable = true)]
        public string Nezam{ get; set; }
        public int DoctorGradeID{ get; set; }
        [XmlElement(IsNullable = true)]
        public string DoctorCode{ get; set; }
        public int DoctorActionTypeID{ get; set; }
        [XmlElement(IsNullable = true)]
        public string DoctorActionType{ get; set; }
        [XmlElement(IsNullable = true)]
        public string VisitAddress{ get; set; }
        public int SkillID{ get; set; }
        [XmlElement(IsNullable = true)]
        public string SkillName{ get; set; }
        [XmlElement(IsNullable = true)]
        public string SkillFullName{ get; set; }
        [XmlElement(IsNullable = true)]
        public string Skill_TreeCode{ get; set; }
        public int LocationID{ get; set; }
        public int NemaiandeID{ get; set; }
        [XmlElement(IsNullable = true)]
        public string NemaiandeDisplayName{ get; set; }
        /// <summary>
        /// A short, unlike the int IDs around it, so department IDs must fit in -32768 to 32767.
        /// </summary>
        public short DepartmentID{ get; set; }
        [XmlElement(IsNullable = true)]
        public string DepartmentName{ get; set; }
        [XmlElement(IsNullable = true)]
        public string Department_TreeCode{ get; set; }
        [XmlElement(IsNullable = true)]
        public string VisitTime{ get; set; }
        public int TourID{ get; set; }
        [XmlElement(IsNullable = true)]
        public string TourName{ get; set; }
        /// <summary>
        /// Plain ints that cannot be null, unlike the nullable visit, insert and edit date IDs.
        /// </summary>
        public int TourStartDateID{ get; set; }
        public int TourEndDateID{ get; set; }
        public int TourVisitSubTourID{ get; set; }
        public int TotalVisitNum{ get; set; }
        /// <summary>
        /// AccLevel, AccLevelStatus, MasirLevel and MasirLevelStatus are bytes from 0 to 255. Each
        /// is followed by a txt-prefixed string of the same name.
        /// </summary>
        public byte AccLevel{ get; set; }
        [XmlElement(IsNullable = true)]
        public string txtAccLevel{ get; set; }
        public byte AccLevelStatus{ get; set; }
        [XmlElement(IsNullable = true)]
        public string txtAccLevelStatus{ get; set; }
        public byte MasirLevel{ get; set; }
        [XmlElement(IsNullable = true)]
        public string txtMasirLevel{ get; set; }
        public byte MasirLevelStatus{ get; set; }
        [XmlElement(IsNullable = true)]
        public string txtMasirLevelStatus{ get; set; }
        /// <summary>
        /// IsPubVisit is a non-nullable bool, with a txtIsPubVisit string set separately.
        /// </summary>
        public bool IsPubVisit{ get; set; }
        [XmlElement(IsNullable = true)]
        public string txtIsPubVisit{ get; set; }
        [XmlElement(IsNullable = true)]
        public string VisitDesc{ get; set; }
        public int? InsertUserID{ get; set; }
        public int? EditUserID{ get; set; }
        [XmlElement(IsNullable = true)]
        public string InsertUserDisplayName{ get; set; }
        /// <summary>
        /// Each date appears three ways: an int ID, a P-suffixed string and an E-suffixed
        /// DateTime?. All are set independently, so nothing here keeps them consistent.
        /// </summary>
        public int? VisitDateID{ get; set; }
        [XmlElement(IsNullable = true)]
        public string VisitDateP{ get; set; }
        public System.DateTime? VisitDateE{ get; set; }
        public int? InsertDateID{ get; set; }
        [XmlElement(IsNullable = true)]
        public string InsertDateP{ get; set; }
        public System.DateTime? InsertDateE{ get; set; }
        public int? EditDateID{ get; set; }
        [XmlElement(IsNullable = true)]
        public string EditDateP{ get; set; }
        public System.DateTime? EditDateE{ get; set; }
        public string ClientEndTime{ get; set; }
        /// <summary>
        /// These two earlier-visit dates come only as strings, with no ID or DateTime form.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string PerviousVisitDateP{ get; set; }
        [XmlElement(IsNullable = true)]
        public string PerviousVisitDatePNemaiande{ get; set; }
        public int? VisitCount{ get; set; }
        [XmlElement(IsNullable = true)]
        public string TourStartDateP{ get; set; }
        /// <summary>
        /// TourStartDateE and TourEndDateE are nullable, even though the matching TourStartDateID
        /// and TourEndDateID are not.
        /// </summary>
        public System.DateTime? TourStartDateE{ get; set; }
        [XmlElement(IsNullable = true)]
        public string TourEndDateP{ get; set; }
        public System.DateTime? TourEndDateE{ get; set; }
        [XmlElement(IsNullable = true)]
        public string DocDesc{ get; set; }
        /// <summary>
        /// Location hierarchy names are carried as separate strings. This class does not derive
        /// them from LocationID or Location_TreeCode.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string Location_TreeCode{ get; set; }
        [XmlElement(IsNullable = true)]
        public string ProvinceName{ get; set; }
        [XmlElement(IsNullable = true)]
        public string BigCityName{ get; set; }
        [XmlElement(IsNullable = true)]
        public string CityName{ get; set; }
        [XmlElement(IsNullable = true)]
        public string MantaghehName{ get; set; }
        [XmlElement(IsNullable = true)]
        public string NahiehName{ get; set; }
        [XmlElement(IsNullable = true)]
        public string MahalehName{ get; set; }
        [XmlElement(IsNullable = true)]
        public string PName{ get; set; }
        /// <summary>
        /// A byte?, while ClockSetID further down is an int?, so only ClockSetID can hold values
        /// above 255.
        /// </summary>
        public byte? ActionPlanClockSetID{ get; set; }
        [XmlElement(IsNullable = true)]
        public string CallType_Per{ get; set; }
        [XmlElement(IsNullable = true)]
        public string LocationText{ get; set; }
        public int? CallTypeID{ get; set; }
        public int? DoubleNemaiandeID{ get; set; }
        public string PNameDFNID{ get; set; }
        public int? VisitDeviceTypeID{ get; set; }
        /// <summary>
        /// An int? rather than a bool, so it can hold any integer or null.
        /// </summary>
        public int? IsTablet{ get; set; }
        /// <summary>
        /// LAT and LANG are nullable doubles, so a visit can have no position.
        /// </summary>
        public double? LAT{ get; set; }
        public double? LANG{ get; set; }
        /// <summary>
        /// A string here, while JsonVDoctorVisitProduct declares TourVisitPackNum as a byte, so
        /// moving the value between them needs conversion.
        /// </summary>
        public string TourVisitPackNum{ get; set; }
        public int? ClockSetID{ get; set; }
        /// <summary>
        /// Separate from DoctorDisplayName and NemaiandeDisplayName; none of these three is filled
        /// from the others.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public  string DisplayName{ get; set; }
    }
}
