/*
 * Visit record exchanged with the app, deriving from BaseJsonObject. It holds the doctor, place,
 * time, tour and level details of one visit, the device-side date and times, and both the visit
 * and address coordinates. Most fields are nullable, so an unset value stays null.
 */
using Garratix.Web.API.DTO;
using System.Xml.Serialization;

namespace Garratix.API.DTO.Doctors
{
    public class JsonDoctorVisit_App : BaseJsonObject
    {
        public int DoctorVisitID { get; set; }
        public int DoctorID { get; set; }

        /// <summary>
        /// With IsNullable set, XmlSerializer writes a null VisitAddress as an xsi:nil element, and
        /// VisitTime and VisitDesc behave the same way. Strings without the attribute, such as
        /// ClientStartTime, are left out entirely when null.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string VisitAddress { get; set; }
        public int? HospitalID { get; set; }
        public int? DoctorBuildingID { get; set; }
        public int? SkillID { get; set; }
        public bool? IsMissedCall { get; set; }
        public int? CallTypeID { get; set; }
        public byte? ClockSetID { get; set; }
        public int? LocationID { get; set; }
        public int NemaiandeID { get; set; }
        public int? VisitDateID { get; set; }

        [XmlElement(IsNullable = true)]
        public string VisitTime { get; set; }
        public int? TourID { get; set; }
        public int? TourVisitSubTourID { get; set; }

        public byte? AccLevel { get; set; }
        public byte? AccLevelStatus { get; set; }
        public byte? MasirLevel { get; set; }
        public byte? MasirLevelStatus { get; set; }
        public bool IsPubVisit { get; set; }
        [XmlElement(IsNullable = true)]
        public string VisitDesc { get; set; }
        public int? InsertDateID { get; set; }
        public int? InsertUserID { get; set; }
        public int? EditDateID { get; set; }
        public int? EditUserID { get; set; }
        public double? LAT { get; set; }
        public double? LANG { get; set; }
        public int? ClientDateID { get; set; }
        public string ClientStartTime { get; set; }
        public string ClientEndTime { get; set; }
        public int? VisitDeviceTypeID { get; set; }

        public int? DoubleNemaiandeID { get; set; }
        public int? VisitImportanceDfnID { get; set; }
        public int? RouteID { get; set; }
        public double? AddressLAT { get; set; }
        public double? AddressLANG { get; set; }

        /// <summary>
        /// TourVersionID is a plain int, so a visit sent without it carries 0.
        /// </summary>
        public int TourVersionID { get; set; }
        public string PubProductOverDraftStr { get; set; }
        public string VisitDateStr { get; set; }

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor. This one sets nothing, so all
        /// fields start at their defaults.
        /// </summary>
        public JsonDoctorVisit_App()
        {
        }
    }
}
