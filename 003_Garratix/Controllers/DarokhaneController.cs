#pragma warning disable 1591

using System.Web.Mvc;

namespace Garratix.Controllers
{
    public class DarokhaneController : GarratixBaseController
    {
        [System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0")]
        public const string NameConst = "Darokhane";
        [Garratix.Pages.MyAuthorize, System.Web.Mvc.OutputCacheAttribute(NoStore=true, Duration=0)]
        public virtual System.Web.Mvc.ActionResult DarokhaneSearch()
        {
            return View();}
        [System.Web.Mvc.Authorize, System.Web.Mvc.OutputCacheAttribute(NoStore=true, Duration=0)]
        public virtual System.Web.Mvc.ActionResult DarokhaneAdd()
        {
            ViewBag.Title = "داروخانه جدید"; ApiBaseController apiBaseController = new ApiBaseController();
            var configresult = apiBaseController.GetSubSystemConfig();
            ViewBag.DataCrewOnly = configresult.Data[0].DataCrew == "true";
            return View(Views.DarokhaneAdd);
        }
        [System.Web.Mvc.Authorize, System.Web.Mvc.OutputCacheAttribute(NoStore=true, Duration=0)]
        public virtual System.Web.Mvc.ActionResult DarokhaneEdit()
        {
            ViewBag.Title = "ویرایش داروخانه"; ApiBaseController apiBaseController = new ApiBaseController();
            var configresult = apiBaseController.GetSubSystemConfig();
            ViewBag.DataCrewOnly = configresult.Data[0].DataCrew == "true";
            return View(Views.DarokhaneAdd);
        }

        [System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0")]
        public readonly string Area = "";
        [System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0")]
        public readonly string Name = "Darokhane";
        static readonly ActionNamesClass s_actions = new ActionNamesClass();
        [System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0"), System.Diagnostics.DebuggerNonUserCode]
        public ActionNamesClass ActionNames { get { return s_actions; } }
        [System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0"), System.Diagnostics.DebuggerNonUserCode]
        public class ActionNamesClass
        {
            public readonly string DarokhaneSearch = "DarokhaneSearch";
            public readonly string DarokhaneAdd = "DarokhaneAdd";
            public readonly string DarokhaneEdit = "DarokhaneEdit";
            public readonly string DarokhaneVisitSearch = "DarokhaneVisitSearch";
            public readonly string DarokhaneVisitAdd = "DarokhaneVisitAdd";
            public readonly string DarokhaneVisitEdit = "DarokhaneVisitEdit";
        }

        [System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0"), System.Diagnostics.DebuggerNonUserCode]
        public class ActionNameConstants
        {
            public const string DarokhaneSearch = "DarokhaneSearch";
            public const string DarokhaneAdd = "DarokhaneAdd";
            public const string DarokhaneEdit = "DarokhaneEdit";
            public const string DarokhaneVisitSearch = "DarokhaneVisitSearch";
            public const string DarokhaneVisitAdd = "DarokhaneVisitAdd";
            public const string DarokhaneVisitEdit = "DarokhaneVisitEdit";
        }


        static readonly ViewsClass s_views = new ViewsClass();
        [System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0"), System.Diagnostics.DebuggerNonUserCode]
        public ViewsClass Views { get { return s_views; } }
        [System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0"), System.Diagnostics.DebuggerNonUserCode]
        public class ViewsClass
        {
            static readonly _ViewNamesClass s_ViewNames = new _ViewNamesClass();
            public _ViewNamesClass ViewNames { get { return s_ViewNames; } }
            public readonly string DarokhaneAdd = "~/Views/Darokhane/DarokhaneAdd.cshtml";
            public readonly string DarokhaneSearch = "~/Views/Darokhane/DarokhaneSearch.cshtml";
            public readonly string DarokhaneVisitAdd = "~/Views/DarokhaneVisit/DarokhaneVisitAdd.cshtml";
            public readonly string DarokhaneVisitEdit = "~/Views/DarokhaneVisit/DarokhaneVisitEdit.cshtml";
            public readonly string DarokhaneVisitSearch = "~/Views/DarokhaneVisit/DarokhaneVisitSearch.cshtml";

            public class _ViewNamesClass
            {
                public readonly string DarokhaneAdd = "DarokhaneAdd";
                public readonly string DarokhaneSearch = "DarokhaneSearch";
                public readonly string DarokhaneVisitAdd = "DarokhaneVisitAdd";
                public readonly string DarokhaneVisitEdit = "DarokhaneVisitEdit";
                public readonly string DarokhaneVisitSearch = "DarokhaneVisitSearch";
            }
        }


        [System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0"), System.Diagnostics.DebuggerNonUserCode]
        public DarokhaneController() { }
        [System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0"), System.Diagnostics.DebuggerNonUserCode]
        protected DarokhaneController(T4MVC.Dummy d) { }
        [System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0"), System.Diagnostics.DebuggerNonUserCode]
        protected System.Web.Mvc.RedirectToRouteResult RedirectToAction(System.Web.Mvc.ActionResult result)
        {
            var callInfo = result.GetT4MVCResult();
            return RedirectToRoute(callInfo.RouteValueDictionary);
        }

        [System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0"), System.Diagnostics.DebuggerNonUserCode]
        protected System.Web.Mvc.RedirectToRouteResult RedirectToAction(System.Threading.Tasks.Task<System.Web.Mvc.ActionResult> taskResult)
        {
            return RedirectToAction(taskResult.Result);
        }

        [System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0"), System.Diagnostics.DebuggerNonUserCode]
        protected System.Web.Mvc.RedirectToRouteResult RedirectToActionPermanent(System.Web.Mvc.ActionResult result)
        {
            var callInfo = result.GetT4MVCResult();
            return RedirectToRoutePermanent(callInfo.RouteValueDictionary);
        }

        [System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0"), System.Diagnostics.DebuggerNonUserCode]
        protected System.Web.Mvc.RedirectToRouteResult RedirectToActionPermanent(System.Threading.Tasks.Task<System.Web.Mvc.ActionResult> taskResult)
        {
            return RedirectToActionPermanent(taskResult.Result);
        }

        [System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0"), System.Diagnostics.DebuggerNonUserCode]
        public DarokhaneController Actions { get { return MVC.Darokhane; } }
    }

}

#pragma warning restore 1591
