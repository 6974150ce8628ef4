/*
 * Row pairing a user with a route through UserRouteID, with the route name carried next to the
 * IDs.
 */
using Garratix.BusinessLogic.Base;
using Garratix.BusinessLogic.Data;

namespace Garratix.BusinessLogic.Profile;

public class GetRouteUser : Base.BaseEntity
{
    public int UserRouteID { get; set; }
    public int UserID { get; set; }
    public int RouteID { get; set; }
    public string RouteName { get; set; }
}
