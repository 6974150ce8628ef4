#pragma warning disable 1591

namespace Garratix.Controllers
{
    public partial class ActionPlanController
    {
        [System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        public ActionPlanController() { }

        [System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        protected ActionPlanController(T4MVC.Dummy d) { }

        [System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        protected System.Web.Mvc.RedirectToRouteResult RedirectToAction(System.Web.Mvc.ActionResult result)
        {
            System.Web.Mvc.IT4MVCActionResult t4mvcResult = System.Web.Mvc.T4Extensions.GetT4MVCResult(result);
            return base.RedirectToRoute(t4mvcResult.RouteValueDictionary);
        }

        [System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        protected System.Web.Mvc.RedirectToRouteResult RedirectToAction(System.Threading.Tasks.Task<System.Web.Mvc.ActionResult> taskResult)
        {
            return RedirectToAction(taskResult.Result);
        }

        [System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        protected System.Web.Mvc.RedirectToRouteResult RedirectToActionPermanent(System.Web.Mvc.ActionResult result)
        {
            System.Web.Mvc.IT4MVCActionResult t4mvcResult = System.Web.Mvc.T4Extensions.GetT4MVCResult(result);
            return base.RedirectToRoutePermanent(t4mvcResult.RouteValueDictionary);
        }

        [System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        protected System.Web.Mvc.RedirectToRouteResult RedirectToActionPermanent(System.Threading.Tasks.Task<System.Web.Mvc.ActionResult> taskResult)
        {
            return RedirectToActionPermanent(taskResult.Result);
        }

        [System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        public ActionPlanController Actions { get { return MVC.ActionPlan; } }
        [System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0")]
        public readonly string Area = "";
        [System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0")]
        public readonly string Name = "ActionPlan";
        [System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0")]
        public const string NameConst = "ActionPlan";

        static readonly ActionNamesClass s_actions = new ActionNamesClass();
        [System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        public ActionNamesClass ActionNames { get { return s_actions; } }
        [System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        public class ActionNamesClass
        {
            public readonly string ActionPlanSearch = "ActionPlanSearch";
            public readonly string ActionPlanDoctorAdd = "ActionPlanDoctorAdd";
            public readonly string ActionPlanDarokhaneAdd = "ActionPlanDarokhaneAdd";
        }

        [System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        public class ActionNameConstants
        {
            public const string ActionPlanSearch = "ActionPlanSearch";
            public const string ActionPlanDoctorAdd = "ActionPlanDoctorAdd";
            public const string ActionPlanDarokhaneAdd = "ActionPlanDarokhaneAdd";
        }

        [System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        public class ViewsClass
        {
            static readonly _ViewNamesClass s_ViewNames = new _ViewNamesClass();
            public _ViewNamesClass ViewNames { get { return s_ViewNames; } }
            public readonly string ActionPlanDarokhaneAdd = "~/Views/ActionPlan/ActionPlanDarokhaneAdd.cshtml";
            public readonly string ActionPlanDoctorAdd = "~/Views/ActionPlan/ActionPlanDoctorAdd.cshtml";
            public readonly string ActionPlanSearch = "~/Views/ActionPlan/ActionPlanSearch.cshtml";
            
            public class _ViewNamesClass
            {
                public readonly string ActionPlanDarokhaneAdd = "ActionPlanDarokhaneAdd";
                public readonly string ActionPlanDoctorAdd = "ActionPlanDoctorAdd";
                public readonly string ActionPlanSearch = "ActionPlanSearch";
            }
        }
        static readonly ViewsClass s_views = new ViewsClass();
        [System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        public ViewsClass Views { get { return s_views; } }
    }
}

#pragma warning restore 1591
