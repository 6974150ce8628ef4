/*
 * Lists pakhsh records and handles previewing and deleting stored sales file rows. Rows are
 * selected by sales type, pakhsh and product id strings, and a date id range. GetFile takes the
 * same five filters as DeleteFile plus paging and returns one page of preview rows. DeleteFile
 * checks permission, then passes the filters to the service. It logs any failure through
 * CreateExeptionLog before reporting it to the client.
 */
using Garratix.API.DTO.Doctors;
using Garratix.BusinessLogic;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.BusinessLogic.Profile;
using Garratix.Common;
using Garratix.Models;
using Garratix.Web.API.DTO;
using Garratix.Web.API.DTO.Doctors;
using Newtonsoft.Json.Linq;
using System;
using System.Web;
using System.Web.Http;
using static Garratix.Models.GarratixMapper;

namespace Garratix.Controllers
{
    public partial class ApiBaseController : ApiController
    {
        #region Pakhsh

        [HttpPost]
        public JsonResponse<JsonPakhsh[]> GetAllPakhshs()
        {
            JsonPakhsh[] ret = Map<Pakhsh, JsonPakhsh>(IoC.Resolve<IDoctorService>().GetAllPakhshs());
            return new JsonResponse<JsonPakhsh[]>() { Data = ret, Success = true };
        }

        /// <summary>
        /// GetAllPakhshs and GetPakhshs call different service methods but share the same mapping
        /// and response shape.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonPakhsh[]> GetPakhshs()
        {
            var pkhs = IoC.Resolve<IDoctorService>().GetPakhshs();
            JsonPakhsh[] ret = Map<Pakhsh, JsonPakhsh>(pkhs);
            return new JsonResponse<JsonPakhsh[]>() { Data = ret, Success = true };
        }
        #endregion

        #region File_Delete

        /// <summary>
        /// PakhshStrID and ProductStrID reach the service as strings without parsing here.
        /// TotalCount is copied from the paged result so the client gets the count alongside the
        /// page.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonForoshDelete_Preview[]> GetFile([FromBody]JObject args)
        {
            int salesType = args["SalesType"].ToObject<int>();
            string pakhshStrID = args["PakhshStrID"].ToObject<string>();
            string productStrID = args["ProductStrID"].ToObject<string>();
            int foroshDateID_From = args["ForoshDateID_From"].ToObject<int>();
            int foroshDateID_To = args["ForoshDateID_To"].ToObject<int>();
            int startIndex = args["StartIndex"].ToObject<int>();
            int recordNum = args["RecordNum"].ToObject<int>();
            var reps = IoC.Resolve<IDoctorService>().GetFile(salesType, pakhshStrID, productStrID, foroshDateID_From, foroshDateID_To, startIndex, recordNum);
            JsonForoshDelete_Preview[] ret = Map<ForoshDelete_Preview, JsonForoshDelete_Preview>(reps);

            return new JsonResponse<JsonForoshDelete_Preview[]>()
            {
                Data = ret,
                  TotalCount = reps.TotalCount,
                Success = true
            };
        }


        /// <summary>
        /// Unlike the other write actions, a denied permission here reports Success false together
        /// with a fixed message.
        /// </summary>
        [HttpPost]
        public JsonResponse DeleteFile([FromBody]JObject args)
        {
            JsonResponse result = new JsonResponse();
            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/DeleteFile"))
            {
                result.Success = false;
                result.HasPermission = false;
                result.Message = "شما دسترسی به این عملیات را ندارید.";
                return result;
            }
            // This null check comes after the permission check, so an empty body still gets the
            // permission answer first. A null body returns Success false with no message.
            if (args == null)
            {
                result.Success = false;
                result.HasPermission = true;
                return result;
            }

            int salesType = args["SalesType"].ToObject<int>();
            string pakhshStrID = args["PakhshStrID"].ToObject<string>();
            string productStrID = args["ProductStrID"].ToObject<string>();
            int foroshDateID_From = args["ForoshDateID_From"].ToObject<int>();
            int foroshDateID_To = args["ForoshDateID_To"].ToObject<int>();
            try
            {
                IoC.Resolve<IDoctorService>().DeleteFile(salesType,pakhshStrID,productStrID,foroshDateID_From,foroshDateID_To);
                result.Success = true;
                result.HasPermission = true;
            }
            catch (Exception ex)
            {
                // The logged text joins the outer and inner messages with no separator. When there
                // is no inner exception, the null-conditional adds nothing to the string.
                string error = ex.Message + ex.InnerException?.Message;
                ExceptionLog ex_log = new ExceptionLog()
                {
                    FunctionName = "DeleteFile",
                    UserID = GarratixContext.Current.User.UserID,
                    ErrorMessage = error
                };
                IoC.Resolve<IDoctorService>().CreateExeptionLog(ex_log);
                result.Success = false;
                result.HasPermission = true;
                // The client sees the inner message when present, otherwise the outer one, while
                // the log keeps both.
                result.Message = ex.InnerException?.Message ?? ex.Message;
            }
            return result;
        }

        #endregion
    }
}
