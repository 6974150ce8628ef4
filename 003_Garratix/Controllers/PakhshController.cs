/*
 * Serves six add and search pages for departments, Pakhsh records and PakhshMarkaz records, each
 * action only returning its default view, resolved by action name, with no model.
 */
namespace Garratix.Controllers
{
    using Garratix.Pages;
    using System.Web;
    using System.Web.Mvc;

    /// <summary>
    /// Unlike MapReportsController, this class has no class-level Authorize, so access rests on
    /// each action's own MyAuthorize attribute.
    /// </summary>
    public class PakhshController : Controller
    {
        [MyAuthorize()]
        [OutputCache(Duration = 0, NoStore = true)]
        public virtual ActionResult DepartmentAdd()
        {
            return View();
        }

        [MyAuthorize()]
        [OutputCache(Duration = 0, NoStore = true)]
        public virtual ActionResult DepartmentSearch()
        {
            return View();
        }

        [MyAuthorize()]
        [OutputCache(Duration = 0, NoStore = true)]
        public virtual ActionResult PakhshAdd()
        {
            return View();
        }

        [MyAuthorize()]
        [OutputCache(Duration = 0, NoStore = true)]
        public virtual ActionResult PakhshSearch()
        {
            return View();
        }

        [MyAuthorize()]
        [OutputCache(Duration = 0, NoStore = true)]
        public virtual ActionResult PakhshMarkazAdd()
        {
            return View();
        }

        [MyAuthorize()]
        [OutputCache(Duration = 0, NoStore = true)]
        public virtual ActionResult PakhshMarkazSearch()
        {
            return View();
        }

    }

}
