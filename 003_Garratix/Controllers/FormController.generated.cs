#pragma warning disable 1591

using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace Garratix.Controllers
{
    public partial class FormController
    {
        [GeneratedCode("T4MVC", "2.0")]
        public const string NameConst = "Form";

        [GeneratedCode("T4MVC", "2.0")]
        public readonly string Area = "";

        [GeneratedCode("T4MVC", "2.0")]
        public readonly string Name = "Form";

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public FormController() { }

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        protected FormController(T4MVC.Dummy d) { }

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        protected RedirectToRouteResult RedirectToAction(ActionResult result)
        {
            var callInfo = result.GetT4MVCResult();
            return RedirectToRoute(callInfo.RouteValueDictionary);
        }

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        protected RedirectToRouteResult RedirectToAction(Task<ActionResult> taskResult)
        {
            return RedirectToAction(taskResult.Result);
        }

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        protected RedirectToRouteResult RedirectToActionPermanent(ActionResult result)
        {
            var callInfo = result.GetT4MVCResult();
            return RedirectToRoutePermanent(callInfo.RouteValueDictionary);
        }

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        protected RedirectToRouteResult RedirectToActionPermanent(Task<ActionResult> taskResult)
        {
            return RedirectToActionPermanent(taskResult.Result);
        }

        [NonAction]
        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public virtual ActionResult ShowForm()
        {
            return new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.ShowForm, null);
        }

        [NonAction]
        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public virtual ActionResult LocationLookUp()
        {
            return new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.LocationLookUp, null);
        }

        [NonAction]
        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public virtual ActionResult ProductLookUp()
        {
            return new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.ProductLookUp, null);
        }

        [NonAction]
        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public virtual ActionResult SkillLookUp()
        {
            return new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.SkillLookUp, null);
        }

        [NonAction]
        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public virtual ActionResult PubProductLookUp()
        {
            return new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.PubProductLookUp, null);
        }

        [NonAction]
        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public virtual ActionResult CompanyBrandLookUp()
        {
            return new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.CompanyBrandLookUp, null);
        }

        [NonAction]
        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public virtual ActionResult HamayeshLookUp()
        {
            return new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.HamayeshLookUp, null);
        }

        [NonAction]
        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public virtual ActionResult UserLookUp()
        {
            return new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.UserLookUp, null);
        }

        [NonAction]
        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public virtual ActionResult PakhshMarkazLookUp()
        {
            return new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.PakhshMarkazLookUp, null);
        }

        [NonAction]
        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public virtual ActionResult DoctorLookUp()
        {
            return new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.DoctorLookUp, null);
        }

        [NonAction]
        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public virtual ActionResult DarokhaneLookUp()
        {
            return new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.DarokhaneLookUp, null);
        }

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public FormController Actions { get { return MVC.Form; } }

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public ActionNamesClass ActionNames { get { return s_actions; } }

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public ActionParamsClass_ShowForm ShowFormParams { get { return s_params_ShowForm; } }

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public ActionParamsClass_LocationLookUp LocationLookUpParams { get { return s_params_LocationLookUp; } }

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public ActionParamsClass_ProductLookUp ProductLookUpParams { get { return s_params_ProductLookUp; } }

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public ActionParamsClass_SkillLookUp SkillLookUpParams { get { return s_params_SkillLookUp; } }

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public ActionParamsClass_PubProductLookUp PubProductLookUpParams { get { return s_params_PubProductLookUp; } }

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public ActionParamsClass_CompanyBrandLookUp CompanyBrandLookUpParams { get { return s_params_CompanyBrandLookUp; } }

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public ActionParamsClass_HamayeshLookUp HamayeshLookUpParams { get { return s_params_HamayeshLookUp; } }

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public ActionParamsClass_UserLookUp UserLookUpParams { get { return s_params_UserLookUp; } }

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public ActionParamsClass_PakhshMarkazLookUp PakhshMarkazLookUpParams { get { return s_params_PakhshMarkazLookUp; } }

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public ActionParamsClass_DoctorLookUp DoctorLookUpParams { get { return s_params_DoctorLookUp; } }

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public ActionParamsClass_DarokhaneLookUp DarokhaneLookUpParams { get { return s_params_DarokhaneLookUp; } }

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public ViewsClass Views { get { return s_views; } }

        static readonly ActionNamesClass s_actions = new ActionNamesClass();
        static readonly ActionParamsClass_ShowForm s_params_ShowForm = new ActionParamsClass_ShowForm();
        static readonly ActionParamsClass_LocationLookUp s_params_LocationLookUp = new ActionParamsClass_LocationLookUp();
        static readonly ActionParamsClass_ProductLookUp s_params_ProductLookUp = new ActionParamsClass_ProductLookUp();
        static readonly ActionParamsClass_SkillLookUp s_params_SkillLookUp = new ActionParamsClass_SkillLookUp();
        static readonly ActionParamsClass_PubProductLookUp s_params_PubProductLookUp = new ActionParamsClass_PubProductLookUp();
        static readonly ActionParamsClass_CompanyBrandLookUp s_params_CompanyBrandLookUp = new ActionParamsClass_CompanyBrandLookUp();
        static readonly ActionParamsClass_HamayeshLookUp s_params_HamayeshLookUp = new ActionParamsClass_HamayeshLookUp();
        static readonly ActionParamsClass_UserLookUp s_params_UserLookUp = new ActionParamsClass_UserLookUp();
        static readonly ActionParamsClass_PakhshMarkazLookUp s_params_PakhshMarkazLookUp = new ActionParamsClass_PakhshMarkazLookUp();
        static readonly ActionParamsClass_DoctorLookUp s_params_DoctorLookUp = new ActionParamsClass_DoctorLookUp();
        static readonly ActionParamsClass_DarokhaneLookUp s_params_DarokhaneLookUp = new ActionParamsClass_DarokhaneLookUp();
        static readonly ViewsClass s_views = new ViewsClass();

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public class ActionNamesClass
        {
            public readonly string ShowForm = "ShowForm";
            public readonly string LocationLookUp = "LocationLookUp";
            public readonly string ProductLookUp = "ProductLookUp";
            public readonly string SkillLookUp = "SkillLookUp";
            public readonly string PubProductLookUp = "PubProductLookUp";
            public readonly string CompanyBrandLookUp = "CompanyBrandLookUp";
            public readonly string HamayeshLookUp = "HamayeshLookUp";
            public readonly string UserLookUp = "UserLookUp";
            public readonly string PakhshMarkazLookUp = "PakhshMarkazLookUp";
            public readonly string DoctorLookUp = "DoctorLookUp";
            public readonly string DarokhaneLookUp = "DarokhaneLookUp";
        }

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public class ActionNameConstants
        {
            public const string ShowForm = "ShowForm";
            public const string LocationLookUp = "LocationLookUp";
            public const string ProductLookUp = "ProductLookUp";
            public const string SkillLookUp = "SkillLookUp";
            public const string PubProductLookUp = "PubProductLookUp";
            public const string CompanyBrandLookUp = "CompanyBrandLookUp";
            public const string HamayeshLookUp = "HamayeshLookUp";
            public const string UserLookUp = "UserLookUp";
            public const string PakhshMarkazLookUp = "PakhshMarkazLookUp";
            public const string DoctorLookUp = "DoctorLookUp";
            public const string DarokhaneLookUp = "DarokhaneLookUp";
        }

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public class ActionParamsClass_ShowForm
        {
            public readonly string id = "id";
            public readonly string entityId = "entityId";
            public readonly string entityObjectId = "entityObjectId";
        }

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public class ActionParamsClass_LocationLookUp
        {
            public readonly string id = "id";
        }

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public class ActionParamsClass_ProductLookUp
        {
            public readonly string id = "id";
        }

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public class ActionParamsClass_SkillLookUp
        {
            public readonly string id = "id";
        }

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public class ActionParamsClass_PubProductLookUp
        {
            public readonly string id = "id";
        }

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public class ActionParamsClass_CompanyBrandLookUp
        {
            public readonly string id = "id";
        }

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public class ActionParamsClass_HamayeshLookUp
        {
            public readonly string id = "id";
        }

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public class ActionParamsClass_UserLookUp
        {
            public readonly string id = "id";
        }

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public class ActionParamsClass_PakhshMarkazLookUp
        {
            public readonly string id = "id";
        }

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public class ActionParamsClass_DoctorLookUp
        {
            public readonly string id = "id";
        }

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public class ActionParamsClass_DarokhaneLookUp
        {
            public readonly string id = "id";
        }

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public class ViewsClass
        {
            static readonly _ViewNamesClass s_ViewNames = new _ViewNamesClass();
            public _ViewNamesClass ViewNames { get { return s_ViewNames; } }
            public class _ViewNamesClass
            {
                public readonly string CompanyBrandLookUp = "CompanyBrandLookUp";
                public readonly string DarokhaneLookUp = "DarokhaneLookUp";
                public readonly string DoctorLookUp = "DoctorLookUp";
                public readonly string HamayeshLookUp = "HamayeshLookUp";
                public readonly string LocationLookUp = "LocationLookUp";
                public readonly string PakhshMarkazLookUp = "PakhshMarkazLookUp";
                public readonly string ProductLookUp = "ProductLookUp";
                public readonly string PubProductLookUp = "PubProductLookUp";
                public readonly string ShowForm = "ShowForm";
                public readonly string SkillLookUp = "SkillLookUp";
                public readonly string UserLookUp = "UserLookUp";
            }
            public readonly string CompanyBrandLookUp = "~/Views/Form/CompanyBrandLookUp.cshtml";
            public readonly string DarokhaneLookUp = "~/Views/Form/DarokhaneLookUp.cshtml";
            public readonly string DoctorLookUp = "~/Views/Form/DoctorLookUp.cshtml";
            public readonly string HamayeshLookUp = "~/Views/Form/HamayeshLookUp.cshtml";
            public readonly string LocationLookUp = "~/Views/Form/LocationLookUp.cshtml";
            public readonly string PakhshMarkazLookUp = "~/Views/Form/PakhshMarkazLookUp.cshtml";
            public readonly string ProductLookUp = "~/Views/Form/ProductLookUp.cshtml";
            public readonly string PubProductLookUp = "~/Views/Form/PubProductLookUp.cshtml";
            public readonly string ShowForm = "~/Views/Form/ShowForm.cshtml";
            public readonly string SkillLookUp = "~/Views/Form/SkillLookUp.cshtml";
            public readonly string UserLookUp = "~/Views/Form/UserLookUp.cshtml";
        }
    }
}

#pragma warning restore 1591
