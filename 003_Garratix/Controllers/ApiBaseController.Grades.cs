/*
 * Exposes POST actions of the partial API controller for grade records, a hospital address lookup,
 * and read-only lists of department and product grades. Each action reads named fields from the
 * JSON body, resolves a service from the IoC container, maps service models to JSON DTOs with Map,
 * and wraps the result in a JsonResponse. Write actions first ask IUserService whether the current
 * user may call a fixed URL string. A refusal returns early with Success true and HasPermission
 * false. A permitted call catches service exceptions and reports them as Success false with a
 * message. The SessionTimeout attribute sits on this partial declaration, so it applies to the
 * whole class.
 */
using Garratix.Controllers.Filters;
using Garratix.API.DTO.Cmn;
using Garratix.API.DTO.Doctors;
using Garratix.BusinessLogic;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Hospitals;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.BusinessLogic.Profile;
using Garratix.Common;
using Garratix.Models;
using Garratix.Web.API.DTO;
using Garratix.Web.API.DTO.Cmn;
using Garratix.Web.API.DTO.Darokhanes;
using Garratix.Web.API.DTO.Doctors;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Web.Http;
using static Garratix.Models.GarratixMapper;



namespace Garratix.Controllers
{
    [SessionTimeout]
    public partial class ApiBaseController : ApiController
    {

        [HttpPost]
        public JsonResponse<JsonHospitalAddress> showHospitalAddressPoint([FromBody]JObject args)
        {
            // The key is lowercase "hospitalId", and JObject lookups are case-sensitive. A missing
            // key makes the indexer return null, so the ToObject call throws.
            int hospitalId = args["hospitalId"].ToObject<int>();
            // Only the first address the service returns for the hospital is used; any others are
            // dropped.
            var address = IoC.Resolve<IHospitalService >().GetAllHospitalAddressesForHospital(hospitalId).FirstOrDefault();
            JsonHospitalAddress jDocAdr = new JsonHospitalAddress();
            jDocAdr = Map<HospitalAddress, JsonHospitalAddress>(address, (src, dst) =>
            {
                // Either navigation object may be absent, so LocationText and RouteName fall back
                // to an empty string instead of null.
                dst.LocationText =  (src.NpLocation == null)? string.Empty : src.NpLocation.LocationText;
                dst.RouteName = (src.NpRoute == null) ? string.Empty : src.NpRoute.Name;
            });

            return new JsonResponse<JsonHospitalAddress>()
            {
                Data = jDocAdr,
                Success = true
            };
        }

        #region Grade

        /// <summary>
        /// Creates a grade and returns the service's int result in Data. Name and IsActive are read
        /// before the permission check, so a malformed body fails before any permission answer is
        /// given.
        /// </summary>
        [HttpPost]
        public JsonResponse<int> CreateGrade([FromBody]JObject args)
        {
            string name = args["Name"].ToObject<string>();
            bool isActive = args["IsActive"].ToObject<bool>();
            JsonResponse<int> jResult = new JsonResponse<int>();
            // Permission is tied to a URL string rather than to the action name. A denial still
            // reports Success true, so clients must read HasPermission to tell it apart from a
            // completed call.
            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/CreateGreade"))
            {
                jResult.Success = true;
                jResult.HasPermission = false;
                return jResult;
            }
            try
            {

                var ret = IoC.Resolve<ICmnService>().CreateGrade(name, isActive);
                jResult.Data = ret;
                jResult.Success = true;
            }
            catch (Exception ex)
            {

                jResult.Success = false;
                // Only one level of nesting is unwrapped: the inner exception's message is used
                // when there is one, otherwise the exception's own message.
                jResult.Message = (ex.InnerException ?? ex).Message;

            }
            // Reached on both success and failure, since either way the permission check has
            // passed.
            jResult.HasPermission = true;
            return jResult;
        }

        /// <summary>
        /// Follows the same flow as CreateGrade against a different permission URL. It returns no
        /// Data, so Data stays 0, and it also sets UserStatus on success.
        /// </summary>
        [HttpPost]
        public JsonResponse<int> UpdateGrade([FromBody]JObject args)
        {
            string name = args["Name"].ToObject<string>();
            bool isActive = args["IsActive"].ToObject<bool>();
            int gradeId = args["GradeID"].ToObject<int>();
            JsonResponse<int> jResult = new JsonResponse<int>();
            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/EditGreade"))
            {
                jResult.Success = true;
                jResult.HasPermission = false;
                return jResult;
            }
            try
            {

                IoC.Resolve<ICmnService>().UpdateGrade(gradeId, name, isActive);
                jResult.Success = true;
                jResult.UserStatus = true;
            }
            catch (Exception ex)
            {

                jResult.Success = false;
                jResult.Message = (ex.InnerException ?? ex).Message;

            }
            jResult.HasPermission = true;
            return jResult;
        }
        /// <summary>
        /// Returns one page of grades filtered by name and activity. IsActive is read as int?, so a
        /// JSON null reaches the service as null. StartIndex and RecordNum are passed through
        /// unchanged.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonGrade_Search[]> SearchGrades([FromBody]JObject args)
        {
            string Name = args["Name"].ToObject<string>();
            int? isActive = args["IsActive"].ToObject<int?>();
            int StartIndex = args["StartIndex"].ToObject<int>();
            int RecordNum = args["RecordNum"].ToObject<int>();
            var jasonResult = new JsonResponse<JsonGrade_Search[]>();
            PagedList<Grade_Search> lstSr = IoC.Resolve<ICmnService>().SearchGrades(Name, isActive, StartIndex, RecordNum);
            var GradeSearch = Map<Grade_Search, JsonGrade_Search>(lstSr);
            // TotalCount is copied from the paged list, so the client receives the count the
            // service reports alongside the page rows.
            jasonResult.TotalCount = lstSr.TotalCount;
            jasonResult.Data = GradeSearch;
            jasonResult.Message = "";
            jasonResult.Success = true;
            return jasonResult;
        }

        /// <summary>
        /// Like the other reads, this action has no permission check and no catch block. The empty
        /// JsonGrade created first is replaced by the mapped result.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonGrade> GetGradeByID([FromBody]JObject args)
        {
            int gradeID = args["GradeID"].ToObject<int>();
            var Grade = IoC.Resolve<ICmnService>().GetGradeByID(gradeID);
            JsonGrade jGrade = new JsonGrade();
            jGrade = Map<Grade, JsonGrade>(Grade);
            return new JsonResponse<JsonGrade>()
            {
                Data = jGrade,
                Success = true
            };
        }

        /// <summary>
        /// Deletes by GradeID under its own permission URL. A service failure comes back as Success
        /// false with the unwrapped message, and HasPermission is set true afterwards in both
        /// outcomes.
        /// </summary>
        [HttpPost]
        public JsonResponse DeleteGrade([FromBody]JObject args)
        {
            int GradeID = args["GradeID"].ToObject<int>();
            JsonResponse ret = new JsonResponse();
            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/DeleteGreade"))
            {
                ret.Success = true;
                ret.HasPermission = false;
                return ret;
            }
            try
            {

                IoC.Resolve<ICmnService>().DeleteGrade(GradeID);
                ret.Success = true;
            }
            catch (Exception ex)
            {
                ret.Success = false;
                ret.Message = (ex.InnerException ?? ex).Message;

            }
            ret.HasPermission = true;
            return ret;
        }

        /// <summary>
        /// Both all-grade lists come from IDoctorService, while create, update, search, lookup and
        /// delete go through ICmnService.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonGrade[]> GetAllGrades()
        {
            var jr = new JsonResponse<JsonGrade[]>();
            JsonGrade[] ret = Map<Grade, JsonGrade>(IoC.Resolve<IDoctorService>().GetAllGrades());
            jr.Data = ret;
            jr.Success = true;
            return jr;
        }

        [HttpPost]
        public JsonResponse<JsonGrade[]> GetAllGrades_Active_Diactive()
        {
            var jr = new JsonResponse<JsonGrade[]>();
            JsonGrade[] ret = Map<Grade, JsonGrade>(IoC.Resolve<IDoctorService>().GetAllGrades_Active_Diactive());
            jr.Data = ret;
            jr.Success = true;
            return jr;
        }
        #endregion

        #region Departments

        /// <summary>
        /// Returns every department grade from ICmnService, mapped one-to-one, with no input and no
        /// permission check.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDepartmentGrade[]> GetAllDepartmentGrades()
        {
            JsonDepartmentGrade[] ret = Map<DepartmentGrade, JsonDepartmentGrade>(IoC.Resolve<ICmnService>().GetAllDepartmentGrades());
            return new JsonResponse<JsonDepartmentGrade[]>() { Data = ret, Success = true };
        }
        #endregion

        #region Product

        /// <summary>
        /// Returns every product grade from ICmnService in the same shape as the department list.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonProductGrade[]> GetAllProductGrades()
        {
            JsonProductGrade[] ret = Map<ProductGrade, JsonProductGrade>(IoC.Resolve<ICmnService>().GetAllProductGrades());
            return new JsonResponse<JsonProductGrade[]>() { Data = ret, Success = true };
        }
        #endregion
        
    }
}
