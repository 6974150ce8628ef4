/*
 * Holds one record of application settings on top of BaseEntity. It covers display colours, row
 * and count limits, connection and account values, SMS toggles, grading and adoption switches, a
 * report header image and audit IDs. Nearly every value is nullable, so callers must decide for
 * themselves what an unset setting means. The few non-nullable ones (ConfigID,
 * VisitCustomerRange_Meter, CostUserLimit_Month, RFM_SalesMonth, Havaleh_WithoutSubTour,
 * TimeForce_ArzyabiNemaiande, VisitHistoryCount, GpsDistanceFilter) instead default to 0 or
 * TimeSpan.Zero when not set.
 */
using System;

namespace Garratix.BusinessLogic.Doctors
{
    public class Config : BaseEntity
    {
        #region ScalarProperty
        public int ConfigID { get; set; }
        public string MaxVisitColor { get; set; }
        public string MinVisitColor { get; set; }
        public Nullable<int> MaxRowCount { get; set; }
        public Nullable<byte> WorkDayOfMonth { get; set; }
        public Nullable<byte> MaxCountBrndOrProInTour { get; set; }
        /// <summary>
        /// Address and port are held as strings, so any parsing or validation falls to the
        /// consumer.
        /// </summary>
        public string IPAddress { get; set; }
        public string Port { get; set; }
        public Nullable<byte> NumNazarSanjiOnAFormQ { get; set; }
        public string StartSMS { get; set; }
        public string EndSMS { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        /// <summary>
        /// Paired with ActionPlanToNDay; as bytes, both are limited to 0–255.
        /// </summary>
        public Nullable<byte> ActionPlanFromNDay { get; set; }
        public Nullable<byte> ActionPlanToNDay { get; set; }
        public Nullable<byte> CheckDoctorNezam { get; set; }
        public Nullable<bool> EnableAnbar { get; set; }
        public Nullable<byte> LeastCharacterForSearchOnKeyDown { get; set; }
        public string AccountDomain { get; set; }
        public string AccountPassword { get; set; }
        public string AccountUsername { get; set; }
        public Nullable<int> MaxSMSRecipient { get; set; }
        public Nullable<bool> DoLog { get; set; }
        public Nullable<byte> LastTradeZoneLevel { get; set; }
        public string RemoteUrl { get; set; }
        public Nullable<bool> CheckEconomicCodeEn { get; set; }
        /// <summary>
        /// Raw image bytes; null when no image is stored.
        /// </summary>
        public byte[] ReportHeaderImage { get; set; }
        public string AutoSync { get; set; }
        public Nullable<bool> SendSMSLoginToSupervisor { get; set; }
        public Nullable<bool> SendSMSLogOutToSupervisor { get; set; }
        public Nullable<int> LocationID_Tehran { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        /// <summary>
        /// Non-nullable, so an unset value reads as 0 rather than null.
        /// </summary>
        public int VisitCustomerRange_Meter { get; set; }
        public Nullable<int> DoctorDepartmentGrade { get; set; }
        public Nullable<int> DarokhaneDepartmentGrade { get; set; }
        public Nullable<bool> DoctorProductGrade { get; set; }
        public Nullable<bool> DarokhaneProductAdoption { get; set; }
        public Nullable<bool> DoctorProductAdoption { get; set; }
        public int CostUserLimit_Month { get; set; }
        public int RFM_SalesMonth { get; set; }
        public int Havaleh_WithoutSubTour { get; set; }
        public Nullable<int> MaxDayActionPlanInsertBefore { get; set; }
        /// <summary>
        /// Non-nullable TimeSpan; it defaults to TimeSpan.Zero when not set.
        /// </summary>
        public TimeSpan TimeForce_ArzyabiNemaiande { get; set; }
        /// <summary>
        /// Nullable bool setting that sits beside ActionPlan.IsConfirmed; the code here does not
        /// link the two.
        /// </summary>
        public Nullable<bool> ActionPlan_IsConfirmed { get; set; }
        public int VisitHistoryCount { get; set; }
        public Nullable<byte> InvoiceMojodi_ForceStatus { get; set; }
        public Nullable<int> DarokhaneRouteAssignCount { get; set; }
        public Nullable<int> PointDisplayOnMapCount { get; set; }
        public int GpsDistanceFilter { get; set; }
        #endregion
    }
}
