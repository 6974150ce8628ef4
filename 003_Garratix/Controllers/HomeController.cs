using System.Web.Mvc;

namespace Garratix.Controllers
{
    /// <summary>
    /// The start page after the login (the default route's Home/Index; Home/IndexEn after the English login).
    /// </summary>
    [Authorize]
    public partial class HomeController : Controller
    {
        /// <summary>
        /// NoStore with zero duration means the page is never served from cache; each request
        /// renders afresh.
        /// </summary>
        [OutputCache(NoStore = true, Duration = 0)]
        public virtual ActionResult Index()
        {
            return View();
        }

        [OutputCache(NoStore = true, Duration = 0)]
        public virtual ActionResult IndexEn()
        {
            return View();
        }
    }
}
