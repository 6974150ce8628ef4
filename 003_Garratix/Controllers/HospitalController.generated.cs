#pragma warning disable 1591

using System.CodeDom.Compiler;
using System.Diagnostics;

namespace Garratix.Controllers
{
    public partial class HospitalController
    {
        [GeneratedCode("T4MVC", "2.0")]
        public readonly string Area = "";

        [GeneratedCode("T4MVC", "2.0")]
        public readonly string Name = "Hospital";

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public HospitalController() { }

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        protected HospitalController(T4MVC.Dummy d) { }

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public ActionNamesClass ActionNames { get { return s_actions; } }

        static readonly ActionNamesClass s_actions = new ActionNamesClass();

        [GeneratedCode("T4MVC", "2.0"), DebuggerNonUserCode]
        public class ActionNamesClass
        {
            public readonly string HospitalSearch = "HospitalSearch";
            public readonly string HospitalAdd = "HospitalAdd";
            public readonly string HospitalEdit = "HospitalEdit";
        }
    }
}

#pragma warning restore 1591
