/*
 * Flat read model of one doctor visit. It gathers visit keys with doctor, skill, department, tour,
 * location, level, audit, call type and coordinate values into one row of scalars, plus a single
 * NpUser reference. Many values appear in several forms, such as an int ID, a string and a
 * DateTime, so callers can filter, show or sort without converting. It does not derive from
 * BaseEntity.
 */
using System;
using Garratix.BusinessLogic.Profile;

namespace Garratix.BusinessLogic.Doctors
{
    public class VDoctorVisit
    {
        /// <summary>
        /// Apart from NpUser at the end, none of the IDs here has a matching reference property.
        /// </summary>
        public int DoctorVisitID { get; set; }
        public Nullable<bool> IsMissedCall { get; set; }
        public int DoctorID { get; set; }
        public string DoctorFName { get; set; }
        public string DoctorLName { get; set; }
        public string DoctorDisplayName { get; set; }
        public string Nezam { get; set; }
        /// <summary>
        /// DoctorGradeID, SkillID, LocationID and TourID are non-nullable, unlike the date and user
        /// IDs further down.
        /// </summary>
        public int DoctorGradeID { get; set; }
        public string DoctorCode { get; set; }
        public int DoctorActionTypeID { get; set; }
        public string DoctorActionType { get; set; }
        public string VisitAddress { get; set; }
        public int SkillID { get; set; }
        public string SkillName { get; set; }
        public string SkillFullName { get; set; }
        /// <summary>
        /// The TreeCode strings sit beside their IDs and names; VDoctorVisitProduct and
        /// VDoctorVisitSample carry the same kind of field.
        /// </summary>
        public string Skill_TreeCode { get; set; }
        public int LocationID { get; set; }
        public int NemaiandeID { get; set; }
        public string NemaiandeDisplayName { get; set; }
        /// <summary>
        /// DepartmentID is a short, narrower than the other int IDs.
        /// </summary>
        public short DepartmentID { get; set; }
        public string DepartmentName { get; set; }
        public string Department_TreeCode { get; set; }
        /// <summary>
        /// VisitTime is text, not a TimeSpan like the times on ActionPlanClockSet.
        /// </summary>
        public string VisitTime { get; set; }
        public int TourID { get; set; }
        public string TourName { get; set; }
        public int TourStartDateID { get; set; }
        public int TourEndDateID { get; set; }
        public int TourVisitSubTourID { get; set; }
        public int TotalVisitNum { get; set; }
        /// <summary>
        /// Each level byte, and the IsPubVisit bool, has a txt string beside it holding the
        /// matching text: AccLevel, AccLevelStatus, MasirLevel, MasirLevelStatus and IsPubVisit.
        /// </summary>
        public byte AccLevel { get; set; }
        public string txtAccLevel { get; set; }
        public byte AccLevelStatus { get; set; }
        public string txtAccLevelStatus { get; set; }
        public byte MasirLevel { get; set; }
        public string txtMasirLevel { get; set; }
        public byte MasirLevelStatus { get; set; }
        public string txtMasirLevelStatus { get; set; }
        public bool IsPubVisit { get; set; }
        public string txtIsPubVisit { get; set; }
        public string VisitDesc { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        public string InsertUserDisplayName { get; set; }
        /// <summary>
        /// Each date comes three ways: an int ID, a P-suffixed string and an E-suffixed nullable
        /// DateTime; the pattern repeats for insert, edit and tour dates.
        /// </summary>
        public Nullable<int> VisitDateID { get; set; }
        public string VisitDateP { get;set; }
        public Nullable<System.DateTime> VisitDateE { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public string InsertDateP { get;set; }
        public Nullable<System.DateTime> InsertDateE { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public string EditDateP { get;set; }
        public Nullable<System.DateTime> EditDateE { get; set; }
        public string ClientEndTime { get; set; }
        /// <summary>
        /// These are two separate strings for earlier visits; nothing here derives one from the
        /// other.
        /// </summary>
        public string PerviousVisitDateP { get; set; }
        public string PerviousVisitDatePNemaiande { get; set; }
        public Nullable<int> VisitCount { get; set; }
        public string TourStartDateP { get; set; }
        public Nullable<System.DateTime> TourStartDateE { get; set; }
        public string TourEndDateP { get; set; }
        public Nullable<System.DateTime> TourEndDateE { get; set; }
        public string DocDesc { get; set; }
        public string Location_TreeCode { get; set; }
        /// <summary>
        /// Location text is split into six named levels plus LocationText, all plain strings.
        /// </summary>
        public string ProvinceName { get; set; }
        public string BigCityName { get; set; }
        public string CityName { get; set; }
        public string MantaghehName { get; set; }
        public string NahiehName { get; set; }
        public string MahalehName { get; set; }
        public string PName { get; set; }
        public Nullable<byte> ActionPlanClockSetID { get; set; }
        public string CallType_Per { get; set; }
        public string PNameDFNID { get; set; }
        public string LocationText { get; set; }
        public Nullable<int> CallTypeID { get; set; }
        public Nullable<int> DoubleNemaiandeID { get; set; }
        public Nullable<int> VisitDeviceTypeID { get; set; }
        /// <summary>
        /// IsTablet is a nullable int, not a bool, so it may hold values other than 0 and 1.
        /// </summary>
        public Nullable<int> IsTablet { get; set; }
        
        /// <summary>
        /// LAT and LANG are nullable doubles, so a visit may carry no coordinates.
        /// </summary>
        public Nullable<double> LAT { get; set; }
        public Nullable<double> LANG { get; set; }

        /// <summary>
        /// TourVisitPackNum is a string here but a byte in VDoctorVisitProduct.
        /// </summary>
        public string TourVisitPackNum { get; set; }

        /// <summary>
        /// NpUser is virtual, so a derived type can override how it is supplied.
        /// </summary>
        public virtual User NpUser { get; set; }
    }
}
