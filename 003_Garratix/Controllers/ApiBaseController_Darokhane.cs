/*
 * Adds two read-only POST actions to the partial controller. One returns a darokhane address as a
 * JSON DTO with the darokhane's name filled in. The other returns visit path entries for a device
 * and a date. Both read ints from the JSON body, call a resolved service, map the result with Map,
 * and return Success true.
 */
using Garratix.API.DTO.Cmn;
using Garratix.BusinessLogic;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.BusinessLogic.Profile;
using Garratix.Models;
using Garratix.Web.API.DTO;
using Garratix.Web.API.DTO.Cmn;
using Garratix.Web.API.DTO.Darokhanes;
using Newtonsoft.Json.Linq;
using System.Web.Http;
using static Garratix.Models.GarratixMapper;

namespace Garratix.Controllers
{
    public partial class ApiBaseController : ApiController
    {
        [HttpPost]
        public JsonResponse<JsonDarokhaneAddress> showDarokhaneAddressPoint([FromBody]JObject args)
        {
            // The body key is DarokhaneAddressID, and its value is passed to
            // GetAllDarokhaneAddressesForDarokhane, whose result is mapped as one
            // DarokhaneAddress.
            int darokhaneAddressId = args["DarokhaneAddressID"].ToObject<int>();
            var address = IoC.Resolve<IDarokhaneService>().GetAllDarokhaneAddressesForDarokhane(darokhaneAddressId);
            JsonDarokhaneAddress jDocAdr = new JsonDarokhaneAddress();
            jDocAdr = Map<DarokhaneAddress, JsonDarokhaneAddress>(address, (src, dst) =>
            {
                // Name is copied from the darokhane navigation object and is empty when that
                // object is absent.
                dst.Name = (src.NpDarokhane == null) ? string.Empty : src.NpDarokhane.Name;
            });

            return new JsonResponse<JsonDarokhaneAddress>()
            {
                Data = jDocAdr,
                Success = true
            };
        }

        [HttpPost]
        public JsonResponse<JsonVisitPathInfo[]> GetAllVisitByDeviceAndDate([FromBody]JObject args)
        {
            // The keys deviceId and dateId are camelCase here, and JObject matching is
            // case-sensitive.
            int deviceId = args["deviceId"].ToObject<int>();
            int dateId = args["dateId"].ToObject<int>();
            JsonVisitPathInfo[] lsvJT = Map<VisitPathInfo, JsonVisitPathInfo>(IoC.Resolve<ICmnService>().GetAllVisitByDeviceAndDate(deviceId, dateId));
            return new JsonResponse<JsonVisitPathInfo[]>()
            {
                Data = lsvJT,
                Success = true
            };
        }
    }
}
