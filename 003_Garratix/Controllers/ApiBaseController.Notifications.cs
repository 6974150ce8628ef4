/*
 * Adds three POST endpoints to the shared API controller. The first pushes a titled message to one
 * device through the Firebase Cloud Messaging legacy HTTP endpoint. The second returns the child
 * definitions stored under a fixed definition path. The third reports as 0 or 1 whether the
 * current user may call one web-service URL. Each endpoint resolves its service from the IoC
 * container on every call and keeps no state between requests.
 */
using System.Web;
using System.Web.Http;
using Garratix.BusinessLogic;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.BusinessLogic.Profile;
using Garratix.Controllers.Filters;
using Garratix.Models;
using Garratix.Web.API.DTO;
using Garratix.Web.API;
using Garratix.API.DTO;
using Garratix.API.DTO.Tablet;
using Kavenegar;
using System.Net.Http;
using Newtonsoft.Json;
using System.Text;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Net;
using ICmnService = Garratix.BusinessLogic.Cmn.ICmnService;
namespace Garratix.Controllers
{
    public partial class ApiBaseController : ApiController
    {
        [HttpPost]
        public JsonResponse SendNotification(int DeviceID, [FromBody] NotifyMessage msgTitle)
        {
            JsonResponse jsonResponse = new JsonResponse();
            var userServ = IoC.Resolve<IUserService>();
            // The device record supplies the registration token that becomes the message's target.
            var Device = userServ.GetDeviceByDeviceId(DeviceID);
            using (var httpClient = new HttpClient())
            {
                VmFcmMessage msg = new VmFcmMessage();
                msg.to = Device.FireBaseTockenNotification;
                msg.notification = new VmFcmNotification();
                msg.notification.title = msgTitle.Title;
                msg.notification.body = msgTitle.MessageStr;

                // The fields to, notification.title and notification.body become the JSON keys of
                // the legacy FCM payload.
                string json = JsonConvert.SerializeObject(msg).ToString();
                httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                string authorizationHeaderValue = "key=YOUR_FCM_SERVER_KEY";
                httpClient.DefaultRequestHeaders.TryAddWithoutValidation("Authorization", authorizationHeaderValue);
                Task<HttpResponseMessage> res = httpClient.PostAsync("https://fcm.googleapis.com/fcm/send", new StringContent(json, Encoding.UTF8, "application/json"));
                string result = res.Result.Content.ReadAsStringAsync().Result;
                // Success is true only when the reason phrase is exactly OK, and any other status,
                // such as 401, gives false.
                if (res.Result.ReasonPhrase == "OK")
                {
                    jsonResponse.Success = true;
                }
                else
                {
                    jsonResponse.Success = false;
                }
                return jsonResponse;
            }
        }

        [HttpPost]
        public JsonResponse<JsonDefinition[]> GetProductPriorityPerByPath()
        {
            var services = IoC.Resolve<ICmnService>();
            // Each Definition under the path is mapped to a JsonDefinition, and Success is always
            // true.
            JsonDefinition[] definition = GarratixMapper.Map<Garratix.BusinessLogic.Cmn.Definition, JsonDefinition>(services.GetAllChildDefinitionByPath("Dfn\\TourProductPriority"));
            return new JsonResponse<JsonDefinition[]>()
            {
                Data = definition,
                Success = true
            };
        }

        [HttpPost]
        public int CheckRouteAssign()
        {
            var userServ = IoC.Resolve<IUserService>();
            // The user's permission for the DarokhaneRouteAssign URL gives 1 and its absence gives
            // 0, so the endpoint returns a plain integer rather than a JsonResponse.
            if (!userServ.UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/DarokhaneRouteAssign"))
                return 0;
            else
                return 1;
        }
    }
}
