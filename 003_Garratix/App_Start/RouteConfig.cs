/*
 * Sets up MVC URL routing: handler resources are skipped, and all other paths map to
 * controller/action/id, defaulting to Home/Index.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace Garratix
{
    public class RouteConfig
    {
        public static void RegisterRoutes(RouteCollection routes)
        {
            // These ignore rules come before Default so .axd and .ashx requests reach their
            // handlers instead of being taken as controllers.
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");
            routes.IgnoreRoute("{resource}.ashx/{*pathInfo}");
            routes.MapRoute(
                name: "Default",
                url: "{controller}/{action}/{id}",
                defaults: new { controller = "Home", action = "Index", id = UrlParameter.Optional }
            );
        }
    }
}
