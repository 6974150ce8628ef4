/*
 * Search row for a Darokhane with its address, location text, route name and nullable coordinates.
 */
namespace Garratix.Web.API.DTO.Darokhanes
{
    public class JsonDarokhaneMoshrefSearch : BaseJsonObject
    {
        public int DarokhaneID { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public string LocationText { get; set; }
        public string RouteName { get; set; }
        public double? LAT { get; set; }
        public double? LANG { get; set; }
    }
}
