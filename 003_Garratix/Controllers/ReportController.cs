/*
 * Renders report pages: a filter page, an English variant of it and an access-denied page, plus a
 * set of tree partials. Each tree action resolves IReportService from the IoC container on every
 * call. It asks the service for the parameter record that matches a fixed key string and the given
 * report id, then passes that record to its view as the model. Only ReportFilter carries
 * MyAuthorize and turns caching off.
 */
using System.Web;
using System.Web.Mvc;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.BusinessLogic.Reports;
using Garratix.Pages;

namespace Garratix.Controllers
{
    public partial class ReportController : Controller
    {
        [MyAuthorize]
        [OutputCache(NoStore = true, Duration = 0)]
        public virtual ActionResult ReportFilter()
        {
            return View();
        }
        /// <summary>
        /// Unlike ReportFilter, this action has no attributes of its own, so it has neither
        /// MyAuthorize nor the no-store cache setting.
        /// </summary>
        public virtual ActionResult ReportFilterEn()
        {
            
            return View();
        }

        public virtual ActionResult ReportDenyAccess()
        {
            return View();
        }
        public virtual ActionResult LocationTree_(int reportId)
        {

            // The tree actions differ only in this key string and in their view. A new tree needs
            // a new action whose key is spelled exactly as the service expects, including case.
            var model = IoC.Resolve<IReportService>().GetReportParamByID("#locationTreeView", reportId);
            return View(model);
        }

        public virtual ActionResult HamayeshTree_(int reportId)
        {

            var model = IoC.Resolve<IReportService>().GetReportParamByID("#hamayeshTreeView", reportId);
            return View(model);
        }

        public virtual ActionResult SkillTree_(int reportId)
        {

            var model = IoC.Resolve<IReportService>().GetReportParamByID("#skillTreeView", reportId);
            return View(model);
        }

        public virtual ActionResult NamayandeTree_(int reportId)
        {

            var model = IoC.Resolve<IReportService>().GetReportParamByID("#namayandeTreeView", reportId);
            return View(model);
        }

        public virtual ActionResult ProductTree_(int reportId)
        {

            var model = IoC.Resolve<IReportService>().GetReportParamByID("#productTreeView", reportId);
            return View(model);
        }

        /// <summary>
        /// MVC binds reportId from the route or query string. Because int is not nullable, a
        /// request without it fails binding before the service is called.
        /// </summary>
        public virtual ActionResult PubProductTree_(int reportId)
        {
            var model = IoC.Resolve<IReportService>().GetReportParamByID("#pubProductTreeView", reportId);
            return View(model);
        }

        public virtual ActionResult TourTree_(int reportId)
        {

            var model = IoC.Resolve<IReportService>().GetReportParamByID("#tourTreeView", reportId);
            return View(model);
        }

        public virtual ActionResult RouteTree_(int reportId)
        {

            var model = IoC.Resolve<IReportService>().GetReportParamByID("#RouteTreeView", reportId);
            return View(model);
        }

        /// <summary>
        /// The action name lacks the Tree suffix, but it follows the same key-plus-reportId pattern
        /// as the other tree actions.
        /// </summary>
        public virtual ActionResult PakhshMarkaz_(int reportId)
        {

            var model = IoC.Resolve<IReportService>().GetReportParamByID("#pakhshmarkazTreeView", reportId);
            return View(model);
        }
        

        public virtual ActionResult BrandTree_(int reportId)
        {

            var model = IoC.Resolve<IReportService>().GetReportParamByID("#brandTreeView", reportId);
            return View(model);
        }

        public virtual ActionResult AnbarTree_(int reportId)
        {

            var model = IoC.Resolve<IReportService>().GetReportParamByID("#anbarTreeView", reportId);
            return View(model);
        }

        public virtual ActionResult FormTree_(int reportId)
        {

            var model = IoC.Resolve<IReportService>().GetReportParamByID("#formTreeView", reportId);
            return View(model);
        }

     
    }
}
