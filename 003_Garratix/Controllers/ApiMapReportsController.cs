/*
 * Exposes three POST endpoints that each read numeric or string fields from a JSON body, resolve
 * IMapReportsService from the IoC container on that call, and pass the values to the service
 * method of the same name. Results are converted into the JSON classes declared below via
 * GarratixMapper and wrapped in a JsonResponse marked successful. The actions share no state, so
 * they can be called in any order.
 */
using System.Web;
using System.Web.Http;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.BusinessLogic.MapReports;
using Garratix.Models;
using Garratix.Web.API.DTO;
using Garratix.Web.API.DTO.Doctors;
using Newtonsoft.Json.Linq;

namespace Garratix.Controllers
{
    public class ApiMapReportsController : ApiController
    {
        [HttpPost]
        public JsonResponse<JsonUserInFieldData[]> GetUserInFieldData([FromBody] JObject args)
        {
            // If a key is absent, the JObject indexer yields null and ToObject throws, so the
            // action fails rather than using a default. A non-numeric value also makes
            // ToObject<int> throw.
            int DeviceID = args["DeviceID"].ToObject<int>();
            int DateID = args["DateID"].ToObject<int>();
            int minInterval = args["MinimumInterval"].ToObject<int>();
            int ActionPlanClockSetID = args["ActionPlanClockSetID"].ToObject<int>();

            // The four values go to the service in the order they are read here.
            var mapData = IoC.Resolve<IMapReportsService>().GetUserInFieldData(DeviceID, DateID, minInterval, ActionPlanClockSetID);
            return new JsonResponse<JsonUserInFieldData[]>
            {
                Data = GarratixMapper.Map<UserInFieldData, JsonUserInFieldData>(mapData, null),
                Success = true,
            };
        }
        [HttpPost]
        public JsonResponse<JsonForooshStat[]> GetForooshStats([FromBody] JObject args)
        {
            int fromDateID = args["FromDateID"].ToObject<int>();
            int toDateID = args["ToDateID"].ToObject<int>();
            // LocationIDs is read as one string and forwarded unparsed, so its format is left to
            // the service.
            string locationIDs = args["LocationIDs"].ToObject<string>();

            var stats = IoC.Resolve<IMapReportsService>().GetForooshStats(fromDateID, toDateID, locationIDs); 
            return new JsonResponse<JsonForooshStat[]>
            {
                Data = GarratixMapper.Map<ForooshStat, JsonForooshStat>(stats, null),
                Success = true,
            };
        }
        [HttpPost]
        public JsonResponse<JsonDevice[]> GetAllDeviceByUser([FromBody] JObject args)
        {
            int UserID = args["UserID"].ToObject<int>();

            var devices = IoC.Resolve<IMapReportsService>().GetAllDeviceByUser(UserID);
            return new JsonResponse<JsonDevice[]>
            {
                Data = GarratixMapper.Map<Device, JsonDevice>(devices, null),
                Success = true,
            };
        }
    }
    /// <summary>
    /// Times are carried as strings, while EntityID and Planned stay null when the mapped source
    /// has no value.
    /// </summary>
    public class JsonUserInFieldData
    {
        public int StopType { get; set; }
        public double LAT { get; set; }
        public double LANG { get; set; }
        public string StartTime { get; set; }
        public string EndTime { get; set; }
        public string StopTime { get; set; }
        public int? EntityID { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public int? Planned { get; set; }
    }
    /// <summary>
    /// Each entry pairs a coordinate with an integer Weight.
    /// </summary>
    public class JsonForooshStat
    {
        public double LAT { get; set; }
        public double LANG { get; set; }
        public int Weight { get; set; }
    }

}
