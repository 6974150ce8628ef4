using System.Web.Mvc;

namespace Garratix.Controllers
{
    /// <summary>
    /// The hospital pages: search, add and edit (their data comes from the ApiEntity hospital actions).
    /// </summary>
    public partial class HospitalController : Controller
    {
        /// <summary>
        /// Search uses MyAuthorize, while add and edit use the standard Authorize attribute.
        /// </summary>
        [Pages.MyAuthorize]
        [OutputCache(NoStore = true, Duration = 0)]
        public virtual ActionResult HospitalSearch()
        {
            return View();
        }

        [Authorize]
        [OutputCache(NoStore = true, Duration = 0)]
        public virtual ActionResult HospitalAdd()
        {
            // Add and edit differ only in the title set here; both render their own view.
            ViewBag.Title = "بیمارستان جدید";
            return View();
        }

        [Authorize]
        [OutputCache(NoStore = true, Duration = 0)]
        public virtual ActionResult HospitalEdit()
        {
            ViewBag.Title = "ویرایش بیمارستان";
            return View();
        }
    }
}
