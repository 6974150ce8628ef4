#pragma warning disable 1591

using System.Web.Mvc;

namespace Garratix.Controllers
{
    public class DoctorController : GarratixBaseController
    {
        [System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0")]
        public const string NameConst = "Doctor";
        [Garratix.Pages.MyAuthorize, System.Web.Mvc.OutputCacheAttribute(NoStore=true, Duration=0)]
        public virtual System.Web.Mvc.ActionResult DoctorSearch()
        {
            return View(); }
        [System.Web.Mvc.Authorize, System.Web.Mvc.OutputCacheAttribute(NoStore=true, Duration=0)]
        public virtual System.Web.Mvc.ActionResult DoctorAdd()
        {
            ViewBag.Title = "پزشک جدید";
            return View(Views.DoctorAdd); }
        [System.Web.Mvc.Authorize, System.Web.Mvc.OutputCacheAttribute(NoStore=true, Duration=0)]
        public virtual System.Web.Mvc.ActionResult DoctorEdit()
        {
            ViewBag.Title = "ویرایش پزشک";
            return View(Views.DoctorAdd);
        }

        [System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0")]
        public readonly string Area = "";
        [System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0")]
        public readonly string Name = "Doctor";
        static readonly ActionNamesClass s_actions = new ActionNamesClass();
        [System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0"), System.Diagnostics.DebuggerNonUserCode]
        public ActionNamesClass ActionNames { get { return s_actions; } }
        [System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0"), System.Diagnostics.DebuggerNonUserCode]
        public class ActionNamesClass
        {
            public readonly string DoctorSearch = "DoctorSearch";
            public readonly string DoctorAdd = "DoctorAdd";
            public readonly string DoctorEdit = "DoctorEdit";
            public readonly string DoctorVisitSearch = "DoctorVisitSearch";
            public readonly string DoctorVisitAdd = "DoctorVisitAdd";
            public readonly string DoctorVisitEdit = "DoctorVisitEdit";
        }

        [System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0"), System.Diagnostics.DebuggerNonUserCode]
        public class ActionNameConstants
        {
            public const string DoctorSearch = "DoctorSearch";
            public const string DoctorAdd = "DoctorAdd";
            public const string DoctorEdit = "DoctorEdit";
            public const string DoctorVisitSearch = "DoctorVisitSearch";
            public const string DoctorVisitAdd = "DoctorVisitAdd";
            public const string DoctorVisitEdit = "DoctorVisitEdit";
        }


        static readonly ViewsClass s_views = new ViewsClass();
        [System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0"), System.Diagnostics.DebuggerNonUserCode]
        public ViewsClass Views { get { return s_views; } }
        [System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0"), System.Diagnostics.DebuggerNonUserCode]
        public class ViewsClass
        {
            static readonly _ViewNamesClass s_ViewNames = new _ViewNamesClass();
            public _ViewNamesClass ViewNames { get { return s_ViewNames; } }
            public readonly string DoctorAdd = "~/Views/Doctor/DoctorAdd.cshtml";
            public readonly string DoctorSearch = "~/Views/Doctor/DoctorSearch.cshtml";
            public readonly string DoctorVisitAdd = "~/Views/DoctorVisit/DoctorVisitAdd.cshtml";
            public readonly string DoctorVisitEdit = "~/Views/DoctorVisit/DoctorVisitEdit.cshtml";
            public readonly string DoctorVisitSearch = "~/Views/DoctorVisit/DoctorVisitSearch.cshtml";

            public class _ViewNamesClass
            {
                public readonly string DoctorAdd = "DoctorAdd";
                public readonly string DoctorSearch = "DoctorSearch";
                public readonly string DoctorVisitAdd = "DoctorVisitAdd";
                public readonly string DoctorVisitEdit = "DoctorVisitEdit";
                public readonly string DoctorVisitSearch = "DoctorVisitSearch";
            }
        }


        [System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0"), System.Diagnostics.DebuggerNonUserCode]
        public DoctorController() { }
        [System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0"), System.Diagnostics.DebuggerNonUserCode]
        protected DoctorController(T4MVC.Dummy d) { }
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
        public DoctorController Actions { get { return MVC.Doctor; } }
    }

}

#pragma warning restore 1591
