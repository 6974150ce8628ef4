/*
 * Pharmacy search filters with paging, a smaller set than the doctor filters, with location as the
 * only numeric filter.
 */
using System;
using System.Data.Common;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Web;
using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Darokhanes;

namespace Garratix.BusinessLogic.ActionPlans
{
    public class RequestPharmaciesActionPlanFilters
    {
        public string Address { get; set; }
        public string Grade { get; set; }
        public uint? LocationId { get; set; }
        public string Name { get; set; }
        public PaginationParameters PaginationParam { get; set; } = new PaginationParameters();

        /// <summary>
        /// True when Address, Grade and Name are null or empty and LocationId is null; the paging
        /// settings never affect the result.
        /// </summary>
        public bool IsEmpty()
        {
            return String.IsNullOrEmpty(this.Address)
                    && String.IsNullOrEmpty(this.Grade)
                    && this.LocationId == null
                    && String.IsNullOrEmpty(this.Name);
        }
    }
}
