/*
 * Serves four question pages: each action returns its default view with no model, sits behind the
 * MyAuthorize filter and turns off output caching.
 */
using System.Web;
using System.Web.Mvc;
using Garratix.Pages;

namespace Garratix.Controllers
{
    public class QuestionController : GarratixBaseController
    {
        /// <summary>
        /// NoStore with a zero Duration stops the server and browsers from keeping a copy, so each
        /// visit renders the page again.
        /// </summary>
        [MyAuthorize]
        [OutputCache(NoStore = true, Duration = 0)]
        public ActionResult QuestionAdd()
        {
            return View();
        }

        [MyAuthorize]
        [OutputCache(NoStore = true, Duration = 0)]
        public ActionResult QuestionSearch()
        {
            return View();
        }

        [MyAuthorize]
        [OutputCache(NoStore = true, Duration = 0)]
        public ActionResult QuestionEdit()
        {
            return View();
        }

        [MyAuthorize]
        [OutputCache(NoStore = true, Duration = 0)]
        public ActionResult QuestionTourDisplay()
        {
            return View();
        }
    }
}
