/*
 * Lists the same core tour fields as JsonTour but without the version, overdraft or year and month
 * members. Its strings carry no XmlElement nillable attribute, so XmlSerializer leaves out a null
 * string rather than writing a nil element.
 */
using System;

namespace Garratix.Web.API.DTO.Tours
{
    public class JsonUserTour : BaseJsonObject
    {
        public int TourID { get; set; }
        public string Name { get; set; }
        public Nullable<int> StartDateID { get; set; }
        public Nullable<int> EndDateID { get; set; }
        public string TourDesc { get; set; }
        /// <summary>
        /// A byte, so the access level ranges from 0 to 255.
        /// </summary>
        public byte AccLevel { get; set; }
        public bool IsActive { get; set; }
        public string WorkDayNum { get; set; }
        public bool HaveDocElmiVisit { get; set; }
        public bool HaveDocPubVisit { get; set; }
        public bool HaveDaroElmiVisit { get; set; }
        public bool HaveDaroPubVisit { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
    }
}
