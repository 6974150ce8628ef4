using System;
using System.Web;
using System.Web.Mvc;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.BusinessLogic.Mdl.Contracts;
using Garratix.BusinessLogic.Mdl.Entities.Search;
using Garratix.Models;
using Garratix.BusinessLogic.Cmn.Contracts;
using Garratix.Pages;
using Garratix.BusinessLogic.Cmn.Entities;
using Garratix.BusinessLogic.Fnd.Contracts;
using Garratix.BusinessLogic.Fnd.Entities;
using Garratix.Common.Files;
using Garratix.BusinessLogic.Base.Entities;
using Excel;
using Garratix.BusinessLogic.Fnd;
using Garratix.Common;

using System.Data.Entity;
using ReportsEngine;
using Microsoft.Reporting.WebForms;
using Garratix.BusinessLogic.Cmn;
using Garratix.Controllers.Reports;
using Microsoft.AspNet.SignalR;
using Garratix.Common.Hubs;

using GarratixCommonConfigFile;

namespace Garratix.Controllers
{
    public class CostController : Controller
    {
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
        public virtual ActionResult Cartable()
        {
            return View();
        }
        [MyAuthorize]
        public virtual ActionResult Index()
        {
            return View();
        }
    }
}
