/*
 * Serves HTTP POST actions that create, update, grade and delete Darokhane records, update and
 * delete doctors, and report how much related data a doctor, Darokhane or hospital has. Each
 * action reads named fields from a JObject body, resolves a service through IoC, and wraps the
 * outcome in a JsonResponse. The write actions first ask IUserService whether the current user
 * holds a web-service URL permission. A refusal still returns Success true with HasPermission
 * false, so callers must read HasPermission rather than Success. The delete actions turn
 * exceptions into Success false with a dependent-data message. The related-info and count actions
 * check no permission and return service values directly or mapped through GarratixMapper.
 */
using Garratix.API.DTO.Darokhanes;
using Garratix.API.DTO.Doctors;
using Garratix.API.DTO.Hospitals;
using Garratix.BusinessLogic;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Hospitals;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.BusinessLogic.Profile;
using Garratix.Controllers.Filters;
using Garratix.Models;
using Garratix.Web.API;
using Garratix.Web.API.DTO;
using Garratix.Web.API.DTO.Doctors;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Web.Http;

namespace Garratix.Controllers
{

    public partial class ApiEntityController : ApiController
    {
        #region جدید
        /// <summary>
        /// Creates a Darokhane from the body fields and returns the service's result string as
        /// Message. Every field is read before the permission check. For a missing key the JObject
        /// indexer returns null and calling ToObject on it throws, so a malformed body fails before
        /// any permission answer is produced.
        /// </summary>
        [HttpPost]
        public JsonResponse CreateDarokhane([FromBody] JObject args)
        {
            int DarokhaneID = args["DarokhaneID"].ToObject<int>();
            string Name = args["Name"].ToObject<string>();
            string Moases = args["Moases"].ToObject<string>();
            string MasoleFani = args["MasoleFani"].ToObject<string>();
            string ModireKharid = args["ModireKharid"].ToObject<string>();
            string MasoleForosh = args["MasoleForosh"].ToObject<string>();
            int GradeID = args["GradeID"].ToObject<int>();
            bool IsActive = args["IsActive"].ToObject<bool>();
            int DarokhaneTypeDfnID = args["DarokhaneTypeDfnID"].ToObject<int>();
            int ActionTypeID = args["ActionTypeID"].ToObject<int>();
            string DarokhaneDesc = args["DarokhaneDesc"].ToObject<string>();
            string WebSite = args["WebSite"].ToObject<string>();
            string EconomicCodeEn = args["EconomicCodeEn"].ToObject<string>();
            string Seller = args["Seller"].ToObject<string>();
            string Malek = args["Malek"].ToObject<string>();
            string DarokhaneDataDesc = args["DarokhaneDataDesc"].ToObject<string>();
            int? ReplaceDarokhaneId = args["ReplaceDarokhaneId"].ToObject<int?>();
            JsonResponse _json = new JsonResponse();
            // The same URL entry guards both CreateDarokhane and UpdateDarokhane, so a user
            // granted one is granted the other. On denial Message stays unset.
            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiEntity/CreateUpdateDarokhane"))
            {
                _json.Success = true;
                _json.HasPermission = false;
                return _json;
            }
            // Free-text fields pass through BaseStatic.ReplaceFunction before reaching the
            // service. EconomicCodeEn, the numeric IDs, IsActive and ReplaceDarokhaneId are passed
            // as received, and the DarokhaneID from the body goes to the service as well.
            var result = IoC.Resolve<IDarokhaneService>().CreateDarokhane(DarokhaneID, BaseStatic.ReplaceFunction(Name), BaseStatic.ReplaceFunction(Moases),
                                                                            BaseStatic.ReplaceFunction(MasoleFani), BaseStatic.ReplaceFunction(ModireKharid),
                                                                            BaseStatic.ReplaceFunction(MasoleForosh), GradeID, IsActive, DarokhaneTypeDfnID,
                                                                            ActionTypeID, BaseStatic.ReplaceFunction(DarokhaneDesc), BaseStatic.ReplaceFunction(WebSite),
                                                                            EconomicCodeEn, BaseStatic.ReplaceFunction(Seller), BaseStatic.ReplaceFunction(Malek),
                                                                            BaseStatic.ReplaceFunction(DarokhaneDataDesc), ReplaceDarokhaneId);
            // Success is set true whatever string the service returned, so any failure the service
            // reports must be read from Message.
            _json.Message = result;
            _json.Success = true;
            _json.HasPermission = true;
            return _json;
        }

        /// <summary>
        /// Changes nothing and reads no body. It only reports whether the caller holds the
        /// permission behind the UpdateDarokhaneGrade URL entry, the same entry
        /// UpdateDarokhaneGrade checks, so both give the same answer.
        /// </summary>
        [HttpPost]
        public JsonResponse DarokhanheEditUpgradeGrade()
        {
            JsonResponse _json = new JsonResponse();

            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiEntity/UpdateDarokhaneGrade"))
            {
                _json.Success = true;
                _json.HasPermission = false;
                _json.Message = "شما دسترسی به این عملیات را ندارید.";
                return _json;
            }

            _json.Success = true;
            _json.HasPermission = true;
            return _json;

        }

        /// <summary>
        /// Sets one Darokhane's grade after the same permission check as the probe above. There is
        /// no try/catch here, so a service exception propagates instead of becoming a JsonResponse.
        /// </summary>
        [HttpPost]
        public JsonResponse UpdateDarokhaneGrade([FromBody] JObject args)
        {
            int darokhaneId = (int)(args["darokhaneId"].ToObject<int>());
            int gradeId = (int)(args["gradeId"].ToObject<int>());
            JsonResponse _json = new JsonResponse();

            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiEntity/UpdateDarokhaneGrade"))
            {
                _json.Success = true;
                _json.HasPermission = false;
                _json.Message = "شما دسترسی به این عملیات را ندارید.";
                return _json;
            }

            IoC.Resolve<IDarokhaneService>().UpdateDarokhaneGrade(darokhaneId, gradeId);
            _json.Success = true;
            _json.HasPermission = true;
            return _json;

        }

        /// <summary>
        /// Deletes a doctor. The body's token is passed both to the permission check and to the
        /// service call.
        /// </summary>
        [HttpPost]
        public JsonResponse DeleteDoctor([FromBody] JObject args)
        {
            int doctorId = (int)(args["doctorId"].ToObject<int>());
            string token = (string)(args["token"].ToObject<string>());
            JsonResponse _json = new JsonResponse();
            // The try also covers the permission check, so an exception raised there is reported
            // the same way as a failed delete.
            try
            {
                if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiEntity/DeleteDoctor", token))
                {
                    _json.Success = true;
                    _json.HasPermission = false;
                    _json.Message = "شما دسترسی انجام این عملیات را ندارید.";
                    return _json;
                }

                IoC.Resolve<IDoctorService>().DeleteDoctor(doctorId, token);
                _json.Message = "عملیات حذف با موفقیت انجام گرفت";
                _json.HasPermission = true;
                _json.Success = true;
                return _json;
            }

            catch
            {
                // Every exception is reported as the doctor having dependent data, with
                // HasPermission true, whatever its real cause.
                _json.Success = false;
                _json.HasPermission = true;
                _json.Message = "این پزشک دارای اطلاعات وابسته می باشد ،شما قادر به حذف آن نیستید";
                return _json;
            }

        }

        /// <summary>
        /// Updates a doctor from a JsonDoctor object plus a separate sex code. Permission comes
        /// from the CreateUpdateDoctor URL entry.
        /// </summary>
        [HttpPost]
        public JsonResponse UpdateDoctor([FromBody] JObject args)
        {
            var jsonDoctor = args["jsonDoctor"].ToObject<JsonDoctor>();
            int sex = (int)(args["sex"].ToObject<int>());
            JsonResponse _json = new JsonResponse();
            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiEntity/CreateUpdateDoctor"))
            {
                _json.Success = true;
                _json.HasPermission = false;
                return _json;
            }

            // -1 from the client means no value: a GradeID or ActionTypeID of -1 becomes null,
            // while any other value, for example 5, is kept.
            jsonDoctor.GradeID = jsonDoctor.GradeID == -1 ? null : jsonDoctor.GradeID;
            jsonDoctor.ActionTypeID = jsonDoctor.ActionTypeID == -1 ? null : jsonDoctor.ActionTypeID;
            // Turns the sex code into the nullable Gender: -1 gives null, 0 gives false, and every
            // other value, for example 1 or 2, gives true.
            if (sex == -1)
                jsonDoctor.Gender = null;
            else if (sex == 0)
                jsonDoctor.Gender = false;
            else
                jsonDoctor.Gender = true;
            // Mapping runs after the -1 conversions, so the Doctor passed to the service carries
            // nulls instead of -1.
            var doctor = GarratixMapper.Map<JsonDoctor, Doctor>(jsonDoctor);
            IoC.Resolve<IDoctorService>().UpdateDoctor(doctor);
            _json.HasPermission = true;
            _json.Success = true;
            return _json;

        }

        /// <summary>
        /// A probe that reads nothing from the body and changes nothing. It answers from the
        /// UpdateDoctor URL entry, and on the granted path it sets only HasPermission, leaving
        /// Success as constructed.
        /// </summary>
        public JsonResponse DoctorEdit([FromBody] JObject args)
        {
            JsonResponse _json = new JsonResponse();
            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiEntity/UpdateDoctor"))
            {
                _json.Success = true;
                _json.HasPermission = false;
                return _json;
            }


            _json.HasPermission = true;
            return _json;

        }


        /// <summary>
        /// Deletes a Darokhane. Access depends on the AutoSync config value read through
        /// IDoctorService and passed through CheckLogin.ProductChangeInfo, and on whether the user
        /// name, lowercased, equals "admin".
        /// </summary>
        [HttpPost]
        public JsonResponse DeleteDarokhane([FromBody] JObject args)
        {
            int darokhaneId = (int)(args["darokhaneId"].ToObject<int>());
            JsonResponse _json = new JsonResponse();
            try
            {
                var CheckLogin = new CheckLogin();
                var AutoSync = IoC.Resolve<IDoctorService>().GetConfig().AutoSync;
                AutoSync = CheckLogin.ProductChangeInfo(AutoSync);
                // Decision table. AutoSync "1" with a non-admin user is refused without a message.
                // AutoSync "0" with a non-admin user is decided by the URL permission. An admin
                // user with any value, or a non-admin user whose AutoSync is neither "0" nor "1",
                // deletes with no permission check.
                if (AutoSync == "1" && GarratixContext.Current.User.ClearUserName.ToLower() != "admin")
                {
                    _json.Success = true;
                    _json.HasPermission = false;
                    return _json;
                }
                else if (AutoSync == "0" && GarratixContext.Current.User.ClearUserName.ToLower() != "admin")
                {
                    if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiEntity/DeleteDarokhane"))
                    {
                        _json.Success = true;
                        _json.HasPermission = false;
                        _json.Message = "شما دسترسی انجام این عملیات را ندارید.";
                        return _json;
                    }
                    // Success is set before the delete call. If the call throws, the catch
                    // overwrites it with false.
                    _json.Success = true;
                    IoC.Resolve<IDarokhaneService>().DeleteDarokhane(darokhaneId);
                    _json.HasPermission = true;
                    _json.Message = "عملیات حذف با موفقیت انجام گرفت";
                    return _json;
                }
                // Reached only by the admin user or by a non-admin user whose AutoSync value is
                // neither "0" nor "1".
                IoC.Resolve<IDarokhaneService>().DeleteDarokhane(darokhaneId);
                _json.HasPermission = true;
                _json.Success = true;
                _json.Message = "عملیات حذف با موفقیت انجام گرفت";
                return _json;
            }

            catch (Exception)
            {
                // The try also wraps the config read and ProductChangeInfo, so a failure there is
                // reported as dependent data too.
                _json.Success = false;
                _json.HasPermission = true;
                _json.Message = "این داروخانه دارای اطلاعات وابسته می باشد ،شما قادر به حذف آن نیستید";
                return _json;
            }

        }

        /// <summary>
        /// Reads the same fields, cleans the same ones with ReplaceFunction and checks the same URL
        /// entry as CreateDarokhane, but calls UpdateDarokhane on the service. Missing keys fail
        /// the same way before the permission check.
        /// </summary>
        [HttpPost]
        public JsonResponse UpdateDarokhane([FromBody] JObject args)
        {
            int DarokhaneID = args["DarokhaneID"].ToObject<int>();
            string Name = args["Name"].ToObject<string>();
            string Moases = args["Moases"].ToObject<string>();
            string MasoleFani = args["MasoleFani"].ToObject<string>();
            string ModireKharid = args["ModireKharid"].ToObject<string>();
            string MasoleForosh = args["MasoleForosh"].ToObject<string>();
            int GradeID = args["GradeID"].ToObject<int>();
            bool IsActive = args["IsActive"].ToObject<bool>();
            int DarokhaneTypeDfnID = args["DarokhaneTypeDfnID"].ToObject<int>();
            int ActionTypeID = args["ActionTypeID"].ToObject<int>();
            string DarokhaneDesc = args["DarokhaneDesc"].ToObject<string>();
            string WebSite = args["WebSite"].ToObject<string>();
            string EconomicCodeEn = args["EconomicCodeEn"].ToObject<string>();
            string Seller = args["Seller"].ToObject<string>();
            string Malek = args["Malek"].ToObject<string>();
            string DarokhaneDataDesc = args["DarokhaneDataDesc"].ToObject<string>();
            int? ReplaceDarokhaneId = args["ReplaceDarokhaneId"].ToObject<int?>();
            JsonResponse _json = new JsonResponse();
            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiEntity/CreateUpdateDarokhane"))
            {
                _json.Success = true;
                _json.HasPermission = false;
                return _json;
            }
            var result = IoC.Resolve<IDarokhaneService>().UpdateDarokhane(DarokhaneID, BaseStatic.ReplaceFunction(Name), BaseStatic.ReplaceFunction(Moases),
                                                                            BaseStatic.ReplaceFunction(MasoleFani), BaseStatic.ReplaceFunction(ModireKharid),
                                                                            BaseStatic.ReplaceFunction(MasoleForosh), GradeID, IsActive, DarokhaneTypeDfnID,
                                                                            ActionTypeID, BaseStatic.ReplaceFunction(DarokhaneDesc), BaseStatic.ReplaceFunction(WebSite),
                                                                            EconomicCodeEn, BaseStatic.ReplaceFunction(Seller), BaseStatic.ReplaceFunction(Malek),
                                                                            BaseStatic.ReplaceFunction(DarokhaneDataDesc), ReplaceDarokhaneId);
            // As in CreateDarokhane, the service's string becomes Message while Success is true
            // regardless.
            _json.Success = true;
            _json.Message = result;
            _json.HasPermission = true;
            return _json;
        }

        /// <summary>
        /// Returns the service's related-info result unmapped as Data, with no permission check and
        /// HasPermission left unset.
        /// </summary>
        [HttpPost]
        public JsonResponse DoctorRelatedInfo([FromBody] JObject args)
        {
            int doctorId = (int)(args["doctorId"].ToObject<int>());
            var result = IoC.Resolve<IDoctorService>().DoctorRelatedInfo(doctorId);
            return new JsonResponse() { Data = result, Success = true };
        }

        /// <summary>
        /// The Darokhane counterpart of DoctorRelatedInfo, with the same shape and no permission
        /// check.
        /// </summary>
        [HttpPost]
        public JsonResponse DarokhaneRelatedInfo([FromBody] JObject args)
        {
            var darokhaneId = (int)(args["darokhaneId"].ToObject<int>());
            JsonResponse _json = new JsonResponse();
            var result = IoC.Resolve<IDarokhaneService>().DarokhaneRelatedInfo(darokhaneId);
            _json.Data = result;
            _json.Success = true;
            return _json;
        }

        /// <summary>
        /// Reads "DoctorID" with that exact casing. The JObject indexer is case-sensitive, so a
        /// body sending "doctorId", as the other actions expect, yields null here and ToObject
        /// throws.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDoctorRelatedInfoCount> GetDoctorRelatedInfoCount([FromBody] JObject args)
        {
            int doctorId = args["DoctorID"].ToObject<int>();
            // The service model is mapped into the JSON DTO before return, so fields missing from
            // the DTO mapping do not reach the client.
            var serviceInfo = IoC.Resolve<IDoctorService>().GetDoctorRelatedInfoCount(doctorId);
            return new JsonResponse<JsonDoctorRelatedInfoCount>()
            {
                Data = GarratixMapper.Map<DoctorRelatedInfoCount, JsonDoctorRelatedInfoCount>(serviceInfo),
                Success = true
            };
        }

        /// <summary>
        /// Same pattern for a Darokhane, keyed by "DarokhaneID" with that exact casing.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDarokhaneRelatedInfoCount> GetDarokhaneRelatedInfoCount([FromBody] JObject args)
        {
            int drugstoreId = args["DarokhaneID"].ToObject<int>();
            var serviceInfo = IoC.Resolve<IDarokhaneService>().GetDarokhaneRelatedInfoCount(drugstoreId);
            return new JsonResponse<JsonDarokhaneRelatedInfoCount>()
            {
                Data = GarratixMapper.Map<DarokhaneRelatedInfoCount, JsonDarokhaneRelatedInfoCount>(serviceInfo),
                Success = true
            };
        }

        /// <summary>
        /// Same pattern for a hospital through IHospitalService, keyed by "HospitalID".
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonHospitalRelatedInfoCount> GetHospitalRelatedInfoCount([FromBody] JObject args)
        {
            int hospitalId = args["HospitalID"].ToObject<int>();
            var serviceInfo = IoC.Resolve<IHospitalService>().GetHospitalRelatedInfoCount(hospitalId);
            return new JsonResponse<JsonHospitalRelatedInfoCount>()
            {
                Data = GarratixMapper.Map<HospitalRelatedInfoCount, JsonHospitalRelatedInfoCount>(serviceInfo),
                Success = true
            };
        }

        /// <summary>
        /// Builds yes/no flags for a doctor from twelve service calls made one after another, each
        /// resolving IDoctorService again. A count flag is false only when the service returns -1.
        /// For example, 0 gives true and 3 gives true.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDoctorHasRelatedInfo> GetDoctorRelatedInfoAny([FromBody] JObject args)
        {
            int doctorId = args["doctorId"].ToObject<int>();
            JsonDoctorHasRelatedInfo doctorhasInfo = new JsonDoctorHasRelatedInfo();
            doctorhasInfo.Clinic = IoC.Resolve<IDoctorService>().GetDoctorClinicCount(doctorId) != -1;
            doctorhasInfo.DoctorBuilding = IoC.Resolve<IDoctorService>().GetDoctorBuildingCount(doctorId) != -1;
            doctorhasInfo.Favorite = IoC.Resolve<IDoctorService>().GetDoctorFavoritCount(doctorId) != -1;
            doctorhasInfo.ContactInfo = IoC.Resolve<IDoctorService>().GetDoctorContactInfoCount(doctorId) != -1;
            doctorhasInfo.DarokhaneMoshrerf = IoC.Resolve<IDoctorService>().GetDoctorDrugStoreMoshrerfCount(doctorId) != -1;
            doctorhasInfo.Hospital = IoC.Resolve<IDoctorService>().GetDoctorHospitalCount(doctorId) != -1;
            doctorhasInfo.SecretaryContactInfo = IoC.Resolve<IDoctorService>().GetDoctorSecretaryContactInfoCount(doctorId) != -1;
            doctorhasInfo.Hamayesh = IoC.Resolve<IDoctorService>().GetDoctorHamayeshCount(doctorId) != -1;
            doctorhasInfo.SpecialZone = IoC.Resolve<IDoctorService>().GetDoctorSpecialZoneCount(doctorId) != -1;
            doctorhasInfo.ProductGrade = IoC.Resolve<IDoctorService>().GetDoctorProductGradeCount(doctorId) != -1;
            doctorhasInfo.Frequency = IoC.Resolve<IDoctorService>().GetFrequencyCount(doctorId) != -1;
            // The department-grade flag uses a different rule from the counts above. It comes from
            // the size of the returned collection, so an empty collection gives false and one
            // entry gives true.
            doctorhasInfo.DepartmentGrade = IoC.Resolve<IDoctorService>().GetDoctorDepartmanGradeByDoctor(doctorId).Count != 0; 
            // Only Data is set here. Success and HasPermission keep whatever JsonResponse starts
            // with.
            return new JsonResponse<JsonDoctorHasRelatedInfo>
            {
                Data = doctorhasInfo
            };
        }

        /// <summary>
        /// The count actions from here on share one shape. Each reads "doctorId", calls the
        /// matching IDoctorService method and returns the raw int as Data, -1 included. None sets
        /// Success or checks permission. This one feeds the same value the Clinic flag is built
        /// from.
        /// </summary>
        [HttpPost]
        public JsonResponse<int> GetDoctorClinicCount([FromBody] JObject args)
        {
            int doctorId = args["doctorId"].ToObject<int>();
            var count = IoC.Resolve<IDoctorService>().GetDoctorClinicCount(doctorId);

            return new JsonResponse<int>()
            {
                Data = count,
            };
        }
        /// <summary>
        /// Returns the count behind the Frequency flag in GetDoctorRelatedInfoAny, passed through
        /// unchanged.
        /// </summary>
        [HttpPost]
        public JsonResponse<int> GetFrequencyCount([FromBody] JObject args)
        {
            int doctorId = args["doctorId"].ToObject<int>();
            var count = IoC.Resolve<IDoctorService>().GetFrequencyCount(doctorId);

            return new JsonResponse<int>()
            {
                Data = count,
            };
        }
        /// <summary>
        /// Returns the count behind the Hospital flag, passed through unchanged.
        /// </summary>
        [HttpPost]
        public JsonResponse<int> GetDoctorHospitalCount([FromBody] JObject args)
        {
            int doctorId = args["doctorId"].ToObject<int>();
            var count = IoC.Resolve<IDoctorService>().GetDoctorHospitalCount(doctorId);

            return new JsonResponse<int>()
            {
                Data = count,
            };
        }
        /// <summary>
        /// Returns the count behind the DoctorBuilding flag, passed through unchanged.
        /// </summary>
        [HttpPost]
        public JsonResponse<int> GetDoctorBuildingCount([FromBody] JObject args)
        {
            int doctorId = args["doctorId"].ToObject<int>();
            var count = IoC.Resolve<IDoctorService>().GetDoctorBuildingCount(doctorId);

            return new JsonResponse<int>()
            {
                Data = count,
            };
        }
        /// <summary>
        /// Returns the count behind the SpecialZone flag, passed through unchanged.
        /// </summary>
        [HttpPost]
        public JsonResponse<int> GetDoctorSpecialZoneCount([FromBody] JObject args)
        {
            int doctorId = args["doctorId"].ToObject<int>();
            var count = IoC.Resolve<IDoctorService>().GetDoctorSpecialZoneCount(doctorId);

            return new JsonResponse<int>()
            {
                Data = count,
            };
        }
        /// <summary>
        /// Returns the count behind the DarokhaneMoshrerf flag, passed through unchanged.
        /// </summary>
        [HttpPost]
        public JsonResponse<int> GetDoctorDrugStoreMoshrerfCount([FromBody] JObject args)
        {
            int doctorId = args["doctorId"].ToObject<int>();
            var count = IoC.Resolve<IDoctorService>().GetDoctorDrugStoreMoshrerfCount(doctorId);

            return new JsonResponse<int>()
            {
                Data = count,
            };
        }

        /// <summary>
        /// Returns the count behind the ProductGrade flag, passed through unchanged.
        /// </summary>
        [HttpPost]
        public JsonResponse<int> GetDoctorProductGradeCount([FromBody] JObject args)
        {
            int doctorId = args["doctorId"].ToObject<int>();
            var count = IoC.Resolve<IDoctorService>().GetDoctorProductGradeCount(doctorId);

            return new JsonResponse<int>()
            {
                Data = count,
            };
        }
        /// <summary>
        /// Calls GetDoctorDepartmentUserGradeCount, which none of the flags above uses. It is
        /// separate from the department-grade list behind GetDoctorDepartmentGradeCount.
        /// </summary>
        [HttpPost]
        public JsonResponse<int> GetDoctorDepartmentUserGradeCount([FromBody] JObject args)
        {
            int doctorId = args["doctorId"].ToObject<int>();
            var count = IoC.Resolve<IDoctorService>().GetDoctorDepartmentUserGradeCount(doctorId);

            return new JsonResponse<int>()
            {
                Data = count,
            };
        }
        /// <summary>
        /// Returns the count behind the Hamayesh flag, passed through unchanged.
        /// </summary>
        [HttpPost]
        public JsonResponse<int> GetDoctorHamayeshCount([FromBody] JObject args)
        {
            int doctorId = args["doctorId"].ToObject<int>();
            var count = IoC.Resolve<IDoctorService>().GetDoctorHamayeshCount(doctorId);

            return new JsonResponse<int>()
            {
                Data = count,
            };

        }
        /// <summary>
        /// Returns the count behind the Favorite flag, passed through unchanged.
        /// </summary>
        [HttpPost]
        public JsonResponse<int> GetDoctorFavoritCount([FromBody] JObject args)
        {
            int doctorId = args["doctorId"].ToObject<int>();
            var count = IoC.Resolve<IDoctorService>().GetDoctorFavoritCount(doctorId);

            return new JsonResponse<int>()
            {
                Data = count,
            };
        }
        /// <summary>
        /// Returns the count behind the ContactInfo flag, passed through unchanged.
        /// </summary>
        [HttpPost]
        public JsonResponse<int> GetDoctorContactInfoCount([FromBody] JObject args)
        {
            int doctorId = args["doctorId"].ToObject<int>();
            var count = IoC.Resolve<IDoctorService>().GetDoctorContactInfoCount(doctorId);

            return new JsonResponse<int>()
            {
                Data = count,
            };
        }
        /// <summary>
        /// Returns the count behind the SecretaryContactInfo flag, passed through unchanged.
        /// </summary>
        [HttpPost]
        public JsonResponse<int> GetDoctorSecretaryContactInfoCount([FromBody] JObject args)
        {
            int doctorId = args["doctorId"].ToObject<int>();
            var count = IoC.Resolve<IDoctorService>().GetDoctorSecretaryContactInfoCount(doctorId);

            return new JsonResponse<int>()
            {
                Data = count,
            };
        }

        /// <summary>
        /// Calls the "Both" variant of the secretary contact count. None of the flags in
        /// GetDoctorRelatedInfoAny uses this variant.
        /// </summary>
        [HttpPost]
        public JsonResponse<int> GetDoctorSecretaryContactInfoCountBoth([FromBody] JObject args)
        {
            int doctorId = args["doctorId"].ToObject<int>();
            var count = IoC.Resolve<IDoctorService>().GetDoctorSecretaryContactInfoCountBoth(doctorId);

            return new JsonResponse<int>()
            {
                Data = count,
            };
        }

        /// <summary>
        /// Computes the count in the controller from the department-grade list that the
        /// DepartmentGrade flag also uses, and, unlike the other count actions, sets Success true.
        /// </summary>
        [HttpPost]
        public JsonResponse<int> GetDoctorDepartmentGradeCount([FromBody] JObject args)
        {
            int doctorId = args["doctorId"].ToObject<int>();

            // The count is taken from the collection itself. An empty list yields 0 and a list of
            // three entries yields 3, so this never returns -1.
            var doctorDepartmentGrade = IoC.Resolve<IDoctorService>().GetDoctorDepartmanGradeByDoctor(doctorId);
            return new JsonResponse<int>()
            {

                Data = doctorDepartmentGrade.Count() == 0 ? 0 : doctorDepartmentGrade.Count(),
                Success = true
            };
        }
        #endregion
    }
}
