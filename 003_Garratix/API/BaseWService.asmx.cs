/*
 * Base class for the ASMX web services. It gives derived services the doctor and Darokhane
 * business services by calling IoC.Resolve each time a property is read, and it keeps no reference
 * to them itself.
 */
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Infrastructure;
using System.Web;
using System.Web.Services;

namespace Garratix.API
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.Web.Script.Services.ScriptService]
    public class BaseWService : System.Web.Services.WebService
    {
        public IDoctorService DoctorService
        {
            get
            {
                return IoC.Resolve<IDoctorService>();
            }
        }
        public IDarokhaneService DarokhaneService
        {
            get
            {
                return IoC.Resolve<IDarokhaneService>();
            }
        }
    }
}
