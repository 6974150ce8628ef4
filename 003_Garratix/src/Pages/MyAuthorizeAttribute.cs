using System.Web;
using System.Web.Mvc;
using System.Web.Security;
using Garratix.BusinessLogic;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.BusinessLogic.Profile;

namespace Garratix.Pages
{
    /// <summary>
    /// Lets through the logged-in user who has the right to the page ("/{controller}/{action}", the way the Web API
    /// actions check "/WebAPI/{controller}/{action}"); everyone else goes to the login page.
    /// </summary>
    public class MyAuthorizeAttribute : AuthorizeAttribute
    {
        protected override bool AuthorizeCore(HttpContextBase httpContext)
        {
            if (!base.AuthorizeCore(httpContext))
                return false;

            var route = httpContext.Request.RequestContext.RouteData;
            var page = "/" + route.GetRequiredString("controller") + "/" + route.GetRequiredString("action");
            return IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, page);
        }

        protected override void HandleUnauthorizedRequest(AuthorizationContext filterContext)
        {
            var returnUrl = filterContext.HttpContext.Request.RawUrl;
            filterContext.Result = new RedirectResult(FormsAuthentication.LoginUrl + "?ReturnUrl=" + HttpUtility.UrlEncode(returnUrl));
        }
    }
}
