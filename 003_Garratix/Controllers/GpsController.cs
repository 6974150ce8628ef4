/*
 * Renders two visitor-path pages with no model; both require MyAuthorize and turn off output
 * caching, so each request gets a fresh page.
 */
#pragma warning disable 1591

using System.Web.Mvc;

namespace Garratix.Controllers
{
    public partial class GpsController : Controller
    {
        [Pages.MyAuthorize]
        [OutputCache(NoStore = true, Duration = 0)]
        public virtual ActionResult VisitorPath()
        {
            return View();
        }
        [Pages.MyAuthorize]
        [OutputCache(NoStore = true, Duration = 0)]
        public virtual  ActionResult DistanceVisitPath()
        {
            return View();

        }
    }
}

#pragma warning restore 1591
