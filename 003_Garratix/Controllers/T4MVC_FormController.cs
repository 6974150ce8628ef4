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
    public class T4MVC_FormController : Garratix.Controllers.FormController {
        public T4MVC_FormController() : 
                base(Dummy.Instance) {
        }
        
        [NonAction()]
        public override System.Web.Mvc.ActionResult ShowForm(int id, int entityId, int entityObjectId) {
            T4MVC_System_Web_Mvc_ActionResult callInfo = new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.ShowForm);
            ModelUnbinderHelpers.AddRouteValues(callInfo.RouteValueDictionary, "id", id);
            ModelUnbinderHelpers.AddRouteValues(callInfo.RouteValueDictionary, "entityId", entityId);
            ModelUnbinderHelpers.AddRouteValues(callInfo.RouteValueDictionary, "entityObjectId", entityObjectId);
            return callInfo;
        }
        
        [NonAction()]
        public override System.Web.Mvc.ActionResult LocationLookUp(int id) {
            T4MVC_System_Web_Mvc_ActionResult callInfo = new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.LocationLookUp);
            ModelUnbinderHelpers.AddRouteValues(callInfo.RouteValueDictionary, "id", id);
            return callInfo;
        }
        
        [NonAction()]
        public override System.Web.Mvc.ActionResult ProductLookUp(int id) {
            T4MVC_System_Web_Mvc_ActionResult callInfo = new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.ProductLookUp);
            ModelUnbinderHelpers.AddRouteValues(callInfo.RouteValueDictionary, "id", id);
            return callInfo;
        }
        
        [NonAction()]
        public override System.Web.Mvc.ActionResult SkillLookUp(int id) {
            T4MVC_System_Web_Mvc_ActionResult callInfo = new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.SkillLookUp);
            ModelUnbinderHelpers.AddRouteValues(callInfo.RouteValueDictionary, "id", id);
            return callInfo;
        }
        
        [NonAction()]
        public override System.Web.Mvc.ActionResult PubProductLookUp(int id) {
            T4MVC_System_Web_Mvc_ActionResult callInfo = new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.PubProductLookUp);
            ModelUnbinderHelpers.AddRouteValues(callInfo.RouteValueDictionary, "id", id);
            return callInfo;
        }
        
        [NonAction()]
        public override System.Web.Mvc.ActionResult CompanyBrandLookUp(int id) {
            T4MVC_System_Web_Mvc_ActionResult callInfo = new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.CompanyBrandLookUp);
            ModelUnbinderHelpers.AddRouteValues(callInfo.RouteValueDictionary, "id", id);
            return callInfo;
        }
        
        [NonAction()]
        public override System.Web.Mvc.ActionResult HamayeshLookUp(int id) {
            T4MVC_System_Web_Mvc_ActionResult callInfo = new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.HamayeshLookUp);
            ModelUnbinderHelpers.AddRouteValues(callInfo.RouteValueDictionary, "id", id);
            return callInfo;
        }
        
        [NonAction()]
        public override System.Web.Mvc.ActionResult UserLookUp(int id) {
            T4MVC_System_Web_Mvc_ActionResult callInfo = new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.UserLookUp);
            ModelUnbinderHelpers.AddRouteValues(callInfo.RouteValueDictionary, "id", id);
            return callInfo;
        }
        
        [NonAction()]
        public override System.Web.Mvc.ActionResult PakhshMarkazLookUp(int id) {
            T4MVC_System_Web_Mvc_ActionResult callInfo = new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.PakhshMarkazLookUp);
            ModelUnbinderHelpers.AddRouteValues(callInfo.RouteValueDictionary, "id", id);
            return callInfo;
        }
        
        [NonAction()]
        public override System.Web.Mvc.ActionResult DoctorLookUp(int id) {
            T4MVC_System_Web_Mvc_ActionResult callInfo = new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.DoctorLookUp);
            ModelUnbinderHelpers.AddRouteValues(callInfo.RouteValueDictionary, "id", id);
            return callInfo;
        }
        
        [NonAction()]
        public override System.Web.Mvc.ActionResult DarokhaneLookUp(int id) {
            T4MVC_System_Web_Mvc_ActionResult callInfo = new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.DarokhaneLookUp);
            ModelUnbinderHelpers.AddRouteValues(callInfo.RouteValueDictionary, "id", id);
            return callInfo;
        }
    }
}
