/*
 * Maps Web API requests to WebAPI/{controller}/{action}, so the action name comes from the URL
 * rather than the HTTP verb.
 */
using System.Web.Http;

namespace Garratix
{
    public static class WebApiConfig
    {
        public static void Register(HttpConfiguration config)
        {
            config.Routes.MapHttpRoute(
                name: "DefaultApi",
                routeTemplate: "WebAPI/{controller}/{action}"
            );
        }
    }
}
