/*
 * Exposes a script-callable web method that fetches location points for an entity, entity object
 * or entity address through the resolved common service. It maps them to JSON point DTOs and wraps
 * them in a successful response envelope.
 */
using Garratix.API.DTO.Cmn;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.Models;
using Garratix.Web.API.DTO;
using System.Web;
using System.Web.Security;
using System.Linq.Expressions;
using System.Web.Services;


namespace Garratix.API.Services
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    [System.Web.Script.Services.ScriptService]
    public class CmnWService : BaseWService
    {
        /// <summary>
        /// گرفتن مشخصات نقطه بلد یابی آدرس
        /// </summary>
        [WebMethod]
        public JsonResponse<JsonEntityPoint[]> GetEntityAddressPoints(int? EntityID, int? EntityObjectID, int? EntityAddressID)
        {
            // All three IDs are nullable and are passed through unchanged; the common service
            // decides which combination selects which points.
            var entityPoint = IoC.Resolve<ICmnService>()
                .GetEntityAddressPoints(EntityID, EntityObjectID, EntityAddressID);

            JsonEntityPoint[] entityPoints = GarratixMapper.Map<EntityPoint, JsonEntityPoint>(entityPoint, null);
            return new JsonResponse<JsonEntityPoint[]>()
            {
                Data = entityPoints,
                Message = "",
                Success = true
            };
        }
    }
}
