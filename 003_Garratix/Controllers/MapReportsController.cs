/*
 * Serves two map report pages as default views with no model, behind the class-level Authorize
 * check plus each action's MyAuthorize attribute, with output caching disabled.
 */
namespace Garratix.Controllers
{
    using Garratix.Pages;
    using System.Web;
    using System.Web.Mvc;

    [Authorize]
    public class MapReportsController : Controller
    {
        [MyAuthorize()]
        [OutputCache(Duration = 0, NoStore = true)]
        public virtual ActionResult UserInField()
        {
            return View();
        }

        [MyAuthorize()]
        [OutputCache(Duration = 0, NoStore = true)]
        public virtual ActionResult ForooshStats()
        {
            return View();
        }
    }
}
