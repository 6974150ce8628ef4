/*
 * Serves the tour pages, with output caching turned off on every action. Main,
 * DarokhaneTourElmiAdd and DoctorTourElmiAdd each create a UserService and put the result of
 * HasPermission("ManipulateOverDraft") into ViewData, so their views can show or hide overdraft
 * controls. The other actions only return their views. MyAuthorize is on every action except the
 * two ElmiAdd actions.
 */
using System.Web;
using System.Web.Mvc;
using Garratix.BusinessLogic.Profile;
using Garratix.Pages;

namespace Garratix.Controllers
{
    public class TourController : Controller
    {
        [MyAuthorize]
        [OutputCache(NoStore = true, Duration = 0)]
        public virtual ActionResult Main()
        {
            var _userService = new UserService();
            // The ViewData key must match the one the view reads; a typo there leaves the view
            // with null.
            this.ViewData["CanManipulateOverDraft"] = _userService.HasPermission("ManipulateOverDraft");
            return View();
        }
              
        [MyAuthorize]
        [OutputCache(NoStore = true, Duration = 0)]
        public virtual ActionResult TourSubTourAdd()
        {
            return View();
        }
       
        /// <summary>
        /// This action has no MyAuthorize, unlike its Pub counterpart below.
        /// </summary>
        [OutputCache(NoStore = true, Duration = 0)]
        public virtual ActionResult DarokhaneTourElmiAdd()
        {
            var _userService = new UserService();
            this.ViewData["CanManipulateOverDraft"] = _userService.HasPermission("ManipulateOverDraft");

            return View();
        }

        [MyAuthorize]
        [OutputCache(NoStore = true, Duration = 0)]
        public virtual ActionResult DarokhaneTourPubAdd()
        {
            
            return View();
        }

        [OutputCache(NoStore = true, Duration = 0)]
        public virtual ActionResult DoctorTourElmiAdd()
        {
            var _userService = new UserService();
            this.ViewData["CanManipulateOverDraft"] = _userService.HasPermission("ManipulateOverDraft");

            return View();
        }

        [MyAuthorize]
        [OutputCache(NoStore = true, Duration = 0)]
        public virtual ActionResult DoctorTourPubAdd()
        {
            return View();
        }

        [MyAuthorize]
        [OutputCache(NoStore = true, Duration = 0)]
        public virtual ActionResult TourSearch()
        {
            return View();
        }

    }
}
