namespace Garratix.Controllers {
    using System.Diagnostics;
    using System.Web;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using T4MVC;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("T4MVC", "2.0")]
    [DebuggerNonUserCode]
    public class T4MVC_HospitalController : Garratix.Controllers.HospitalController {
        public T4MVC_HospitalController() : 
                base(Dummy.Instance) {
        }
        
        [NonAction()]
        public override System.Web.Mvc.ActionResult HospitalSearch() {
            T4MVC_System_Web_Mvc_ActionResult callInfo = new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.HospitalSearch);
            return callInfo;
        }
        
        [NonAction()]
        public override System.Web.Mvc.ActionResult HospitalAdd() {
            T4MVC_System_Web_Mvc_ActionResult callInfo = new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.HospitalAdd);
            return callInfo;
        }
        
        [NonAction()]
        public override System.Web.Mvc.ActionResult HospitalEdit() {
            T4MVC_System_Web_Mvc_ActionResult callInfo = new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.HospitalEdit);
            return callInfo;
        }
    }
}
