namespace Garratix.Controllers {
    using System;
    using System.Diagnostics;
    using System.Web;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using T4MVC;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("T4MVC", "2.0")]
    [DebuggerNonUserCode]
    public class T4MVC_HomeController : Garratix.Controllers.HomeController {
        public T4MVC_HomeController() : 
                base(Dummy.Instance) {
        }
        
        [NonAction()]
        public override System.Web.Mvc.ActionResult Index() {
            T4MVC_System_Web_Mvc_ActionResult callInfo = new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.Index);
            return callInfo;
        }
    }
}
