using System.Web;
using System.Web.Mvc;
using Garratix.BusinessLogic;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.BusinessLogic.Profile;

namespace Garratix.Pages
{
    /// <summary>
    /// Lets through the logged-in user who has the right to the page ("/{controller}/{action}", the way the Web API
    /// actions check "/WebAPI/{controller}/{action}"). Everyone else gets 401, which forms authentication turns
    /// into the way to the login page (loginUrl in Web.config).
    /// </summary>
    public class MyAuthorizeAttribute : AuthorizeAttribute
    {
        /// <summary>
        /// Returning false makes the base attribute answer 401, which forms authentication turns
        /// into the way to the login page.
        /// </summary>
        protected override bool AuthorizeCore(HttpContextBase httpContext)
        {
            // The base check runs first, so GarratixContext.Current.User is read only for an
            // authenticated user.
            if (!base.AuthorizeCore(httpContext))
                return false;

            var route = httpContext.Request.RequestContext.RouteData;
            // GetRequiredString throws when the route has no controller or action value. For
            // example, controller "Home" and action "Index" give "/Home/Index".
            var page = "/" + route.GetRequiredString("controller") + "/" + route.GetRequiredString("action");
            return IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, page);
        }
    }
}
