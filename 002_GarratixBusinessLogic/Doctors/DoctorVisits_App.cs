/*
 * DoctorVisits_App is an entity for one doctor visit record: the doctor and place visited, the
 * visit's date, time and tour, level and status bytes, client-side timing, coordinates for both
 * the visit and the address, and audit IDs. VisitAddress, VisitTime, VisitDesc, ClientStartTime
 * and ClientEndTime keep a raw backing field and run it through BaseStatic.ReplaceFunction each
 * time they are read. It has no navigation properties, so related rows are referenced only by ID.
 */
using System;
using System.Data.Entity;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Rs;
using Garratix.BusinessLogic.Configuration;
using System.Web;
using System.Data.SqlClient;
using Garratix.BusinessLogic.Profile;
using Garratix.BusinessLogic.Security;
using Garratix.BusinessLogic.Caching;

namespace Garratix.BusinessLogic.Doctors
{
    public class DoctorVisits_App : BaseEntity
    {
        /// <summary>
        /// DoctorID and NemaiandeID are non-nullable, so every visit must name both; most other IDs
        /// are nullable and may be left unset.
        /// </summary>
        public int DoctorVisitID { get; set; }
        public int DoctorID { get; set; }

        private string _VisitAddress;
        public string VisitAddress { get { return BaseStatic.ReplaceFunction(_VisitAddress); } set { _VisitAddress = value; } }

        public Nullable<int> HospitalID { get; set; }
        public Nullable<int> DoctorBuildingID { get; set; }
        public Nullable<int> SkillID { get; set; }
        public Nullable<bool> IsMissedCall { get; set; }
        public Nullable<int> CallTypeID { get; set; }
        public Nullable<byte> ClockSetID { get; set; }
        public Nullable<int> LocationID { get; set; }
        public int NemaiandeID { get; set; }
        public Nullable<int> VisitDateID { get; set; }

        private string _VisitTime;
        /// <summary>
        /// Held as a string rather than a time type, so its format is whatever the caller supplies;
        /// it passes through ReplaceFunction on read.
        /// </summary>
        public string VisitTime { get { return BaseStatic.ReplaceFunction(_VisitTime); } set { _VisitTime = value; } }

        public Nullable<int> TourID { get; set; }
        public Nullable<int> TourVisitSubTourID { get; set; }
        /// <summary>
        /// Level and status pairs stored as nullable bytes, each limited to 0 through 255 by the
        /// type.
        /// </summary>
        public Nullable<byte> AccLevel { get; set; }
        public Nullable<byte> AccLevelStatus { get; set; }
        public Nullable<byte> MasirLevel { get; set; }
        public Nullable<byte> MasirLevelStatus { get; set; }
        /// <summary>
        /// Non-nullable flag that reads false when not set.
        /// </summary>
        public bool IsPubVisit { get; set; }

        private string _VisitDesc;
        public string VisitDesc { get { return BaseStatic.ReplaceFunction(_VisitDesc); } set { _VisitDesc = value; } }

        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        /// <summary>
        /// LAT and LANG here sit beside AddressLAT and AddressLANG below, so a visit carries two
        /// separate coordinate pairs.
        /// </summary>
        public Nullable<double> LAT { get; set; }
        public Nullable<double> LANG { get; set; }
        public Nullable<int> ClientDateID { get; set; }

        private string _ClientStartTime;
        public string ClientStartTime { get { return BaseStatic.ReplaceFunction(_ClientStartTime); } set { _ClientStartTime = value; } }

        private string _ClientEndTime;
        public string ClientEndTime { get { return BaseStatic.ReplaceFunction(_ClientEndTime); } set { _ClientEndTime = value; } }

        public Nullable<int> VisitDeviceTypeID { get; set; }
        public Nullable<int> DoubleNemaiandeID { get; set; }
        public Nullable<int> VisitImportanceDfnID { get; set; }
        public Nullable<int> RouteID { get; set; }
        public Nullable<double> AddressLAT { get; set; }
        public Nullable<double> AddressLANG { get; set; }
        /// <summary>
        /// Non-nullable int, so it reads 0 when not assigned rather than null.
        /// </summary>
        public int TourVersionID { get; set; }
        public string PubProductOverDraftStr { get; set; }
    }
}
