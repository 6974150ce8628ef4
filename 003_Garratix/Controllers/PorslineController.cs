/*
 * Web API endpoint that accepts a posted JSON object. When the object has a non-null body
 * property, it serializes that body into an exception log entry, tagged with the current user's
 * ID, and saves it through the doctor service resolved from the IoC container. The response always
 * reports success and permission, whether or not anything was logged.
 */
using System.Net.Http;
using System.Web.Http;
using Newtonsoft.Json.Linq;
using Garratix.Web.API.DTO;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic;
using Newtonsoft.Json;

namespace Garratix.Controllers
{
    public class PorslineController :  ApiController
    {
        [HttpPost]
        public JsonResponse<int> SaveSurveyResult([FromBody] JObject args)
        {
            // Null, empty or body-less payloads skip logging but still get the same success
            // response.
            if (args != null && args.Count > 0 && args["body"] != null)
            {
                IDoctorService doctorService = IoC.Resolve<IDoctorService>();
                doctorService.CreateExeptionLog(new ExceptionLog()
                {
                    FunctionName = "Webhook test",
                    ErrorMessage = "Test from porsline webhook",
                    JSONValue =  JsonConvert.SerializeObject(args["body"]),
                    URL = "",
                    ClassName = "JavaScriptTest",
                    UserID = GarratixContext.Current.User.UserID
                });
            }
            return new JsonResponse<int>()
            {
                Success = true,
                HasPermission = true
            };
        }
    }
}
