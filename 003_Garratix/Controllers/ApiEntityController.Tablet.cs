/*
 * Serves POST endpoints on a Web API controller that read hospital, doctor, darokhane, contact,
 * address-point and RFM data, and that start a few administrative operations. Each read action
 * takes ids from the JSON body, resolves a service through IoC, maps the domain result into a DTO
 * with GarratixMapper and wraps it in a JsonResponse. The tablet actions instead bind a
 * JsonEntityIdsDeviceToken and pass its id string through BaseStatic.ReplaceFunction before the
 * service call. The administrative actions first call UserHasWebServiceUrlPermission for the
 * current user with a fixed URL path, and on denial they return Success true with HasPermission
 * false. The controller keeps no fields of its own, so any state lives in the resolved services.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;
using System.Web.Http;
using JWT;
using Garratix.API.DTO.Cmn;
using Garratix.API.DTO.Darokhanes;
using Garratix.API.DTO.Doctors;
using Garratix.API.DTO.Hospitals;
using Garratix.API.DTO.Profile;
using Garratix.API.DTO.Tablet;
using Garratix.BusinessLogic;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Hospitals;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.BusinessLogic.Profile;
using Garratix.Common;
using Garratix.Controllers.Filters;
using Garratix.Models;
using Garratix.Web.API.DTO;
using Garratix.Web.API.DTO.Doctors;
using Garratix.Web.API.DTO.Hospitals;
using Garratix.Web.API.DTO.Reports;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Garratix.BusinessLogic.Reports;
using EntityPoint = Garratix.BusinessLogic.Cmn.EntityPoint;
using VDarokhaneDecEconomicCode = Garratix.BusinessLogic.Darokhanes.VDarokhaneDecEconomicCode;

namespace Garratix.Controllers
{
    [SessionTimeout]
    public partial class ApiEntityController : ApiController
    {
        #region Entity

        /// <summary>
        /// Reads "hospitalId" as an int. If the key is absent, the JObject indexer yields null and
        /// the ToObject call throws. The mapping callback then fills two display strings from
        /// numeric codes on each contact record.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonHospitalContactInfo[]> GetAllHospitalHospitalContactInfoes([FromBody] JObject args)
        {
            var hospitalId = args["hospitalId"].ToObject<int>();
            var lstHospitalcontactInfo = IoC.Resolve<IHospitalService>().GetAllHospitalHospitalContactInfoes(hospitalId);
            var lstJsonResult = GarratixMapper.Map<HospitalContactInfo, JsonHospitalContactInfo>(lstHospitalcontactInfo,
                (src, dst) =>
                {
                    // Tests HospitalPersonnelTypeID from 7 down to 2, and each match picks its own
                    // fixed label. Any other value, including 1, 0 or an unlisted id, falls
                    // through to the last label. For example, 4 gets the fourth label and 9 gets
                    // the final one.
                    dst.PersonnelType = src.HospitalPersonnelTypeID == 7 ? "رئیس" :
                                       src.HospitalPersonnelTypeID == 6 ? "مدیر داخلی" :
                                       src.HospitalPersonnelTypeID == 5 ? "مدیر مالی" :
                                       src.HospitalPersonnelTypeID == 4 ? "مدیر آموزشی" :
                                       src.HospitalPersonnelTypeID == 3 ? "مدیر اداری" :
                                      src.HospitalPersonnelTypeID == 2 ? "مدیر پشتیبانی" :
                                      "مدیر مسئول دفتر";
                    // ContactType 1 and 2 each have their own label, and every other value, 0
                    // included, gets the third label.
                    dst.ContactTypeName = src.ContactType == 1 ? "تلفن" :
                         src.ContactType == 2 ? "موبایل" : "ایمیل";
                });
            // Success is set to true unconditionally, so any failure in the service surfaces as an
            // exception rather than as Success false.
            return new JsonResponse<JsonHospitalContactInfo[]>()
            {
                Data = lstJsonResult,
                Success = true
            };
        }

        /// <summary>
        /// The response sets only Data, so Success and Message keep whatever defaults JsonResponse
        /// gives them.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDoctor> GetDoctorById([FromBody] JObject args)
        {
            var doctorId = args["doctorId"].ToObject<int>();
            var data = IoC.Resolve<IDoctorService>().GetDoctorById(doctorId);
            return new JsonResponse<JsonDoctor>()
            {
                Data = GarratixMapper.Map<Doctor, JsonDoctor>(data)
            };
        }

        [HttpPost]
        public JsonResponse<JsonVDarokhaneDecEconomicCode> GetDarokhaneById([FromBody] JObject args)
        {
            var darokhaneId = args["darokhaneId"].ToObject<int>();
            var data = IoC.Resolve<IDarokhaneService>().GetDarokhaneById(darokhaneId);
            return new JsonResponse<JsonVDarokhaneDecEconomicCode>()
            {
                Data = GarratixMapper.Map<VDarokhaneDecEconomicCode, JsonVDarokhaneDecEconomicCode>(data,
                    (src, dst) =>
                    {
                        // A null EconomicCodeEn becomes an empty string so the client receives ""
                        // instead of null. A non-null value is copied unchanged.
                        dst.EconomicCodeEn = src.EconomicCodeEn == null
                                                ? ""
                                                : src.EconomicCodeEn;
                    })
            };
        }

        /// <summary>
        /// The body key is "hospitalId", the same camelCase key used by
        /// GetAllHospitalHospitalContactInfoes.
        /// </summary>
        [HttpPost]
        public JsonResponse<Web.API.DTO.Hospitals.JsonHospital> GetHospitalById([FromBody] JObject args)
        {
            var hospitalID = args["hospitalId"].ToObject<int>();
            var data = IoC.Resolve<IHospitalService>().GetHospitalById(hospitalID);
            return new JsonResponse<Web.API.DTO.Hospitals.JsonHospital>()
            {
                Data = GarratixMapper.Map<Hospital, Web.API.DTO.Hospitals.JsonHospital>(data)
            };
        }

        /// <summary>
        /// This action reads PascalCase keys, unlike the camelCase keys of the other JObject
        /// actions. Each value is read as int?, so a key sent with JSON null yields null, while a
        /// key left out entirely makes the indexer return null and ToObject throws.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonEntityPoint[]> GetEntityAddressPoints([FromBody] JObject args)
        {
            var entityId = args["EntityID"].ToObject<int?>();
            var entityObjId = args["EntityObjectID"].ToObject<int?>();
            var entityAddrId = args["EntityAddressID"].ToObject<int?>();

            // All three nullable ids go to the service unchanged, and the returned points are
            // mapped into an array of JsonEntityPoint.
            var resultPoints = GarratixMapper.Map<EntityPoint, JsonEntityPoint>(IoC.Resolve<ICmnService>()
                .GetEntityAddressPoints(entityId, entityObjId, entityAddrId));

            return new JsonResponse<JsonEntityPoint[]>
            {
                Data = resultPoints,
                Message = "",
                Success = true
            };
        }
        #endregion
        #region apidoctor
        /// <summary>
        /// Returns every department grade row for one doctor, mapped from
        /// DoctorDepartmentGrade_Show into JsonDoctorDepartmentGrade.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDoctorDepartmentGrade[]> GetAllFileDoctorDepartmentGrade([FromBody] JObject args)
        {
            var doctorId = args["doctorId"].ToObject<int>();
            var lst = IoC.Resolve<IDoctorService>().GetDoctorDepartmanGradeByDoctor(doctorId);
            var result = GarratixMapper.Map<DoctorDepartmentGrade_Show, JsonDoctorDepartmentGrade>(lst);

            return new JsonResponse<JsonDoctorDepartmentGrade[]>
                       {
                           Data = result,
                           Message = "",
                           Success = true
                       };

        }
        #endregion

        #region tablet

        /// <summary>
        /// The tablet actions bind the whole body to JsonEntityIdsDeviceToken and read one id-list
        /// string from it. That string passes through BaseStatic.ReplaceFunction before it reaches
        /// the service.
        /// </summary>
        [HttpPost]
        public JsonResponse<Web.API.DTO.Darokhanes.JsonDarokhane[]> GetAllDarokhaneByIds_Tab([FromBody] JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {

            var data = IoC.Resolve<IDarokhaneService>().GetAllDarokhaneByIds_Tab(BaseStatic.ReplaceFunction(jsonEntityIdsModel.DarokhaneIDs));

            var result = Garratix.Models.GarratixMapper.Map<Darokhane, Web.API.DTO.Darokhanes.JsonDarokhane>(data);

            return new JsonResponse<Web.API.DTO.Darokhanes.JsonDarokhane[]>()
            {
                Data = result,
                Success = true
            };

        }

        /// <summary>
        /// Uses DarokhaneIDs as its filter and returns the doctor links of those darokhanes.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDarokhaneDoctor[]> GetAllDarokhaneDoctorByIds_Tab([FromBody] JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            var data = IoC.Resolve<IDoctorService>().GetAllDarokhaneDoctorByIds_Tab(BaseStatic.ReplaceFunction(jsonEntityIdsModel.DarokhaneIDs));
            var jsonresult = GarratixMapper.Map<DarokhaneDoctor, JsonDarokhaneDoctor>(data);
            return new JsonResponse<JsonDarokhaneDoctor[]>()
            {
                Data = jsonresult,
                Success = true
            };
        }

        /// <summary>
        /// Makes the same service call with the same DarokhaneIDs input as
        /// GetAllDarokhaneDoctorByIds_Tab, so both actions return the same data.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDarokhaneDoctor[]> GetAllDarokhaneDoctorByDarokhaneIds_Tab([FromBody] JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            var data =
                IoC.Resolve<IDoctorService>().GetAllDarokhaneDoctorByIds_Tab(BaseStatic.ReplaceFunction(jsonEntityIdsModel.DarokhaneIDs));

            var jsonresult = GarratixMapper.Map<DarokhaneDoctor, JsonDarokhaneDoctor>(data);

            return new JsonResponse<JsonDarokhaneDoctor[]>()
            {
                Data = jsonresult,
                Success = true
            };
        }

        /// <summary>
        /// Filters on DoctorIDs rather than DarokhaneIDs.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDoctor[]> GetAllDoctorByIds_Tab([FromBody] JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            var data =
                IoC.Resolve<IDoctorService>().GetAllDoctorsByID_tab(BaseStatic.ReplaceFunction(jsonEntityIdsModel.DoctorIDs));

            var result = Garratix.Models.GarratixMapper.Map<Doctor, JsonDoctor>(data);
            return new JsonResponse<JsonDoctor[]>()
            {
                Data = result,
                Success = true
            };
        }

        /// <summary>
        /// Also filters on DoctorIDs and returns the doctor-building rows for those doctors.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDoctorDoctorBuilding[]> GetDoctorDoctorBuildingByIds_Tab([FromBody] JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            var data =
                IoC.Resolve<IDoctorService>().GetAllDoctorDoctorBuildingByIds_Tab(BaseStatic.ReplaceFunction(jsonEntityIdsModel.DoctorIDs));
            var jsonresult = GarratixMapper.Map<DoctorDoctorBuilding, JsonDoctorDoctorBuilding>(data);

            return new JsonResponse<JsonDoctorDoctorBuilding[]>()
            {
                Data = jsonresult,
                Success = true
            };
        }

        /// <summary>
        /// Filters by DeviceTockenID instead of an id list, so the favorites returned are those
        /// stored for that device token.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonFavoriteDoctor[]> GetFavoritDoctorForUser_Tab([FromBody] JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            var data =
                IoC.Resolve<IDoctorService>()
                    .GetFavoritDoctorForUser_Tab(jsonEntityIdsModel.DeviceTockenID);

            var result = Garratix.Models.GarratixMapper.Map<FavoriteDoctor, JsonFavoriteDoctor>(data);

            return new JsonResponse<JsonFavoriteDoctor[]>()
            {
                Data = result,
                Success = true
            };

        }

        #endregion

        #region shobairi

        [HttpPost]
        public JsonResponse<JsonAutoComplete[]> GetAllHospitalsByIds([FromBody] JObject args)
        {
            // Reads "ID_Str" as a string and passes it to the service as is, without the
            // ReplaceFunction step used by the _Tab actions.
            string id_str = args["ID_Str"].ToObject<string>();
            var data = IoC.Resolve<IHospitalService>().GetAllHospitalsByIds(id_str);
            var result = Garratix.Models.GarratixMapper.Map<AutoComplete, JsonAutoComplete>(data);

            return new JsonResponse<JsonAutoComplete[]>()
            {
                Data = result,
                Success = true
            };
        }
        /// <summary>
        /// Uses HospitalIDs from the tablet model and maps each Hospital to the
        /// Web.API.DTO.Hospitals JsonHospital type.
        /// </summary>
        [HttpPost]
        public JsonResponse<Web.API.DTO.Hospitals.JsonHospital[]> GetAllHospitalByIds_Tab([FromBody] JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            var data = IoC.Resolve<IHospitalService>().GetAllHospitalByIds_Tab(BaseStatic.ReplaceFunction(jsonEntityIdsModel.HospitalIDs));

            var result = Garratix.Models.GarratixMapper.Map<Hospital, Web.API.DTO.Hospitals.JsonHospital>(data);
            return new JsonResponse<Web.API.DTO.Hospitals.JsonHospital[]>()
            {
                Data = result,
                Success = true
            };
        }

        /// <summary>
        /// Same HospitalIDs input as GetAllHospitalByIds_Tab, but it returns address rows mapped to
        /// JsonHospitalAddress.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonHospitalAddress[]> GetAllHospitalAddressByIds_Tab([FromBody] JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            var data =
                IoC.Resolve<IHospitalService>().GetAllHospitalAddressByIds_Tab(BaseStatic.ReplaceFunction(jsonEntityIdsModel.HospitalIDs));

            var result = Garratix.Models.GarratixMapper.Map<HospitalAddress, JsonHospitalAddress>(data);

            return new JsonResponse<JsonHospitalAddress[]>()
            {
                Data = result,
                Success = true
            };
        }

        #endregion

        [HttpPost]
        public JsonResponse<JsonRFM[]> GetAllRFMs([FromBody] JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            // Passes DarokhaneIDs to the service exactly as received, with no ReplaceFunction call
            // in between.
            var data = IoC.Resolve<IDarokhaneService>().GetAllRFMs(jsonEntityIdsModel.DarokhaneIDs);
            var result = Garratix.Models.GarratixMapper.Map<RFM, JsonRFM>(data);

            return new JsonResponse<JsonRFM[]>()
            {
                Data = result,
                Success = true
            };
        }

        /// <summary>
        /// Takes no body and checks the current user against the fixed path
        /// "/WebAPI/ApiBase/CalcDarokhaneRfm". A denied call still reports Success true, so callers
        /// must test HasPermission to tell a denial from a completed run.
        /// </summary>
        [HttpPost]
        public JsonResponse CalcDarokhaneRFM()
        {
            var res = new JsonResponse();
            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID,
                    "/WebAPI/ApiBase/CalcDarokhaneRfm"))
            {
                res.Success = true;
                res.HasPermission = false;
                return res;
            }
            // Exceptions from the calculation are caught here and turned into Success false with a
            // message, instead of propagating out of the action.
            try
            {
                IoC.Resolve<IDarokhaneService>().CalcDarokhaneRFM();
                res.Success = true;
            }
            catch (Exception e)
            {
                // Reports the message of the first inner exception when there is one, otherwise
                // the caught exception's own message. Deeper inner exceptions are not examined.
                res.Message = (e.InnerException ?? e).Message;
                res.Success = false;
            }

            // HasPermission is set to true after the try block, so it holds for both a successful
            // and a failed calculation.
            res.HasPermission = true;
            return res;
        }

        #region Earnings


        #region Report

        [HttpPost]
        public JsonResponse FraudDetectionSetting([FromBody] JObject args)
        {
            // The body is parsed before the permission check, so a missing or non-integer
            // "FraudSettingStatus" throws even for a user who would be denied.
            int fraudSettingStatus = args["FraudSettingStatus"].ToObject<int>();
            var res = new JsonResponse();
            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID,
                    "/WebAPI/ApiBase/FraudDetectionSetting"))
            {
                res.Success = true;
                res.HasPermission = false;
                return res;
            }
            try
            {
                // Passes the requested status together with the current user's id, so the setting
                // is applied on behalf of the caller.
                IoC.Resolve<IUserService>().FraudDetectionSetting(fraudSettingStatus,
                    GarratixContext.Current.User.UserID);
                res.Success = true;
            }
            catch (Exception e)
            {
                res.Message = (e.InnerException ?? e).Message;
                res.Success = false;
            }

            res.HasPermission = true;
            return res;
        }

        /// <summary>
        /// Both ids are parsed before the permission check, and a denial returns Success true with
        /// HasPermission false.
        /// </summary>
        [HttpPost]
        public JsonResponse DoctorInfoSwap([FromBody] JObject args)
        {
            int srcDoctorId = args["srcDoctorId"].ToObject<int>();
            int desDoctorId = args["desDoctorId"].ToObject<int>();
            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID,
                    "/WebAPI/ApiBase/DoctorInfoSwap"))
            {
                return new JsonResponse() { Success = true, HasPermission = false };
            }
            // Arguments go in the order source, destination, current user id. There is no
            // try/catch here, so a failure in the swap propagates out of the action and never
            // produces a Success false response.
            IoC.Resolve<IDoctorService>().DoctorInfoSwap(srcDoctorId, desDoctorId, GarratixContext.Current.User.UserID);
            return new JsonResponse() { Success = true };
        }

        /// <summary>
        /// Has the same structure as DoctorInfoSwap but works on darokhane ids and checks the
        /// "/WebAPI/ApiBase/DarokhaneInfoSwap" path.
        /// </summary>
        [HttpPost]
        public JsonResponse DarokhaneInfoSwap([FromBody] JObject args)
        {
            int srcDarokhaneId = args["srcDarokhaneId"].ToObject<int>();
            int desDarokhaneId = args["desDarokhaneId"].ToObject<int>();
            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID,
                    "/WebAPI/ApiBase/DarokhaneInfoSwap"))
            {
                return new JsonResponse() { Success = true, HasPermission = false };
            }
            // Any exception from the swap also propagates here, and HasPermission is not set
            // explicitly on the success response.
            IoC.Resolve<IDarokhaneService>().DarokhaneInfoSwap(srcDarokhaneId, desDarokhaneId, GarratixContext.Current.User.UserID);
            return new JsonResponse() { Success = true };
        }
        #endregion
        #endregion
    }
}
