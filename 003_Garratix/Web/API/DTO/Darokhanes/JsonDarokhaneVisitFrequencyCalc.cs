/*
 * Holds one frequency evaluation for a Darokhane and a user. It carries the Frequency, the last
 * visit and current dates as IDs and as DateTimes, DateDiffFrequency, FrequencyPercentPassed, and
 * a result as ID and text. Five pairs then give a last date and a result text for each of Ok,
 * Warning, Error, NoVisit and Lost. The class does not derive from BaseJsonObject.
 */
using System;
using System.Xml.Serialization;

namespace Garratix.Web.API.DTO.Darokhanes
{
    public class JsonDarokhaneVisitFrequencyCalc
    {
        public int DarokhaneVisitFrequencyCalcID { get; set; }
        public int DarokhaneID { get; set; }
        public int Frequency { get; set; }
        public int UserID { get; set; }
        public int? LastVisitDateID { get; set; }
        /// <summary>
        /// Nullable like LastVisitDateID, while the current date fields are always set.
        /// </summary>
        public DateTime? LastVisitEFullDate { get; set; }
        public int CurrentDateID { get; set; }
        public DateTime CurrentDateEFullDate { get; set; }
        public int DateDiffFrequency { get; set; }
        /// <summary>
        /// An int, so it can hold only whole percentages.
        /// </summary>
        public int FrequencyPercentPassed { get; set; }
        public int ResultDfnID { get; set; }
        [XmlElement(IsNullable = true)]
        public string Result { get; set; }
        public int? InsertEditDateID { get; set; }
        public int? InsertEditUserID { get; set; }

        public int? Ok_LastDate { get; set; }
        public string Ok_Result { get; set; }
        public int? Warning_LastDate { get; set; }
        public string Warning_Result { get; set; }
        public int? Error_LastDate { get; set; }
        public string Error_Result { get; set; }
        public int? NoVisit_LastDate { get; set; }
        public string NoVisit_Result { get; set; }
        public int? Lost_LastDate { get; set; }
        public string Lost_Result { get; set; }
        /// <summary>
        /// Nullable, so an absent value stays distinct from false.
        /// </summary>
        public bool? IsLast { get; set; }
    }
}
