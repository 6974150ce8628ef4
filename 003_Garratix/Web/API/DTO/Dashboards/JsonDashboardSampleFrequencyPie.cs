
/*
 * Same members as JsonDashboardPie plus a Color string per row. Root-type count and rate may be
 * null. TypeCount, TypeRate and EntityCount are value types, so they are never null and read as
 * zero when unset.
 */
namespace Garratix.Web.API.DTO.Dashboards
{
    public class JsonDashboardFrequencyPie : BaseJsonObject
    {
        public string Entity { get; set; }
        public string Type { get; set; }

        public string RootTypeName { get; set; }
        public int? RootTypeCount { get; set; }
        public decimal? RootTypeRate { get; set; }

        public string TypeName { get; set; }
        public int TypeCount { get; set; }
        public decimal TypeRate { get; set; }
        public int EntityCount { get; set; }
        public string Color { get; set; }
    }
}
