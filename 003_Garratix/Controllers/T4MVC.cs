// The part of T4MVC's output that the per-controller T4MVC files use: the MVC class with one instance of each
// T4MVC controller (MVC.Gps.VisitorPath() gives the route of that action instead of running it).
#pragma warning disable 1591

using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Web.Mvc;

namespace Garratix.Controllers
{
    [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
    public static partial class MVC
    {
        public static readonly AccountController Account = new T4MVC_AccountController();
        public static readonly ActionPlanController ActionPlan = new T4MVC_ActionPlanController();
        public static readonly DarokhaneController Darokhane = new T4MVC_DarokhaneController();
        public static readonly DoctorController Doctor = new T4MVC_DoctorController();
        public static readonly FormController Form = new T4MVC_FormController();
        public static readonly GpsController Gps = new T4MVC_GpsController();
        public static readonly MessageController Message = new T4MVC_MessageController();
        public static readonly ReportController Report = new T4MVC_ReportController();
        public static readonly UserController User = new T4MVC_UserController();
    }
}

#pragma warning restore 1591
