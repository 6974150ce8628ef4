/*
 * Holds one configuration row covering display colours, row and day limits, a network address and
 * port, SMS texts and switches, an action-plan day range, search and logging settings, a report
 * header image, feature switches for grades and adoption, and a monthly cost limit. Apart from
 * ConfigID and CostUserLimit_Month, every value-type setting is nullable, so code reading them has
 * to handle null.
 */
using System;

namespace Garratix.BusinessLogic.Doctors
{
    public class GetConfig:BaseEntity
    {
        public int ConfigID { get; set; }
        public string MaxVisitColor { get; set; }
        public string MinVisitColor { get; set; }
        public Nullable<int> MaxRowCount { get; set; }
        public Nullable<byte> WorkDayOfMonth { get; set; }
        public byte? MaxCountBrndOrProInTour { set; get; }

        public string IPAddress { get; set; }
        /// <summary>
        /// Port is text, not a number, so it needs parsing before any numeric use.
        /// </summary>
        public string Port { get; set; }
        public byte? NumNazarSanjiOnAFormQ { get; set; }

        public string StartSMS { get; set; }
        public string EndSMS { get; set; }

        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }

        /// <summary>
        /// ActionPlanFromNDay and ActionPlanToNDay are bytes, so each is limited to 0 through 255.
        /// </summary>
        public byte? ActionPlanFromNDay { get; set; }
        public byte? ActionPlanToNDay { get; set; }
        public byte? CheckDoctorNezam { get; set; }
        public bool? EnableAnbar { get; set; }
        public byte? LeastCharacterForSearchOnKeyDown { get; set; }

        public string AccountDomain { set; get; }
        public string AccountPassword { set; get; }
        public string AccountUsername { set; get; }
        public int? MaxSMSRecipient { set; get; }
        public bool? DoLog { set; get; }

        public byte? LastTradeZoneLevel { set; get; }
        public string RemoteUrl { set; get; }
        public bool? CheckEconomicCodeEn { set; get; }

        /// <summary>
        /// ReportHeaderImage holds the image as a raw byte array inside the config row.
        /// </summary>
        public byte[] ReportHeaderImage { get; set; }
        public string AutoSync { set; get; }
        public bool? SendSMSLoginToSupervisor { set; get; }
        public bool? SendSMSLogOutToSupervisor { set; get; }

        public int? LocationID_Tehran { get; set; }

        public int? EditDateID { set; get; }
        public int? EditUserID { set; get; }
        public int? VisitCustomerRange_Meter { set; get; }

        /// <summary>
        /// DoctorDepartmentGrade and DarokhaneDepartmentGrade are nullable ints, while the product
        /// grade and adoption settings beside them are nullable bool switches.
        /// </summary>
        public int? DoctorDepartmentGrade { set; get; }
        public int? DarokhaneDepartmentGrade { set; get; }
        public bool? DoctorProductGrade { set; get; }
        public bool? DarokhaneProductAdoption { set; get; }
        public bool? DoctorProductAdoption { set; get; }
        /// <summary>
        /// CostUserLimit_Month is non-nullable, so a config built without it reads as 0.
        /// </summary>
        public int CostUserLimit_Month { set; get; }

    }
}
