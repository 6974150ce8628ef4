/*
 * Exposes HTTP POST actions that link trade zones to doctors, pharmacies (Darokhane) and
 * hospitals, search the zones each of them can use, record product adoptions for a pharmacy, set a
 * pharmacy's address route, and list pharmacy file data and contact details. Each action reads its
 * inputs from the JSON body, sometimes cleans them with BaseStatic.ReplaceFunction and trims a
 * trailing separator, then passes them to a service resolved from IoC. Entity results are mapped
 * to Json DTOs with GarratixMapper and wrapped in a JsonResponse. The three doctor trade-zone
 * write actions first ask IUserService whether the current user may call a given URL and return
 * early if not. Only updateDarokhaneAddressRoute catches exceptions; everywhere else a missing
 * key, a bad number or a service failure propagates out of the action.
 */
using Kavenegar.Models;
using Garratix.API.DTO.Cmn;
using Garratix.BusinessLogic;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Hospitals;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.Controllers.Filters;
using Garratix.Models;
using Garratix.Web.API.DTO;
using Newtonsoft.Json.Linq;
using System;
using System.Web.Http;

using Garratix.API.DTO.Tablet;
using Garratix.BusinessLogic.Darokhanes;
using Garratix.Web.API.DTO.Darokhanes;
using Garratix.BusinessLogic.Profile;
using Garratix.Common;
using Garratix.API.DTO.Darokhanes;
namespace Garratix.Controllers
{
    public partial class ApiEntityController : ApiController
    {
        #region DarokhaneProductAdoption
        /// <summary>
        /// The body binds to JsonEntityIdsDeviceToken instead of a JObject. The device token and
        /// the cleaned DarokhaneIDs go to the service, and the response always carries Success true
        /// with an empty Message.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDarokhaneProductAdoption[]> GetLastDarokhaneProductAdoptionsForDarokhane_Tab([FromBody] JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            // Passing null as the mapper's second argument supplies no per-item (src, dst)
            // callback, so only the mapper's own copying applies. The same holds wherever null
            // appears below.
            var data = GarratixMapper.Map<DarokhaneProductAdoption, JsonDarokhaneProductAdoption>(
                       IoC.Resolve<IDarokhaneService>().GetLastDarokhaneProductAdoptionsForDarokhane(jsonEntityIdsModel.DeviceTockenID,BaseStatic.ReplaceFunction(jsonEntityIdsModel.DarokhaneIDs)), null);

            return new JsonResponse<JsonDarokhaneProductAdoption[]> { Data = data, Message = "", Success = true };
        }

        [HttpPost]
        public JsonResponse CreateDarokhaneProductAdoptions([FromBody] JObject args)
        {
            // The JObject indexer returns null for an absent key, so ToObject then throws. Every
            // key read in this file is therefore required unless the caller guarantees it.
            var darokhaneId = args["darokhaneId"].ToObject<int>();
            var darokhaneProductAdoptionsStr = args["darokhaneProductAdoptionsStr"].ToObject<string>();
            var nemaiandeId = args["nemaiandeId"].ToObject<int>();
            var visitDate = args["visitDate"].ToObject<string>();
            // The test looks at the ReplaceFunction form, but the trim is applied to the raw
            // string. When the test holds, one character is dropped, so "a/b/" becomes "a/b".
            if (BaseStatic.ReplaceFunction(darokhaneProductAdoptionsStr).EndsWith("/"))
            {
                darokhaneProductAdoptionsStr = darokhaneProductAdoptionsStr.Substring(0, darokhaneProductAdoptionsStr.Length - 1);
            }

            var json = new JsonResponse();

            // Only visitDate goes through ReplaceFunction at this point; the adoption string is
            // passed as the trimmed raw value.
            IoC.Resolve<IDarokhaneService>().CreateDarokhaneProductAdoptions(darokhaneId, darokhaneProductAdoptionsStr, nemaiandeId, BaseStatic.ReplaceFunction(visitDate));

            // Success is set only after the service call returns; a service exception leaves this
            // action without a response object.
            json.Success = true;
            return json;
        }
        #endregion DarokhaneProductAdoption

        /// <summary>
        /// Replaces a doctor's trade zones with a comma-separated list of zone ids, but only after
        /// the URL permission check passes.
        /// </summary>
        [HttpPost]
        public JsonResponse CreateDoctorTradeZone([FromBody] JObject args)
        {
            var tradeZondIDs = args["tradeZondIDs"].ToObject<string>();
            var doctorID = args["doctorID"].ToObject<int>();
            var json = new JsonResponse();

            // Only one trailing character is removed. "4,9," becomes "4,9", but "4,9,," becomes
            // "4,9,".
            if (BaseStatic.ReplaceFunction(tradeZondIDs).EndsWith(","))
            {
                tradeZondIDs = tradeZondIDs.Substring(0, tradeZondIDs.Length - 1);
            }

            // A denied user gets Success true with HasPermission false and nothing is written.
            // Clients must read HasPermission to tell a denial from a completed call. The trim
            // above has no side effects, so running it before the check is harmless.
            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiEntity/CreateDoctorTradeZone"))
            {
                json.Success = true;
                json.HasPermission = false;
                return json;
            }

            // The whole cleaned comma list goes to DoctorTradeZoneDelIns in a single call.
            IoC.Resolve<IDoctorService>().DoctorTradeZoneDelIns(tradeZondIDs, doctorID);

            json.Success = true;
            json.HasPermission = true;
            return json;
        }

        [HttpPost]
        public JsonResponse DeleteDoctorTradeZone([FromBody] JObject args)
        {
            // Despite the plural key name, this value is read as one integer, so a comma list such
            // as "4,9" fails the conversion and throws.
            var tradeZondIDs = args["tradeZondIDs"].ToObject<int>();
            var doctorID = args["doctorID"].ToObject<int>();
            var json = new JsonResponse();

            // This action checks its own URL path, unlike DoctorTradeZoneInsDel, which reuses the
            // create path.
            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiEntity/DeleteDoctorTradeZone"))
            {
                json.Success = true;
                json.HasPermission = false;
                return json;
            }

            IoC.Resolve<IDoctorService>().DoctorTradeZoneDel(tradeZondIDs, doctorID);

            json.Success = true;
            json.HasPermission = true;
            return json;
        }

        /// <summary>
        /// It reads the same body and makes the same DoctorTradeZoneDelIns call as
        /// CreateDoctorTradeZone. It also checks permission against CreateDoctorTradeZone's URL, so
        /// a user allowed that URL can call this action too.
        /// </summary>
        [HttpPost]
        public JsonResponse DoctorTradeZoneInsDel([FromBody] JObject args)
        {
            var tradeZondIDs = args["tradeZondIDs"].ToObject<string>();
            var doctorID = args["doctorID"].ToObject<int>();
            var json = new JsonResponse();

            if (BaseStatic.ReplaceFunction(tradeZondIDs).EndsWith(","))
            {
                tradeZondIDs = tradeZondIDs.Substring(0, tradeZondIDs.Length - 1);
            }

            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiEntity/CreateDoctorTradeZone"))
            {
                json.Success = true;
                json.HasPermission = false;
                return json;
            }

            IoC.Resolve<IDoctorService>().DoctorTradeZoneDelIns(tradeZondIDs, doctorID);

            json.Success = true;
            json.HasPermission = true;
            return json;
        }


        /// <summary>
        /// Returns one page of trade zones matching a location tree code and a name, together with
        /// the total match count.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonEntityTradeZoneSearch[]> GetAllTradeZonesForDoctor([FromBody]JObject args)
        {
            // doctorId is read as a string and parsed in the next call, so a non-numeric value
            // throws FormatException there.
            var doctorId = args["doctorId"].ToObject<string>();
            var locationTreeCode = args["locationTreeCode"].ToObject<string>();
            var tradeZoneName = args["tradeZoneName"].ToObject<string>();
            var isFirstLoad = args["isFirstLoad"].ToObject<int>();
            var startIndex = args["startIndex"].ToObject<int>();

            // The last argument is the page size. isFirstLoad 1 asks for int.MaxValue rows,
            // meaning everything from startIndex. Any other value asks for 10, so isFirstLoad 0
            // with startIndex 20 requests rows from index 20 onward, up to 10. isFirstLoad is also
            // passed to the service itself.
            var result = IoC.Resolve<IDoctorService>().GetAllTradeZonesForDoctor(int.Parse(doctorId), BaseStatic.ReplaceFunction(locationTreeCode), BaseStatic.ReplaceFunction(tradeZoneName), isFirstLoad, startIndex, isFirstLoad == 1 ? int.MaxValue : 10);
            // TotalCount comes from the service result, so it can exceed the number of mapped rows
            // when a page of 10 is returned.
            var data = GarratixMapper.Map<EntityTradeZoneSearch, JsonEntityTradeZoneSearch>(result, null);

            return new JsonResponse<JsonEntityTradeZoneSearch[]>
            {
                Data = data,
                Success = true,
                TotalCount = result.TotalCount
            };
        }

        #region Darokhane
        /// <summary>
        /// There is no permission check here. The call goes to DarokhaneTradeZoneIns, the same
        /// service method the next action uses, so the two endpoints do the same thing for the same
        /// body.
        /// </summary>
        [HttpPost]
        public JsonResponse DarokhaneTradeZoneInsDel([FromBody]JObject args)
        {
            var tradeZondIDs = args["tradeZondIDs"].ToObject<string>();
            var darokhaneID = args["darokhaneID"].ToObject<int>();

            // Same one-character trim as the doctor actions, tested on the ReplaceFunction form
            // and applied to the raw string.
            if (BaseStatic.ReplaceFunction(tradeZondIDs).EndsWith(","))
            {
                tradeZondIDs = tradeZondIDs.Substring(0, tradeZondIDs.Length - 1);
            }

            IoC.Resolve<IDarokhaneService>().DarokhaneTradeZoneIns(tradeZondIDs, darokhaneID);
            return new JsonResponse
            {
                Success = true
            };
        }

        [HttpPost]
        public JsonResponse DarokhaneTradeZoneIns([FromBody]JObject args)
        {
            var tradeZondIDs = args["tradeZondIDs"].ToObject<string>();
            var darokhaneID = args["darokhaneID"].ToObject<int>();

            if (BaseStatic.ReplaceFunction(tradeZondIDs).EndsWith(","))
            {
                tradeZondIDs = tradeZondIDs.Substring(0, tradeZondIDs.Length - 1);
            }

            IoC.Resolve<IDarokhaneService>().DarokhaneTradeZoneIns(tradeZondIDs, darokhaneID);
            return new JsonResponse
            {
                Success = true
            };
        }

        [HttpPost]
        public JsonResponse DarokhaneTradeZoneDel([FromBody]JObject args)
        {
            // Removes a single zone link, so the id is read as one integer rather than a list.
            var tradeZondID = args["tradeZondID"].ToObject<int>();
            var darokhaneID = args["darokhaneID"].ToObject<int>();

            IoC.Resolve<IDarokhaneService>().DarokhaneTradeZoneDel(tradeZondID, darokhaneID);
            return new JsonResponse
            {
                Success = true
            };
        }

        [HttpPost]
        public JsonResponse<JsonEntityTradeZoneSearch[]> GetAllTradeZonesForDarokhane([FromBody]JObject args)
        {
            var darokhaneId = args["darokhaneId"].ToObject<string>();
            var locationTreeCode = args["locationTreeCode"].ToObject<string>();
            var tradeZoneName = args["tradeZoneName"].ToObject<string>();
            var isFirstLoad = args["isFirstLoad"].ToObject<int>();
            var startIndex = args["startIndex"].ToObject<int>();

            // The paging rule matches the doctor search: int.MaxValue rows when isFirstLoad is 1,
            // otherwise 10 from startIndex.
            var result = IoC.Resolve<IDarokhaneService>().GetAllTradeZonesForDarokhane(int.Parse(darokhaneId), BaseStatic.ReplaceFunction(locationTreeCode), BaseStatic.ReplaceFunction(tradeZoneName), isFirstLoad, startIndex, isFirstLoad == 1 ? int.MaxValue : 10);
            // The array is sized to the rows actually returned, and each row is mapped on its own.
            // The result is the same array shape the single-call mapping gives in the doctor and
            // hospital searches.
            var data = new JsonEntityTradeZoneSearch[result.Count];
            for (int i = 0; i < result.Count; i++)
            {
                var map = GarratixMapper.Map<EntityTradeZoneSearch, JsonEntityTradeZoneSearch>(result[i], null);
                data[i] = map;
            }
            return new JsonResponse<JsonEntityTradeZoneSearch[]>
            {
                Data = data,
                Success = true,
                TotalCount = result.TotalCount
            };

        }
        #endregion

        #region Darokhane


        /// <summary>
        /// Assigns the pharmacies in darokhaneIds to the route routeId. It is the only action here
        /// that turns a service failure into a response instead of an exception.
        /// </summary>
        [HttpPost]
        public JsonResponse updateDarokhaneAddressRoute([FromBody]JObject args)
        {
            var routeId = args["routeId"].ToObject<int>();
            var darokhaneIds = args["darokhaneIds"].ToObject<string>();
            var json = new JsonResponse();
            try
            {
                IoC.Resolve<IDarokhaneService>().updateDarokhaneAddressRoute(routeId, darokhaneIds);
                json.Success = true;
                json.HasPermission = true;
            }
            catch (Exception ex)
            {
                // Concatenating a null inner message adds nothing, so without an inner exception
                // only ex.Message is logged.
                var mess = ex.Message + ex.InnerException?.Message;
                // The failure is logged through IDoctorService, with the current user's id and
                // this action's name.
                IoC.Resolve<IDoctorService>().CreateExeptionLog(new ExceptionLog
                {
                    FunctionName = "updateDarokhaneAddressRoute",
                    UserID = GarratixContext.Current.User.UserID,
                    ErrorMessage = mess

                });
                // HasPermission stays true on failure because no permission check runs, so clients
                // must rely on Success to detect the error.
                json.Success = false;
                json.HasPermission = true;
                // The client sees the inner exception's message when there is one, and the outer
                // message otherwise, not the concatenation that was logged.
                json.Message = ex.InnerException?.Message ?? ex.Message;
            }
            return json;
        }


        #endregion


        #region HospitalTradeZone
        [HttpPost]
        public JsonResponse HospitalTradeZoneInsDel([FromBody]JObject args)
        {
            var tradeZondIDs = args["tradeZondIDs"].ToObject<string>();
            var hospitalID = args["hospitalID"].ToObject<int>();

            // Unlike the doctor and pharmacy actions, this trim tests the raw string, and
            // ReplaceFunction is applied only afterwards, to the trimmed value.
            if (tradeZondIDs.EndsWith(","))
            {
                tradeZondIDs = tradeZondIDs.Substring(0, tradeZondIDs.Length - 1);
            }

            IoC.Resolve<IHospitalService>().HospitalTradeZoneDelIns(BaseStatic.ReplaceFunction(tradeZondIDs), hospitalID);
            return new JsonResponse
            {
                Success = true
            };
        }

        [HttpPost]
        public JsonResponse HospitalTradeZoneDel([FromBody]JObject args)
        {
            // A single zone link is removed; both ids must convert to integers.
            var tradeZondID = args["tradeZondID"].ToObject<int>();
            var hospitalID = args["hospitalID"].ToObject<int>();

            IoC.Resolve<IHospitalService>().HospitalTradeZoneDel(tradeZondID, hospitalID);
            return new JsonResponse
            {
                Success = true
            };
        }

        [HttpPost]
        public JsonResponse<JsonEntityTradeZoneSearch[]> GetAllTradeZonesForHospital([FromBody]JObject args)
        {
            var hospitalId = args["hospitalId"].ToObject<string>();
            var locationTreeCode = args["locationTreeCode"].ToObject<string>();
            var tradeZoneName = args["tradeZoneName"].ToObject<string>();
            var isFirstLoad = args["isFirstLoad"].ToObject<int>();
            var startIndex = args["startIndex"].ToObject<int>();

            // Same paging rule as the doctor and pharmacy searches; hospitalId is parsed with
            // int.Parse and throws on non-numeric text.
            var result = IoC.Resolve<IHospitalService>().GetAllTradeZonesForHospital(int.Parse(hospitalId), BaseStatic.ReplaceFunction(locationTreeCode), BaseStatic.ReplaceFunction(tradeZoneName), isFirstLoad, startIndex, isFirstLoad == 1 ? int.MaxValue : 10);
            var data = GarratixMapper.Map<EntityTradeZoneSearch, JsonEntityTradeZoneSearch>(result, null);

            return new JsonResponse<JsonEntityTradeZoneSearch[]>
            {
                Data = data,
                Success = true,
                TotalCount = result.TotalCount
            };
        }


        #endregion



        #region Darokhane
        #region Darokhane file
        /// <summary>
        /// ShowDarokhaneVisitActionPlanCounter  تعداد بر نامه و شماره بر نامه های  داروخانه را که باید عملیات حذف دسترسی شان غیر فعال شود برمیگرداند
        /// </summary>
        /// <param name="args">{'darokhaneId':key}</param>
        /// <returns> JsonDarokhaneFile </returns>
        [HttpPost]
        public JsonResponse<JsonDarokhaneFile[]> ShowDarokhaneVisitActionPlanCounter([FromBody]JObject args)
        {
            // This and the other pharmacy file actions below share one shape: read an integer
            // darokhaneId, call one service query, map the result to an array, and return Success
            // true. None of them checks URL permission.
            var darokhaneId = args["darokhaneId"].ToObject<int>();
            var data = GarratixMapper.Map<DarokhaneFile, JsonDarokhaneFile>(IoC.Resolve<IDarokhaneService>().ShowDarokhaneVisitActionPlanCounter(darokhaneId), null);
            return new JsonResponse<JsonDarokhaneFile[]>
            {
                Data = data,
                Success = true,
            };
        }
        /// <summary>
        /// ShowDarokhaneVisitDetail  شماره بر نامه های که باید عملیات حذف دسترسی شان غیر فعال شود برمیگرداند
        /// </summary>
        /// <param name="args">{'darokhaneId':key}</param>
        /// <returns> JsonDarokhaneFileDetails </returns>
        [HttpPost]
        public JsonResponse<JsonDarokhaneFileDetails[]> ShowDarokhaneVisitDetail([FromBody]JObject args)
        {
            var darokhaneId = args["darokhaneId"].ToObject<int>();
            var data = GarratixMapper.Map<DarokhaneFileDetails, JsonDarokhaneFileDetails>(IoC.Resolve<IDarokhaneService>().ShowDarokhaneVisitDetail(darokhaneId), null);
            return new JsonResponse<JsonDarokhaneFileDetails[]>
            {
                Data = data,
                Success = true,
            };
        }
        /// <summary>
        /// ShowDarokhaneFileForms  فرمهای های که باید عملیات حذف دسترسی شان غیر فعال شود برمیگرداند
        /// </summary>
        /// <param name="args">{'darokhaneId':key}</param>
        /// <returns> JsonDarokhaneFileForm </returns>
        [HttpPost]
        public JsonResponse<JsonDarokhaneFileForm[]> ShowDarokhaneFileForms([FromBody]JObject args)
        {
            var darokhaneId = args["darokhaneId"].ToObject<int>();
            var data = GarratixMapper.Map<DarokhaneFileForm, JsonDarokhaneFileForm>(IoC.Resolve<IDarokhaneService>().ShowDarokhaneFileForms(darokhaneId), null);
            return new JsonResponse<JsonDarokhaneFileForm[]>
            {
                Data = data,
                Success = true,
            };
        }
        /// <summary>
        ///  ShowDarokhaneProductAdoption محصولات داروخانه که باید عملیات حذف دسترسی شان غیر فعال شود برمیگرداند
        /// </summary>
        /// <param name="args">{'darokhaneId':key}</param>
        /// <returns>JsonDarokhaneFileProduct</returns>
        [HttpPost]
        public JsonResponse<JsonDarokhaneFileProduct[]> ShowDarokhaneProductAdoption([FromBody]JObject args)
        {
            var darokhaneId = args["darokhaneId"].ToObject<int>();
            var data = GarratixMapper.Map<DarokhaneFileProduct, JsonDarokhaneFileProduct>(IoC.Resolve<IDarokhaneService>().ShowDarokhaneProductAdoption(darokhaneId), null);
            return new JsonResponse<JsonDarokhaneFileProduct[]>
            {
                Data = data,
                Success = true,
            };
        }
        /// <summary>
        /// ShowDarokhaneAdoptionDetails   نمایش شماره فاکتور های که باید حذف کنیمها داروخانه 
        /// </summary>
        /// <param name="args">{'darokhaneId':key}</param>
        /// <returns>JsonDarokhaneFileProductDetails</returns>
        [HttpPost]
        public JsonResponse<JsonDarokhaneFileProductDetails[]> ShowDarokhaneAdoptionDetails([FromBody]JObject args)
        {
            var darokhaneId = args["darokhaneId"].ToObject<int>();
            var data = GarratixMapper.Map<DarokhaneFileProductDetails, JsonDarokhaneFileProductDetails>(IoC.Resolve<IDarokhaneService>().ShowDarokhaneAdoptionDetails(darokhaneId), null);
            return new JsonResponse<JsonDarokhaneFileProductDetails[]>
            {
                Data = data,
                Success = true,
            };
        }
        #endregion
        /// <summary>
        /// GetAllFileDarokhaneDepartmentGrade  جدول درجه بندی داروخانه که باید حذف شوند
        /// </summary>
        /// <param name="args">{'darokhaneId':key}</param>
        /// <returns></returns>
        [HttpPost]
        public JsonResponse<JsonDarokhaneDepartmentGrade[]> GetAllFileDarokhaneDepartmentGrade([FromBody]JObject args)
        {
            var darokhaneId = args["darokhaneId"].ToObject<int>();
            // The service method called is GetDarokhaneDepartmanGradeByDarokhane, and its items
            // are mapped from DarokhaneDepartmentGrade_Show.
            var data = GarratixMapper.Map<DarokhaneDepartmentGrade_Show, JsonDarokhaneDepartmentGrade>(IoC.Resolve<IDarokhaneService>().GetDarokhaneDepartmanGradeByDarokhane(darokhaneId), null);
            return new JsonResponse<JsonDarokhaneDepartmentGrade[]>
            {
                Data = data,
                Message = "",
                Success = true
            };
        }

        /// <summary>
        /// GetAllDarokhaneDarokhaneContactInfoes  لیست شماره مسئولین داروخانه که باید اطلاعاتشان حذف شوند
        /// </summary>
        /// <param name="args">{'darokhaneId':key,'personelTypeId':value}</param>
        /// <returns></returns>
        [HttpPost]
        public JsonResponse<JsonDarokhaneContactInfo[]> GetAllDarokhaneDarokhaneContactInfoes([FromBody] JObject args)
        {
            var darokhaneId = args["darokhaneId"].ToObject<int>();
            // personelTypeId is forwarded to the service as a filter. This action supplies no
            // label callback, unlike GetAllDarokhaneContactInfoes.
            var personelTypeId = args["personelTypeId"].ToObject<int> ();
            var result = IoC.Resolve<IDarokhaneService>().GetAllDarokhaneDarokhaneContactInfoes(darokhaneId, personelTypeId);
            var data = GarratixMapper.Map<DarokhaneContactInfo, JsonDarokhaneContactInfo>(result, null);
            return new JsonResponse<JsonDarokhaneContactInfo[]>
            {
                Data = data,
                Success = true
            };
        }

        /// <summary>
        /// GetAllDarokhaneContactInfoes  لیست شماره های تماس داروخانه که باید حذف شوند
        /// </summary>
        /// <param name="args">{'darokhaneId':key}</param>
        /// <returns></returns>
        [HttpPost]
        public JsonResponse<JsonDarokhaneContactInfo[]> GetAllDarokhaneContactInfoes([FromBody] JObject args)
        {
            var darokhaneId = args["darokhaneId"].ToObject<int>();
            var result = IoC.Resolve<IDarokhaneService>().GetAllDarokhaneContactInfoes(darokhaneId);
            // The callback runs per mapped item and fills the two display-label fields from
            // numeric codes on the source entity.
            var data = GarratixMapper.Map<DarokhaneContactInfo, JsonDarokhaneContactInfo>(result, (src, dst) =>
             {
                 // Codes 1 to 4 each get their own label. Every other value, including 0, 5 or
                 // anything unexpected, falls through to the final label.
                 dst.PersonnelType = src.DarokhanePersonnelTypeID == 1 ? "داروخانه" : (src.DarokhanePersonnelTypeID == 2 ? "بنیان گذار" : (src.DarokhanePersonnelTypeID == 3 ? "مدیرخرید" : (src.DarokhanePersonnelTypeID == 4 ? "فرد تاثیر گذار در فروش" : "مسئول فنی")));
                 // ContactType 1 and 2 get their own labels, and any other value gets the third.
                 dst.ContactTypeName = src.ContactType == 1 ? "تلفن" : (src.ContactType == 2 ? "موبایل" : "ایمیل");
             });

            // TotalCount is -1 when the service returns null and the item count otherwise, so
            // clients can tell a null result from an empty list (0).
            return new JsonResponse<JsonDarokhaneContactInfo[]>
            {
                Data = data,
                Success = true,
                TotalCount = result == null ? -1 : result.Count
            };
        }
        #endregion
    }
}
