/*
 * Serves three authorized pages, each rendering the view with its own name; output caching is
 * turned off for the search page, and its response is not stored.
 */
using Garratix.Pages;
using System.Web.Mvc;

namespace Garratix.Controllers
{
    public partial class ActionPlanController : GarratixBaseController
    {
        [MyAuthorize]
        [OutputCache(Duration = 0, NoStore = true)]
        public virtual ActionResult ActionPlanSearch()
        {
            return View();
        }

        [MyAuthorize]
        public virtual ActionResult ActionPlanDoctorAdd()
        {
            return View();
        }

        [MyAuthorize]
        public virtual ActionResult ActionPlanDarokhaneAdd()
        {
            return View();
        }

    }
}
