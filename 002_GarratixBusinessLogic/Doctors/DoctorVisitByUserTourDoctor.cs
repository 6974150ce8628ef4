/*
 * Holds one doctor visit as listed for a user's tour: place, time, the Nemaiande who made it, tour
 * placement, level and status bytes, client-side timing, coordinates and audit IDs. The address,
 * visit time, description and client start and end times keep raw text and return it through
 * BaseStatic.ReplaceFunction on every read. Every other member is a plain auto-property.
 */
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Doctors;

namespace Garratix.BusinessLogic.Doctors
{
    public class DoctorVisitByUserTourDoctor 
    {
        public int DoctorVisitID { get; set; }
        public int DoctorID { get; set; }
        private string _VisitAddress;
        public string VisitAddress
        {
            get { return BaseStatic.ReplaceFunction(_VisitAddress); }
            set { _VisitAddress = value; }
        }
        public int? HospitalID { get; set; }
        public int? DoctorBuildingID { get; set; }
        public int? SkillID { get; set; }
        public bool? IsMissedCall { get; set; }
        public int? CallTypeID { get; set; }
        public byte? ClockSetID { get; set; }
        public int? LocationID { get; set; }
        /// <summary>
        /// NemaiandeID is required, like the visit and doctor keys. HospitalID and DoctorBuildingID
        /// are both nullable, so the type alone allows both to be set or both to be null.
        /// </summary>
        public int NemaiandeID { get; set; }
        public int? VisitDateID { get; set; }
        /// <summary>
        /// VisitTime is text, not a TimeSpan, so comparing or sorting on it is string-based unless
        /// the caller parses it first.
        /// </summary>
        private string _VisitTime;
        public string VisitTime
        {
            get { return BaseStatic.ReplaceFunction(_VisitTime); }
            set { _VisitTime = (value); }
        }
        public int? TourID { get; set; }
        public int? TourVisitSubTourID { get; set; }
        public byte? AccLevel { get; set; }
        public byte? AccLevelStatus { get; set; }
        public byte? MasirLevel { get; set; }
        public byte? MasirLevelStatus { get; set; }
        /// <summary>
        /// IsPubVisit is a non-nullable bool and reads as false when never assigned.
        /// </summary>
        public bool IsPubVisit { get; set; }
        private string _VisitDesc;
        public string VisitDesc
        {
            get { return BaseStatic.ReplaceFunction(_VisitDesc); }
            set { _VisitDesc = value; }
        }
        public int? InsertDateID { get; set; }
        public int? InsertUserID { get; set; }
        public int? EditDateID { get; set; }
        public int? EditUserID { get; set; }
        public double? LAT { get; set; }
        public double? LANG { get; set; }
        /// <summary>
        /// ClientDateID and the client start and end times are kept apart from VisitDateID and
        /// VisitTime, so both sets of values can be held side by side.
        /// </summary>
        public int? ClientDateID { get; set; }

        private string _ClientStartTime;
        public string ClientStartTime
        {
            get { return BaseStatic.ReplaceFunction(_ClientStartTime); }
            set { _ClientStartTime = value; }
        }

        private string _ClientEndTime;
        public string ClientEndTime
        {
            get { return BaseStatic.ReplaceFunction(_ClientEndTime); }
            set { _ClientEndTime = value; }
        }

        public int? VisitDeviceTypeID { get; set; }
        /// <summary>
        /// DoubleNemaiandeID is a nullable int here but a string in DoctorVisitSearchParameters.
        /// </summary>
        public int? DoubleNemaiandeID { get; set; }
        public int? VisitImportanceDfnID { get; set; }
        public int? RouteID { get; set; }
    }
}
