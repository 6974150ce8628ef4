/*
 * Describes one calendar-day row, identified by DateID, with two parallel sets of date parts
 * (P-prefixed and E-prefixed) plus day-of-week and quarter IDs. The navigation collections list
 * the records from other modules that point at a given date. All fields are plain value types
 * except PFullDate, so a loaded row has every numeric part set.
 */
using System;
using System.Collections.Generic;
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Foroshes;
using Garratix.BusinessLogic.Tours;
using Garratix.BusinessLogic.Cmn;

namespace Garratix.BusinessLogic.Doctors
{
    public class Date
    {
        #region ScalarProperty
        public int DateID { get; set; }
        public string PFullDate { get; set; }
        public short PYear { get; set; }
        public byte PMonthID { get; set; }
        public byte PDay { get; set; }
        public byte PTenDay { get; set; }
        public byte PHalfMonth { get; set; }
        /// <summary>
        /// Only the E-prefixed set holds a real DateTime; the P-prefixed full date is kept as a
        /// string in PFullDate.
        /// </summary>
        public System.DateTime EFullDate { get; set; }
        public short EYear { get; set; }
        public byte EMonthID { get; set; }
        public byte EDay { get; set; }
        public byte ETenDay { get; set; }
        public byte EHalfMonth { get; set; }
        public byte DayOfWeekID { get; set; }
        public byte QuarterID { get; set; }
        #endregion

        #region ContractNavigationProperty
        public virtual ICollection<DoctorProductAdoption> NpDoctorProductAdoptions { get; set; }
        /// <summary>
        /// NpTours and NpTours1 are two separate collections of Tour, so Tour refers to Date
        /// through two distinct relationships.
        /// </summary>
        public virtual ICollection<Tour> NpTours { get; set; }
        public virtual ICollection<Tour> NpTours1 { get; set; }
        public virtual ICollection<DarokhaneProductAdoption> NpDarokhaneProductAdoptions { get; set; }
        public virtual ICollection<DoctorVisit> NpDoctorVisits { get; set; }
        public virtual ICollection<Forosh> NpForoshes { get; set; }
        public virtual ICollection<ForoshDaily> NpForoshDailys { get; set; }
         public virtual ICollection<ExternalSalesChannelSendStatus> NpExternalSalesChannelSendStatus { get; set; }
        /// <summary>
        /// The type name DayOfWeeek is spelled with three e's and must be used exactly as written.
        /// </summary>
        public virtual DayOfWeeek NpDayOfWeeks { get; set; }
        public virtual PMonth NpPMonth { get; set; }
        public virtual Quarter NpQuarter { get; set; }
        #endregion
    }
}
