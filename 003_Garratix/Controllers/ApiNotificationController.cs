/*
 * Exposes two POST endpoints that read fields from a JSON body, pass them to a notification
 * service resolved from the IoC container, and wrap the outcome in a JsonResponse. Keys are
 * matched exactly; a missing key makes the indexer return null, so the ToObject call throws.
 */
using System.Web.Http;
using Garratix.API.DTO.Notifs;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.BusinessLogic.Notifs;
using Garratix.Models;
using Garratix.Web.API.DTO;
using Newtonsoft.Json.Linq;

namespace Garratix.Controllers
{
    public class ApiNotificationController : ApiController
    {
        [HttpPost]
        public JsonResponse InsertNotificationSchedule([FromBody] JObject args)
        {
            var notificationSegmentDfnId = args["notificationSegmentDfnID"].ToObject<int>();
            var startDateId = args["startDateID"].ToObject<int>();
            // ToObject<int?> accepts a JSON null here, while startDateID must hold a number.
            var endDateId = args["endDateID"].ToObject<int?>();
            var sendTime = args["sendTime"].ToObject<string>();
            var recurrence = args["recurrence"].ToObject<int>();
            var targetUserIDs = args["targetUserIDs"].ToObject<string>();
            var daysOfWeekDfnId = args["daysOfWeekDfnID"].ToObject<string>();
            var daysOfMonthId = args["daysOfMonthID"].ToObject<string>();

            var notificationService = IoC.Resolve<INotificationService>();

            // Argument order differs from the read order above: the segment id goes seventh, after
            // the day fields.
            var result = notificationService.InsertNotificationSchedule(startDateId, endDateId, sendTime, recurrence, daysOfWeekDfnId, daysOfMonthId, notificationSegmentDfnId, targetUserIDs);

            return new JsonResponse
            {
                Data = result.ToString(),
                Success = true
            };
        }

        [HttpPost]
        public JsonResponse<JsonGetNotificationSchedulesResult[]> GetNotificationSchedules([FromBody] JObject args)
        {
            var notificationSegmentDfnId = args["notificationSegmentDfnID"].ToObject<int>();

            var notificationService = IoC.Resolve<INotificationService>();

            var result = notificationService.GetNotificationSchedules(notificationSegmentDfnId);

            // Converts the service results into the JsonGetNotificationSchedulesResult array the
            // response type declares.
            var jsonResult = result.Map<GetNotificationSchedulesResult, JsonGetNotificationSchedulesResult>();
            // Unlike the insert endpoint, this response also sets HasPermission.
            return new JsonResponse<JsonGetNotificationSchedulesResult[]>
            {
                Data = jsonResult,
                Success = true,
                HasPermission = true
            };
        }
    }
}
