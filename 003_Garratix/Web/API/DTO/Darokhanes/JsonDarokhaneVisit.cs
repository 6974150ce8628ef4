/*
 * Records one visit to a Darokhane: NemaiandeID, date and time, call type, clock set, location,
 * tour and sub-tour, four level and status bytes, group, description, audit IDs and coordinates. A
 * second block carries a client date with start and end times, a device type, a DoubleNemaiandeID,
 * an importance ID and a route. A third block holds the address coordinates apart from the visit
 * ones.
 */
using System;
using System.Xml.Serialization;

namespace Garratix.Web.API.DTO.Darokhanes
{
    public class JsonDarokhaneVisit : BaseJsonObject
    {
        public Int32 DarokhaneVisitID { get; set; }
        public Int32 DarokhaneID { get; set; }
        [XmlElement(IsNullable = true)]
        public String VisitAddress { get; set; }
        public Boolean? IsMissedCall { get; set; }
        public Int32? CallTypeID { get; set; }
        public Byte? ClockSetID { get; set; }
        public Int32? LocationID { get; set; }
        /// <summary>
        /// Like the two keys, it is a non-nullable Int32, so an absent value reads as 0.
        /// </summary>
        public Int32 NemaiandeID { get; set; }
        public Int32? VisitDateID { get; set; }
        [XmlElement(IsNullable = true)]
        public String VisitTime { get; set; }
        public Int32? TourID { get; set; }
        public Int32? TourVisitSubTourID { get; set; }
        /// <summary>
        /// Byte level and status codes, each from 0 to 255 or null.
        /// </summary>
        public Byte? AccLevel { get; set; }
        public Byte? AccLevelStatus { get; set; }
        public Byte? MasirLevel { get; set; }
        public Byte? MasirLevelStatus { get; set; }
        public Boolean? IsPubVisit { get; set; }
        public Byte? VisitGroupID { get; set; }
        [XmlElement(IsNullable = true)]
        public String VisitDesc { get; set; }
        public Int32? InsertDateID { get; set; }
        public Int32? InsertUserID { get; set; }
        public Int32? EditDateID { get; set; }
        public Int32? EditUserID { get; set; }
        /// <summary>
        /// LAT/LANG are kept separate from AddressLAT/AddressLANG below, and either pair may be
        /// null on its own.
        /// </summary>
        public Double? LAT { get; set; }
        public Double? LANG { get; set; }

        public Int32? ClientDateID { get; set; }
        /// <summary>
        /// Client times are plain strings, so no format is enforced here.
        /// </summary>
        public String ClientStartTime { get; set; }
        public String ClientEndTime { get; set; }
        public Int32? VisitDeviceTypeID { get; set; }
        public Int32? DoubleNemaiandeID { get; set; }
        public Int32? VisitImportanceDfnID { get; set; }
        public Int32? RouteID { get; set; }

        public Double? AddressLAT { get; set; }
        public Double? AddressLANG { get; set; }
        

        /// <summary>
        /// String form of the visit date, carried beside VisitDateID; nothing ties the two
        /// together.
        /// </summary>
        public string VisitDateStr { get; set; }
    }
}
