/*
 * One visit to a Doctor. It holds the place (address, hospital, building, location), call type,
 * clock set, NemaiandeID, date and time, tour and sub-tour links, level bytes, description and
 * route. It also carries two coordinate pairs, client-side date and times, device type and
 * importance. VisitAddress, VisitTime, VisitDesc and the client start and end times return their
 * backing field through ReplaceFunction on each read. Child collections hold the samples and
 * products recorded for the visit.
 */
using Garratix.BusinessLogic.Cmn;
using System;
using System.Collections.Generic;

namespace Garratix.BusinessLogic.Doctors
{
    public class DoctorVisit : BaseEntity 
    { 
        public int DoctorVisitID { get; set; }
        public int DoctorID { get; set; }
        private string _VisitAddress;
        public string VisitAddress
        {
            // The read goes through ReplaceFunction while the setter keeps the raw value, so a
            // round trip need not return the assigned string.
            get { return _VisitAddress.ReplaceFunction(); }
            set { _VisitAddress = value; }
        }
        public Nullable<int> HospitalID { get; set; }
        public Nullable<int> DoctorBuildingID { get; set; }
        public Nullable<int> SkillID { get; set; }
        public Nullable<bool> IsMissedCall { get; set; }
        public Nullable<int> CallTypeID { get; set; }
        public Nullable<byte> ClockSetID { get; set; }
        public Nullable<int> LocationID { get; set; }
        /// <summary>
        /// A plain int, so a new visit has 0 here until it is set, unlike the nullable
        /// DoubleNemaiandeID.
        /// </summary>
        public int NemaiandeID { get; set; }
        public Nullable<int> VisitDateID { get; set; }
        private string _VisitTime;
        public string VisitTime
        {
            get { return _VisitTime.ReplaceFunction(); }
            set { _VisitTime = value; }
        }
        public Nullable<int> TourID { get; set; }
        public Nullable<int> TourVisitSubTourID { get; set; }
        /// <summary>
        /// Four nullable bytes, each 0–255 or null when no level was recorded.
        /// </summary>
        public Nullable<byte> AccLevel { get; set; }
        public Nullable<byte> AccLevelStatus { get; set; }
        public Nullable<byte> MasirLevel { get; set; }
        public Nullable<byte> MasirLevelStatus { get; set; }
        public bool IsPubVisit { get; set; }
        private string _VisitDesc;
        public string VisitDesc
        {
            get { return _VisitDesc.ReplaceFunction(); }
            set { _VisitDesc = value; }
        }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        /// <summary>
        /// LAT and LANG are one nullable double pair, and AddressLAT and AddressLANG are a second,
        /// separate pair. Either pair may be null independently.
        /// </summary>
        public Nullable<double> LAT { get; set; }
        public Nullable<double> LANG { get; set; }
        public Nullable<int> ClientDateID { get; set; }
        private string _ClientStartTime;
        public string ClientStartTime
        {
            get { return _ClientStartTime.ReplaceFunction(); }
            set { _ClientStartTime = value; }
        }
        private string _ClientEndTime;
        public string ClientEndTime
        {
            get { return _ClientEndTime.ReplaceFunction(); }
            set { _ClientEndTime = value; }
        }
        public Nullable<int> VisitDeviceTypeID { get; set; }
        public Nullable<int> DoubleNemaiandeID { get; set; }
        public Nullable<int> VisitImportanceDfnID { get; set; }
        public Nullable<int> RouteID { get; set; }
        public Nullable<double> AddressLAT { get; set; }
        public Nullable<double> AddressLANG { get; set; }
        /// <summary>
        /// Not nullable, so it reads 0 until a version is assigned.
        /// </summary>
        public int TourVersionID { get; set; }
        public virtual Garratix.BusinessLogic.Cmn.Route NpRoute { get; set; }
        public string PubProductOverDraftStr { get; set; }

        public virtual Doctor NpDoctor { get; set; }
        public virtual DoctorBuilding NpDoctorBuilding { get; set; }
        public virtual ICollection<DoctorVisitSample> NpDoctorVisitSamples { get; set; }
        public virtual ICollection<DoctorVisitProduct> NpDoctorVisitProducts { get; set; }
        public virtual Skill NpSkill { get; set; }
        public virtual Location NpLocation { get; set; }
        public virtual Hospital NpHospital { get; set; }
        public virtual ActionPlanClockSet NpActionPlanClockSet { get; set; }
        public virtual CallType NpCallType { get; set; }
        public virtual Profile.User NpUser { get; set; }
        public virtual Tours.Tour NpTour { get; set; }
        public virtual Tours.TourVisitSubTour NpTourVisitSubTour { get; set; }
        public virtual Date NpDate { get; set; }
        /// <summary>
        /// This second User navigation sits beside NpUser. Nothing in this class ties either one to
        /// a specific ID property.
        /// </summary>
        public virtual Profile.User NPUserDoubleNemiandeID { get; set; }
    }
}
