/*
 * Links a user to a route by IDs and carries the route's name.
 */
using Garratix.Web.API.DTO;

namespace Garratix.API.DTO.Profile
{
    public class JsonGetRouteUser : BaseJsonObject
    {
        public int UserRouteID { get; set; }
        public int UserID { get; set; }
        public int RouteID { get; set; }
        public string RouteName { get; set; }
    }
}
