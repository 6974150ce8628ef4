/*
 * Web API POST endpoints for darokhane addresses, hamayesh links, department grades and doctor
 * product grades. Each action reads its input from a loose JObject by key name or, for the _Tab
 * variants, from a JsonEntityIdsDeviceToken holding id strings and a device token. It resolves
 * IDoctorService or IDarokhaneService from IoC per call and maps returned business objects to JSON
 * DTOs through GarratixMapper. Write actions trim one trailing separator from delimited strings
 * before forwarding them. None of the shown actions sets Success to false, so a service failure
 * surfaces as an exception, not as a false flag.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Http;
using Garratix.API.DTO.Darokhanes;
using Garratix.API.DTO.Doctors;
using Garratix.API.DTO.Tablet;
using Garratix.BusinessLogic;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Enums;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.Controllers.Filters;
using Garratix.Models;
using Garratix.BusinessLogic.Darokhanes;
using Garratix.Web.API.DTO;
using Garratix.Web.API.DTO.Darokhanes;
using Garratix.Web.API.DTO.Doctors;
using Newtonsoft.Json.Linq;

namespace Garratix.Controllers
{
    public partial class ApiEntityController : ApiController
    {
        #region Darokhane Address

        /// <summary>
        /// Builds one JSON address per address row, in service order, and marks addresses that have
        /// a hospital link. Addresses and hospital links are fetched separately for the same id
        /// string. For each hospital row whose DarokhaneID matches, the address text gets a fixed
        /// label and the hospital name in square brackets placed in front of it. Hospital rows with
        /// no matching address add nothing to the output.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDarokhaneAddress[]> GetDarokhaneAddressByIds_Tab([FromBody] JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            var _darokhaneServie = IoC.Resolve<IDarokhaneService>();
            var resultDataclass = _darokhaneServie.GetDarokhaneAddressByIds_Tab(BaseStatic.ReplaceFunction(jsonEntityIdsModel.DarokhaneIDs));
            var resultHospital = _darokhaneServie.GetDarokhaneHospitalByIds_Tab(BaseStatic.ReplaceFunction(jsonEntityIdsModel.DarokhaneIDs));

            // The array is sized from the address rows alone, so the result length never depends
            // on the hospital query.
            var temporaryArray = new JsonDarokhaneAddress[resultDataclass.Count];

            for (int i = 0; i < temporaryArray.Count(); i++)
            {
                temporaryArray[i] = GarratixMapper.Map<Garratix.BusinessLogic.Darokhanes.DarokhaneAddress, JsonDarokhaneAddress>(resultDataclass[i], null);
                // Every address is compared against every hospital row, giving addresses ×
                // hospitals comparisons.
                for (int h = 0; h < resultHospital.Count(); h++)
                {
                    if (temporaryArray[i].DarokhaneID == resultHospital[h].DarokhaneID)
                    {
                        // Remapping from the address row resets Address before the prefix is
                        // added, so prefixes do not pile up. If hospitals A then B both match
                        // address X, the result is the label with [B] followed by X, and only the
                        // last match survives.
                        temporaryArray[i] = GarratixMapper.Map<Garratix.BusinessLogic.Darokhanes.DarokhaneAddress, JsonDarokhaneAddress>(resultDataclass[i], null);
                        temporaryArray[i].Address = "بیمارستان:[" + Convert.ToString(resultHospital[h].NpHospital.Name) + "]" + temporaryArray[i].Address;

                    }
                }
            }
            return new JsonResponse<JsonDarokhaneAddress[]>()
            {
                Data = temporaryArray,
                Success = true
            };
        }

        /// <summary>
        /// Untyped JsonResponse carries no Data, so the new address id goes back to the caller as a
        /// string in Message.
        /// </summary>
        [HttpPost]
        public JsonResponse CreateDarokhaneAddress([FromBody]JsonDarokhaneAddress jsonDarokhaneAddress)
        {
            var _addressModel = GarratixMapper.Map<JsonDarokhaneAddress, Garratix.BusinessLogic.Darokhanes.DarokhaneAddress>(jsonDarokhaneAddress, null);
            var _DarokhaneService = IoC.Resolve<IDarokhaneService>();
            var addressId = _DarokhaneService.CreateDarokhaneAddress(_addressModel);
            return new JsonResponse() { Success = true, Message = addressId.ToString() };
        }

        /// <summary>
        /// The variable holds the darokhane service, and the mapped address is passed to its update
        /// call whole. Nothing besides the success flag is returned.
        /// </summary>
        [HttpPost]
        public JsonResponse UpdateDarokhaneAddress([FromBody]JsonDarokhaneAddress jsonDarokhaneAddress)
        {
            var _addressModel = GarratixMapper.Map<JsonDarokhaneAddress, Garratix.BusinessLogic.Darokhanes.DarokhaneAddress>(jsonDarokhaneAddress, null);
            var _doctorService = IoC.Resolve<IDarokhaneService>();
            _doctorService.UpdateDarokhaneAddress(_addressModel);
            return new JsonResponse() { Success = true };
        }

        [HttpPost]
        public JsonResponse<JsonDarokhaneAddress> GetDarokhaneAddress([FromBody]JObject args)
        {
            // JObject key lookup is case-sensitive, so the body must use exactly "darokhaneid". A
            // missing key yields null from the indexer, and ToObject then throws before the
            // service is reached.
            int darokhaneid = args["darokhaneid"].ToObject<int>();
            var _darokhaneService = IoC.Resolve<IDarokhaneService>();
            var _darokhaneAddressModel = _darokhaneService.GetDarokhaneAddress(darokhaneid);
            JsonDarokhaneAddress result = new JsonDarokhaneAddress();
            result = GarratixMapper.Map<Garratix.BusinessLogic.Darokhanes.DarokhaneAddress, JsonDarokhaneAddress>(_darokhaneAddressModel, null);
            return new JsonResponse<JsonDarokhaneAddress>()
            {
                Data = result,
                Success = true
            };
        }


        #endregion



        #region Hamayesh DoctorHamayesh

        /// <summary>
        /// Maps every hamayesh the service returns for the doctor. Selected is set to true only
        /// when one of its doctor links carries this doctorId; otherwise it keeps the DTO's default
        /// value.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonHamayesh[]> GetAllHamayeshsForDoctor([FromBody]JObject args)
        {
            int doctorId = args["doctorId"].ToObject<int>();
            var result = GarratixMapper.Map<Hamayesh, JsonHamayesh>(IoC.Resolve<IDoctorService>().GetAllHamayeshsForDoctor(doctorId), (src, dst) =>
            {
                if (src.NpDoctorHamayeshs.Any(a => a.DoctorId == doctorId))
                    dst.Selected = true;
            });
            return new JsonResponse<JsonHamayesh[]>() { Data = result, Success = true };
        }

       

        /// <summary>
        /// Unlike the JObject variant, this overload takes the id string and returns link rows
        /// (DoctorHamayesh), with no Selected marking.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDoctorHamayesh[]> GetAllHamayeshsForDoctor_Tab([FromBody] JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            var result = GarratixMapper.Map<DoctorHamayesh, JsonDoctorHamayesh>(IoC.Resolve<IDoctorService>().GetAllHamayeshsForDoctor(BaseStatic.ReplaceFunction(jsonEntityIdsModel.DoctorIDs)), null);
            return new JsonResponse<JsonDoctorHamayesh[]>() { Data = result, Message = "", Success = true };
        }

        /// <summary>
        /// Replaces the doctor's hamayesh links by passing the whole id string to
        /// CreateDoctorHamayeshs in one call. One trailing comma is dropped first, so "3,7,"
        /// becomes "3,7", while "3,," becomes "3,".
        /// </summary>
        [HttpPost]
        public JsonResponse DoctorHamayeshInsDel([FromBody]JObject args)
        {
            int doctorId = args["doctorId"].ToObject<int>();
            string hamayeshIds = args["hamayeshIds"].ToObject<string>();
            if (BaseStatic.ReplaceFunction(hamayeshIds).EndsWith(","))
                hamayeshIds = hamayeshIds.Substring(0, hamayeshIds.Length - 1);
            IoC.Resolve<IDoctorService>().CreateDoctorHamayeshs(doctorId, hamayeshIds);
            return new JsonResponse() { Success = true };
        }

        [HttpPost]
        public JsonResponse<JsonHamayesh[]> GetAllDoctorForHamyesh([FromBody]JObject args)
        {
            // The id is read from the "doctorId" key and handed to GetAllDoctorForHamyesh as the
            // hamayesh id, so callers must send it under that name.
            int hamayeshId = args["doctorId"].ToObject<int>();
            var result = GarratixMapper.Map<Hamayesh, JsonHamayesh>(IoC.Resolve<IDoctorService>().GetAllDoctorForHamyesh(hamayeshId), null);
            return new JsonResponse<JsonHamayesh[]>() { Data = result, Message = "", Success = true };
        }

        [HttpPost]
        public JsonResponse<JsonHamayesh[]> GetAllDarokhaneForHamyesh([FromBody]JObject args)
        {
            // Same pattern: the value under "darokhaneId" is passed as the hamayesh id.
            int hamayeshId = args["darokhaneId"].ToObject<int>();
            var result = GarratixMapper.Map<Hamayesh, JsonHamayesh>(IoC.Resolve<IDarokhaneService>().GetAllDarokhaneForHamyesh(hamayeshId), null);
            return new JsonResponse<JsonHamayesh[]>() { Data = result, Message = "", Success = true };
        }

        [HttpPost]
        public JsonResponse DarokhaneHamayeshInsDel([FromBody]JObject args)
        {
            int darokhaneId = args["darokhaneId"].ToObject<int>();
            string hamayeshIds = args["hamayeshIds"].ToObject<string>();
            // Here the trailing-comma test and the trim both work on the raw string.
            // ReplaceFunction is applied afterwards to the trimmed value that goes to the service.
            if (hamayeshIds.EndsWith(","))
                hamayeshIds = hamayeshIds.Substring(0, hamayeshIds.Length - 1);
            IoC.Resolve<IDarokhaneService>().CreateDarokhaneHamayeshs(darokhaneId, BaseStatic.ReplaceFunction(hamayeshIds));
            return new JsonResponse() { Success = true };
        }

        [HttpPost]
        public JsonResponse<JsonDarokhaneHamayesh[]> GetAllHamayeshsForDarokhane_Tab([FromBody] JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            // The id string is forwarded to the string overload of GetAllHamayeshsForDarokhane.
            // The result is darokhane–hamayesh link rows rather than hamayesh entries.
            var result = GarratixMapper.Map<DarokhaneHamayesh, JsonDarokhaneHamayesh>(IoC.Resolve<IDarokhaneService>().GetAllHamayeshsForDarokhane(BaseStatic.ReplaceFunction(jsonEntityIdsModel.DarokhaneIDs)), null);
            return new JsonResponse<JsonDarokhaneHamayesh[]>() { Data = result, Message = "", Success = true };
        }

        [HttpPost]
        public JsonResponse<JsonHamayesh[]> GetAllHamayeshsForDarokhane([FromBody]JObject args)
        {
            int darokhaneId = args["darokhaneId"].ToObject<int>();
            var result = GarratixMapper.Map<Hamayesh, JsonHamayesh>(IoC.Resolve<IDarokhaneService>().GetAllHamayeshsForDarokhane(darokhaneId), (src, dst) =>
            {
                // Selected becomes true exactly when any link on the hamayesh belongs to the
                // requested darokhane, and false otherwise.
                dst.Selected = src.NpDarokhaneHamayeshs.Any(a => a.DarokhaneID == darokhaneId) ? true : false;
                if (src.NpDarokhaneHamayeshs.Any(a => a.DarokhaneID == darokhaneId))
                    dst.Selected = true;
            });
            return new JsonResponse<JsonHamayesh[]>() { Data = result, Success = true };
        }

        #endregion


        #region  Doctor New   DoctorDepartmentGrade

        [HttpPost]
        public JsonResponse<JsonDoctorDepartmentGrade[]> GetDoctorDepartmanGradeByDoctor([FromBody]JObject args)
        {
            int doctorId = args["doctorId"].ToObject<int>();
            // The current user's id comes from GarratixContext, and the response returns it to the
            // client in Message.
            var userId = GarratixContext.Current.User.UserID;
            var result = GarratixMapper.Map<DoctorDepartmentGrade_Show, JsonDoctorDepartmentGrade>(IoC.Resolve<IDoctorService>().GetDoctorDepartmanGradeByDoctor(doctorId), null);
            return new JsonResponse<JsonDoctorDepartmentGrade[]>()
            {
                Data = result,
                Success = true,
                Message = userId.ToString(),
                TotalCount = result == null || result.Count() == 0 ? -1 : result.Count()
            };
        }

        [HttpPost]
        public JsonResponse<JsonDoctorDepartmentGrade[]> GetAllDoctorDepGradeByName([FromBody]JObject args)
        {
            string name = args["name"].ToObject<string>();
            int flagForInsGradeForDep = args["flagForInsGradeForDep"].ToObject<int>();
            int flagForInsGradeForUser = args["flagForInsGradeForUser"].ToObject<int>();
            // The name passes through ReplaceFunction before the search. Both integer flags are
            // forwarded unchanged, and the DepartmentUser rows returned are mapped into
            // department-grade DTOs.
            var response = GarratixMapper.Map<DepartmentUser, JsonDoctorDepartmentGrade>(IoC.Resolve<IDoctorService>().GetAllDoctorDepGradeByName(BaseStatic.ReplaceFunction(name), flagForInsGradeForDep, flagForInsGradeForUser), null);
            return new JsonResponse<JsonDoctorDepartmentGrade[]>() { Data = response, Success = true };
        }

        [HttpPost]
        public JsonResponse<JsonDoctorDepartmentGrade[]> GetAllDoctorDepartmentGradeByIds_Tab([FromBody]JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            // The user is looked up by the device token from the body rather than from the request
            // context used by the JObject variant.
            var userId = GarratixContext.Current.GetUser(jsonEntityIdsModel.DeviceTockenID).UserID;
            // The device token is also passed to the service together with the processed doctor id
            // string.
            var result = GarratixMapper.Map<DoctorDepartmentGrade_Tab, JsonDoctorDepartmentGrade>(IoC.Resolve<IDoctorService>().GetAllDoctorDepartmentGradeByIds_Tab(BaseStatic.ReplaceFunction(jsonEntityIdsModel.DoctorIDs), jsonEntityIdsModel.DeviceTockenID), null);
            return new JsonResponse<JsonDoctorDepartmentGrade[]>() { Data = result, Message = "", Success = true };
        }

        /// <summary>
        /// Sends a slash-delimited grade string for one doctor to DoctorDepartmentGradeInsUp in a
        /// single call.
        /// </summary>
        [HttpPost]
        public JsonResponse DoctorDepartmentGradeInsUp([FromBody]JObject args)
        {
            string doctorDepartmentGradeStr = args["DoctorDepartmentGradeStr"].ToObject<string>();
            int doctorID = args["doctorID"].ToObject<int>();
            var res = new JsonResponse();
            // Only one trailing slash is removed, so "a/b/" becomes "a/b". The test runs on the
            // ReplaceFunction result, but the raw string is what gets trimmed and forwarded.
            if (BaseStatic.ReplaceFunction(doctorDepartmentGradeStr).EndsWith("/"))
            {
                doctorDepartmentGradeStr = doctorDepartmentGradeStr.Substring(0, doctorDepartmentGradeStr.Length - 1);
            }
            IoC.Resolve<IDoctorService>().DoctorDepartmentGradeInsUp(doctorID, doctorDepartmentGradeStr);
            res.Success = true;
            return res;
        }

        /// <summary>
        /// Deletes one doctor department-grade row by its id and always reports success if the call
        /// returns.
        /// </summary>
        [HttpPost]
        public JsonResponse DeleteDoctorDepUser([FromBody]JObject args)
        {
            int doctorDepartmentGradeID = args["DoctorDepartmentGradeID"].ToObject<int>();
            var res = new JsonResponse();
            IoC.Resolve<IDoctorService>().DeleteDoctorDepUser(doctorDepartmentGradeID);
            res.Success = true;
            return res;
        }
        #endregion

        #region Darokhane New  DarokhaneDepartmentGrade

        [HttpPost]
        public JsonResponse<JsonDarokhaneDepartmentGrade[]> GetDarokhaneDepartmanGradeByDarokhane([FromBody]JObject args)
        {
            // The local named doctorId holds the darokhane id read from the "darokhaneId" key.
            int doctorId = args["darokhaneId"].ToObject<int>();
            var result = GarratixMapper.Map<DarokhaneDepartmentGrade_Show, JsonDarokhaneDepartmentGrade>(IoC.Resolve<IDarokhaneService>().GetDarokhaneDepartmanGradeByDarokhane(doctorId), null);
            return new JsonResponse<JsonDarokhaneDepartmentGrade[]>()
            {
                Data = result,
                Success = true,
                Message = GarratixContext.Current.User.UserID.ToString(),
                TotalCount = result.Count()
            };
        }

        [HttpPost]
        public JsonResponse<JsonDarokhaneDepartmentGrade[]> GetAllDarokhaneDepartmentGradeByIds_Tab([FromBody]JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            // The user is resolved from the device token, and the same token is passed on to the
            // service query below.
            var userId = GarratixContext.Current.GetUser(jsonEntityIdsModel.DeviceTockenID).UserID;
            var result = GarratixMapper.Map<DarokhaneDepartmentGrade_Tab, JsonDarokhaneDepartmentGrade>(IoC.Resolve<IDarokhaneService>().GetAllDarokhaneDepartmentGradeByIds_Tab(BaseStatic.ReplaceFunction(jsonEntityIdsModel.DarokhaneIDs), jsonEntityIdsModel.DeviceTockenID), null);
            return new JsonResponse<JsonDarokhaneDepartmentGrade[]>() { Data = result, Message = "", Success = true };
        }

        /// <summary>
        /// Mirrors DoctorDepartmentGradeInsUp for darokhanes: one trailing slash is trimmed, then
        /// the whole string goes to the service in one call.
        /// </summary>
        [HttpPost]
        public JsonResponse DarokhaneDepartmentGradeInsUp([FromBody]JObject args)
        {
            string darokhaneDepartmentGradeStr = args["DarokhaneDepartmentGradeStr"].ToObject<string>();
            int darokhaneID = args["darokhaneID"].ToObject<int>();
            var res = new JsonResponse();
            if (BaseStatic.ReplaceFunction(darokhaneDepartmentGradeStr).EndsWith("/"))
            {
                darokhaneDepartmentGradeStr = darokhaneDepartmentGradeStr.Substring(0, darokhaneDepartmentGradeStr.Length - 1);
            }
            IoC.Resolve<IDarokhaneService>().DarokhaneDepartmentGradeInsUp(darokhaneID, darokhaneDepartmentGradeStr);
            res.Success = true;
            return res;
        }

        /// <summary>
        /// Removes one darokhane department-grade row by id and returns success once the service
        /// call completes.
        /// </summary>
        [HttpPost]
        public JsonResponse DeleteDarokhaneDepUser([FromBody]JObject args)
        {
            int darokhaneDepartmentGradeID = args["DarokhaneDepartmentGradeID"].ToObject<int>();
            var res = new JsonResponse();
            IoC.Resolve<IDarokhaneService>().DeleteDarokhaneDepUser(darokhaneDepartmentGradeID);
            res.Success = true;
            return res;
        }
        #endregion

        #region DoctorProductGrade

        /// <summary>
        /// Forwards the doctor's slash-delimited product-grade string, minus one trailing slash, to
        /// DoctorProductGradeInsUpDel.
        /// </summary>
        [HttpPost]
        public JsonResponse DoctorProductGradeInsUpDel([FromBody]JObject args)
        {
            int doctorId = args["doctorId"].ToObject<int>();
            string doctorProductGradesStr = args["doctorProductGradesStr"].ToObject<string>();
            if (BaseStatic.ReplaceFunction(doctorProductGradesStr).EndsWith("/"))
            {
                doctorProductGradesStr = doctorProductGradesStr.Substring(0, doctorProductGradesStr.Length - 1);
            }
            IoC.Resolve<IDoctorService>().DoctorProductGradeInsUpDel(doctorId, doctorProductGradesStr);
            return new JsonResponse()
            {
                Success = true,

            };
        }

        /// <summary>
        /// Reads the same keys and calls the same service method as DoctorProductGradeInsUpDel, so
        /// both routes behave identically.
        /// </summary>
        [HttpPost]
        public JsonResponse DoctorProductGradeInsUp([FromBody]JObject args)
        {
            int doctorId = args["doctorId"].ToObject<int>();
            string doctorProductGradesStr = args["doctorProductGradesStr"].ToObject<string>();
            if (BaseStatic.ReplaceFunction(doctorProductGradesStr).EndsWith("/"))
            {
                doctorProductGradesStr = doctorProductGradesStr.Substring(0, doctorProductGradesStr.Length - 1);
            }
            IoC.Resolve<IDoctorService>().DoctorProductGradeInsUpDel(doctorId, doctorProductGradesStr);
            return new JsonResponse()
            {
                Success = true,

            };
        }

        /// <summary>
        /// Deletion takes the doctor id and a single integer under "doctorProductGrad". No
        /// delimited string is parsed here.
        /// </summary>
        [HttpPost]
        public JsonResponse DoctorProductGradeDel([FromBody]JObject args)
        {
            int doctorId = args["doctorId"].ToObject<int>();
            int doctorProductGrad = args["doctorProductGrad"].ToObject<int>();
            IoC.Resolve<IDoctorService>().DoctorProductGradeDel(doctorId, doctorProductGrad);
            return new JsonResponse()
            {
                Success = true,

            };
        }
        #endregion


        #region LayerGroups

        /// <summary>
        /// Reads and trims the product-grade string the same way as the endpoints above. No service
        /// is resolved or called, and the response reports success for any input that parses.
        /// </summary>
        [HttpPost]
        public JsonResponse CreateDoctorProductGrades([FromBody]JObject args)
        {
            int doctorId = args["doctorId"].ToObject<int>();
            string doctorProductGradesStr = args["doctorProductGradesStr"].ToObject<string>();
            if (BaseStatic.ReplaceFunction(doctorProductGradesStr).EndsWith("/"))
                doctorProductGradesStr = doctorProductGradesStr.Substring(0, doctorProductGradesStr.Length - 1);

            var res = new JsonResponse();
            // foreach enumerates the string captured at loop start, so it runs once per original
            // character even though the variable is reassigned. Each pass removes one character,
            // and the local string ends empty.
            foreach (var ch in doctorProductGradesStr)
            {
                doctorProductGradesStr = doctorProductGradesStr.Substring(0, doctorProductGradesStr.Length - 1);
            }
            res.Success = true;

            return res;
        }

        #endregion


    }
}
