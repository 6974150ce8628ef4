/*
 * Holds optional doctor search filters plus paging settings, and can tell whether any filter was
 * given. A null number or a null or empty string means that filter is not applied, and paging
 * starts as a fresh PaginationParameters instance.
 */
using System;
using System.Data.Common;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Web;
using Garratix.BusinessLogic.Data;
using Newtonsoft.Json;
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Doctors;


namespace Garratix.BusinessLogic.ActionPlans
{
    public class RequestDoctorActionPlanFilters
    {
        public string Address { get; set; }
        public uint? Frequency { get; set; }
        public string Grade { get; set; }
        public uint? LocationId { get; set; }
        public string Name { get; set; }
        public string Nezam { get; set; }
        public uint? SkillId { get; set; }
        public uint? FrequencyDate { get; set; }
        public PaginationParameters PaginationParam { get; set; } = new PaginationParameters();

        /// <summary>
        /// True only when every text filter is null or empty and Frequency, LocationId and SkillId
        /// are null. FrequencyDate and the paging settings are not checked, so a request with only
        /// FrequencyDate set still counts as empty.
        /// </summary>
        public bool IsEmpty()
        {
            return String.IsNullOrEmpty(this.Address)
                    && this.Frequency == null
                    && String.IsNullOrEmpty(this.Grade)
                    && this.LocationId == null
                    && String.IsNullOrEmpty(this.Name)
                    && String.IsNullOrEmpty(this.Nezam)
                    && this.SkillId == null;
        }
    }
}
