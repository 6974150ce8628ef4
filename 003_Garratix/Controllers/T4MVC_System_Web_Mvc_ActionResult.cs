#pragma warning disable 1591

using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Web.Mvc;
using System.Web.Routing;

namespace Garratix.Controllers
{
    /// <summary>
    /// What a T4MVC controller's action returns: not a page but the route of the action (area, controller,
    /// action, and the arguments that ModelUnbinderHelpers adds), for RedirectToAction and links.
    /// </summary>
    [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
    public class T4MVC_System_Web_Mvc_ActionResult : ActionResult, IT4MVCActionResult
    {
        public T4MVC_System_Web_Mvc_ActionResult(string area, string controller, string action, string protocol = null)
        {
            RouteValueDictionary = new RouteValueDictionary
            {
                { "Area", area ?? "" },
                { "Controller", controller },
                { "Action", action }
            };
            Protocol = protocol;
        }

        public string Protocol { get; private set; }

        public RouteValueDictionary RouteValueDictionary { get; private set; }

        public override void ExecuteResult(ControllerContext context)
        {
        }
    }
}

#pragma warning restore 1591
