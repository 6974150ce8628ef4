using System.Web.Http;
using Garratix.API.DTO.Cmn;
using Garratix.Web.API.DTO;

namespace Garratix.Controllers
{
    public partial class ApiBaseController : ApiController
    {
        /// <summary>
        /// The licensed subsystems (read from the licence, as App/SubSystemsConfig does).
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonSubSystemConfig[]> GetSubSystemConfig()
        {
            // A new AppController is created on each call, and its response is returned unchanged.
            return new AppController().SubSystemsConfig();
        }
    }
}
