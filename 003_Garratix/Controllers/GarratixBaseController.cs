/*
 * Base MVC controller that, before each action runs, reads whether the requesting browser reports
 * a mobile device and shares it with subclasses and views.
 */
namespace Garratix.Controllers
{
    using System.Web.Mvc;
    using System.Web;


    public class GarratixBaseController : Controller
    {
        protected bool IsMobileDevice ;
        protected override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            IsMobileDevice = Request.Browser.IsMobileDevice;                            
            ViewBag.IsMobile = IsMobileDevice;
            base.OnActionExecuting(filterContext);

        }
    }
}
