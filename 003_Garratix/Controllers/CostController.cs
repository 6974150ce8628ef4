/*
 * Serves the cost pages; each action only returns its view, with no model and no data access.
 */
using System;
using System.Web;
using System.Web.Mvc;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.Models;
using Garratix.Pages;
using Excel;
using Garratix.Common;

using System.Data.Entity;
using Garratix.BusinessLogic.Cmn;


namespace Garratix.Controllers
{
    public class CostController : Controller
    {
        /// <summary>
        /// MyAuthorize gates the action, and OutputCache with NoStore and Duration 0 keeps the page
        /// from being cached. CostSearch, CostUser and CostUserSearch repeat the same pair.
        /// </summary>
        [MyAuthorize]
        [OutputCache(NoStore = true, Duration = 0)]
        public virtual ActionResult CostAdd()
        {
            return View();
        }
        [MyAuthorize]
        [OutputCache(NoStore = true, Duration = 0)]
        public virtual ActionResult CostSearch()
        {
            return View();
        }
        [MyAuthorize]
        [OutputCache(NoStore = true, Duration = 0)]
        public virtual ActionResult CostUser()
        {
            return View();
        }
        [MyAuthorize]
        [OutputCache(NoStore = true, Duration = 0)]
        public virtual ActionResult CostUserSearch()
        {
            return View();
        }
        /// <summary>
        /// Unlike its neighbours, Cartable carries neither MyAuthorize nor OutputCache.
        /// </summary>
        public virtual ActionResult Cartable()
        {
            return View();
        }
        /// <summary>
        /// Index is gated by MyAuthorize but has no OutputCache setting.
        /// </summary>
        [MyAuthorize]
        public virtual ActionResult Index()
        {
            return View();
        }
    }
}
