/*
 * Stores one visit-frequency result for a Darokhane and a user. It holds the expected Frequency,
 * the last visit and current dates as IDs and DateTime values, DateDiffFrequency,
 * FrequencyPercentPassed, and a ResultDfnID with its Result text.
 */
using System;
namespace Garratix.BusinessLogic.Darokhanes
{
    public partial class DarokhaneVisitFrequencyCalc
    {

        public int DarokhaneVisitFrequencyCalcID { get; set; }
        public int DarokhaneID { get; set; }
        public int Frequency { get; set; }
        public int UserID { get; set; }
        /// <summary>
        /// The last-visit pair is nullable while the current-date pair is not, so code reading this
        /// row must allow a row with no last visit.
        /// </summary>
        public Nullable<int> LastVisitDateID { get; set; }
        public Nullable<System.DateTime> LastVisitEFullDate { get; set; }
        public int CurrentDateID { get; set; }
        public System.DateTime CurrentDateEFullDate { get; set; }
        public int DateDiffFrequency { get; set; }
        public int FrequencyPercentPassed { get; set; }
        public int ResultDfnID { get; set; }
        public Nullable<bool> IsLast { get; set; }
        public string Result { get; set; }
        public Nullable<int> InsertEditDateID { get; set; }
        public Nullable<int> InsertEditUserID { get; set; }

        /// <summary>
        /// Ok, Warning, Error, NoVisit and Lost each have their own last-date and result pair.
        /// </summary>
        public Nullable<int> Ok_LastDate { get; set; }
        public string Ok_Result { get; set; }

        public Nullable<int> Warning_LastDate { get; set; }
        public string Warning_Result { get; set; }

        public Nullable<int> Error_LastDate { get; set; }
        public string Error_Result { get; set; }

        public Nullable<int> NoVisit_LastDate { get; set; }
        public string NoVisit_Result { get; set; }

        public Nullable<int> Lost_LastDate { get; set; }
        public string Lost_Result { get; set; }
        public virtual Darokhane NpDarokhane { get; set; }
    }
}
