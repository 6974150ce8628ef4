/*
 * Describes a tour: its ID, optional version, date-ID range, access level, visit-type flags, audit
 * stamps and year and month values. The string members are marked nillable for XmlSerializer, so a
 * null is written as an xsi:nil element rather than being left out.
 */
using System;
using System.Xml.Serialization;

namespace Garratix.Web.API.DTO.Tours
{
    public class JsonTour : BaseJsonObject
    {
        public Nullable<int> TourVersionID { get; set; }
        public int TourID { get; set; }

        /// <summary>
        /// Sends a null Name as an explicit nil element.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string Name { get; set; }
        
        public Nullable<int> StartDateID { get; set; }
        public Nullable<int> EndDateID { get; set; }

        [XmlElement(IsNullable = true)]
        public string TourDesc { get; set; }
        
        public byte AccLevel { get; set; }
        public bool IsActive { get; set; }

        /// <summary>
        /// Kept as a string, so XML and JSON carry it as text rather than a number.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string WorkDayNum { get; set; }
        
        /// <summary>
        /// The four Have flags are independent. Any combination, including all false, can be
        /// stored.
        /// </summary>
        public bool HaveDocElmiVisit { get; set; }
        public bool HaveDocPubVisit { get; set; }
        public bool HaveDaroElmiVisit { get; set; }
        public bool HaveDaroPubVisit { get; set; }
        
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        
        public Nullable<bool> IsOverDraftEnabled { get; set; }
        /// <summary>
        /// A short, so the year must fit in the range -32768 to 32767.
        /// </summary>
        public short PYear { get; set; }
        public int PMonthID { get; set; }
    }
}
