namespace Garratix.Controllers
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Web.Mvc;
    using System.Web.Routing;
    using T4MVC;

    [GeneratedCode("T4MVC", "2.0")]
    [DebuggerNonUserCode]
    public class T4MVC_DarokhaneController : Garratix.Controllers.DarokhaneController
    {
        public T4MVC_DarokhaneController() : base(Dummy.Instance) { }

        [NonAction]
        public override ActionResult DarokhaneSearch()
        {
            return new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.DarokhaneSearch);
        }

        [NonAction]
        public override ActionResult DarokhaneAdd()
        {
            return new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.DarokhaneAdd);
        }

        [NonAction]
        public override ActionResult DarokhaneEdit()
        {
            return new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.DarokhaneEdit);
        }

    }
}
