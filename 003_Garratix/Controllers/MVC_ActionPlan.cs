#pragma warning disable 1591

using System.Web.Mvc;

namespace Garratix.Controllers
{
    [System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0")]
    [System.Diagnostics.DebuggerNonUserCode]
    public class T4MVC_ActionPlanController : Garratix.Controllers.ActionPlanController
    {
        public T4MVC_ActionPlanController() : base(T4MVC.Dummy.Instance) { }

        [NonAction]
        public override System.Web.Mvc.ActionResult ActionPlanSearch()
        {
            return new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.ActionPlanSearch);
        }

        [NonAction]
        public override System.Web.Mvc.ActionResult ActionPlanDoctorAdd()
        {
            return new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.ActionPlanDoctorAdd);
        }

        [NonAction]
        public override System.Web.Mvc.ActionResult ActionPlanDarokhaneAdd()
        {
            return new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.ActionPlanDarokhaneAdd);
        }

    }
}

#pragma warning restore 1591
