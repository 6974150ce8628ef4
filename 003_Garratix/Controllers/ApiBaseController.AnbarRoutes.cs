/*
 * Exposes HTTP POST actions on the partial ApiBaseController for Anbar, AnbarGhesmat, AnbarType,
 * Vahed, Kardex_Hamkaran, Resid and route records. Each action reads named fields from the JSON
 * body through a JObject, resolves a service (ICmnService, IDoctorService or IUserService) from
 * IoC, calls it, and maps the domain objects to Json DTOs with GarratixMapper before wrapping them
 * in a JsonResponse. Most changing actions first ask IUserService whether the current user from
 * GarratixContext may use a given URL string, and they return before touching data when that check
 * fails. Most failures thrown by a service are turned into Success false plus a message. The route
 * actions also write an ExceptionLog through IDoctorService.
 */
using Garratix.API.DTO.Cmn;
using Garratix.API.DTO.Doctors;
using Garratix.API.DTO.Profile;
using Garratix.BusinessLogic;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.BusinessLogic.Profile;
using Garratix.Common;
using Garratix.Models;
using Garratix.Web.API.DTO;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Web.Http;

namespace Garratix.Controllers
{
    public partial class ApiBaseController : ApiController
    {

        #region  انبار ها

        #region  بروزرسانی  انبار

        /// <summary>
        /// Reads sixteen values, checks the "/WebAPI/ApiBase/EditAnbar" permission, then hands the
        /// values to ICmnService.UpdateAnbarGhesmat. Data is never assigned, so the int payload
        /// keeps its default of 0 on every path.
        /// </summary>
        [HttpPost]
        public JsonResponse<int> UpdateAnbarGhesmat([FromBody] JObject args)
        {
            // Every key is read before the permission check and outside the try block. A key that
            // is absent from the body makes the JObject indexer return null, and the ToObject call
            // on it then throws, so such a request never reaches the permission check.
            int AnbarGhesmatID = args["AnbarGhesmatID"].ToObject<int>();


            string Name = args["Name"].ToObject<string>();
            int AnbarID = args["AnbarID"].ToObject<int>();
            string Code = args["Code"].ToObject<string>();
            // These nullable types accept a JSON null for the optional dimensions. A byte? still
            // cannot hold a number outside 0 to 255, so a value such as 300 fails conversion and
            // throws here.
            byte ? Tabaghe = args["Tabaghe"].ToObject<byte?>();
            byte ? Rahro = args["Rahro"].ToObject<byte?>();
            int ? Ghafase = args["Ghafase"].ToObject<int?>();
            byte ? Satr = args["Satr"].ToObject<byte?>();
            byte ? Sotoon = args["Sotoon"].ToObject<byte?>();
            double ? Tool = args["Tool"].ToObject<double?>();
            double ? Arz = args["Arz"].ToObject<double?>();
            double ? Ertefa = args["Ertefa"].ToObject<double?>();
            int ? LengthUnit = args["LengthUnit"].ToObject<int?>();
            double ? MaxWeight = args["MaxWeight"].ToObject<double?>();
            int ? WeightUnit = args["WeightUnit"].ToObject<int?>();
            bool IsActive = args["IsActive"].ToObject<bool>();

            JsonResponse<int> response = new JsonResponse<int>();

            // Permission is decided by a fixed URL string, not by this action's own route. A
            // denied caller gets Success true with HasPermission false, so clients have to read
            // HasPermission to tell a refusal from a completed update.
            if(!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(
                GarratixContext.Current.User.UserID,
                "/WebAPI/ApiBase/EditAnbar"))
            {
                response.Success = true;
                response.HasPermission = false;
                return response;
            }
            try
            {
                // The arguments are positional and must follow the service's parameter order
                // exactly. Several neighbours share a type (byte? for Tabaghe, Rahro, Satr and
                // Sotoon; double? for Tool, Arz and Ertefa), so swapping two of them would still
                // compile.
                IoC.Resolve<ICmnService>().UpdateAnbarGhesmat(AnbarGhesmatID,
                                                           Name , AnbarID  ,  Code ,
                                                           Tabaghe ,  Rahro  ,  Ghafase ,
                                                           Satr , Sotoon ,  Tool ,
                                                           Arz ,  Ertefa  , LengthUnit ,  MaxWeight
                                                           , WeightUnit  , IsActive);

                response.HasPermission = true;


                response.Success = true;

            }
            catch (Exception ex)
            {

                // Unwraps only one level. It uses the inner exception's message when one exists
                // and otherwise the outer one, so for a three-level chain the client sees the
                // middle message.
                response.Message = (ex.InnerException ?? ex).Message;
                response.HasPermission = true;
                response.Success = false;
            }

            return response;
        }

        #endregion


        #region  حذف  انبار

        /// <summary>
        /// Gated by the same "/WebAPI/ApiBase/DeleteAnbar" URL as DeleteAnbar, DeleteAnbarGhesmat
        /// and DeleteVahed, so that single permission grants or refuses all four deletes.
        /// </summary>
        [HttpPost]
        public JsonResponse DeleteAnbarType([FromBody] JObject args)
        {
            int AnbarTypeID = args["AnbarTypeID"].ToObject<int>();

            JsonResponse response = new JsonResponse();

            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(
                GarratixContext.Current.User.UserID,
                "/WebAPI/ApiBase/DeleteAnbar"))
            {
                response.Success = true;
                response.HasPermission = false;
                return response;
            }

            try
            {
                IoC.Resolve<ICmnService>().DeleteAnbarType(AnbarTypeID);
                // HasPermission is set in both the success and the catch branch. Once the check
                // has passed, the response always reports true.
                response.HasPermission = true;
                response.Success = true;

            }
            catch (Exception ex)
            {

                response.Message = (ex.InnerException ?? ex).Message;
                response.HasPermission = true;
                response.Success = false;
            }

            return response;
        }

        #endregion


        #region  حذف  انبار

        /// <summary>
        /// Same flow as DeleteAnbarType, but the service is called with an AnbarID. Here
        /// HasPermission is assigned once after the try/catch instead of inside each branch.
        /// </summary>
        [HttpPost]
        public JsonResponse DeleteAnbar([FromBody] JObject args)
        {
            int AnbarID = args["AnbarID"].ToObject<int>();

            JsonResponse response = new JsonResponse();


            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(
                GarratixContext.Current.User.UserID,
                "/WebAPI/ApiBase/DeleteAnbar"))
            {
                response.Success = true;
                response.HasPermission = false;
                return response;
            }


            try
            {
                IoC.Resolve<ICmnService>().DeleteAnbar(AnbarID);
                response.Success = true;
            }
            catch (Exception ex)
            {

                response.Success = false;
                response.Message = (ex.InnerException ?? ex).Message;
            }

            // Placed after the try/catch so that both a successful delete and a caught failure
            // report HasPermission true. Only the earlier early return leaves it false.
            response.HasPermission = true;




            return response;

        }

        #endregion

        /// <summary>
        /// Deletes one AnbarGhesmat by id under the shared DeleteAnbar permission. Failures come
        /// back as Success false with the unwrapped exception message.
        /// </summary>
        [HttpPost]
        public JsonResponse DeleteAnbarGhesmat([FromBody] JObject args)
        {
            int AnbarGhesmatID = args["AnbarGhesmatID"].ToObject<int>();

            JsonResponse response = new JsonResponse();

            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(
                GarratixContext.Current.User.UserID,
                "/WebAPI/ApiBase/DeleteAnbar"))
            {
                response.Success = true;
                response.HasPermission = false;
                return response;
            }

            try
            {
                IoC.Resolve<ICmnService>().DeleteAnbarGhesmat(AnbarGhesmatID);
                response.Success = true;
            }
            catch (Exception ex)
            {

                response.Success = false;
                response.Message = (ex.InnerException ?? ex).Message;
            }

            response.HasPermission = true;




            return response;

        }


        /// <summary>
        /// Takes no body and does no permission check or exception handling. It fetches the list
        /// from IDoctorService and maps each Anbar to a JsonAnbar in one array.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonAnbar[]> GetAllAnbarFromAnbarType()
        {
            var anbar = IoC.Resolve<IDoctorService>().GetAllAnbarFromAnbarType();

            JsonAnbar[] dto = GarratixMapper.Map<Anbar, JsonAnbar>(anbar);

            return new JsonResponse<JsonAnbar[]>() { Data = dto, Success = true };


        }

        /// <summary>
        /// Same shape as GetAllAnbarFromAnbarType, but it calls IDoctorService.GetAllAnbar for the
        /// unfiltered list.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonAnbar[]> GetAllAnbar()
        {
            var anbar = IoC.Resolve<IDoctorService>().GetAllAnbar();

            JsonAnbar[] dto = GarratixMapper.Map<Anbar, JsonAnbar>(anbar);

            return new JsonResponse<JsonAnbar[]>() { Data = dto, Success = true };


        }



        [HttpPost]
        public JsonResponse<JsonAutoComplete[]> GetAllAnbarsByName([FromBody] JObject args)
        {
            // The name is passed to the service unchanged. Any matching rules, such as partial or
            // case-insensitive matches, belong to IDoctorService.GetAllAnbarsByName.
            string name = args["name"].ToObject<string>();


            var response = new JsonResponse<JsonAutoComplete[]>();
            // The service returns AutoComplete items, which are mapped element-wise into
            // JsonAutoComplete for the response array.
            JsonAutoComplete[] anbars = GarratixMapper.Map<AutoComplete, JsonAutoComplete>(IoC.Resolve<IDoctorService>().GetAllAnbarsByName(name));

            response.Data = anbars;
            response.Success = true;
            return response;

        }




        /// <summary>
        /// Sends the ids plus the raw KardexHamkaranStr text to IDoctorService, which returns a
        /// list of import errors. This action reports the outcome by whether that list is null.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonForoshImport_Errors[]> CreateKardex_Hamkaran([FromBody] JObject args)
        {
            int TourID = args["TourID"].ToObject<int>();
            int SubTourID = args["SubTourID"].ToObject<int>();
            int AnbarID = args["AnbarID"].ToObject<int>();
            int AnbarGhesmatID = args["AnbarGhesmatID"].ToObject<int>();
            string KardexHamkaranStr = args["KardexHamkaranStr"].ToObject<string>();
            var response = new JsonResponse<JsonForoshImport_Errors[]>();

            List<ImportHamkaran_Errors> ex = IoC.Resolve<IDoctorService>().CreateKardex_Hamkaran(TourID, SubTourID, AnbarID, AnbarGhesmatID, KardexHamkaranStr);
            // Success hinges only on null. A null list means success with no Data, while any
            // non-null list, even an empty one, yields Success false with the mapped errors in
            // Data. HasPermission is not assigned on either path.
            if (ex != null)
            {
                JsonForoshImport_Errors[] dto = GarratixMapper.Map<ImportHamkaran_Errors, JsonForoshImport_Errors>(ex);
                response.Data = dto;
                response.Success = false;
                return response;

            }
            response.Success = true;
            return response;
        }


        [HttpPost]
        public JsonResponse<JsonKardex_Hamkaran[]> GetKardex_Hamkaran()
        {
            // Returns every Kardex_Hamkaran record from ICmnService, mapped to
            // JsonKardex_Hamkaran, with Success always true.
            var Kardex_Hamkaran = IoC.Resolve<ICmnService>().GetKardex_Hamkaran();

            JsonKardex_Hamkaran[] dto = GarratixMapper.Map<Kardex_Hamkaran, JsonKardex_Hamkaran>(Kardex_Hamkaran);

            return new JsonResponse<JsonKardex_Hamkaran[]>() { Data = dto, Success = true };

        }

        #endregion


        #region واحد ها
        [HttpPost]
        public JsonResponse<JsonVahed[]> GetAllSizeUnits([FromBody] JObject args)
        {
            // Size units and weight units come from separate service calls but map to the same
            // JsonVahed shape. A client tells them apart only by which action it called.
            List<Vahed> vahedId = IoC.Resolve<ICmnService>().GetAllSizeUnits();

            JsonVahed[] asli = GarratixMapper.Map<Vahed, JsonVahed>(vahedId);

            return new JsonResponse<JsonVahed[]>() { Success = true, Data = asli };


        }
        [HttpPost]
        public JsonResponse<JsonVahed[]> GetAllWeightUnits([FromBody] JObject args)
        {
            List<Vahed> vahedId = IoC.Resolve<ICmnService>().GetAllWeightUnits();

            JsonVahed[] asli = GarratixMapper.Map<Vahed, JsonVahed>(vahedId);

            return new JsonResponse<JsonVahed[]>() { Success = true, Data = asli };


        }

        /// <summary>
        /// Creates a Vahed and returns the id produced by ICmnService.CreateVahed in Data.
        /// HasPermission is assigned true directly, and any exception from the service leaves the
        /// action unhandled.
        /// </summary>
        [HttpPost]
        public JsonResponse<int> CreateVahed([FromBody] JObject args)
        {

            string Name = args["Name"].ToObject<string>();
            double ZaribTabdil = args["ZaribTabdil"].ToObject<double>();
            bool IsBase = args["IsBase"].ToObject<bool>();
            int NoeVahedDfnID = args["NoeVahedDfnID"].ToObject<int>();

            var response = new JsonResponse<int>();

            int vahedId = IoC.Resolve<ICmnService>().CreateVahed(Name, ZaribTabdil, IsBase, NoeVahedDfnID);
            response.Data = vahedId;

            response.Success = true;

            response.HasPermission = true;
            return response;

        }

        [HttpPost]
        public JsonResponse<int> UpdateVahed([FromBody] JObject args)
        {

            // The same fields as CreateVahed plus VahedID, which is read last but passed first to
            // UpdateVahed.
            string Name = args["Name"].ToObject<string>();
            double ZaribTabdil = args["ZaribTabdil"].ToObject<double>();
            bool IsBase = args["IsBase"].ToObject<bool>();
            int NoeVahedDfnID = args["NoeVahedDfnID"].ToObject<int>();
            int VahedID = args["VahedID"].ToObject<int>();
            var response = new JsonResponse<int>();

            // Uses the "/WebAPI/ApiBase/EditAnbar" permission, the same one that governs
            // UpdateAnbarGhesmat.
            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(
                GarratixContext.Current.User.UserID,
                "/WebAPI/ApiBase/EditAnbar"))
            {
                response.Success = true;
                response.HasPermission = false;
                return response;
            }

            // This call is not wrapped in try/catch, so an exception from UpdateVahed propagates
            // out of the action instead of becoming a Success false response. Data stays 0.
            IoC.Resolve<ICmnService>().UpdateVahed(VahedID, Name, ZaribTabdil, IsBase, NoeVahedDfnID);

            response.Success = true;

            response.HasPermission = true;
            return response;

        }


        [HttpPost]
        public JsonResponse<JsonVahed_Search[]> SearchVaheds([FromBody] JObject args)
        {

            string Name = args["Name"].ToObject<string>();
            double ZaribTabdil = args["ZaribTabdil"].ToObject<double>();
            // IsBase is read as an int here, while CreateVahed and UpdateVahed read it as a bool.
            // The int is forwarded unchanged to SearchVaheds.
            int IsBase = args["IsBase"].ToObject<int>();
            int NoeVahedDfnID = args["NoeVahedDfnID"].ToObject<int>();
            int StartIndex = args["StartIndex"].ToObject<int>();
            int RecordNum = args["RecordNum"].ToObject<int>();

            var response = new JsonResponse<JsonVahed_Search[]>();
            // StartIndex and RecordNum are passed straight through to select one page. Filtering
            // and paging happen inside ICmnService.SearchVaheds.
            PagedList<Vahed_Search> vaheds = IoC.Resolve<ICmnService>().SearchVaheds(Name, ZaribTabdil, IsBase, NoeVahedDfnID, StartIndex
                , RecordNum);

            JsonVahed_Search[] dto = GarratixMapper.Map<Vahed_Search, JsonVahed_Search>(vaheds);
            // TotalCount comes from the PagedList, not from dto.Length, so the client receives the
            // service's total alongside a page that may be shorter.
            response.TotalCount = vaheds.TotalCount;
            response.Data = dto;
            response.Message = "";


            response.Success = true;
            return response;



        }

        [HttpPost]
        public JsonResponse<JsonVahed> GetVahedByID([FromBody] JObject args)
        {
            int VahedID = args["VahedID"].ToObject<int>();
            // Looks the Vahed up by id and maps it to a single JsonVahed. The result of the mapper
            // replaces the instance created on the line before.
            Vahed vahedID = IoC.Resolve<ICmnService>().GetVahedById(VahedID);

            JsonVahed dto = new JsonVahed();
            dto = GarratixMapper.Map<Vahed, JsonVahed>(vahedID);

            return new JsonResponse<JsonVahed>() { Data = dto, Success = true };

        }

        /// <summary>
        /// Also gated by the shared "/WebAPI/ApiBase/DeleteAnbar" URL. Like DeleteAnbar, it sets
        /// HasPermission after the try/catch.
        /// </summary>
        [HttpPost]
        public JsonResponse DeleteVahed([FromBody] JObject args)
        {
            int VahedID = args["VahedID"].ToObject<int>();
            var response = new JsonResponse();

            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(
                GarratixContext.Current.User.UserID,
                "/WebAPI/ApiBase/DeleteAnbar"))
            {
                response.Success = true;
                response.HasPermission = false;
                return response;
            }

            try
            {
                IoC.Resolve<ICmnService>().DeleteVahed(VahedID);
                response.Success = true;
            }
            catch (Exception ex)
            {

                response.Success = false;
                response.Message = (ex.InnerException ?? ex).Message;
            }

            response.HasPermission = true;

            return response;
        }

        #endregion
        /// <summary>
        /// Creates a Resid through two service calls. CreateResid returns a KardexID, which is then
        /// used to look up the form number, so Data carries ShomareForm rather than the KardexID.
        /// </summary>
        [HttpPost]
        public JsonResponse<int> CreateResid([FromBody] JObject args)
        {
            int AnbarID = args["AnbarID"].ToObject<int>();
            int PakhshMarkazID = args["PakhshMarkazID"].ToObject<int>();
            int PakhshID = args["PakhshID"].ToObject<int>();
            string TarikhFormIDStr = args["TarikhFormIDStr"].ToObject<string>();
            // kardexSatrDetailsStr is passed to the service as one opaque string; parsing its rows
            // is left to ICmnService.
            string kardexSatrDetailsStr = args["kardexSatrDetailsStr"].ToObject<string>();

            // Removes every '/' and parses the remaining digits as an int, so "12/3/45" becomes
            // 12345. Zero padding changes the value: "1/02" gives 102, "1/2" gives 12. A null
            // string throws at Split, non-digit text throws FormatException, and more than
            // 2147483647 throws OverflowException, none of which is caught here.
            int tarikhForm = Convert.ToInt32(String.Join("", TarikhFormIDStr.Split('/')));

            int KardexID = IoC.Resolve<ICmnService>().CreateResid(AnbarID, PakhshMarkazID, PakhshID, tarikhForm, kardexSatrDetailsStr);
            // Must run after CreateResid, because it needs the KardexID that call returns.
            int ShomareForm = IoC.Resolve<ICmnService>().GetShomareFormByKardexID(KardexID);
            return new JsonResponse<int>() { Data = ShomareForm, Success = true };

        }

        /// <summary>
        /// Parses the form date exactly as CreateResid does. It returns the int from
        /// ICmnService.CreateResidBack directly, with no second lookup.
        /// </summary>
        [HttpPost]
        public JsonResponse<int> CreateResidBack([FromBody] JObject args)
        {
            int AnbarID = args["AnbarID"].ToObject<int>();
            int PakhshMarkazID = args["PakhshMarkazID"].ToObject<int>();
            int PakhshID = args["PakhshID"].ToObject<int>();
            string TarikhFormIDStr = args["TarikhFormIDStr"].ToObject<string>();
            string kardexSatrDetailsStr = args["kardexSatrDetailsStr"].ToObject<string>();

            int tarikhForm = Convert.ToInt32(String.Join("", TarikhFormIDStr.Split('/')));


            int code = IoC.Resolve<ICmnService>().CreateResidBack(AnbarID, PakhshMarkazID, PakhshID, tarikhForm, kardexSatrDetailsStr);

            return new JsonResponse<int>() { Data = code, Success = true };

        }


        /// <summary>
        /// Creates a route from Name and an int IsActive and returns the service's result in Data.
        /// Failures are both logged and returned to the client.
        /// </summary>
        [HttpPost]
        public JsonResponse<int> CreateRoute([FromBody] JObject args)
        {
            string Name = args["Name"].ToObject<string>();
            int IsActive = args["IsActive"].ToObject<int>();
            var response = new JsonResponse<int>();
            try
            {
                response.Data = IoC.Resolve<ICmnService>().CreateRoute(Name, IsActive);
                response.Success = true;
                response.HasPermission = true;
            }
            catch (Exception ex)
            {
                // Joins the outer and inner messages with no separator. When there is no inner
                // exception, the ?. operator yields null, which string concatenation treats as
                // empty, so the log holds only the outer message. The client message on the line
                // further down instead prefers the inner one.
                var message = ex.Message + ex.InnerException?.Message;

                // Logging runs inside the catch block. If CreateExeptionLog throws, that exception
                // leaves the action and no JsonResponse is returned.
                IoC.Resolve<IDoctorService>().CreateExeptionLog(new ExceptionLog()
                {
                    FunctionName = "CreateRoute",
                    UserID = GarratixContext.Current.User.UserID,
                    ErrorMessage = message
                });
                response.Success = false;
                response.HasPermission = true;
                response.Message = (ex.InnerException ?? ex).Message;


            }


            return response;

        }

        [HttpPost]
        public JsonResponse DeleteRoute([FromBody] JObject args)
        {
            // The key is "routeId" in camel case. JObject keys are case-sensitive, so "RouteID"
            // would not be found and the following ToObject call would throw.
            int routeId = args["routeId"].ToObject<int>();
            JsonResponse response = new JsonResponse();
            // Uses the "/WebAPI/ApiBase/RouteDelete" permission. The catch below follows the same
            // log-then-respond sequence as CreateRoute.
            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(
                GarratixContext.Current.User.UserID,
                "/WebAPI/ApiBase/RouteDelete"))
            {
                response.Success = true;
                response.HasPermission = false;
                return response;
            }


            try
            {
                IoC.Resolve<ICmnService>().DeleteRoute(routeId);
                response.Success = true;
                response.HasPermission = true;
            }
            catch (Exception ex)
            {
var message = ex.Message + ex.InnerException?.Message;

                IoC.Resolve<IDoctorService>().CreateExeptionLog(new ExceptionLog()
                {
                    FunctionName = "DeleteRoute",
                    UserID = GarratixContext.Current.User.UserID,
                    ErrorMessage = message
                });
                response.Success = false;
                response.HasPermission = true;
                response.Message = (ex.InnerException ?? ex).Message;


            }


            return response;

        }


        /// <summary>
        /// Reads nothing from args and changes nothing. Its only output is HasPermission for the
        /// "/WebAPI/ApiBase/RouteEdit" URL, the same URL that gates UpdateRoute, so its answer
        /// matches what UpdateRoute's check would decide.
        /// </summary>
        public JsonResponse RouteEdit([FromBody] JObject args)
        {


            JsonResponse response = new JsonResponse();
            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(
                GarratixContext.Current.User.UserID,
                "/WebAPI/ApiBase/RouteEdit"))
            {
                response.Success = true;
                response.HasPermission = false;
                return response;
            }

            response.HasPermission = true;
            return response;
        }





        /// <summary>
        /// Updates a route's Name and IsActive once the RouteEdit permission check passes.
        /// </summary>
        [HttpPost]
        public JsonResponse UpdateRoute([FromBody] JObject args)
        {
            string Name = args["Name"].ToObject<string>();
            int routeId = args["routeId"].ToObject<int>();
            int IsActive = args["IsActive"].ToObject<int>();


            JsonResponse response = new JsonResponse();
            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(
                GarratixContext.Current.User.UserID,
                "/WebAPI/ApiBase/RouteEdit"))
            {
                response.Success = true;
                response.HasPermission = false;
                return response;
            }


            try
            {
                // The service method is named updateRoute with a lower-case u, and the log entry's
                // FunctionName uses that same spelling.
                IoC.Resolve<ICmnService>().updateRoute(routeId, Name, IsActive);
                response.Success = true;
                response.HasPermission = true;
            }
            catch (Exception ex)
            {
                var message = ex.Message + ex.InnerException?.Message;

                IoC.Resolve<IDoctorService>().CreateExeptionLog(new ExceptionLog()
                {
                    FunctionName = "updateRoute",
                    UserID = GarratixContext.Current.User.UserID,
                    ErrorMessage = message
                });
                response.Success = false;
                response.HasPermission = true;
                response.Message = (ex.InnerException ?? ex).Message;


            }


            return response;

        }








        [HttpPost]
        public JsonResponse<JsonRoute> GetRouteById([FromBody] JObject args)
        {
            int routeId = args["routeId"].ToObject<int>();
            // Fetches one Route by id and maps it to JsonRoute. Nothing here handles an unknown
            // id; that outcome depends on the service and the mapper.
            var route = IoC.Resolve<ICmnService>().GetRouteById(routeId);

            var response = new JsonResponse<JsonRoute>();
            JsonRoute walkingnamesByCompanyId = GarratixMapper.Map<Route, JsonRoute>(route);

            response.Data = walkingnamesByCompanyId;
            response.Success = true;

            return response;

        }

        [HttpPost]
        public JsonResponse<JsonUserRoute> GetUserRouteById([FromBody] JObject args)
        {
            // Reads the key "UserRouteID", while DeleteRouteAsign reads "userRouteId". Because
            // JObject keys are case-sensitive, clients must use each action's own casing.
            int userRouteID = args["UserRouteID"].ToObject<int>();
            var userRoute = IoC.Resolve<ICmnService>().GetUserRouteById(userRouteID);

            var response = new JsonResponse<JsonUserRoute>();
            JsonUserRoute obj = GarratixMapper.Map<UserRoute, JsonUserRoute>(userRoute);

            response.Data = obj;
            response.Success = true;

            return response;

        }

        [HttpPost]
        public JsonResponse<JsonUserRouteDetail[]> GetUserRouteDetailsById([FromBody] JObject args)
        {
            int userRouteID = args["UserRouteID"].ToObject<int>();
            // Uses the same UserRouteID as GetUserRouteById but returns the list of
            // UserRouteDetail rows, mapped element-wise to JsonUserRouteDetail.
            var userRouteDetails = IoC.Resolve<ICmnService>().GetUserRouteDetailsById(userRouteID);

            var response = new JsonResponse<JsonUserRouteDetail[]>();
            JsonUserRouteDetail[] obj = GarratixMapper.Map<UserRouteDetail, JsonUserRouteDetail>(userRouteDetails);

            response.Data = obj;
            response.Success = true;

            return response;

        }



        /// <summary>
        /// Deletes a user-route assignment under the "/WebAPI/ApiBase/RouteAssignDelete"
        /// permission. Failures are logged under the name "DeleteRouteAsign" and returned with the
        /// unwrapped message.
        /// </summary>
        [HttpPost]
        public JsonResponse DeleteRouteAsign([FromBody] JObject args)
        {
            int userRouteId = args["userRouteId"].ToObject<int>();
            JsonResponse response = new JsonResponse();
            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(
                GarratixContext.Current.User.UserID,
                "/WebAPI/ApiBase/RouteAssignDelete"))
            {
                response.Success = true;
                response.HasPermission = false;
                return response;
            }
            try
            {
                IoC.Resolve<ICmnService>().DeleteRouteAsign(userRouteId);
                response.Success = true;
                response.HasPermission = true;
            }
            catch (Exception ex)
            {
                var message = ex.Message + ex.InnerException?.Message;

                IoC.Resolve<IDoctorService>().CreateExeptionLog(new ExceptionLog()
                {
                    FunctionName = "DeleteRouteAsign",
                    UserID = GarratixContext.Current.User.UserID,
                    ErrorMessage = message
                });
                response.Success = false;
                response.HasPermission = true;
                response.Message = (ex.InnerException ?? ex).Message;


            }


            return response;

        }







    }
}
