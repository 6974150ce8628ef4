namespace Garratix.Controllers
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Web.Mvc;
    using System.Web.Routing;
    using T4MVC;

    [GeneratedCode("T4MVC", "2.0")]
    [DebuggerNonUserCode]
    public class T4MVC_DoctorController : Garratix.Controllers.DoctorController
    {
        public T4MVC_DoctorController() : base(Dummy.Instance) { }

        [NonAction]
        public override ActionResult DoctorSearch()
        {
            return new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.DoctorSearch);
        }

        [NonAction]
        public override ActionResult DoctorAdd()
        {
            return new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.DoctorAdd);
        }

        [NonAction]
        public override ActionResult DoctorEdit()
        {
            return new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.DoctorEdit);
        }

    }
}
