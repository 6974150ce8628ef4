

/*
 * Monthly form of the comparison row, with no day or week fields: a count per NemaiandeID, year
 * and month. All numeric members are nullable.
 */
namespace Garratix.Web.API.DTO.Dashboards
{
    public class JsonDashboardVisitComparativeYear : BaseJsonObject
    {
        public string Entity { get; set; }
        public string Type { get; set; }
        public int? NemaiandeID { get; set; }
        public string DisplayName { get; set; }
        public int? PYear { get; set; }
        public int? PMonthID { get; set; }
        public string PMonthName { get; set; }
        public int? TypeCount { get; set; }
    }
}
