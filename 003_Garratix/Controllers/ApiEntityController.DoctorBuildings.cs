/*
 * Serves the doctor, doctor-building, Darokhane and hospital endpoints of the entity API as HTTP
 * POST actions. Each action reads its input from a JSON body, either a typed DTO or a JObject with
 * named keys. It resolves its service from IoC, calls the service, and maps the results into Json
 * DTOs through GarratixMapper, or through BulkClassCopy for hospitals. The results are returned
 * inside a JsonResponse. Several actions first call IUserService.UserHasWebServiceUrlPermission
 * with the current user's ID; most denials answer Success true with HasPermission false, so
 * clients must read HasPermission to tell a refusal from a success. The Check actions report
 * existing name or code matches by setting Success false and filling Data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Http;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.Controllers.Filters;
using Garratix.BusinessLogic.Hospitals;
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic;
using Garratix.BusinessLogic.Profile;
using Garratix.Models;
using Garratix.Web.API.DTO;
using Garratix.Web.API.DTO.Doctors;
using Garratix.Web.API.DTO.Hospitals;
using Garratix.Web.API.DTO.Darokhanes;
using Newtonsoft.Json.Linq;
using Garratix.BusinessLogic.Cmn;
using Garratix.Common;
using Garratix.Web.API.DTO.Tablet;
using Garratix.API.DTO.Tablet;
using Garratix.API.DTO.Doctors;
using Garratix.API.DTO.Darokhanes;

namespace Garratix.Controllers
{
    public partial class ApiEntityController : ApiController
    {
        #region Doctor


        [HttpPost]
        public JsonResponse<JsonDoctorVisitFrequencyDetail> GetDoctorFrequencyById([FromBody] JObject args)
        {
            // If the key is missing, the JObject indexer returns null and the ToObject call
            // throws, so the request fails before the service is reached; the same holds for every
            // args read below.
            int doctorId = args["doctorId"].ToObject<int>();
            var temp = IoC.Resolve<IDoctorService>().GetDoctorFrequencyById(doctorId);
            // Maps the single service result into its Json counterpart; no success flag is set
            // here, so Success keeps its default.
            var jsonTemp = GarratixMapper.Map<DoctorVisitFrequencyDetail, JsonDoctorVisitFrequencyDetail>(temp);
            return new JsonResponse<JsonDoctorVisitFrequencyDetail>
            {
                Data = jsonTemp
            };
        }

        [HttpPost]
        public JsonResponse UpdateDoctorUserFrequencyById([FromBody] JObject args)
        {
            int doctorId = args["doctorId"].ToObject<int>();
            int frequency = args["frequency"].ToObject<int>();
            // The frequency is stored against the calling user's ID from GarratixContext, so each
            // user keeps an individual frequency for the same doctor.
            IoC.Resolve<IDoctorService>().UpdateDoctorUserFrequencyById(doctorId,frequency, GarratixContext.Current.User.UserID);
            return new JsonResponse
            {
                Success = true

            };
        }

        [HttpPost]
        public JsonResponse FindDoctorUserFrequencyById([FromBody] JObject args)
        {
            int doctorId = args["doctorId"].ToObject<int>();
            // The lookup is scoped to the current user, matching what
            // UpdateDoctorUserFrequencyById stores for that user.
            var temp= IoC.Resolve<IDoctorService>().FindDoctorUserFrequencyById(doctorId, GarratixContext.Current.User.UserID);
            return new JsonResponse
            {
                Success = true,
                Data=temp.ToString()

            };
        }


        [HttpPost]
        public JsonResponse CalcDoctorDarokhaneVisitFrequency()
        {
            // Two permission checks run before any work. The second one is needed because step 97
            // clears the doctor service cache, so the caller must also hold the cache-clearing URL
            // permission.
            var jsonResponse = new JsonResponse();
            // بررسی دسترسی کاربر فعال
            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/CalcDoctorDarokhaneFrequency"))
            {
                // A failed first check is still reported as Success true; only HasPermission marks
                // the refusal.
                jsonResponse.Success = true;
                jsonResponse.HasPermission = false;
                return jsonResponse;
            }
            // بررسی دسترسی کاربر فعال
            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/ClearCache"))
            {
                // Unlike the first check, this refusal sets Success false and carries a message
                // explaining the extra permission needed.
                jsonResponse.Message = "برای انجام این عملیات نیاز به دسترسی پاک کردن حافظه نیز دارید";
                jsonResponse.Success = false;
                jsonResponse.HasPermission = false;
                return jsonResponse;
            }

            try
            {
              
                // Order matters. Frequencies are recalculated first, the doctor cache is cleared
                // next, and then GetConfig and GetAllYearShamsiDates are called with their return
                // values discarded, so those two calls run only for their effect inside the
                // service.
                IoC.Resolve<IUserService>().CalcDoctorDarokhaneVisitFrequency();
                IoC.Resolve<IDoctorService>().ClearCach();
                IoC.Resolve<IDoctorService>().GetConfig();
                IoC.Resolve<IDoctorService>().GetAllYearShamsiDates();

                jsonResponse.Success = true;
            }
            catch (Exception ex)
            {
                // Any exception from the four calls lands here with a generic retry message. Steps
                // that finished before the failing call stay done; for example, a failure in
                // GetConfig leaves the cache already cleared.
                jsonResponse.Message = "عملیات با خطا مواجه شد، لطفا دوباره سعی کنید";
                jsonResponse.Success = false;
            }
            // Both permission checks passed to reach this point, so HasPermission is true on both
            // the success path and the exception path.
            jsonResponse.HasPermission = true;
            return jsonResponse;
        }

        #region CreateDoctorDoctorBuilding



        /// <summary>
        /// ایجاد رابطه بین پزشک و ساختمانی که فعالیت دارد
        /// </summary>
        /// <param name="jsonDoctorDoctorBuilding">ارتباط پزشک و ساختمان مذکور در شهر مورد نظر</param>
        /// <returns>مشخص کردن عملیات موفق بودن</returns>
        [HttpPost]
        public JsonResponse CreateDoctorDoctorBuilding([FromBody]  JsonDoctorDoctorBuilding jsonDoctorDoctorBuilding)
        {
            var jsonResponse = new JsonResponse();

            // The posted DTO is mapped straight to the entity. Once the service returns, Success
            // and HasPermission are both set true; exceptions from the service propagate out of
            // the action.
            var doctorDoctorBuilding = GarratixMapper.Map<JsonDoctorDoctorBuilding, DoctorDoctorBuilding>(jsonDoctorDoctorBuilding);

            IoC.Resolve<IDoctorService>().CreateDoctorDoctorBuilding(doctorDoctorBuilding);

            jsonResponse.HasPermission = true;
            jsonResponse.Success = true;

            return jsonResponse;


        }



        #endregion

        #region  DeleteDoctorDoctorBuilding




        /// <summary>
        /// حذف آدرس مطب از پزشک در دسکتاپ
        /// </summary>
        /// <param name="args">
        /// int doctorId: آیدی پزشک
        /// int doctorBuildingId: آیدی آدرس مطب پزشک
        /// </param>
        [HttpPost]
        public JsonResponse DeleteDoctorDoctorBuilding([FromBody] JObject args)
        {
            // Both IDs are read before the permission check, so a body with missing keys throws
            // even for a user without permission.
            var doctorId = args["doctorId"].ToObject<int>();
            var doctorBuildingId = args["doctorBuildingId"].ToObject<int>();

            var jsonResponse = new JsonResponse();

            // The permission URL is specific to this action. A refusal returns Success true with
            // HasPermission false and a message.
            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiEntity/DeleteDoctorDoctorBuilding"))
            {
                jsonResponse.Success = true;
                jsonResponse.HasPermission = false;
                jsonResponse.Message = "شما دسترسی انجام این عملیات را ندارید.";
                return jsonResponse;
            }


            // Removes the link between the given doctor and building pair.
            IoC.Resolve<IDoctorService>().DeleteDoctorDoctorBuilding(doctorId, doctorBuildingId);

            jsonResponse.HasPermission = true;
            jsonResponse.Success = true;

            return jsonResponse;
        }
        #endregion

        #region Update DoctorDoctorBuilding


        /// <summary>
        /// ویرایش آدرس ساختمان برای پزشک
        /// </summary>
        /// <param name="args">
        /// int doctorId: آیدی پزشک
        /// int doctorBuildingId: آیدی آدرس مطب پزشک
        /// string detailAddress: آدرس مطب
        ///   </param>
        /// <returns>مشخص کردن عملیات موفق بودن</returns>
        [HttpPost]
        public JsonResponse UpdateDoctorDoctorBuilding([FromBody] JObject args)
        {

            var doctorId = args["doctorId"].ToObject<int>();
            var doctorBuildingId = args["doctorBuildingId"].ToObject<int>();
            // A JSON null value yields a null string here, which is passed on through
            // ReplaceFunction.
            var detailAddress = args["detailAddress"].ToObject<string>();

            // The address text passes through BaseStatic.ReplaceFunction before it is stored. The
            // same helper is applied to client strings in the tab, search and by-IDs actions
            // below.
            IoC.Resolve<IDoctorService>().UpdateDoctorDoctorBuilding(doctorId, doctorBuildingId, BaseStatic.ReplaceFunction(detailAddress));

            var jsonResponse = new JsonResponse
            {
                Success = true
            };
            return jsonResponse;
        }


        #endregion

        #region GetDoctorBuildingsForDoctor


        /// <summary>
        /// بازیابی آدرس ساختمان برای پزشک
        /// </summary>
        /// <param name="args">
        /// int doctorId: آیدی پزشک
        /// string token: عامل تشخیص برنامه در نرم افزار تبلت و دسکتاپ
        ///   </param>
        /// <returns>مشخص کردن عملیات موفق بودن</returns>
        [HttpPost]
        public JsonResponse<JsonDoctorBuilding[]> GetDoctorBuildingsForDoctor([FromBody] JObject args)
        {

            var doctorId = args["doctorId"].ToObject<int>();
            // The token value is passed unchanged to the service as its second argument.
            var text = args["token"].ToObject<string>();


            var doctorBuildings = IoC.Resolve<IDoctorService>().GetDoctorBuildingsForDoctor(doctorId, text);
            var jsonDoctorBuilding = GarratixMapper.Map<DoctorBuilding, JsonDoctorBuilding>(doctorBuildings, (src, dst) =>
            {
                // A building with no location gets an empty location text, and one with no route
                // gets RoutID -1, so the client never receives null for these two fields.
                dst.DoctorBuildingLocation = src.NpLocation==null ? string.Empty : src.NpLocation.LocationText;
                dst.RoutID = src.NpRoute == null ? -1 : src.NpRoute.RouteID;
            });

            return new JsonResponse<JsonDoctorBuilding[]>
            {
                Data = jsonDoctorBuilding,
                Success = true,
                TotalCount = (doctorBuildings == null || doctorBuildings.Count == 0) ? -1 : doctorBuildings.Count
            };
        }

        #endregion

        /// <summary>
        ///  اطلاعات آدرس های مطب پزشک مورد نظر
        /// </summary>
        /// <param name="args">
        /// string doctorIds: آیدی های پزشکان
        /// string token: عامل تشخیص تبلت ویا دسکتاپ
        /// </param>
        [HttpPost]
        public JsonResponse<JsonDoctorDoctorBuilding[]> GetDoctorBuildingsForDoctor_Tab([FromBody] JObject args)
        {
            var doctorIds = args["doctorIds"].ToObject<string>();
            var text = args["token"].ToObject<string>();


            // This is the overload of GetDoctorBuildingsForDoctor that takes the ID string. It
            // returns DoctorDoctorBuilding link records rather than DoctorBuilding rows, and they
            // are mapped without extra fields.
            var doctorBuildings = IoC.Resolve<IDoctorService>().GetDoctorBuildingsForDoctor(BaseStatic.ReplaceFunction(doctorIds), text);
            var jsonDoctorBuilding = GarratixMapper.Map<DoctorDoctorBuilding, JsonDoctorDoctorBuilding>(doctorBuildings);

            return new JsonResponse<JsonDoctorDoctorBuilding[]>
            {
                Data = jsonDoctorBuilding,
                Message = "",
                Success = true
            };
        }

        #region DoctorBuildingwithDoctorSearchInDoctor

        /// <summary>
        /// جستجوی رکورد در آدرس ساختمانهای پزشک
        /// </summary>
        /// <param name="args">
        /// int doctorId: آیدی پزشک
        /// string locationTreeCode: کد لوکیشن
        /// string doctorBuildingName: نام ساختمان
        ///  int isFirstLoad: پر شدن لیست کرکره ای
        ///  int startIndex: شروع رکوردها مثال برای لود داروخانه ای
        ///   </param>
        /// <returns>مشخص کردن عملیات موفق بودن</returns>
        [HttpPost]
        public JsonResponse<JsonDoctorDoctorBuildingSearch[]> DoctorBuildingwithDoctorSearchInDoctor([FromBody] JObject args)
        {

            var doctorId = args["doctorId"].ToObject<int>();
            var locationTreeCode = args["locationTreeCode"].ToObject<string>();
            var doctorBuildingName = args["doctorBuildingName"].ToObject<string>();
            var isFirstLoad = args["isFirstLoad"].ToObject<int>();
            var startIndex = args["startIndex"].ToObject<int>();


            // When isFirstLoad is 1, the page size is int.MaxValue, which asks for every matching
            // row to fill the dropdown list. Otherwise a page of 10 is requested. For example,
            // isFirstLoad 0 with startIndex 20 passes 20 and 10 to the service.
            var doctorBuildings = IoC.Resolve<IDoctorService>().DoctorBuildingwithDoctorSearchInDoctor(doctorId, BaseStatic.ReplaceFunction(locationTreeCode), BaseStatic.ReplaceFunction(doctorBuildingName), isFirstLoad, startIndex, isFirstLoad == 1 ? int.MaxValue : 10);

            var jsonDoctorBuilding = GarratixMapper.Map<DoctorDoctorBuildingSearch, JsonDoctorDoctorBuildingSearch>(doctorBuildings);

            // TotalCount comes from the service result itself, so the client gets the full match
            // count even when Data holds only one page.
            return new JsonResponse<JsonDoctorDoctorBuildingSearch[]>
            {
                TotalCount = doctorBuildings.TotalCount,
                Data = jsonDoctorBuilding,
                Success = true
            };
        }

        #endregion







        #region GetAllDoctorBuildingByIds_Tab



        /// <summary>
        /// بازیابی آدرس ساختمان برای پزشک
        /// </summary>
        /// <param name="jsonEntityIdsModel">
        /// string  DoctorBuildingIds: آیدی های آدرس ساختمانهای پزشک مورد جستجو
        ///   </param>
        /// <returns>مشخص کردن عملیات موفق بودن</returns>
        [HttpPost]
        public JsonResponse<JsonDoctorBuilding[]> GetAllDoctorBuildingByIds_Tab([FromBody] JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {

            // The comma-style ID string from the typed body is cleaned by ReplaceFunction before
            // the lookup; any other fields of the DTO are not used here.
            var doctorBuildings = IoC.Resolve<IDoctorService>().GetAllDoctorBuildingByIds_Tab(BaseStatic.ReplaceFunction(jsonEntityIdsModel.DoctorBuildingIds));
            var jsonDoctorBuilding = GarratixMapper.Map<DoctorBuilding, JsonDoctorBuilding>(doctorBuildings);



            return new JsonResponse<JsonDoctorBuilding[]>
            {
                Data = jsonDoctorBuilding,
                Success = true
            };
        }
        #endregion

        #endregion

        #region Darokhane

        [HttpPost]
        public JsonResponse<JsonDarokhane[]> CheckDarokhane([FromBody] JsonDarokhane jsonDarokhane)
        {
            // Success starts true, so a name with zero or one match returns Success true with Data
            // left unset.
            var jsonResponse = new JsonResponse<JsonDarokhane[]>();

            jsonResponse.Success = true;
            var numOfDarokhane = 0;
            // At most 10 matches are kept, so the count in the message never exceeds 10 even when
            // more records share the name.
            List<Darokhane> data = IoC.Resolve<IDarokhaneService>().GetAllDarokhanesByName(jsonDarokhane.Name).Take(10).ToList();
            numOfDarokhane = data.Count;
            // The config result is discarded; the call is made only for its effect inside the
            // service.
            IoC.Resolve<IDoctorService>().GetConfig();
            // Only more than one match counts as a duplicate. For example, 1 match returns Success
            // true with no Data, while 4 matches return Success false, the 4 records, and a
            // message holding the number 4.
            if (numOfDarokhane > 1)
            {
                var jsonDarokhanes = GarratixMapper.Map<Darokhane, JsonDarokhane>(data, (src, dst) =>
                {
                    // Each mapped row triggers its own address lookup, plus a location lookup when
                    // an address exists, so up to 10 rows cost up to 20 extra service calls.
                    var darokhaneAddress = IoC.Resolve<IDarokhaneService>().GetDarokhaneAddress(src.DarokhaneID);
                    if (darokhaneAddress != null)
                    {
                        // The address and location text are filled only when the lookups find
                        // something; otherwise those fields keep whatever the mapper produced.
                        dst.DarokhaneAddress=darokhaneAddress.Address;

                        var darokhaneAddressLocation=IoC.Resolve<IDoctorService>().GetLocationById(darokhaneAddress.LocationID);
                        if (darokhaneAddressLocation != null)
                        {
                            dst.DarokhaneAddressLocation = darokhaneAddressLocation.LocationText;
                        }


                    }



                    
                });
                // Success false here signals that matches were found, not that an error occurred;
                // the client reads Data and Message to show the matches.
                jsonResponse.Success = false;
                jsonResponse.Data = jsonDarokhanes;
                jsonResponse.Message = "تعداد " + numOfDarokhane.ToString() + " داروخانه با این نام وجود دارند";
                return jsonResponse;
            }


            return jsonResponse;

        }


        #endregion

        #region hospital

        [HttpPost]
        public JsonResponse<JsonHospital[]> CheckHospital([FromBody] JsonHospital jsonHospital)
        {
            var jsonResponse = new JsonResponse<JsonHospital[]>();

            jsonResponse.Success = true;
            List<Hospital> data = IoC.Resolve<IHospitalService>().GetAllHospitalsByName(jsonHospital.Name).Take(10).ToList();
            var numOfHospital = data.Count;
            // The threshold here is any single match, unlike the check above, which needs more
            // than one. For example, 1 hospital with the name already returns Success false and
            // that record.
            if (numOfHospital > 0)
            {
                var Jsondata = new JsonHospital[data.Count];
                for (int i = 0; i < data.Count; i++)
                {

                    JsonHospital js = new JsonHospital();
                    // Each hospital is copied into a fresh JsonHospital with BulkClassCopy instead
                    // of GarratixMapper, so no mapping callback or extra fields apply.
                    BulkClassCopy.BulkCopy(js, data[i]);
                    Jsondata[i] = js;
                }

                jsonResponse.Success = false;
                jsonResponse.Data = Jsondata;
                jsonResponse.Message = "تعداد " + numOfHospital.ToString() + " بیمارستان با این نام وجود دارند";
                return jsonResponse;
            }

            return jsonResponse;
        }




        #region CreatHospital



        /// <summary>
        /// ایجاد اطلاعات بیمارستان
        /// </summary>
        /// <param name="jsonHospital">اطلاعات مورد آ،سر</param>
        /// <returns>اطلاعات بیمارستان</returns>
        [HttpPost]
        public JsonResponse CreateHospital([FromBody]  JsonHospital jsonHospital)
        {
            var jsonResponse = new JsonResponse();


            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiEntity/CreateHospital"))
            {
                jsonResponse.Success = true;
                jsonResponse.HasPermission = false;
                return jsonResponse;
            }

            // The client sends -1 for "no action type". The value is turned into null before
            // mapping, so the entity stores no reference instead of the ID -1.
            jsonHospital.ActionTypeID = jsonHospital.ActionTypeID == -1 ? (int?)null : jsonHospital.ActionTypeID;
            var hospital = GarratixMapper.Map<JsonHospital, Hospital>(jsonHospital);
            // The string returned by the service becomes the response message, while Success is
            // set true regardless of its content.
            jsonResponse.Message = IoC.Resolve<IHospitalService>().CreateHospital(hospital);

            jsonResponse.Success = true;
            jsonResponse.HasPermission = true;

            return jsonResponse;


        }

        #endregion
        #region DeleteHospital


        /// <summary>
        /// حذف اطلاعات بیمارستان
        /// </summary>
        /// <param name="args">int hospitalId: آیدی بیمارستان</param>
        /// <returns>مشخص کردن عملیات موفق بودن</returns>
        [HttpPost]
        public JsonResponse DeleteHospital([FromBody]  JObject args)
        {
            // The ID is read outside the try block, so a missing hospitalId throws out of the
            // action instead of reaching the catch block below.
            var hospitallId = args["hospitalId"].ToObject<int>();
            var jsonResponse = new JsonResponse();
            // The permission check sits inside the try block, so an exception from it is also
            // handled by the catch block.
            try
            {
                if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiEntity/DeleteHospital"))
                {
                    jsonResponse.Success = true;
                    jsonResponse.HasPermission = false;
                    jsonResponse.Message = "شما دسترسی انجام این عملیات را ندارید.";
                    return jsonResponse;
                }
                IoC.Resolve<IHospitalService>().DeleteHospital(hospitallId);
                jsonResponse.Message = "عملیات حذف با موفقیت انجام گرفت";
                jsonResponse.HasPermission = true;
                jsonResponse.Success = true;
                return jsonResponse;
            }
            catch (Exception ex)
            {
                // Any exception inside the try block, whichever call raised it, is reported with
                // the dependent-data message and HasPermission true.
                jsonResponse.Success = false;
                jsonResponse.HasPermission = true;
                jsonResponse.Message = "این بیمارستان دارای اطلاعات وابسته می باشد ،شما قادر به حذف آن نیستید";
                return jsonResponse;
            }
        }
        #endregion
        #region UpdateHospital


        /// <summary>
        /// ویرایش اطلاعات بیمارستان
        /// </summary>
        /// <param name="jsonHospital">اطلاعات مورد آ،سر</param>
        /// <returns>مشخص کردن عملیات موفق بودن</returns>
        [HttpPost]
        public JsonResponse UpdateHospital([FromBody]  JsonHospital jsonHospital)
        {
            var jsonResponse = new JsonResponse();



            // The check uses the CreateHospital permission URL, so a user granted that URL can
            // also update hospitals.
            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiEntity/CreateHospital"))
            {
                jsonResponse.Success = true;
                jsonResponse.HasPermission = false;
                return jsonResponse;
            }
            // As in CreateHospital, -1 for the action type is stored as null.
            jsonHospital.ActionTypeID = jsonHospital.ActionTypeID == -1 ? (int?)null : jsonHospital.ActionTypeID;
            var hospital = GarratixMapper.Map<JsonHospital, Hospital>(jsonHospital);
            // Unlike CreateHospital, no service result is copied into Message.
            IoC.Resolve<IHospitalService>().UpdateHospital(hospital);

            jsonResponse.Success = true;
            jsonResponse.HasPermission = true;

            return jsonResponse;


        }


        #endregion
        #endregion

        #region Doctor
        #region DoctorNezam


        /// <summary>
        /// چک کردن وجود کردن کد نظام کاربر
        /// </summary>
        /// <returns>بازیابی لیست پزشکان</returns>
        [HttpPost]
        public JsonResponse<JsonDoctor[]> CheckDoctorNezam([FromBody] JObject args)
        {
            int doctorID = args["doctorID"].ToObject<int>();
            var Nezam = args["nezam"].ToObject<string>();
            var jsonResponse = new JsonResponse<JsonDoctor[]>();
            // The CheckDoctorNezam config value controls the check. When it is null or 0, matches
            // are ignored and the request passes with Success true.
            byte? validType = IoC.Resolve<IDoctorService>().GetConfig().CheckDoctorNezam;

            var data = IoC.Resolve<IDoctorService>().GetDoctorByNezam(Nezam, doctorID).ToList();

            // Traced example: a config value of 2 with two matching doctors returns Success false,
            // Message "2" and both doctors. A value of 0 with the same matches returns Success
            // true and no Data.
            if (data.Count > 0 && validType != null)
            {
                if (validType != 0)
                {
                    var jsonDoctors = GarratixMapper.Map<Doctor, JsonDoctor>(data, (src, dst) =>
                    {
                    dst.DoctorGradeName = (src.NpGrade == null) ? string.Empty : src.NpGrade.Name;
                    dst.ActionTypeName = (src.NpActionType == null) ? string.Empty : src.NpActionType.Name;
                    // Only the first linked skill's name is sent, and an empty string is sent when
                    // the doctor has no skills.
                    dst.DoctorSkills = (src.NpDoctorSkills == null || src.NpDoctorSkills.Count() == 0) ? string.Empty : src.NpDoctorSkills.First().NpSkill.Name;
                });
                    // The config value itself is sent as the message text, so the client can tell
                    // which check mode produced the matches.
                    jsonResponse.Message = validType.ToString();
                    jsonResponse.Success = false;
                    jsonResponse.Data = jsonDoctors;
                    return jsonResponse;
                }
            }
            jsonResponse.Success = true;
            return jsonResponse;

        }

        #endregion


        /// <summary>
        /// ایجاد و ویرایش اطلاعات پزشک
        /// </summary>
        /// <param name="args">اطلاعات پزشک جهت ایجاد و ویرایش</param>
        /// <returns>اطلاعات پزشک</returns>
        [HttpPost]
        public JsonResponse CreateDoctor([FromBody]  JObject args)
        {
            // The doctor is deserialized from the nested jsonDoctor object inside the body rather
            // than from the body root.
            var jsonDoctor = args["jsonDoctor"].ToObject<JsonDoctor>();
            var skillIds = args["skillIds"].ToObject<string>();

            var jsonResponse = new JsonResponse();
            // The permission URL is the shared CreateUpdateDoctor path, and a refusal returns
            // Success true with HasPermission false.
            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiEntity/CreateUpdateDoctor"))
            {
                jsonResponse.Success = true;
                jsonResponse.HasPermission = false;
                return jsonResponse;
            }
            // A -1 sent by the client for grade or action type is stored as null, as the hospital
            // actions do for the action type.
            jsonDoctor.GradeID = jsonDoctor.GradeID == -1 ? (int?)null : jsonDoctor.GradeID;
            jsonDoctor.ActionTypeID = jsonDoctor.ActionTypeID == -1 ? (int?)null : jsonDoctor.ActionTypeID;
            var doctor = GarratixMapper.Map<JsonDoctor, Doctor>(jsonDoctor);
            // The service's string result is returned as the message, and Success is set true
            // regardless of its content.
            jsonResponse.Message = IoC.Resolve<IDoctorService>().CreateDoctor(doctor);

            jsonResponse.Success = true;
            jsonResponse.HasPermission = true;

            return jsonResponse;


        }

        #endregion


    }
}
