/*
 * Holds one frequency result row keyed by DoctorVisitFrequencyCalcID for a doctor, a user and a
 * Frequency. It records the last and current visit dates both as ids and as DateTime values,
 * DateDiffFrequency and FrequencyPercentPassed integers, a result id and text, and per-outcome
 * last date and text pairs. It also has a virtual navigation to the Doctor.
 */
namespace Garratix.BusinessLogic.Doctors
{
    using System;
    using System.ComponentModel.DataAnnotations;
    
    
    #region [1]
    public partial class DoctorVisitFrequencyCalc : BaseEntity
    {
        [Key]
        public int DoctorVisitFrequencyCalcID { get; set; }
        #region [Info Class]
        public int DoctorID { get; set; }
        public int Frequency { get; set; }
        public int UserID { get; set; }
        /// <summary>
        /// The last visit id and date are nullable, so a row can have no last visit, while the
        /// current date id and DateTime are always required.
        /// </summary>
        public Nullable<int> LastVisitDateID { get; set; }
        public Nullable<System.DateTime> LastVisitEFullDate { get; set; }
        public int CurrentDateID { get; set; }
        public System.DateTime CurrentDateEFullDate { get; set; }
        public int DateDiffFrequency { get; set; }
        public int FrequencyPercentPassed { get; set; }
        public int ResultDfnID { get; set; }
        public string Result { get; set; }
        public Nullable<int> InsertEditDateID { get; set; }
        public Nullable<int> InsertEditUserID { get; set; }
        public Nullable<bool> IsLast { get; set; }
        /// <summary>
        /// Five nullable LastDate ints, each paired with a Result string, for Ok, Warning, Error,
        /// NoVisit and Lost.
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
        #endregion [Info Class]
        public virtual Doctor NpDoctor { get; set; }
    }
    #endregion [1]
}
