
/*
 * Dashboard row holding a type count for one date, given as year, month number and name, an
 * optional DateID, and text forms of the full date and weekday.
 */
namespace Garratix.Web.API.DTO.Dashboards
{
    public class JsonDashboardActionPlanVisit : BaseJsonObject
    {
        public string Entity { get; set; }
        public string Type { get; set; }

        public int PYear { get; set; }
        public int PMonthID { get; set; }
        public string PMonthName { get; set; }
        /// <summary>
        /// Nullable, unlike PYear and PMonthID, so a row may carry only its year and month.
        /// </summary>
        public int? DateID { get; set; }
        public string PFullDate { get; set; }
        public string PDayOfWeek { get; set; }
        public int TypeCount { get; set; }
    }
}
