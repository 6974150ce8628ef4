/*
 * Provides POST endpoints that add and remove favorites for doctors, darokhanes and hospitals,
 * list the users tied to an entity as favorites, and run compact searches and autocomplete. Every
 * action follows the same path: it reads fields from a JSON body (a loose JObject or a bound
 * JsonEntityIdsDeviceToken model), resolves a service through IoC on each call, and wraps the
 * result in a JsonResponse, usually after GarratixMapper maps it to a Json* DTO. The create and
 * delete actions first resolve the caller with GarratixContext.Current.GetUser and ask
 * IUserService whether that user may call the matching InsDel URL. When that check fails they
 * return HasPermission=false with a fixed message. The _Tab variants turn any exception into
 * Success=false, while the JObject variants let exceptions escape to Web API.
 */
using Garratix.API.DTO.Darokhanes;
using Garratix.API.DTO.Doctors;
using Garratix.API.DTO.Tablet;
using Garratix.BusinessLogic;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Hospitals;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.BusinessLogic.Profile;
using Garratix.BusinessLogic.Security;
using Garratix.Common;
using Garratix.Controllers.Filters;
using Garratix.Models;
using Garratix.Web.API.DTO;
using Garratix.Web.API.DTO.Darokhanes;
using Garratix.Web.API.DTO.Doctors;
using Garratix.Web.API.DTO.Hospitals;
using Garratix.Web.API.DTO.Profile;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Web;
using System.Web.Http;

namespace Garratix.Controllers
{
    [SessionTimeout]
    public partial class ApiEntityController : ApiController
    {


        #region FavoritDoctor

        /// <summary>
        /// Passes one doctor id and a comma-separated user id list to CreateFavoriteDoctors in a
        /// single call. Its own URL is the permission key that the create and delete doctor actions
        /// check. The response reports Success whenever the service returns without throwing.
        /// </summary>
        [HttpPost]
        public JsonResponse FavoriteDoctorInsDel([FromBody] JObject args)
        {
            int doctorId = args["doctorId"].ToObject<int>();
            string userIds = args["userIds"].ToObject<string>();
            // Strips exactly one trailing comma. For example, "5,9," becomes "5,9", but "5,9,,"
            // still ends in one comma. An empty string passes through unchanged.
            if (userIds.EndsWith(","))
            {
                userIds = userIds.Substring(0, userIds.Length - 1);
            }
            // Trimming runs before BaseStatic.ReplaceFunction, so the comma check applies to the
            // raw client text rather than to the function's output.
            IoC.Resolve<IDoctorService>().CreateFavoriteDoctors(doctorId, BaseStatic.ReplaceFunction(userIds));
            return new JsonResponse
            {
                Success = true
            };
        }
        /// <summary>
        /// Returns the users linked to the given doctor as favorites, mapped to JsonUser. This
        /// action reads "doctorid" in lower case, unlike the "doctorId" key in the neighbouring
        /// actions. The JObject indexer matches keys exactly, so a body that sends "doctorId"
        /// yields a null token and the ToObject call throws.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonUser[]> GetAllDoctorFavUser([FromBody] JObject args)
        {
            int doctorid = args["doctorid"].ToObject<int>();
            JsonUser[] items = GarratixMapper.Map<User, JsonUser>(IoC.Resolve<IDoctorService>().GetAllDoctorFavUser(doctorid));
            return new JsonResponse<JsonUser[]>
            {
                Data = items,
                Success = true
            };

        }


        /// <summary>
        /// Lists the favorite records for one doctor as JsonFavoritDoctorsItem. As in every JObject
        /// action here, a missing key gives a null token, and the ToObject call throws before any
        /// service runs.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonFavoritDoctorsItem[]> GetFavoriteDoctor([FromBody] JObject args)
        {

            int doctorId = args["doctorId"].ToObject<int>();
            JsonFavoritDoctorsItem[] items = GarratixMapper.Map<FavoritDoctorsItem, JsonFavoritDoctorsItem>(IoC.Resolve<IDoctorService>().GetFavoriteDoctor(doctorId));
            return new JsonResponse<JsonFavoritDoctorsItem[]>
            {
                Data = items,
                Success = true
            };
        }


        /// <summary>
        /// Adds the doctor to the favorites of the user identified by deviceToken. The permission
        /// lookup runs before the service call, so a denied caller causes no service call. The same
        /// token is then passed to the service.
        /// </summary>
        [HttpPost]
        public JsonResponse CreateFavoriteDoctor([FromBody] JObject args)
        {
            int doctorId = args["doctorId"].ToObject<int>();

            string deviceToken = args["deviceToken"].ToObject<string>();

            JsonResponse sResult = new JsonResponse();

            // Permission is checked against the FavoriteDoctorInsDel URL rather than this action's
            // own route. One grant of that URL therefore covers create, delete and both _Tab
            // variants.
            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.GetUser(deviceToken)
                .UserID, "/WebAPI/ApiEntity/FavoriteDoctorInsDel"))
            {
                sResult.HasPermission = false;
                sResult.Success = false;
                sResult.Message = "شما دسترسی انجام این عملیات را ندارید";
                return sResult;
            }

            // No try/catch surrounds this call, unlike in the _Tab variant. A service exception
            // reaches the Web API pipeline instead of producing a Success=false response.
            IoC.Resolve<IDoctorService>().CreateFavoriteDoctor(doctorId, deviceToken);
            sResult.Success = true;
            sResult.HasPermission = true;

            return sResult;
        }

        /// <summary>
        /// Follows the same flow as CreateFavoriteDoctor. The doctor id and device token come from
        /// the bound model's DoctorID and DeviceTockenID properties instead of JObject keys.
        /// </summary>
        [HttpPost]
        public JsonResponse CreateFavoriteDoctor_Tab([FromBody] JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            JsonResponse sResult = new JsonResponse();
            try
            {
                // This check sits inside the try block. A failure while resolving the user or
                // checking permissions is therefore also turned into the generic failure response
                // below.
                if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.GetUser(jsonEntityIdsModel.DeviceTockenID)
                    .UserID, "/WebAPI/ApiEntity/FavoriteDoctorInsDel"))
                {
                    sResult.HasPermission = false;
                    sResult.Success = false;
                    sResult.Message = "شما دسترسی انجام این عملیات را ندارید";
                    return sResult;
                }
                IoC.Resolve<IDoctorService>().CreateFavoriteDoctor(jsonEntityIdsModel.DoctorID, jsonEntityIdsModel.DeviceTockenID);
                sResult.Success = true;
                sResult.HasPermission = true;
            }
            catch (Exception)
            {
                // Any exception yields Success=false and HasPermission=false with no Message. A
                // client cannot tell a service error from a denial by these two flags alone; only
                // the message set in the denial branch distinguishes them.
                sResult.Success = false;
                sResult.HasPermission = false;
            }
            return sResult;
        }
        /// <summary>
        /// Removes the doctor from the favorites of the user identified by deviceToken. It is
        /// guarded by the same FavoriteDoctorInsDel permission as creation, and exceptions are not
        /// caught here.
        /// </summary>
        [HttpPost]
        public JsonResponse DeleteFavoriteDoctor([FromBody] JObject args)
        {
            int doctorId = args["doctorId"].ToObject<int>();


            string deviceToken = args["deviceToken"].ToObject<string>();

            JsonResponse sResult = new JsonResponse();

            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.GetUser(deviceToken)
                .UserID, "/WebAPI/ApiEntity/FavoriteDoctorInsDel"))
            {
                sResult.HasPermission = false;
                sResult.Success = false;
                sResult.Message = "شما دسترسی انجام این عملیات را ندارید";
                return sResult;
            }

            IoC.Resolve<IDoctorService>().DeleteFavoriteDoctor(doctorId, deviceToken);
            sResult.Success = true;
            sResult.HasPermission = true;

            return sResult;
        }
        /// <summary>
        /// Typed-model counterpart of DeleteFavoriteDoctor, with the same catch-all failure
        /// handling as CreateFavoriteDoctor_Tab.
        /// </summary>
        [HttpPost]
        public JsonResponse DeleteFavoriteDoctor_Tab([FromBody] JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            JsonResponse sResult = new JsonResponse();
            try
            {
                if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.GetUser(jsonEntityIdsModel.DeviceTockenID)
                    .UserID, "/WebAPI/ApiEntity/FavoriteDoctorInsDel"))
                {
                    sResult.HasPermission = false;
                    sResult.Success = false;
                    sResult.Message = "شما دسترسی انجام این عملیات را ندارید";
                    return sResult;
                }
                IoC.Resolve<IDoctorService>().DeleteFavoriteDoctor(jsonEntityIdsModel.DoctorID, jsonEntityIdsModel.DeviceTockenID);
                sResult.Success = true;
                sResult.HasPermission = true;
            }
            catch (Exception)
            {
                sResult.Success = false;
                sResult.HasPermission = false;
            }
            return sResult;

        }


        #endregion

        #region FavoritDarokhane

        /// <summary>
        /// Darokhane counterpart of CreateFavoriteDoctor, with the same permission-then-service
        /// order. It is keyed on the FavoriteDarokhaneInsDel URL, which also guards the darokhane
        /// delete and _Tab actions.
        /// </summary>
        [HttpPost]
        public JsonResponse CreateFavoriteDarokhane([FromBody] JObject args)
        {
            int darokhaneId = args["darokhaneId"].ToObject<int>();

            string deviceToken = args["deviceToken"].ToObject<string>();

            JsonResponse sResult = new JsonResponse();

            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.GetUser(deviceToken)
                .UserID, "/WebAPI/ApiEntity/FavoriteDarokhaneInsDel"))
            {
                sResult.HasPermission = false;
                sResult.Success = false;
                sResult.Message = "شما دسترسی انجام این عملیات را ندارید";
                return sResult;
            }

            IoC.Resolve<IDarokhaneService>().CreateFavoriteDarokhane(darokhaneId, deviceToken);
            sResult.Success = true;
            sResult.HasPermission = true;

            return sResult;
        }
        /// <summary>
        /// Reads DarokhaneID and DeviceTockenID from the bound model. Any exception, including one
        /// from the permission lookup, becomes Success=false with HasPermission=false.
        /// </summary>
        [HttpPost]
        public JsonResponse CreateFavoriteDarokhane_Tab([FromBody] JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            JsonResponse sResult = new JsonResponse();
            try
            {
                if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.GetUser(jsonEntityIdsModel.DeviceTockenID)
                    .UserID, "/WebAPI/ApiEntity/FavoriteDarokhaneInsDel"))
                {
                    sResult.HasPermission = false;
                    sResult.Success = false;
                    sResult.Message = "شما دسترسی انجام این عملیات را ندارید";
                    return sResult;
                }
                IoC.Resolve<IDarokhaneService>().CreateFavoriteDarokhane(jsonEntityIdsModel.DarokhaneID, jsonEntityIdsModel.DeviceTockenID);
                sResult.Success = true;
                sResult.HasPermission = true;
            }
            catch (Exception)
            {
                sResult.Success = false;
                sResult.HasPermission = false;
            }
            return sResult;
        }
        /// <summary>
        /// Removes a darokhane favorite for the token's user after the FavoriteDarokhaneInsDel
        /// check. There is no exception handling in this action.
        /// </summary>
        [HttpPost]
        public JsonResponse DeleteFavoriteDarokhane([FromBody] JObject args)
        {
            int darokhaneId = args["darokhaneId"].ToObject<int>();


            string deviceToken = args["deviceToken"].ToObject<string>();

            JsonResponse sResult = new JsonResponse();

            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.GetUser(deviceToken)
                .UserID, "/WebAPI/ApiEntity/FavoriteDarokhaneInsDel"))
            {
                sResult.HasPermission = false;
                sResult.Success = false;
                sResult.Message = "شما دسترسی انجام این عملیات را ندارید";
                return sResult;
            }

            IoC.Resolve<IDarokhaneService>().DeleteFavoriteDarokhane(darokhaneId, deviceToken);
            sResult.Success = true;
            sResult.HasPermission = true;

            return sResult;
        }
        /// <summary>
        /// Typed-model darokhane delete, returning the same catch-all failure response as the other
        /// _Tab actions.
        /// </summary>
        [HttpPost]
        public JsonResponse DeleteFavoriteDarokhane_Tab([FromBody] JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            JsonResponse sResult = new JsonResponse();
            try
            {
                if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.GetUser(jsonEntityIdsModel.DeviceTockenID)
                    .UserID, "/WebAPI/ApiEntity/FavoriteDarokhaneInsDel"))
                {
                    sResult.HasPermission = false;
                    sResult.Success = false;
                    sResult.Message = "شما دسترسی انجام این عملیات را ندارید";
                    return sResult;
                }
                IoC.Resolve<IDarokhaneService>().DeleteFavoriteDarokhane(jsonEntityIdsModel.DarokhaneID, jsonEntityIdsModel.DeviceTockenID);
                sResult.Success = true;
                sResult.HasPermission = true;
            }
            catch (Exception)
            {
                sResult.Success = false;
                sResult.HasPermission = false;
            }
            return sResult;

        }

        /// <summary>
        /// Returns the darokhane favorites tied to the given device token. Only DeviceTockenID is
        /// read from the bound model.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonFavoriteDarokhane[]> GetFavoritDarokhaneForUser_Tab([FromBody] JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            JsonFavoriteDarokhane[] items = GarratixMapper.Map<FavoriteDarokhane, JsonFavoriteDarokhane>(IoC.Resolve<IDarokhaneService>().GetFavoritDarokhaneForUser_Tab(jsonEntityIdsModel.DeviceTockenID));
            return new JsonResponse<JsonFavoriteDarokhane[]>
            {
                Data = items,
                Success = true
            };
        }
        /// <summary>
        /// Lists the favorite records for one darokhane, mirroring GetFavoriteDoctor.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonFavoritDarokhaneItem[]> GetFavoriteDarokhane([FromBody] JObject args)
        {

            int darokhaneId = args["darokhaneId"].ToObject<int>();
            JsonFavoritDarokhaneItem[] items = GarratixMapper.Map<FavoritDarokhaneItem, JsonFavoritDarokhaneItem>(IoC.Resolve<IDarokhaneService>().GetFavoriteDarokhane(darokhaneId));
            return new JsonResponse<JsonFavoritDarokhaneItem[]>
            {
                Data = items,
                Success = true
            };
        }


        /// <summary>
        /// Darokhane form of FavoriteDoctorInsDel. Its URL is the permission key for the darokhane
        /// create and delete actions.
        /// </summary>
        [HttpPost]
        public JsonResponse FavoriteDarokhaneInsDel([FromBody] JObject args)
        {
            int darokhaneId = args["darokhaneId"].ToObject<int>();
            string userIds = args["userIds"].ToObject<string>();
            // Removes one trailing comma before ReplaceFunction and the service call. For example,
            // "3,4," becomes "3,4".
            if (userIds.EndsWith(","))
            {
                userIds = userIds.Substring(0, userIds.Length - 1);
            }
            IoC.Resolve<IDarokhaneService>().CreateFavoriteDarokhanes(darokhaneId, BaseStatic.ReplaceFunction(userIds));
            return new JsonResponse
            {
                Success = true
            };
        }
        /// <summary>
        /// Returns the users linked to one darokhane as favorites. The id is read from the
        /// "darokhaneId" key.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonUser[]> GetAllDarokhaneFavUser([FromBody] JObject args)
        {
            int darokhaneId = args["darokhaneId"].ToObject<int>();
            JsonUser[] items = GarratixMapper.Map<User, JsonUser>(IoC.Resolve<IDarokhaneService>().GetAllDarokhaneFavUser(darokhaneId));
            return new JsonResponse<JsonUser[]>
            {
                Data = items,
                Success = true
            };

        }


        #endregion

        #region FavoriteHospital

        /// <summary>
        /// Adds a hospital favorite after a FavoriteHospitalInsDel permission check. Only
        /// hospitalId is passed to CreateFavoriteHospital; no user identifier reaches the service
        /// from this action.
        /// </summary>
        [HttpPost]
        public JsonResponse CreateFavoriteHospital([FromBody] JObject args)
        {
            int hospitalId = args["hospitalId"].ToObject<int>();
            JsonResponse sResult = new JsonResponse();

            string deviceToken = "";

            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.GetUser(deviceToken)
                .UserID, "/WebAPI/ApiEntity/FavoriteHospitalInsDel"))
            {
                sResult.HasPermission = false;
                sResult.Success = false;
                sResult.Message = "شما دسترسی انجام این عملیات را ندارید";
                return sResult;
            }

            IoC.Resolve<IHospitalService>().CreateFavoriteHospital(hospitalId);
            sResult.Success = true;
            sResult.HasPermission = true;

            return sResult;
        }

        /// <summary>
        /// Deletes a hospital favorite by id after the FavoriteHospitalInsDel permission check.
        /// </summary>
        [HttpPost]
        public JsonResponse DeleteFavoriteHospital([FromBody] JObject args)
        {

            // The id is read as a string so it can pass through ReplaceFunction. The conversion to
            // an integer happens afterwards.
            string hospitalId = args["hospitalId"].ToObject<string>();

            JsonResponse sResult = new JsonResponse();

            string deviceToken = "";

            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.GetUser(deviceToken)
                .UserID, "/WebAPI/ApiEntity/FavoriteHospitalInsDel"))
            {
                sResult.HasPermission = false;
                sResult.Success = false;
                sResult.Message = "شما دسترسی انجام این عملیات را ندارید";
                return sResult;
            }

            // int.Parse runs on ReplaceFunction's output. It throws FormatException if that text
            // is not a whole number and OverflowException if it is outside the int range. Neither
            // exception is caught in this action.
            IoC.Resolve<IHospitalService>().DeleteFavoriteHospital(int.Parse(BaseStatic.ReplaceFunction(hospitalId)));
            sResult.Success = true;
            sResult.HasPermission = true;

            return sResult;
        }

        /// <summary>
        /// Hospital form of FavoriteDoctorInsDel. It hands one hospital id and the trimmed user
        /// list to CreateFavoriteHospitals.
        /// </summary>
        [HttpPost]
        public JsonResponse FavoriteHospitalInsDel([FromBody] JObject args)
        {
            int hospitalId = args["hospitalId"].ToObject<int>();
            string userIds = args["userIds"].ToObject<string>();
            if (userIds.EndsWith(","))
            {
                userIds = userIds.Substring(0, userIds.Length - 1);
            }
            IoC.Resolve<IHospitalService>().CreateFavoriteHospitals(hospitalId, BaseStatic.ReplaceFunction(userIds));
            return new JsonResponse
            {
                Success = true
            };
        }

        /// <summary>
        /// Lists the users returned for the current session user and flags those who already have
        /// this hospital as a favorite. The user list depends on GarratixContext.Current.User, not
        /// on hospitalId; hospitalId only drives the Selected flag.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonUser[]> GetAllUsersForFavoriteHospital([FromBody] JObject args)
        {
            int hospitalId = args["hospitalId"].ToObject<int>();

            // The callback is given a source User and its mapped JsonUser. It marks the user when
            // any NpFavoriteHospitals entry has this HospitalID. For example, with hospitalId 12,
            // a user whose list holds hospitals 7 and 12 gets Selected=true.
            JsonUser[] items = GarratixMapper.Map<User, JsonUser>(IoC.Resolve<IUserService>().GetAllUsersForFavoriteHospital(GarratixContext.Current.User.UserID), (src, dst) =>
            {
                //آیا کاربر بیمارستان جزء کاربران علاقمندی های این بیمارکاربر است؟
                if (src.NpFavoriteHospitals.Any(a => a.HospitalID == hospitalId))
                {
                    // Selected is only ever set to true here. For users that do not match, it
                    // keeps whatever value the mapping gave it.
                    dst.Selected = true;

                }
            });
            return new JsonResponse<JsonUser[]>
            {
                Data = items,
                Success = true
            };
        }
        /// <summary>
        /// Returns the users linked to one hospital as favorites, mapped to JsonUser.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonUser[]> GetAllHospitalFavUser([FromBody] JObject args)
        {
            int hospitalId = args["hospitalId"].ToObject<int>();
            JsonUser[] items = GarratixMapper.Map<User, JsonUser>(IoC.Resolve<IHospitalService>().GetAllHospitalFavUser(hospitalId)
                );
            return new JsonResponse<JsonUser[]>
            {
                Data = items,
                Success = true
            };

        }

        #endregion

        /// <summary>
        /// Runs a paged compact doctor search. The capitalised keys Name, Nezam, Address,
        /// LocationIDs, SkillIDs and FavoriteIDs are read as strings and passed untouched to the
        /// service. StartIndex and RecordNum select the page.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDoctorSearch_Compact[]> DoctorSearch_Compact([FromBody] JObject args)
        {
            string name = args["Name"].ToObject<string>();

            string nezam = args["Nezam"].ToObject<string>();

            string Address = args["Address"].ToObject<string>();

            string locationIDs = args["LocationIDs"].ToObject<string>();

            string skillIDs = args["SkillIDs"].ToObject<string>();

            string favoriteIDs = args["FavoriteIDs"].ToObject<string>();

            int startIndex = args["StartIndex"].ToObject<int>();

            int recordNum = args["RecordNum"].ToObject<int>();






            // The service returns a PagedList, and its TotalCount is read after mapping. The
            // response therefore carries both the page's items and the list's total count.
            PagedList<DoctorSearch_Compact> list = IoC.Resolve<IDoctorService>().DoctorSearch_Compact(name, nezam, Address, locationIDs, skillIDs, favoriteIDs, startIndex, recordNum);
            JsonDoctorSearch_Compact[] items = GarratixMapper.Map<DoctorSearch_Compact, JsonDoctorSearch_Compact>(list);
            return new JsonResponse<JsonDoctorSearch_Compact[]>
            {
                Data = items,
                TotalCount = list.TotalCount,
                Success = true
            };
        }
        /// <summary>
        /// Darokhane version of the compact search. It filters on Name, Address, LocationIDs and
        /// FavoriteIDs and uses the same StartIndex and RecordNum paging.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDarokhaneSearch_Compact[]> DarokhaneSearch_Compact([FromBody] JObject args)
        {
            string name = args["Name"].ToObject<string>();

            string Address = args["Address"].ToObject<string>();

            string locationIDs = args["LocationIDs"].ToObject<string>();

            string favoriteIDs = args["FavoriteIDs"].ToObject<string>();

            int startIndex = args["StartIndex"].ToObject<int>();

            int recordNum = args["RecordNum"].ToObject<int>();





            PagedList<DarokhaneSearch_Compact> list = IoC.Resolve<IDarokhaneService>().DarokhaneSearch_Compact(name, Address, locationIDs, favoriteIDs, startIndex, recordNum);
            JsonDarokhaneSearch_Compact[] items = GarratixMapper.Map<DarokhaneSearch_Compact, JsonDarokhaneSearch_Compact>(list);

            return new JsonResponse<JsonDarokhaneSearch_Compact[]>
            {
                Data = items,
                TotalCount = list.TotalCount,
                Success = true
            };
        }

        /// <summary>
        /// Hospital compact search. It takes no FavoriteIDs filter, only Name, Address, LocationIDs
        /// and the paging pair.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonHospitalSearch_Compact[]> HospitalSearch_Compact([FromBody] JObject args)
        {
            string name = args["Name"].ToObject<string>();

            string Address = args["Address"].ToObject<string>();

            string locationIDs = args["LocationIDs"].ToObject<string>();

            int startIndex = args["StartIndex"].ToObject<int>();

            int recordNum = args["RecordNum"].ToObject<int>();

            // TotalCount in the response comes from this PagedList, not from the number of mapped
            // items.
            PagedList<HospitalSearch_Compact> list = IoC.Resolve<IHospitalService>().HospitalSearch_Compact(name, Address, locationIDs, startIndex, recordNum);
            JsonHospitalSearch_Compact[] items = GarratixMapper.Map<HospitalSearch_Compact, JsonHospitalSearch_Compact>(list);
            return new JsonResponse<JsonHospitalSearch_Compact[]>
            {
                Data = items,
                TotalCount = list.TotalCount,
                Success = true
            };
        }

        /// <summary>
        /// Autocomplete for doctors. The Name fragment goes straight to the service, and the
        /// AutoComplete results are mapped to JsonAutoComplete, with no paging or TotalCount.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonAutoComplete[]> DoctorAutoCompleteSearch([FromBody] JObject args)
        {
            string name = args["Name"].ToObject<string>();
            JsonAutoComplete[] items = GarratixMapper.Map<AutoComplete, JsonAutoComplete>(IoC.Resolve<IDoctorService>().DoctorAutoCompleteSearch(name));
            return new JsonResponse<JsonAutoComplete[]>
            {
                Data = items,
                Success = true
            };
        }
        /// <summary>
        /// Looks up doctors from the ID_Str text exactly as received and returns them in
        /// autocomplete form. The text gets no trailing-comma trimming and no ReplaceFunction pass.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonAutoComplete[]> GetAllDoctorsByIds([FromBody] JObject args)
        {
            string ID_Str = args["ID_Str"].ToObject<string>();
            JsonAutoComplete[] items = GarratixMapper.Map<AutoComplete, JsonAutoComplete>(IoC.Resolve<IDoctorService>().GetAllDoctorsByIds(ID_Str));
            return new JsonResponse<JsonAutoComplete[]>
            {
                Data = items,
                Success = true
            };

        }

        /// <summary>
        /// Darokhane counterpart of DoctorAutoCompleteSearch, returning JsonAutoComplete items for
        /// the Name fragment.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonAutoComplete[]> DarokhaneAutoCompleteSearch([FromBody] JObject args)
        {
            string name = args["Name"].ToObject<string>();
            JsonAutoComplete[] items = GarratixMapper.Map<AutoComplete, JsonAutoComplete>(IoC.Resolve<IDarokhaneService>().DarokhaneAutoCompleteSearch(name));
            return new JsonResponse<JsonAutoComplete[]>
            {
                Data = items,
                Success = true
            };
        }

    }
}
