/*
 * Carries one doctor's visit-frequency calculation: the doctor, the user, Frequency, date IDs for
 * the last visit and the current day, the integers DateDiffFrequency and FrequencyPercentPassed,
 * and a result code with its text. It holds only properties and computes nothing, so those numbers
 * arrive already filled.
 */
using System;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.Common;
using System.Xml.Serialization;

namespace Garratix.Web.API.DTO.Doctors
{
    public class JsonDoctorVisitFrequencyCalc : BaseJsonObject
    {
        public int DoctorVisitFrequencyCalcID { get; set; }
        public int DoctorID { get; set; }
        public int Frequency { get; set; }
        public int UserID { get; set; }
        public Nullable<int> LastVisitDateID { get; set; }
        public int CurrentDateID { get; set; }
        public int DateDiffFrequency { get; set; }
        public int FrequencyPercentPassed { get; set; }
        public int ResultDfnID { get; set; }
        [XmlElement(IsNullable = true)]
        public string Result { get; set; }
        public Nullable<int> InsertEditDateID { get; set; }
        public Nullable<int> InsertEditUserID { get; set; }
        /// <summary>
        /// Five pairs follow, for Ok, Warning, Error, NoVisit and Lost, each a nullable last-date
        /// ID with a result string. IsLast is bool?, so it may be true, false or null.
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
        public Nullable<bool> IsLast { get; set; }
    }
}
