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
    public class T4MVC_UserController : Garratix.Controllers.UserController {
        public T4MVC_UserController() : 
                base(Dummy.Instance) {
        }
        
        [NonAction()]
        public override System.Web.Mvc.ActionResult UserSearch() {
            T4MVC_System_Web_Mvc_ActionResult callInfo = new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.UserSearch);
            return callInfo;
        }
        
        [NonAction()]
        public override System.Web.Mvc.ActionResult UserAdd() {
            T4MVC_System_Web_Mvc_ActionResult callInfo = new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.UserAdd);
            return callInfo;
        }
        
        [NonAction()]
        public override System.Web.Mvc.ActionResult UserEdit() {
            T4MVC_System_Web_Mvc_ActionResult callInfo = new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.UserEdit);
            return callInfo;
        }
        
        [NonAction()]
        public override System.Web.Mvc.ActionResult FeedbackSearch() {
            T4MVC_System_Web_Mvc_ActionResult callInfo = new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.FeedbackSearch);
            return callInfo;
        }
        
        [NonAction()]
        public override System.Web.Mvc.ActionResult AdminConfig() {
            T4MVC_System_Web_Mvc_ActionResult callInfo = new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.AdminConfig);
            return callInfo;
        }
    }
}
