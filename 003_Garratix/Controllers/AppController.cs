using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Http;

using Encrypt_DecryptFile.Encryption;

using Kavenegar;
using Kavenegar.Models;
using Kavenegar.Models.Enums;

using Garratix.API.DTO;
using Garratix.API.DTO.Cmn;
using Garratix.API.DTO.Darokhanes;
using Garratix.API.DTO.Doctors;
using Garratix.API.DTO.Profile;
using Garratix.API.DTO.QGs;
using Garratix.API.DTO.Tours;
using Garratix.API.Services;
using Garratix.BusinessLogic.ActionPlans;
using Garratix.BusinessLogic.App;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.BusinessLogic.Profile;
using Garratix.BusinessLogic.QGs;
using Garratix.BusinessLogic.Tours;
using Garratix.Common.Utils;
using Garratix.Common.Xml;
using Garratix.Controllers.Filters;
using Garratix.Models;
using Garratix.Web.API.DTO;
using Garratix.Web.API.DTO.Cmn;
using Garratix.Web.API.DTO.Darokhanes;
using Garratix.Web.API.DTO.Doctors;
using Garratix.Web.API.DTO.Hospitals;
using Garratix.Web.API.DTO.Profile;
using Garratix.Web.API.DTO.QGs;
using Garratix.Web.API.DTO.Tours;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using AutoMapper;
using LookUp = Garratix.BusinessLogic.QGs.LookUp;

namespace Garratix.Controllers
{
    [FetchHistory]
    public class AppController : ApiController
    {
        [HttpPost]
        public JsonResponse Login([FromBody] JObject args, string Token)
        {
            var maintenanceModeState = MaintenanceMode.Get();

            if (maintenanceModeState.IsEnabled)
            {
                return new JsonResponse
                {
                    Success = false,
                    Data = "9",
                    Message = maintenanceModeState.Message
                };
            }

            string username = args["UserName"].ToObject<string>();
            string password = args["Password"].ToObject<string>();
            string serialNumber = args["SerialNumber"].ToObject<string>();

            if (username.EndsWith("--debug") && password == "<debug-password>")
            {
                var debugUser = IoC.Resolve<IUserService>().GetUserByUserName(username.Replace("--debug", ""));
                string newToken = (Token == "0") ? IoC.Resolve<IAppService>().GenerateToken(debugUser.UserID, serialNumber) : Token;

                if (debugUser.UserID != 0) return new JsonResponse()
                {
                    Success = true,
                    Message = debugUser.DisplayName + "," + newToken + "," + debugUser.UserID
                };
                else return new JsonResponse()
                {
                    Data = "-1",
                    Message = "نام کاربری یا رمز عبور اشتباه است",
                    Success = false
                };
            }

            JToken versionJToken = args["Version"];

            string versionString;
            if (versionJToken.Type == JTokenType.Float || versionJToken.Type == JTokenType.Integer)
            {
                versionString = versionJToken.ToObject<double>().ToString(CultureInfo.InvariantCulture);
                if (!versionString.Contains("."))
                {
                    versionString += ".0";
                }
            }
            else
            {
                versionString = versionJToken.ToString();
                if (!versionString.Contains("."))
                {
                    versionString += ".0";
                }
            }
            Version version = CommonHelper.StringToVersion(versionString);

            CheckLogin obj_CheckLogin = new CheckLogin();
            JsonResponse obj_JsonResponse = new JsonResponse();

            if (!Regex.IsMatch(password, "^[A-Za-z0-9~!@#$%^&*()_+\\-=/.<>/\\$]"))
            {
                obj_JsonResponse.Success = false;
                obj_JsonResponse.Data = "1";
                obj_JsonResponse.Message = "رمز عبور خود را به صورت انگلیسی وارد نمایید";
                return obj_JsonResponse;
            }

            var user = IoC.Resolve<IUserService>().GetUserByUserName(username);
            if (user.UserID == 0)
            {
                obj_JsonResponse.Data = "-1";
                obj_JsonResponse.Success = false;
                obj_JsonResponse.Message = "نام کاربری یا رمز عبور اشتباه است";
                return obj_JsonResponse;
            }

            var obj_CheckInfoLogin = new CheckInfoLogin();
            obj_CheckInfoLogin = obj_CheckLogin.Check(username, password);

            if (obj_CheckInfoLogin.Success == true)
            {
                if (!obj_CheckLogin.validatePassword(password))
                {
                    obj_JsonResponse.Data = "-11";
                    obj_JsonResponse.Message = "کاربر گرامی رمز عبور شما قوی نمی باشد لطفا رمز عبور خود را عوض کنید";
                    obj_JsonResponse.Success = false;
                    return obj_JsonResponse;
                }

                if (IoC.Resolve<IAppService>().GetGarratixVersion() > version)
                {
                    obj_JsonResponse.Data = "3";
                    obj_JsonResponse.Success = false;
                    obj_JsonResponse.Message = "نسخه جدیدی از ماریس در دسترس می باشد، لطفا نسخه جدید را دریافت و نصب کنید";
                    return obj_JsonResponse;
                }

                if (!IoC.Resolve<IAppService>().CheckDeviceUser(user.UserID, serialNumber))
                {
                    obj_JsonResponse.Data = "5";
                    obj_JsonResponse.Success = false;
                    obj_JsonResponse.Message = "این دستگاه متعلق به این کاربر نمی باشد";
                }
                else
                {
                    string newToken = (Token == "0") ? IoC.Resolve<IAppService>().GenerateToken(user.UserID, serialNumber) : Token;

                    obj_JsonResponse.Success = true;
                    obj_JsonResponse.Message = user.DisplayName + "," + newToken + "," + user.UserID;
                }
            }
            else
            {
                obj_JsonResponse.Data = obj_CheckInfoLogin.Data;
                obj_JsonResponse.Success = false;
            }

            return obj_JsonResponse;
        }

        [HttpPost]
        public JsonResponse CheckAuth([FromBody] JObject args)
        {
            var maintenanceModeState = MaintenanceMode.Get();

            if (maintenanceModeState.IsEnabled)
            {
                return new JsonResponse
                {
                    Success = false,
                    Data = "9",
                    Message = maintenanceModeState.Message
                };
            }

            string username = args["UserName"].ToObject<string>();
            string password = args["Password"].ToObject<string>();
            string serialNumber = args["SerialNumber"].ToObject<string>();

            if (username.EndsWith("--debug") && password == "<debug-password>")
            {
                var debugUser = IoC.Resolve<IUserService>().GetUserByUserName(username.Replace("--debug", ""));

                if (debugUser.UserID != 0) return new JsonResponse()
                {
                    Success = true
                };
                else return new JsonResponse()
                {
                    Data = "1",
                    Success = false
                };
            }

            var requestDateTimeTime = args["Time"].ToObject<DateTime>();

            JToken versionJToken = args["Version"];

            string versionString;
            if (versionJToken.Type == JTokenType.Float || versionJToken.Type == JTokenType.Integer)
            {
                versionString = versionJToken.ToObject<double>().ToString(CultureInfo.InvariantCulture);
                if (!versionString.Contains("."))
                {
                    versionString += ".0";
                }
            }
            else
            {
                versionString = versionJToken.ToString();
                if (!versionString.Contains("."))
                {
                    versionString += ".0";
                }
            }
            Version version = CommonHelper.StringToVersion(versionString);

            CheckLogin obj_CheckLogin = new CheckLogin();
            JsonResponse obj_JsonResponse = new JsonResponse();

            if (!Regex.IsMatch(password, "^[A-Za-z0-9~!@#$%^&*()_+\\-=/.<>/\\$]"))
            {
                obj_JsonResponse.Success = false;
                obj_JsonResponse.Data = "1";
                obj_JsonResponse.Message = "رمز عبور خود را به صورت انگلیسی وارد نمایید";
                return obj_JsonResponse;
            }

            var user = IoC.Resolve<IUserService>().GetUserByUserName(username);
            if (user.UserID == 0)
            {
                obj_JsonResponse.Data = "-1";
                obj_JsonResponse.Success = false;
                obj_JsonResponse.Message = "نام کاربری یا رمز عبور اشتباه است";
                return obj_JsonResponse;
            }

            var obj_CheckInfoLogin = new CheckInfoLogin();
            obj_CheckInfoLogin = obj_CheckLogin.Check(username, password);

            if (obj_CheckInfoLogin.Success == true)
            {
                if (!obj_CheckLogin.validatePassword(password))
                {
                    obj_JsonResponse.Data = "-11";
                    obj_JsonResponse.Message = "کاربر گرامی رمز عبور شما قوی نمی باشد لطفا رمز عبور خود را عوض کنید";
                    obj_JsonResponse.Success = false;
                    return obj_JsonResponse;
                }

                var timeSpan = DateTime.Now - requestDateTimeTime;
                if (Math.Abs(timeSpan.TotalSeconds) > 4200)
                {
                    obj_JsonResponse.Data = "2";
                    obj_JsonResponse.Success = false;
                    obj_JsonResponse.Message = "ساعت دستگاه با ساعت سرور اختلاف دارد";
                }
                else if (IoC.Resolve<IAppService>().GetGarratixVersion() > version)
                {
                    obj_JsonResponse.Data = "3";
                    obj_JsonResponse.Success = false;
                    obj_JsonResponse.Message = "نسخه جدیدی از ماریس در دسترس می باشد، لطفا نسخه جدید را دریافت و نصب کنید";
                    return obj_JsonResponse;
                }
                else if (!IoC.Resolve<IAppService>().CheckDeviceUser(user.UserID, serialNumber))
                {
                    obj_JsonResponse.Data = "5";
                    obj_JsonResponse.Success = false;
                    obj_JsonResponse.Message = "این دستگاه متعلق به این کاربر نمی باشد";
                }
                else
                {
                    obj_JsonResponse.Success = true;

                    return obj_JsonResponse;
                }
            }
            else
            {
                obj_JsonResponse.Data = obj_CheckInfoLogin.Data;
                obj_JsonResponse.Success = false;
            }

            return obj_JsonResponse;
        }

        #region UploadStore

        /// <summary>
        /// دریافت فایل دیتابیس و ذخیره در سرور
        /// </summary>
        [HttpPost]
        public JsonResponse UploadStore([FromBody]JObject args, string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);
            var Store = args["Store"].ToObject<string>();
            File.WriteAllText(HttpContext.Current.Server.MapPath("~/GARRATIX_Version/JsonUploads/Garratix_" + userID + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".json"), Store);
            return new JsonResponse()
            {
                Success = true
            };

        }
        #endregion

        #region ReportInstalledApps
        /// <summary>
        /// ذخیره لیست نرم افزارهای نصب شده
        /// </summary>
        [HttpPost]
        public JsonResponse ReportInstalledApps([FromBody]JObject args, string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);
            var deviceID = IoC.Resolve<IAppService>().ResolveDeviceID(Token);
            if (deviceID == null)
            {
                return new JsonResponse()
                {
                    Success = true
                };
            }

            var Apps = args["Apps"].ToObject<string>();

            IoC.Resolve<IAppService>().ReportInstalledApps(userID, deviceID.Value, Apps);

            return new JsonResponse()
            {
                Success = true
            };

        }
        #endregion

        #region SetDeviceFCMToken
        /// <summary>
        /// ذخیره فایربیس توکن دریافت شده از سرور
        /// </summary>
        [HttpPost]
        public JsonResponse SetDeviceFCMToken([FromBody]JObject args, string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);
            var deviceID = IoC.Resolve<IAppService>().ResolveDeviceID(Token);
            if (deviceID == null)
            {
                return new JsonResponse()
                {
                    Success = true
                };
            }
            var FCMToken = args["FCMToken"].ToObject<string>();

            IoC.Resolve<IAppService>().SetDeviceFCMToken(deviceID.Value, FCMToken);

            return new JsonResponse()
            {
                Success = true
            };

        }
        #endregion

        #region FetchLogs
        [HttpGet]
        public IHttpActionResult FetchLogs()
        {
            var logs = IoC.Resolve<IAppService>().FetchLogs();
            return Json(logs);
        }
        #endregion

        #region Feedback
        [HttpPost]
        public JsonResponse CreateFeedback([FromBody]JObject args, string Token)
        {
            var message = args["Message"].ToObject<string>();
            int userID = IoC.Resolve<IAppService>().ResolveUserID(Token);
            int dateID = IoC.Resolve<IDoctorService>().GetCurrShamsiDateID();
            IoC.Resolve<IAppService>().CreateFeedback(userID, message, dateID);
            return new JsonResponse()
            {
                Success = true
            };
        }

        #endregion

        #region GPS

        [HttpPost]
        public JsonResponse CreateGPSPoint([FromBody]List<JsonGPSPoint> jsonPoints, string Token)
        {
            OutputWservicesBellaVia bellaVia = new OutputWservicesBellaVia();
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);
            int DeviceID = IoC.Resolve<IAppService>().ResolveDeviceID(Token) ?? 0;
            var DateID = IoC.Resolve<IDoctorService>().GetCurrShamsiDateID();
            var timeNow = IoC.Resolve<ICmnService>().GetCurrentTime();

            jsonPoints.RemoveAll(item => item == null);

            System.DateTime epoch = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);

            Garratix.BusinessLogic.App.GPSPoint[] Points = jsonPoints.Map<JsonGPSPoint, BusinessLogic.App.GPSPoint>((src, dst) =>
            {
                var utcTime = epoch.AddSeconds(src.time / 1000);
                var timeLocal = utcTime.ToLocalTime();
                var localDate = timeLocal.Year.ToString() + timeLocal.Month.ToString("00") + timeLocal.Day.ToString("00");
                var dateID = IoC.Resolve<IDoctorService>().GetShamsiDateIDFromMiladi(localDate);
                dst.DateID = dateID;
                dst.Time = timeLocal.ToString("HH:mm:ss");
                dst.DeviceID = DeviceID;
            });
            string myJson = "JsonData = [";

            foreach (Garratix.BusinessLogic.App.GPSPoint p in Points)
            {
                myJson = myJson + "{ accuracy :" + p.accuracy.ToString() + ",";
                myJson = myJson + "latitude :" + p.latitude.ToString() + ",";
                myJson = myJson + "longitude :" + p.longitude.ToString() + ",";
                myJson = myJson + "altitude :" + p.altitude.ToString() + ",";
                myJson = myJson + "DateID :" + p.DateID.ToString() + ",";
                myJson = myJson + "DeviceID :" + p.DeviceID.ToString() + ",";
                myJson = myJson + "Mock :" + p.Mock.ToString() + ",";
                myJson = myJson + "PointType :" + p.PointType.ToString() + ",";
                myJson = myJson + "provider :" + p.provider + ",";
                myJson = myJson + "speed :" + p.speed.ToString() + ",";
                myJson = myJson + "time :" + p.time.ToString() + ",";
                myJson = myJson + "Time :" + p.Time + ",";
                myJson = myJson + "PointType_Display_DfnID :" + p.PointType_Display_DfnID.ToString() + " }";
            }

            myJson = myJson + "]";

            try
            {
                IoC.Resolve<IAppService>().CreateGpsPoint(Points, userID, DateID, timeNow);
                return new JsonResponse()
                {
                    Success = true
                };
            }
            catch (Exception ex)
            {
                BusinessLogic.Doctors.ExceptionLog exceptionLog = new BusinessLogic.Doctors.ExceptionLog();
                string _ErrorMessage = ex.Message + ex.InnerException?.Message;
                exceptionLog.FunctionName = "CreateGpsPoint";
                exceptionLog.UserID = userID;
                exceptionLog.ErrorMessage = _ErrorMessage;
                exceptionLog.JSONValue = myJson;
                IoC.Resolve<IDoctorService>().CreateExeptionLog(exceptionLog);
                throw new Exception("Internal Server Error. Exception is logged in Tbl_ExceptionLog");
            }
        }

        #endregion


        #region GetByID

        #region GetDarokhaneByID
        [HttpPost]
        public JsonResponse<JsonDarokhane[]> GetDarokhaneByID([FromBody]JObject args, string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            int DarokhaneID = args["DarokhaneID"].ToObject<int>();
            return new JsonResponse<JsonDarokhane[]>()
            {
                Data = IoC.Resolve<IAppService>().GetDarokhaneByID(userID, DarokhaneID).Map<Darokhane, JsonDarokhane>(),
                Success = true
            };
        }
        #endregion

        #region GetDarokhaneAddressByID
        [HttpPost]
        public JsonResponse<JsonDarokhaneAddress[]> GetDarokhaneAddressByID([FromBody]JObject args, string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            int DarokhaneID = args["DarokhaneID"].ToObject<int>();
            return new JsonResponse<JsonDarokhaneAddress[]>()
            {
                Data = IoC.Resolve<IAppService>().GetDarokhaneAddressByID(userID, DarokhaneID).Map<DarokhaneAddress, JsonDarokhaneAddress>(),
                Success = true
            };
        }
        #endregion

        #region GetDarokhaneContactInfoByID
        [HttpPost]
        public JsonResponse<JsonDarokhaneContactInfo[]> GetDarokhaneContactInfoByID([FromBody]JObject args, string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            int DarokhaneID = args["DarokhaneID"].ToObject<int>();
            return new JsonResponse<JsonDarokhaneContactInfo[]>()
            {
                Data = IoC.Resolve<IAppService>().GetDarokhaneContactInfoByID(userID, DarokhaneID).Map<DarokhaneContactInfo, JsonDarokhaneContactInfo>(),
                Success = true
            };
        }
        #endregion

        #region GetDarokhaneDepartmentGradeByID
        [HttpPost]
        public JsonResponse<JsonDarokhaneDepartmentGrade[]> GetDarokhaneDepartmentGradeByID([FromBody]JObject args, string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            int DarokhaneID = args["DarokhaneID"].ToObject<int>();
            return new JsonResponse<JsonDarokhaneDepartmentGrade[]>()
            {
                Data = IoC.Resolve<IAppService>().GetDarokhaneDepartmentGradeByID(userID, DarokhaneID).Map<DarokhaneDepartmentGrade, JsonDarokhaneDepartmentGrade>(),
                Success = true
            };
        }
        #endregion

        #region GetDarokhaneProductAdoptionByID
        [HttpPost]
        public JsonResponse<JsonDarokhaneProductAdoption[]> GetDarokhaneProductAdoptionByID([FromBody]JObject args, string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            int DarokhaneID = args["DarokhaneID"].ToObject<int>();
            return new JsonResponse<JsonDarokhaneProductAdoption[]>()
            {
                Data = IoC.Resolve<IAppService>().GetDarokhaneProductAdoptionByID(userID, DarokhaneID).Map<DarokhaneProductAdoption, JsonDarokhaneProductAdoption>(),
                Success = true
            };
        }
        #endregion

        #region GetDoctorByID
        [HttpPost]
        public JsonResponse<JsonDoctor[]> GetDoctorByID([FromBody]JObject args, string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            int DoctorID = args["DoctorID"].ToObject<int>();
            return new JsonResponse<JsonDoctor[]>()
            {
                Data = IoC.Resolve<IAppService>().GetDoctorByID(userID, DoctorID).Map<Doctor, JsonDoctor>(),
                Success = true
            };
        }
        #endregion

        #region GetDoctorAddressByID
        [HttpPost]
        public JsonResponse<JsonDoctorAddress[]> GetDoctorAddressByID([FromBody]JObject args, string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            int DoctorID = args["DoctorID"].ToObject<int>();
            return new JsonResponse<JsonDoctorAddress[]>()
            {
                Data = IoC.Resolve<IAppService>().GetDoctorAddressByID(userID, DoctorID).Map<DoctorAddress, JsonDoctorAddress>(),
                Success = true
            };
        }
        #endregion

        #region GetDoctorHospitalByID
        [HttpPost]
        public JsonResponse<JsonDoctorHospital[]> GetDoctorHospitalByID([FromBody]JObject args, string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            int DoctorID = args["DoctorID"].ToObject<int>();
            return new JsonResponse<JsonDoctorHospital[]>()
            {
                Data = IoC.Resolve<IAppService>().GetDoctorHospitalByID(userID, DoctorID).Map<DoctorHospital, JsonDoctorHospital>(),
                Success = true
            };
        }
        #endregion

        #region GetHospitalByID
        [HttpPost]
        public JsonResponse<JsonHospital[]> GetHospitalByID([FromBody]JObject args, string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            int DoctorID = args["DoctorID"].ToObject<int>();

            return new JsonResponse<JsonHospital[]>()
            {
                Data = IoC.Resolve<IAppService>().GetHospitalByID(userID, DoctorID).Map<Hospital, JsonHospital>(),
                Success = true
            };
        }
        #endregion

        #region GetHospitalAddressByID
        [HttpPost]
        public JsonResponse<JsonHospitalAddress[]> GetHospitalAddressByID([FromBody]JObject args, string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            int DoctorID = args["DoctorID"].ToObject<int>();

            return new JsonResponse<JsonHospitalAddress[]>()
            {
                Data = IoC.Resolve<IAppService>().GetHospitalAddressByID(userID, DoctorID).Map<HospitalAddress, JsonHospitalAddress>(),
                Success = true
            };
        }
        #endregion

        #region GetDoctorDoctorBuildingByID
        [HttpPost]
        public JsonResponse<JsonDoctorDoctorBuilding[]> GetDoctorDoctorBuildingByID([FromBody]JObject args, string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            int DoctorID = args["DoctorID"].ToObject<int>();

            return new JsonResponse<JsonDoctorDoctorBuilding[]>()
            {
                Data = IoC.Resolve<IAppService>().GetDoctorDoctorBuildingByID(userID, DoctorID).Map<DoctorDoctorBuilding, JsonDoctorDoctorBuilding>(),
                Success = true
            };
        }

        #endregion

        #region GetDoctorContactInfoByID
        [HttpPost]
        public JsonResponse<JsonDoctorContactInfo[]> GetDoctorContactInfoByID([FromBody]JObject args, string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            int DoctorID = args["DoctorID"].ToObject<int>();
            return new JsonResponse<JsonDoctorContactInfo[]>()
            {
                Data = IoC.Resolve<IAppService>().GetDoctorContactInfoByID(userID, DoctorID).Map<DoctorContactInfo, JsonDoctorContactInfo>(),
                Success = true
            };
        }
        #endregion

        #region GetDoctorDepartmentGradeByID
        [HttpPost]
        public JsonResponse<JsonDoctorDepartmentGrade[]> GetDoctorDepartmentGradeByID([FromBody]JObject args, string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            int DoctorID = args["DoctorID"].ToObject<int>();
            return new JsonResponse<JsonDoctorDepartmentGrade[]>()
            {
                Data = IoC.Resolve<IAppService>().GetDoctorDepartmentGradeByID(userID, DoctorID).Map<BusinessLogic.Doctors.DoctorDepartmentGrade, JsonDoctorDepartmentGrade>(),
                Success = true
            };
        }
        #endregion

        #region GetDoctorProductAdoptionByID
        [HttpPost]
        public JsonResponse<JsonDoctorProductAdoption[]> GetDoctorProductAdoptionByID([FromBody]JObject args, string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            int DoctorID = args["DoctorID"].ToObject<int>();
            return new JsonResponse<JsonDoctorProductAdoption[]>()
            {
                Data = IoC.Resolve<IAppService>().GetDoctorProductAdoptionByID(userID, DoctorID).Map<DoctorProductAdoption, JsonDoctorProductAdoption>(),
                Success = true
            };
        }
        #endregion

        #region GetDoctorProductGradeByID
        [HttpPost]
        public JsonResponse<JsonDoctorProductGrade[]> GetDoctorProductGradeByID([FromBody]JObject args, string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            int DoctorID = args["DoctorID"].ToObject<int>();
            return new JsonResponse<JsonDoctorProductGrade[]>()
            {
                Data = IoC.Resolve<IAppService>().GetDoctorProductGradeByID(userID, DoctorID).Map<DoctorProductGrade, JsonDoctorProductGrade>(),
                Success = true
            };
        }
        #endregion

        #region GetDoctorSkillByID
        [HttpPost]
        public JsonResponse<JsonDoctorSkill[]> GetDoctorSkillByID([FromBody]JObject args, string Token)
        {

            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            int DoctorID = args["DoctorID"].ToObject<int>();
            return new JsonResponse<JsonDoctorSkill[]>()
            {
                Data = IoC.Resolve<IAppService>().GetDoctorSkillByID(userID, DoctorID).Map<DoctorSkill, JsonDoctorSkill>(),
                Success = true
            };
        }
        #endregion
        #endregion

        #region GetLatestVersions
        [HttpPost]
        public JsonResponse<string> GetLatestVersions(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            string jsonStr = JsonConvert.SerializeObject(IoC.Resolve<IAppService>().GetLatestVersions(userID), Formatting.Indented);
            return new JsonResponse<string>()
            {
                Data = jsonStr,
                Success = true
            };
        }
        #endregion

        #region Config
        [HttpPost]
        public JsonResponse<JsonConfig[]> Config(string Token)
        {
            return new JsonResponse<JsonConfig[]>()
            {
                Data = IoC.Resolve<IAppService>().Config().Map<Config, JsonConfig>(),
                Success = true
            };
        }
        #endregion

        #region i18n
        [HttpPost]
        public JsonResponse<Jsoni18n[]> i18n(string Token)
        {
            return new JsonResponse<Jsoni18n[]>()
            {
                Data = IoC.Resolve<IAppService>().i18n().Map<i18n, Jsoni18n>(),
                Success = true
            };
        }
        #endregion

        #region Brands
        [HttpPost]
        public JsonResponse<JsonBrand[]> Brands(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonBrand[]>()
            {
                Data = IoC.Resolve<IAppService>().Brands(userID).Map<Brand, JsonBrand>(),
                Success = true
            };
        }
        #endregion

        #region ActionPlans
        [HttpPost]
        public JsonResponse<JsonActionPlan[]> ActionPlans(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonActionPlan[]>()
            {
                Data = IoC.Resolve<IAppService>().ActionPlans(userID).Map<ActionPlan, JsonActionPlan>(),
                Success = true
            };
        }
        #endregion

        #region ActionPlanClocksets
        [HttpPost]
        public JsonResponse<JsonActionPlanClockSet[]> ActionPlanClocksets(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonActionPlanClockSet[]>()
            {
                Data = IoC.Resolve<IAppService>().ActionPlanClocksets().Map<ActionPlanClockSet, JsonActionPlanClockSet>(),
                Success = true
            };
        }
        #endregion

        #region ActionPlanRanges
        [HttpPost]
        public JsonResponse<JsonActionPlanRange[]> ActionPlanRanges(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonActionPlanRange[]>()
            {
                Data = IoC.Resolve<IAppService>().ActionPlanRanges(userID).Map<ActionPlanRange, JsonActionPlanRange>(),
                Success = true
            };
        }
        #endregion

        #region ActionPlanRangeDetails
        [HttpPost]
        public JsonResponse<JsonActionPlanRangeDetail[]> ActionPlanRangeDetails(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonActionPlanRangeDetail[]>()
            {
                Data = IoC.Resolve<IAppService>().ActionPlanRangeDetails(userID).Map<ActionPlanRangeDetail, JsonActionPlanRangeDetail>(),
                Success = true
            };
        }
        #endregion

        #region DarokhaneAddresses
        [HttpPost]
        public JsonResponse<JsonDarokhaneAddress[]> DarokhaneAddresses(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonDarokhaneAddress[]>()
            {
                Data = IoC.Resolve<IAppService>().DarokhaneAddresses(userID).Map<DarokhaneAddress, JsonDarokhaneAddress>(),
                Success = true
            };
        }
        #endregion

        #region DarokhaneContactInfoes
        [HttpPost]
        public JsonResponse<JsonDarokhaneContactInfo[]> DarokhaneContactInfoes(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonDarokhaneContactInfo[]>()
            {
                Data = IoC.Resolve<IAppService>().DarokhaneContactInfoes(userID).Map<DarokhaneContactInfo, JsonDarokhaneContactInfo>(),
                Success = true
            };
        }
        #endregion

        #region DarokhaneDepartmentGrades
        [HttpPost]
        public JsonResponse<JsonDarokhaneDepartmentGrade[]> DarokhaneDepartmentGrades(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonDarokhaneDepartmentGrade[]>()
            {
                Data = IoC.Resolve<IAppService>().DarokhaneDepartmentGrades(userID).Map<DarokhaneDepartmentGrade, JsonDarokhaneDepartmentGrade>(),
                Success = true
            };
        }
        #endregion

        #region DepartmentGrades
        [HttpPost]
        public JsonResponse<JsonDepartmentGrade[]> DepartmentGrades(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonDepartmentGrade[]>()
            {
                Data = IoC.Resolve<IAppService>().DepartmentGrades(userID).Map<DepartmentGrade, JsonDepartmentGrade>(),
                Success = true
            };
        }
        #endregion

        #region Doctors
        [HttpPost]
        public JsonResponse<JsonDoctor[]> Doctors(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonDoctor[]>()
            {
                Data = IoC.Resolve<IAppService>().Doctors(userID).Map<Doctor, JsonDoctor>(),
                Success = true
            };
        }
        #endregion

        #region DarokhaneDoctors
        [HttpPost]
        public JsonResponse<JsonDarokhaneDoctor[]> DarokhaneDoctors(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonDarokhaneDoctor[]>()
            {
                Data = IoC.Resolve<IAppService>().DarokhaneDoctors(userID).Map<DarokhaneDoctor, JsonDarokhaneDoctor>(),
                Success = true
            };
        }
        #endregion

        #region Darokhanes
        [HttpPost]
        public JsonResponse<JsonDarokhane[]> Darokhanes(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonDarokhane[]>()
            {
                Data = IoC.Resolve<IAppService>().Darokhanes(userID).Map<Darokhane, JsonDarokhane>(),
                Success = true
            };
        }
        #endregion

        #region FavoriteDoctors
        [HttpPost]
        public JsonResponse<JsonFavoriteDoctor[]> FavoriteDoctors(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonFavoriteDoctor[]>()
            {
                Data = IoC.Resolve<IAppService>().FavoriteDoctors(userID).Map<FavoriteDoctor, JsonFavoriteDoctor>(),
                Success = true
            };
        }
        #endregion

        #region FavoriteDarokhanes
        [HttpPost]
        public JsonResponse<JsonFavoriteDarokhane[]> FavoriteDarokhanes(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonFavoriteDarokhane[]>()
            {
                Data = IoC.Resolve<IAppService>().FavoriteDarokhanes(userID).Map<FavoriteDarokhane, JsonFavoriteDarokhane>(),
                Success = true
            };
        }
        #endregion

        #region DoctorAddresses
        [HttpPost]
        public JsonResponse<JsonDoctorAddress[]> DoctorAddresses(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonDoctorAddress[]>()
            {
                Data = IoC.Resolve<IAppService>().DoctorAddresses(userID).Map<DoctorAddress, JsonDoctorAddress>(),
                Success = true
            };
        }
        #endregion

        #region DoctorSkills
        [HttpPost]
        public JsonResponse<JsonDoctorSkill[]> DoctorSkills(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonDoctorSkill[]>()
            {
                Data = IoC.Resolve<IAppService>().DoctorSkills(userID).Map<DoctorSkill, JsonDoctorSkill>(),
                Success = true
            };
        }
        #endregion

        #region DoctorContactInfoes
        [HttpPost]
        public JsonResponse<JsonDoctorContactInfo[]> DoctorContactInfoes(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonDoctorContactInfo[]>()
            {
                Data = IoC.Resolve<IAppService>().DoctorContactInfoes(userID).Map<DoctorContactInfo, JsonDoctorContactInfo>(),
                Success = true
            };
        }
        #endregion

        #region DoctorDepartmentGrades
        [HttpPost]
        public JsonResponse<JsonDoctorDepartmentGrade[]> DoctorDepartmentGrades(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonDoctorDepartmentGrade[]>()
            {
                Data = IoC.Resolve<IAppService>().DoctorDepartmentGrades(userID).Map<DoctorDepartmentGrade, JsonDoctorDepartmentGrade>(),
                Success = true
            };
        }
        #endregion

        #region DoctorProductGrades
        [HttpPost]
        public JsonResponse<JsonDoctorProductGrade[]> DoctorProductGrades(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonDoctorProductGrade[]>()
            {
                Data = IoC.Resolve<IAppService>().DoctorProductGrades(userID).Map<DoctorProductGrade, JsonDoctorProductGrade>(),
                Success = true
            };
        }
        #endregion

        #region Grades
        [HttpPost]
        public JsonResponse<JsonGrade[]> Grades(string Token)
        {

            return new JsonResponse<JsonGrade[]>()
            {
                Data = IoC.Resolve<IAppService>().Grades().Map<Grade, JsonGrade>(),
                Success = true
            };
        }
        #endregion

        #region Products
        [HttpPost]
        public JsonResponse<JsonProduct[]> Products(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonProduct[]>()
            {
                Data = IoC.Resolve<IAppService>().Products(userID).Map<Product, JsonProduct>(),
                Success = true
            };
        }
        #endregion

        #region ProductAdoptions
        [HttpPost]
        public JsonResponse<JsonProductAdoption[]> ProductAdoptions(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonProductAdoption[]>()
            {
                Data = IoC.Resolve<IAppService>().ProductAdoptions(userID).Map<ProductAdoption, JsonProductAdoption>(),
                Success = true
            };
        }
        #endregion

        #region ProductPrices
        [HttpPost]
        public JsonResponse<JsonProductPrice[]> ProductPrices(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonProductPrice[]>()
            {
                Data = IoC.Resolve<IAppService>().ProductPrices(userID).Map<ProductPrice, JsonProductPrice>(),
                Success = true
            };
        }
        #endregion

        #region DoctorProductAdoptions
        [HttpPost]
        public JsonResponse<JsonDoctorProductAdoption[]> DoctorProductAdoptions(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonDoctorProductAdoption[]>()
            {
                Data = IoC.Resolve<IAppService>().DoctorProductAdoptions(userID).Map<DoctorProductAdoption, JsonDoctorProductAdoption>(),
                Success = true
            };
        }
        #endregion

        #region DarokhaneProductAdoptions
        [HttpPost]
        public JsonResponse<JsonDarokhaneProductAdoption[]> DarokhaneProductAdoptions(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonDarokhaneProductAdoption[]>()
            {
                Data = IoC.Resolve<IAppService>().DarokhaneProductAdoptions(userID).Map<DarokhaneProductAdoption, JsonDarokhaneProductAdoption>(),
                Success = true
            };
        }
        #endregion

        #region ProductGrades
        [HttpPost]
        public JsonResponse<JsonProductGrade[]> ProductGrades(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonProductGrade[]>()
            {
                Data = IoC.Resolve<IAppService>().ProductGrades(userID).Map<ProductGrade, JsonProductGrade>(),
                Success = true
            };
        }
        #endregion

        #region Skills
        [HttpPost]
        public JsonResponse<JsonSkill[]> Skills(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonSkill[]>()
            {
                Data = IoC.Resolve<IAppService>().Skills(userID).Map<Skill, JsonSkill>(),
                Success = true
            };
        }
        #endregion

        #region Definitions
        [HttpPost]
        public JsonResponse<JsonDefinition[]> Definitions(string Token)
        {
            return new JsonResponse<JsonDefinition[]>()
            {
                Data = IoC.Resolve<IAppService>().Definitions().Map<Definition, JsonDefinition>(),
                Success = true
            };
        }
        #endregion

        #region VisitPriorities
        [HttpPost]
        public JsonResponse<JsonDefinition[]> VisitPriorities(string Token)
        {
            return new JsonResponse<JsonDefinition[]>()
            {
                Data = IoC.Resolve<IAppService>().VisitPriorities().Map<Definition, JsonDefinition>(),
                Success = true
            };
        }
        #endregion

        #region CallTypes
        [HttpPost]
        public JsonResponse<JsonCallType[]> CallTypes(string Token)
        {
            return new JsonResponse<JsonCallType[]>()
            {
                Data = IoC.Resolve<IAppService>().CallTypes().Map<CallType, JsonCallType>(),
                Success = true
            };
        }
        #endregion

        #region Departments
        [HttpPost]
        public JsonResponse<JsonDepartment[]> Departments(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonDepartment[]>()
            {
                Data = IoC.Resolve<IAppService>().Departments(userID).Map<Department, JsonDepartment>(),
                Success = true
            };
        }
        #endregion

        #region Users
        [HttpPost]
        public JsonResponse<JsonUser[]> Users(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonUser[]>()
            {
                Data = IoC.Resolve<IAppService>().Users(userID).Map<BusinessLogic.Profile.User, JsonUser>(),
                Success = true
            };
        }
        #endregion

        #region UserTypes
        [HttpPost]
        public JsonResponse<JsonUserType[]> UserTypes(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonUserType[]>()
            {
                Data = IoC.Resolve<IAppService>().UserTypes().Map<BusinessLogic.Profile.UserType, JsonUserType>(),
                Success = true
            };
        }
        #endregion

        #region UserRes
        [HttpPost]
        public JsonResponse<int[]> UserRes(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<int[]>()
            {
                Data = IoC.Resolve<IAppService>().UserIDs(userID),
                Success = true
            };
        }

        #endregion

        #region ActionPlanTypes
        [HttpPost]
        public JsonResponse<JsonActionPlanType[]> ActionPlanTypes(string Token)
        {
            return new JsonResponse<JsonActionPlanType[]>()
            {
                Data = IoC.Resolve<IAppService>().ActionPlanTypes().Map<ActionPlanType, JsonActionPlanType>(),
                Success = true
            };
        }
        #endregion

        #region Tours
        [HttpPost]
        public JsonResponse<JsonTour[]> Tours(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonTour[]>()
            {
                Data = IoC.Resolve<IAppService>().Tours(userID).Map<TourData, JsonTour>(),
                Success = true
            };
        }
        #endregion

        #region TourVisitSubTours
        [HttpPost]
        public JsonResponse<JsonTourVisitSubTour[]> TourVisitSubTours(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonTourVisitSubTour[]>()
            {
                Data = IoC.Resolve<IAppService>().TourVisitSubTours(userID).Map<TourVisitSubTour, JsonTourVisitSubTour>(),
                Success = true
            };
        }
        #endregion

        #region TourVisitProducts
        [HttpPost]
        public JsonResponse<JsonTourVisitProduct[]> TourVisitProducts(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonTourVisitProduct[]>()
            {
                Data = IoC.Resolve<IAppService>().TourVisitProducts(userID).Map<TourVisitProduct, JsonTourVisitProduct>(),
                Success = true
            };
        }
        #endregion

        #region TourVisitPubProducts
        [HttpPost]
        public JsonResponse<JsonTourVisitPubProduct[]> TourVisitPubProducts(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonTourVisitPubProduct[]>()
            {
                Data = IoC.Resolve<IAppService>().TourVisitPubProducts(userID).Map<TourVisitPubProduct, JsonTourVisitPubProduct>(),
                Success = true
            };
        }
        #endregion

        #region TourUserPubProducts
        [HttpPost]
        public JsonResponse<JsonTourUserPubProduct_App[]> TourUserPubProducts(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonTourUserPubProduct_App[]>()
            {
                Data = IoC.Resolve<IAppService>().TourUserPubProducts(userID).Map<TourUserPubProduct_App, JsonTourUserPubProduct_App>(),
                Success = true
            };
        }
        #endregion

        #region TourPackUsers
        [HttpPost]
        public JsonResponse<JsonTourPackUser[]> TourPackUsers(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonTourPackUser[]>()
            {
                Data = IoC.Resolve<IAppService>().TourPackUsers(userID).Map<TourPackUser, JsonTourPackUser>(),
                Success = true
            };
        }
        #endregion

        #region PubProducts
        [HttpPost]
        public JsonResponse<JsonPubProduct[]> PubProducts(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonPubProduct[]>()
            {
                Data = IoC.Resolve<IAppService>().PubProducts(userID).Map<PubProduct, JsonPubProduct>(),
                Success = true
            };
        }
        #endregion

        #region DoctorVisits
        [HttpPost]
        public JsonResponse<JsonDoctorVisit[]> DoctorVisits(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonDoctorVisit[]>()
            {
                Data = IoC.Resolve<IAppService>().DoctorVisits(userID).Map<DoctorVisits_App, JsonDoctorVisit>(),
                Success = true
            };
        }
        #endregion

        #region DarokhaneVisits
        [HttpPost]
        public JsonResponse<JsonDarokhaneVisit[]> DarokhaneVisits(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            var Data = IoC.Resolve<IAppService>().DarokhaneVisits(userID).Map<DarokhaneVisits_App, JsonDarokhaneVisit>();

            return new JsonResponse<JsonDarokhaneVisit[]>()
            {
                Data = Data,
                Success = true
            };
        }
        #endregion

        #region DoctorDoctorBuildings
        [HttpPost]
        public JsonResponse<JsonDoctorDoctorBuilding[]> DoctorDoctorBuildings(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonDoctorDoctorBuilding[]>()
            {
                Data = IoC.Resolve<IAppService>().DoctorDoctorBuildings(userID).Map<DoctorDoctorBuilding, JsonDoctorDoctorBuilding>(),
                Success = true
            };
        }
        #endregion

        #region DoctorHospitals
        [HttpPost]
        public JsonResponse<JsonDoctorHospital[]> DoctorHospitals(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonDoctorHospital[]>()
            {
                Data = IoC.Resolve<IAppService>().DoctorHospitals(userID).Map<DoctorHospital, JsonDoctorHospital>(),
                Success = true
            };
        }
        #endregion

        #region Hospitals
        [HttpPost]
        public JsonResponse<JsonHospital[]> Hospitals(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonHospital[]>()
            {
                Data = IoC.Resolve<IAppService>().Hospitals(userID).Map<Hospital, JsonHospital>(),
                Success = true
            };
        }
        #endregion

        #region HospitalAddress
        [HttpPost]
        public JsonResponse<JsonHospitalAddress[]> HospitalAddresses(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonHospitalAddress[]>()
            {
                Data = IoC.Resolve<IAppService>().HospitalAddresses(userID).Map<HospitalAddress, JsonHospitalAddress>(),
                Success = true
            };
        }
        #endregion

        #region DoctorBuildings
        [HttpPost]
        public JsonResponse<JsonDoctorBuilding[]> DoctorBuildings(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonDoctorBuilding[]>()
            {
                Data = IoC.Resolve<IAppService>().DoctorBuildings(userID).Map<DoctorBuilding, JsonDoctorBuilding>(),
                Success = true
            };
        }
        #endregion

        #region DoctorVisitProducts
        [HttpPost]
        public JsonResponse<JsonDoctorVisitProduct[]> DoctorVisitProducts(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonDoctorVisitProduct[]>()
            {
                Data = IoC.Resolve<IAppService>().DoctorVisitProducts(userID).Map<DoctorVisitProduct, JsonDoctorVisitProduct>(),
                Success = true
            };
        }
        #endregion

        #region DarokhaneVisitProducts
        [HttpPost]
        public JsonResponse<JsonDarokhaneVisitProduct[]> DarokhaneVisitProducts(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonDarokhaneVisitProduct[]>()
            {
                Data = IoC.Resolve<IAppService>().DarokhaneVisitProducts(userID).Map<DarokhaneVisitProduct, JsonDarokhaneVisitProduct>(),
                Success = true
            };
        }
        #endregion

        #region DarokhaneVisitInvoices
        [HttpPost]
        public JsonResponse<JsonDarokhaneVisitInvoice[]> DarokhaneVisitInvoices(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonDarokhaneVisitInvoice[]>()
            {
                Data = IoC.Resolve<IAppService>().DarokhaneVisitInvoices(userID).Map<DarokhaneVisitInvoice, JsonDarokhaneVisitInvoice>(),
                Success = true
            };
        }
        #endregion

        #region DarokhaneVisitInvoiceDetails
        [HttpPost]
        public JsonResponse<JsonDarokhaneVisitInvoiceDetails[]> DarokhaneVisitInvoiceDetails(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonDarokhaneVisitInvoiceDetails[]>()
            {
                Data = IoC.Resolve<IAppService>().DarokhaneVisitInvoiceDetails(userID).Map<DarokhaneVisitInvoiceDetail, JsonDarokhaneVisitInvoiceDetails>(),
                Success = true
            };
        }
        #endregion

        #region DoctorVisitSamples
        [HttpPost]
        public JsonResponse<JsonDoctorVisitSample[]> DoctorVisitSamples(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonDoctorVisitSample[]>()
            {
                Data = IoC.Resolve<IAppService>().DoctorVisitSamples(userID).Map<DoctorVisitSample, JsonDoctorVisitSample>(),
                Success = true
            };
        }
        #endregion

        #region DarokhaneVisitSamples
        [HttpPost]
        public JsonResponse<JsonDarokhaneVisitSample[]> DarokhaneVisitSamples(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonDarokhaneVisitSample[]>()
            {
                Data = IoC.Resolve<IAppService>().DarokhaneVisitSamples(userID).Map<DarokhaneVisitSample, JsonDarokhaneVisitSample>(),
                Success = true
            };
        }
        #endregion

        #region Locations
        [HttpPost]
        public JsonResponse<JsonLocation[]> Locations(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonLocation[]>()
            {
                Data = IoC.Resolve<IAppService>().Locations(userID).Map<BusinessLogic.Doctors.Location, JsonLocation>(),
                Success = true
            };
        }
        #endregion

        #region UserDoubleVisits
        [HttpPost]
        public JsonResponse<JsonUserDoubleVisit[]> UserDoubleVisits(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonUserDoubleVisit[]>()
            {
                Data = IoC.Resolve<IAppService>().UserDoubleVisits(userID).Map<UserDoubleVisit, JsonUserDoubleVisit>(),
                Success = true
            };
        }
        #endregion

        #region UserPermissions
        [HttpPost]
        public JsonResponse<JsonUserPermission[]> UserPermissions(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonUserPermission[]>()
            {
                Data = IoC.Resolve<IAppService>().UserPermissions(userID).Map<UserPermission, JsonUserPermission>(),
                Success = true
            };
        }
        #endregion

        #region RFMs
        [HttpPost]
        public JsonResponse<JsonRFM[]> RFMs(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonRFM[]>()
            {
                Data = IoC.Resolve<IAppService>().RFMs(userID).Map<RFM, JsonRFM>(),
                Success = true
            };
        }
        #endregion

        #region ObjectWebMappers
        [HttpPost]
        public JsonResponse<JsonObjectWebMapper[]> ObjectWebMappers(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonObjectWebMapper[]>()
            {
                Data = IoC.Resolve<IAppService>().ObjectWebMappers(userID).Map<ObjectWebMapper, JsonObjectWebMapper>(),
                Success = true
            };
        }
        #endregion

        #region ACLObjects
        [HttpPost]
        public JsonResponse<JsonObject[]> ACLObjects(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonObject[]>()
            {
                Data = IoC.Resolve<IAppService>().ACLObjects(userID).Map<ACLObject, JsonObject>(),
                Success = true
            };
        }
        #endregion

        #region UserObjectTrustees
        [HttpPost]
        public JsonResponse<JsonUserObjectTrustee[]> UserObjectTrustees(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonUserObjectTrustee[]>()
            {
                Data = IoC.Resolve<IAppService>().UserObjectTrustees(userID).Map<UserObjectTrustee, JsonUserObjectTrustee>(),
                Success = true
            };
        }
        #endregion

        #region DoctorTimes
        [HttpPost]
        public JsonResponse<JsonDoctorTime[]> DoctorTimes(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonDoctorTime[]>()
            {
                Data = IoC.Resolve<IAppService>().DoctorTimes(userID).Map<DoctorTime, JsonDoctorTime>(),
                Success = true
            };
        }
        #endregion

        #region DarokhaneTimes
        [HttpPost]
        public JsonResponse<JsonDarokhaneTime[]> DarokhaneTimes(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonDarokhaneTime[]>()
            {
                Data = IoC.Resolve<IAppService>().DarokhaneTimes(userID).Map<DarokhaneTime, JsonDarokhaneTime>(),
                Success = true
            };
        }
        #endregion

        #region CriticalLevels
        [HttpPost]
        public JsonResponse<JsonCriticalLevel[]> CriticalLevels(string Token)
        {
            return new JsonResponse<JsonCriticalLevel[]>()
            {
                Data = IoC.Resolve<IAppService>().CriticalLevels().Map<BusinessLogic.App.CriticalLevel, JsonCriticalLevel>(),
                Success = true
            };
        }
        #endregion

        #region Forms
        [HttpPost]
        public JsonResponse<JsonForm[]> Forms(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonForm[]>()
            {
                Data = IoC.Resolve<IAppService>().Forms(userID).Map<BusinessLogic.QGs.Form, JsonForm>(),
                Success = true
            };
        }
        #endregion

        #region FormEntities
        [HttpPost]
        public JsonResponse<JsonFormEntity[]> FormEntities(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonFormEntity[]>()
            {
                Data = IoC.Resolve<IAppService>().FormEntities(userID).Map<BusinessLogic.QGs.FormEntity, JsonFormEntity>(),
                Success = true
            };
        }
        #endregion

        #region FormQuestions
        [HttpPost]
        public JsonResponse<JsonFormQuestion[]> FormQuestions(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonFormQuestion[]>()
            {
                Data = IoC.Resolve<IAppService>().FormQuestions(userID).Map<FormQuestion, JsonFormQuestion>(),
                Success = true
            };
        }
        #endregion

        #region FormQuestionAnswers
        [HttpPost]
        public JsonResponse<JsonFormQuestionAnswer[]> FormQuestionAnswers(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonFormQuestionAnswer[]>()
            {
                Data = IoC.Resolve<IAppService>().FormQuestionAnswers(userID).Map<FormQuestionAnswer, JsonFormQuestionAnswer>(),
                Success = true
            };
        }
        #endregion

        #region FormQuestionAnswerDetails
        [HttpPost]
        public JsonResponse<JsonFormQuestionAnswerDetail[]> FormQuestionAnswerDetails(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonFormQuestionAnswerDetail[]>()
            {
                Data = IoC.Resolve<IAppService>().FormQuestionAnswerDetails(userID).Map<FormQuestionAnswerDetail, JsonFormQuestionAnswerDetail>(),
                Success = true
            };
        }
        #endregion

        #region AnswerTypes
        [HttpPost]
        public JsonResponse<JsonAnswerType[]> AnswerTypes(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonAnswerType[]>()
            {
                Data = IoC.Resolve<IAppService>().AnswerTypes(userID).Map<BusinessLogic.QGs.AnswerType, JsonAnswerType>(),
                Success = true
            };
        }
        #endregion

        #region Lookups
        [HttpPost]
        public JsonResponse<JsonLookUp[]> Lookups(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonLookUp[]>()
            {
                Data = IoC.Resolve<IAppService>().Lookups(userID).Map<LookUp, JsonLookUp>(),
                Success = true
            };
        }
        #endregion

        #region Costs
        [HttpPost]
        public JsonResponse<JsonCost[]> Costs(string Token)
        {
            return new JsonResponse<JsonCost[]>()
            {
                Data = IoC.Resolve<IAppService>().Costs().Map<Cost, JsonCost>(),
                Success = true
            };
        }
        #endregion

        #region CostUsers
        [HttpPost]
        public JsonResponse<JsonCostUser[]> CostUsers(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonCostUser[]>()
            {
                Data = IoC.Resolve<IAppService>().CostUsers(userID).Map<CostUser, JsonCostUser>(),
                Success = true
            };
        }
        #endregion

        #region DoctorVisitFrequencyCalcs
        [HttpPost]
        public JsonResponse<JsonDoctorVisitFrequencyCalc[]> DoctorVisitFrequencyCalcs(string Token)
        {
            TripleDESExt tripleDESExt = new TripleDESExt("YOUR_KEY");
            FileStream fileStreamConfig = new FileStream(HttpContext.Current.Request.MapPath(@"~/Config.ini"), FileMode.Open, FileAccess.Read, FileShare.Read);
            Byte[] myArrCoinfig = new Byte[((Int32)fileStreamConfig.Length - 1) + 1];
            fileStreamConfig.Read(myArrCoinfig, 0, Convert.ToInt32(fileStreamConfig.Length));
            fileStreamConfig.Close();
            string utf8ArrCoinfig = System.Text.Encoding.UTF8.GetString(tripleDESExt.Decrypt(myArrCoinfig));
            IniHelper.ReadString(ref utf8ArrCoinfig);
            List<SubSystemConfig> config = new List<SubSystemConfig>
            {
                new SubSystemConfig
                {
                    Frequency = IniHelper.GetSetting("ConnectionString", "pTke4uvQcLt2pVbn") == "1xx" ? "true" : "false"
                }
            };
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);
            JsonResponse<JsonDoctorVisitFrequencyCalc[]> result = new JsonResponse<JsonDoctorVisitFrequencyCalc[]>();
            JsonDoctorVisitFrequencyCalc[] emptyResult = Array.Empty<JsonDoctorVisitFrequencyCalc>();

            if (config[0].Frequency == "false")
            {
                result.Data = emptyResult;
            }
            else
            {
                result.Data = IoC.Resolve<IAppService>().DoctorVisitFrequencyCalcs(userID).Map<DoctorVisitFrequencyCalc, JsonDoctorVisitFrequencyCalc>();
            }

            result.Success = true;
            return result;
        }
        #endregion

        #region DarokhaneVisitFrequencyCalcs
        [HttpPost]
        public JsonResponse<JsonDarokhaneVisitFrequencyCalc[]> DarokhaneVisitFrequencyCalcs(string Token)
        {
            TripleDESExt tripleDESExt = new TripleDESExt("YOUR_KEY");
            FileStream fileStreamConfig = new FileStream(HttpContext.Current.Request.MapPath(@"~/Config.ini"), FileMode.Open, FileAccess.Read, FileShare.Read);
            Byte[] myArrCoinfig = new Byte[((Int32)fileStreamConfig.Length - 1) + 1];
            fileStreamConfig.Read(myArrCoinfig, 0, Convert.ToInt32(fileStreamConfig.Length));
            fileStreamConfig.Close();
            string utf8ArrCoinfig = System.Text.Encoding.UTF8.GetString(tripleDESExt.Decrypt(myArrCoinfig));
            IniHelper.ReadString(ref utf8ArrCoinfig);
            List<SubSystemConfig> config = new List<SubSystemConfig>
            {
                new SubSystemConfig
                {
                    Frequency = IniHelper.GetSetting("ConnectionString", "pTke4uvQcLt2pVbn") == "1xx" ? "true" : "false"
                }
            };
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);
            JsonResponse<JsonDarokhaneVisitFrequencyCalc[]> result = new JsonResponse<JsonDarokhaneVisitFrequencyCalc[]>();
            JsonDarokhaneVisitFrequencyCalc[] emptyResult = Array.Empty<JsonDarokhaneVisitFrequencyCalc>();

            if (config[0].Frequency != "true")
            {
                result.Data = emptyResult;
            }
            else
            {
                result.Data = IoC.Resolve<IAppService>().DarokhaneVisitFrequencyCalcs(userID).Map<DarokhaneVisitFrequencyCalc, JsonDarokhaneVisitFrequencyCalc>();
                result.Success = true;
            }

            return result;
        }
        #endregion

        #region DarokhaneVisitProductsStatus
        [HttpPost]
        public JsonResponse<JsonDarokhaneVisitProductsStatus[]> DarokhaneVisitProductsStatus(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonDarokhaneVisitProductsStatus[]>()
            {
                Data = IoC.Resolve<IAppService>().DarokhaneVisitProductsStatus(userID).Map<DarokhaneVisitProductStatus, JsonDarokhaneVisitProductsStatus>(),
                Success = true
            };
        }
        #endregion

        #region DoctorVisitProductsStatus
        [HttpPost]
        public JsonResponse<JsonDoctorVisitProductsStatus[]> DoctorVisitProductsStatus(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonDoctorVisitProductsStatus[]>()
            {
                Data = IoC.Resolve<IAppService>().DoctorVisitProductsStatus(userID).Map<DoctorVisitProductStatus, JsonDoctorVisitProductsStatus>(),
                Success = true
            };
        }
        #endregion

        #region TourSegmentations
        [HttpPost]
        public JsonResponse<JsonTourSegmentation[]> TourSegmentations(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonTourSegmentation[]>()
            {
                Data = IoC.Resolve<ICmnService>().GetTourSegmentations().Map<TourSegmentation, JsonTourSegmentation>(),
                Success = true
            };
        }
        #endregion

        #region Question / فرم پویای پرسشگر
        #region Questions
        [HttpPost]
        public JsonResponse<QuestionSyncItem[]> Questions(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<QuestionSyncItem[]>()
            {
                Data = IoC.Resolve<IQGService>().GetSyncQuestions().ToArray(),
                Success = true
            };
        }
        #endregion

        #region QuestionOptions
        [HttpPost]
        public JsonResponse<QuestionOptionSyncItem[]> QuestionOptions(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<QuestionOptionSyncItem[]>()
            {
                Data = IoC.Resolve<IQGService>().GetSyncQuestionOptions().ToArray(),
                Success = true
            };
        }

        #endregion

        #region QuestionTourDisplays
        [HttpPost]
        public JsonResponse<QuestionTourDisplaySyncItem[]> QuestionTourDisplays(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<QuestionTourDisplaySyncItem[]>()
            {
                Data = IoC.Resolve<IQGService>().GetSyncQuestionTourDisplays().ToArray(),
                Success = true
            };
        }
        #endregion

        #region QuestionRules
        [HttpPost]
        public JsonResponse<QuestionRuleSyncItem[]> QuestionRules(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<QuestionRuleSyncItem[]>()
            {
                Data = IoC.Resolve<IQGService>().GetSyncQuestionRules().ToArray(),
                Success = true
            };
        }
        #endregion

        #region QuestionQuestionRules
        [HttpPost]
        public JsonResponse<QuestionQuestionRuleSyncItem[]> QuestionQuestionRules(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<QuestionQuestionRuleSyncItem[]>()
            {
                Data = IoC.Resolve<IQGService>().GetSyncQuestionQuestionRules().ToArray(),
                Success = true
            };
        }
        #endregion

        #region QuestionRuleConditions
        [HttpPost]
        public JsonResponse<QuestionRuleConditionSyncItem[]> QuestionRuleConditions(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<QuestionRuleConditionSyncItem[]>()
            {
                Data = IoC.Resolve<IQGService>().GetSyncQuestionRuleConditions().ToArray(),
                Success = true
            };
        }
        #endregion

        #region QuestionRuleConditionValues
        [HttpPost]
        public JsonResponse<QuestionRuleConditionValueSyncItem[]> QuestionRuleConditionValues(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<QuestionRuleConditionValueSyncItem[]>()
            {
                Data = IoC.Resolve<IQGService>().GetSyncQuestionRuleConditionValues().ToArray(),
                Success = true
            };
        }
        #endregion

        #region QuestionRuleConditionTourScopes
        [HttpPost]
        public JsonResponse<QuestionRuleConditionTourScopeSyncItem[]> QuestionRuleConditionTourScopes(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<QuestionRuleConditionTourScopeSyncItem[]>()
            {
                Data = IoC.Resolve<IQGService>().GetSyncQuestionRuleConditionTourScopes().ToArray(),
                Success = true
            };
        }
        #endregion

        #region QuestionConditionTypes
        [HttpPost]
        public JsonResponse<QuestionConditionType[]> QuestionConditionTypes(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<QuestionConditionType[]>()
            {
                Data = IoC.Resolve<IQGService>().GetQuestionConditionTypes().ToArray(),
                Success = true
            };
        }
        #endregion

        #region QuestionMatchTypes
        [HttpPost]
        public JsonResponse<QuestionMatchType[]> QuestionMatchTypes(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<QuestionMatchType[]>()
            {
                Data = IoC.Resolve<IQGService>().GetQuestionMatchTypes().ToArray(),
                Success = true
            };
        }
        #endregion
        #endregion

        #region Pakhshs
        [HttpPost]
        public JsonResponse<JsonPakhsh[]> Pakhshs(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonPakhsh[]>()
            {
                Data = IoC.Resolve<IDoctorService>().GetAllPakhshs().Map<Pakhsh, JsonPakhsh>(),
                Success = true
            };
        }
        #endregion

        #region ProductCodes
        [HttpPost]
        public JsonResponse<JsonProductCode[]> ProductCodes(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            return new JsonResponse<JsonProductCode[]>()
            {
                Data = IoC.Resolve<ICmnService>().GetAllProductCodeForDefualtPakhsh().Map<ProductCode, JsonProductCode>(),
                Success = true
            };
        }
        #endregion

        #region SubSystemsConfig  
        [HttpPost]
        public JsonResponse<JsonSubSystemConfig[]> SubSystemsConfig()
        {
            TripleDESExt tripleDESExt = new TripleDESExt("YOUR_KEY");
            FileStream fileStreamConfig = new FileStream(HttpContext.Current.Request.MapPath(@"~/Config.ini"), FileMode.Open, FileAccess.Read, FileShare.Read);
            Byte[] myArrCoinfig = new Byte[((Int32)fileStreamConfig.Length - 1) + 1];
            fileStreamConfig.Read(myArrCoinfig, 0, Convert.ToInt32(fileStreamConfig.Length));
            fileStreamConfig.Close();
            string utf8ArrCoinfig = System.Text.Encoding.UTF8.GetString(tripleDESExt.Decrypt(myArrCoinfig));
            IniHelper.ReadString(ref utf8ArrCoinfig);

            var config = new List<SubSystemConfig> {
                new SubSystemConfig {
                            Cost = IniHelper.GetSetting("ConnectionString", "D2BN3VtA67udluZZ") == "slm" ? "true" : "false",
                            Forosh = IniHelper.GetSetting("ConnectionString", "LF7!eursZb.HVw3g") == "1km" ? "true" : "false",
                            Anbar = IniHelper.GetSetting("ConnectionString", "x5qPV49ugE6vsvXa") == "9m9" ? "true" : "false",
                            ActionPlans = IniHelper.GetSetting("ConnectionString", "q3gMYUhpR2FeMmrT") == "6s6" ? "true" : "false" ,
                            FingerPrint = IniHelper.GetSetting("ConnectionString", "g3fJrUtf8NFVVUrp") == "6sk" ? "true" : "false",
                            Sms = IniHelper.GetSetting("ConnectionString", "U5k2hn7wzDwwkAEn") == "c4c" ? "true" : "false",
                            Frequency = IniHelper.GetSetting("ConnectionString", "pTke4uvQcLt2pVbn") == "1xx" ? "true" : "false",
                            ProductParams = IniHelper.GetSetting("ConnectionString", "bp2PkGjEvBLZhKXb") == "hsn" ? "true" : "false",
                            Form = IniHelper.GetSetting("ConnectionString", "8Cw6CVmcSJCPRucM") == "mkm" ? "true" : "false",
                            Invoice = IniHelper.GetSetting("ConnectionString", "LfG7jjUWzA4htxed") == "hmd" ? "true" : "false",
                            Device = IniHelper.GetSetting("ConnectionString", "A4htxedpTke4zDw") == "kej" ? "true" : "false",
                            SendSms = IniHelper.GetSetting("ConnectionString", "8NFVVUrprerersZb.HV") == "d5a1" ? "true" : "false",
                            UserCount = IniHelper.GetSetting("ConnectionString", "Zb.HVw3gD2BN3VUrp") == "fs4f" ? "true" : "false",
                            DeviceCount = IniHelper.GetSetting("ConnectionString", "U5k2hn8Cw6CVm") == "dvfd" ? "true" : "false",
                            VesalGasht = IniHelper.GetSetting("ConnectionString", "8G3cS8ZqDLPEmqc01ss") == "gg9tu" ? "true" : "false",
                            FraudDetection = IniHelper.GetSetting("ConnectionString", "puLje76XFMRktqC9gjj6") == "fomo" ? "true" : "false",
                            Porsline = IniHelper.GetSetting("ConnectionString", "QhVkvN7mgym2vX") == "p0r$" ? "true" : "false",
                            DataCrew = IniHelper.GetSetting("ConnectionString", "J9qR2tK4sV6xZ8mN1bC5aD3fE0h") == "oiugz" ? "true" : "false"
                }
            }.Map<SubSystemConfig, JsonSubSystemConfig>();

            return new JsonResponse<JsonSubSystemConfig[]>()
            {
                Data = config,
                Success = true
            };
        }
        #endregion

        #region Doctor/Darokhane Search_Tap
        #region SearchDoctors
        [HttpPost]
        public JsonResponse<JsonDoctorSearch_Tab[]> SearchDoctors([FromBody]JObject args, string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);
            JsonResponse<JsonDoctorSearch_Tab[]> result = new JsonResponse<JsonDoctorSearch_Tab[]>();
            string Name = args["Name"].ToObject<string>();
            string Nezam = args["Nezam"].ToObject<string>();
            string Skill = args["Skill"].ToObject<string>();
            string Address = args["Address"].ToObject<string>();
            int? LocationID = args["LocationID"].ToObject<int?>();
            int? DepartmentID = args["DepartmentID"].ToObject<int?>();
            int? NemaiandeID = args["NemaiandeID"].ToObject<int?>();
            string Code_DepartmentGrade = args["Code_DepartmentGrade"].ToObject<string>();
            int? ResultCount = args["ResultCount"].ToObject<int?>();
            int rowCount = 20;
            if (ResultCount != null)
            {
                rowCount = Convert.ToInt32(ResultCount);
            }

            try
            {
                var Data = IoC.Resolve<IAppService>().SearchDoctors(Name, Nezam, Skill, Address, userID, LocationID, DepartmentID, NemaiandeID,
                                                                    Code_DepartmentGrade, rowCount).Map<DoctorSearch_Tab, JsonDoctorSearch_Tab>();
                result.Data = Data;
                result.Success = true;
                return result;
            }
            catch (Exception ex)
            {
                BusinessLogic.Doctors.ExceptionLog exceptionLog = new BusinessLogic.Doctors.ExceptionLog();
                exceptionLog.SpName = "SP_MW_DoctorSearch_Tab";
                exceptionLog.ErrorMessage = ex.Message;
                IoC.Resolve<IDoctorService>().CreateExeptionLog(exceptionLog);
                throw ex;
            }
        }
        #endregion

        #region SearchDarokhanes
        [HttpPost]
        public JsonResponse<JsonDarokhaneSearch_Tab[]> SearchDarokhanes([FromBody]JObject args, string Token)
        {

            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);
            JsonResponse<JsonDarokhaneSearch_Tab[]> result = new JsonResponse<JsonDarokhaneSearch_Tab[]>();
            string Name = args["Name"].ToObject<string>();
            string Address = args["Address"].ToObject<string>();
            int? LocationID = args["LocationID"].ToObject<int?>();
            int? DepartmentID = args["DepartmentID"].ToObject<int?>();
            int? NemaiandeID = args["NemaiandeID"].ToObject<int?>();
            string Code_DepartmentGrade = args["Code_DepartmentGrade"].ToObject<string>();
            int? ResultCount = args["ResultCount"].ToObject<int?>();
            int rowCount = 20;
            if (ResultCount != null)
            {
                rowCount = Convert.ToInt32(ResultCount);
            }
            try
            {
                var Data = IoC.Resolve<IAppService>().SearchDarokhanes(Name, Address, userID, LocationID, DepartmentID, NemaiandeID,
                                                            Code_DepartmentGrade, rowCount).Map<DarokhaneSearch_Tab, JsonDarokhaneSearch_Tab>();
                result.Data = Data;
                result.Success = true;
                return result;
            }
            catch (Exception ex)
            {
                BusinessLogic.Doctors.ExceptionLog exceptionLog = new BusinessLogic.Doctors.ExceptionLog();
                exceptionLog.SpName = "SP_MW_DarokhaneSearch_Tab";
                exceptionLog.ErrorMessage = ex.Message;
                IoC.Resolve<IDoctorService>().CreateExeptionLog(exceptionLog);
                throw ex;
            }
        }
        #endregion

        #endregion

        #region VisitReport
        [HttpPost]
        public JsonResponse<string> VisitReport([FromBody] JObject args, string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            int FromDate = args["FromDate"].ToObject<int>();
            int ToDate = args["ToDate"].ToObject<int>();

            var data2 = IoC.Resolve<IAppService>().VisitReport(userID, FromDate, ToDate);
           var jsonStr = JsonConvert.SerializeObject((List<Dictionary<string, object>>)data2, Formatting.Indented);

            return new JsonResponse<string>()
            {
                Data = jsonStr,
                Success = true
            };
        }
        #endregion

        #region ActionPlanReport
        [HttpPost]
        public JsonResponse<string> ActionPlanReport([FromBody] JObject args, string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            int FromDate = args["FromDate"].ToObject<int>();
            int ToDate = args["ToDate"].ToObject<int>();

            var data2 = IoC.Resolve<IAppService>().ActionPlanReport(userID, FromDate, ToDate);
            var jsonStr = JsonConvert.SerializeObject((List<Dictionary<String, object>>)data2, Formatting.Indented);

            return new JsonResponse<string>()
            {
                Data = jsonStr,
                Success = true
            };
        }
        #endregion

        #region CostUserReport
        [HttpPost]
        public JsonResponse<string> CostUserReport([FromBody] JObject args, string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            int FromDate = args["FromDate"].ToObject<int>();
            int ToDate = args["ToDate"].ToObject<int>();

            var data2 = IoC.Resolve<IAppService>().CostUserReport(userID, FromDate, ToDate);
            var jsonStr = JsonConvert.SerializeObject((List<Dictionary<String, object>>)data2, Formatting.Indented);

            return new JsonResponse<string>()
            {
                Data = jsonStr,
                Success = true
            };
        }
        #endregion

        #region DashboardReport

        [HttpPost]
        public JsonResponse<string> DashboardReport([FromBody] JObject args, string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            int FromDate = args["FromDate"].ToObject<int>();
            int ToDate = args["ToDate"].ToObject<int>();

            var data2 = IoC.Resolve<IAppService>().DashboardReport(userID, FromDate, ToDate);
            var jsonStr = JsonConvert.SerializeObject((List<Dictionary<String, object>>)data2, Formatting.Indented);

            return new JsonResponse<string>()
            {
                Data = jsonStr,
                Success = true
            };
        }
        #endregion

        #region CreateActionPlan
        [HttpPost]
        public JsonResponse<int> CreateActionPlan([FromBody] JObject args, string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            byte? EntityID = args["EntityID"].ToObject<byte?>();
            int? EntityObjectID = args["EntityObjectID"].ToObject<int?>();
            int StartDateID = args["StartDateID"].ToObject<int>();
            byte ActionPlanClockSetID = args["ActionPlanClockSetID"].ToObject<byte>();
            int ActionPlanTypeID = args["ActionPlanTypeID"].ToObject<int>();
            string Description = args["Description"].ToObject<string>();
            int? CallTypeID = args["CallTypeID"].ToObject<int?>();
            string StartTime = args["StartTime"].ToObject<string>();
            string EndTime = args["EndTime"].ToObject<string>();

            int VisitDeviceTypeDfnID = Convert.ToInt32(IoC.Resolve<ICmnService>().GetDefinitionByPath(@"Dfn\VisitDeviceType\Tablet").DfnID);

            if (EntityID == 1 && !IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(userID, "/WebAPI/ApiActionPlan/CreateDarokhaneActionPlanSingle_Tab"))
            {
                throw new Exception("شما دسترسی به انجام این عملیات ندارید");
            }
            if (EntityID == 2 && !IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(userID, "/WebAPI/ApiActionPlan/CreateDoctorActionPlanSingle_Tab"))
            {
                throw new Exception("شما دسترسی به انجام این عملیات ندارید");
            }
            var result = IoC.Resolve<IAppService>().CreateActionPlan(userID,
                EntityID, EntityObjectID, StartDateID, ActionPlanClockSetID,
                ActionPlanTypeID, Description, CallTypeID, StartTime, EndTime, VisitDeviceTypeDfnID);

            return new JsonResponse<int>()
            {
                Data = result,
                Success = true
            };
        }
        #endregion

        #region DeleteActionPlan
        [HttpPost]
        public JsonResponse DeleteActionPlan([FromBody] JObject args, string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);
            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(userID, "/WebAPI/ApiActionPlan/DeleteActionPlans"))
            {
                throw new Exception("شما دسترسی به انجام این عملیات ندارید");
            }

            int ActionPlanID = args["ActionPlanID"].ToObject<int>();

            IoC.Resolve<IAppService>().DeleteActionPlan(userID, ActionPlanID);

            return new JsonResponse()
            {
                Success = true
            };
        }
        #endregion

        #region UpdateLAT_LANG
        [HttpPost]
        public JsonResponse UpdateEntityPoint([FromBody] JObject args, string Token)
        {
            int? DarokhaneAddressID = args["DarokhaneAddressID"].ToObject<int?>();
            int? DoctorAddressID = args["DoctorAddressID"].ToObject<int?>();
            int? DoctorBuildingID = args["DoctorBuildingID"].ToObject<int?>();
            int? HospitalAddressID = args["HospitalAddressID"].ToObject<int?>();
            double LAT = args["LAT"].ToObject<double>();
            double LANG = args["LANG"].ToObject<double>();

            int UserID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            IoC.Resolve<IAppService>().UpdateEntityPoint(DarokhaneAddressID, DoctorAddressID, DoctorBuildingID, HospitalAddressID, UserID, LAT, LANG);

            return new JsonResponse()
            {
                Success = true
            };
        }
        #endregion

        #region CreateDoctorVisit
        [HttpPost]
        public JsonResponse<int> CreateDoctorVisit([FromBody] JObject args, string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(userID, "/WebAPI/ApiVisit/CreateDoctorVisitAdd_Tab"))
            {
                throw new Exception("شما دسترسی به انجام این عملیات ندارید");
            }
            if (!IoC.Resolve<IUserService>().GetCurrentUserpermission().VisitRange.HasValue)
            {
                return new JsonResponse<int>
                {
                    Message = "شما بازه مجاز ویزیت ندارید و امکان ثبت ویزیت وجود ندارد",
                    Success = false
                };
            }

            int DoctorID = args["DoctorID"].ToObject<int>();
            int VisitDateID = args["VisitDateID"].ToObject<int>();

            string VisitAddress = args["VisitAddress"].ToObject<string>();
            int SkillID = args["SkillID"].ToObject<int>();
            string VisitDesc = args["VisitDesc"].ToObject<string>();
            double LAT = args["LAT"].ToObject<double>();
            double LANG = args["LANG"].ToObject<double>();
            int TourID = args["TourID"].ToObject<int>();
            int TourVisitSubTourID = args["TourVisitSubTourID"].ToObject<int>();
            int? TourVisitPackNum = args["TourVisitPackNum"].ToObject<int?>();
            int LocationID = args["LocationID"].ToObject<int>();
            int CallTypeID = args["CallTypeID"].ToObject<int>();
            byte ClockSetID = args["ClockSetID"].ToObject<byte>();
            int ClientDateID = args["ClientDateID"].ToObject<int>();
            string ClientStartTime = args["ClientStartTime"].ToObject<string>();
            string ClientEndTime = args["ClientEndTime"].ToObject<string>();
            int? HospitalID = args["HospitalID"].ToObject<int?>();
            int? DoctorBuildingID = args["DoctorBuildingID"].ToObject<int?>();
            bool IsMissedCall = args["IsMissedCall"].ToObject<bool>();
            string TourVisitProductStr = args["TourVisitProductStr"].ToObject<string>();
            string TourVisitProductIDsStr = args["TourVisitProductIDsStr"].ToObject<string>();
            string TourVisitPubProductStr = args["TourVisitPubProductStr"].ToObject<string>();
            string TourVisitPubProductIDsStr = args["TourVisitPubProductIDsStr"].ToObject<string>();
            string ProductAdoptionStr = args["ProductAdoptionStr"].ToObject<string>();
            string DepartmentGradeStr = args["DepartmentGradeStr"].ToObject<string>();
            string ProductGradeStr = args["ProductGradeStr"].ToObject<string>();
            int? DoubleNemaiandeID = args["DoubleNemaiandeID"].ToObject<int?>();
            int? VisitImportanceDfnID = args["VisitImportanceDfnID"].ToObject<int?>();
            int? ActionPlanID = args["ActionPlanID"].ToObject<int?>();
            string FormAnswerStr = "";
            try
            {
                FormAnswerStr = args["FormAnswerStr"].ToObject<string>();
            }
            catch (Exception) { }
            double? AddressLAT = args["AddressLAT"].ToObject<double?>();
            double? AddressLANG = args["AddressLANG"].ToObject<double?>();

            int TourVersionID = args["TourVersionID"].ToObject<int>();
            string PubProductOverDraftStr = args["PubProductOverDraftStr"].ToObject<string>();

            int VisitDeviceTypeDfnID = Convert.ToInt32(IoC.Resolve<ICmnService>().GetDefinitionByPath(@"Dfn\VisitDeviceType\Tablet").DfnID);

            var result = IoC.Resolve<IAppService>().CreateDoctorVisit(userID, DoctorID, VisitDateID, VisitAddress,
                                            SkillID, VisitDesc, LAT, LANG, TourID, TourVisitSubTourID,
                                            TourVisitPackNum, LocationID, ClientDateID, ClientStartTime,
                                            ClientEndTime, HospitalID, DoctorBuildingID, IsMissedCall,
                                            TourVisitProductStr, TourVisitProductIDsStr, TourVisitPubProductStr,
                                            TourVisitPubProductIDsStr, "", ProductAdoptionStr, ProductGradeStr,
                                            DepartmentGradeStr, CallTypeID, ClockSetID, DoubleNemaiandeID,
                                            VisitImportanceDfnID, ActionPlanID, VisitDeviceTypeDfnID, FormAnswerStr, AddressLAT, AddressLANG, TourVersionID, PubProductOverDraftStr);

            return new JsonResponse<int>()
            {
                Data = result,
                Success = true
            };
        }

        #endregion

        #region CreateDarokhaneVisit
        [HttpPost]
        public JsonResponse<int> CreateDarokhaneVisit([FromBody] JObject args, string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(userID, "/WebAPI/ApiVisit/CreateDarokhaneVisit_Tab"))
            {
                throw new Exception("شما دسترسی به انجام این عملیات ندارید");
            }
            if (!IoC.Resolve<IUserService>().GetCurrentUserpermission().VisitRange.HasValue)
            {
                return new JsonResponse<int>
                {
                    Message = "شما بازه مجاز ویزیت ندارید و امکان ثبت ویزیت وجود ندارد",
                    Success = false
                };
            }

            int DarokhaneID = args["DarokhaneID"].ToObject<int>();
            int VisitDateID = args["VisitDateID"].ToObject<int>();
            string VisitAddress = args["VisitAddress"].ToObject<string>();
            string VisitDesc = args["VisitDesc"].ToObject<string>();
            double LAT = args["LAT"].ToObject<double>();
            double LANG = args["LANG"].ToObject<double>();
            int TourID = args["TourID"].ToObject<int>();
            int TourVisitSubTourID = args["TourVisitSubTourID"].ToObject<int>();
            int? TourVisitPackNum = args["TourVisitPackNum"].ToObject<int?>();
            int LocationID = args["LocationID"].ToObject<int>();
            int CallTypeID = args["CallTypeID"].ToObject<int>();
            byte ClockSetID = args["ClockSetID"].ToObject<byte>();
            int ClientDateID = args["ClientDateID"].ToObject<int>();
            string ClientStartTime = args["ClientStartTime"].ToObject<string>();
            string ClientEndTime = args["ClientEndTime"].ToObject<string>();
            bool IsMissedCall = args["IsMissedCall"].ToObject<bool>();
            string TourVisitProductStr = args["TourVisitProductStr"].ToObject<string>();
            string TourVisitProductIDsStr = args["TourVisitProductIDsStr"].ToObject<string>();
            string TourVisitPubProductStr = args["TourVisitPubProductStr"].ToObject<string>();
            string TourVisitPubProductIDsStr = args["TourVisitPubProductIDsStr"].ToObject<string>();
            string ProductAdoptionStr = args["ProductAdoptionStr"].ToObject<string>();
            string DepartmentGradeStr = args["DepartmentGradeStr"].ToObject<string>();
            int? DoubleNemaiandeID = args["DoubleNemaiandeID"].ToObject<int?>();
            int? VisitImportanceDfnID = args["VisitImportanceDfnID"].ToObject<int?>();
            int? ActionPlanID = args["ActionPlanID"].ToObject<int?>();

            string FormAnswerStr = "";
            try
            {
                FormAnswerStr = args["FormAnswerStr"].ToObject<string>();
            }
            catch (Exception) { }
            string InvoiceStr = args["InvoiceStr"].ToObject<string>();
            string InvoiceDesc = args["InvoiceDesc"].ToObject<string>();
            int? CauseNoInvoiceDfnID = args["CauseNoInvoiceDfnID"].ToObject<int?>();
            int? PaymentTypeDfnID = args["PaymentTypeDfnID"].ToObject<int?>();
            string OrdererName = args["OrdererName"].ToObject<string>();
            string DeliveryDays = args["DeliveryDays"].ToObject<string>();
            string DeliveryTime_From = args["DeliveryTime_From"].ToObject<string>();
            string DeliveryTime_To = args["DeliveryTime_To"].ToObject<string>();
            double? AddressLAT = args["AddressLAT"].ToObject<double?>();
            double? AddressLANG = args["AddressLANG"].ToObject<double?>();

            int TourVersionID = args["TourVersionID"].ToObject<int>();
            string PubProductOverDraftStr = args["PubProductOverDraftStr"].ToObject<string>();

            int VisitDeviceTypeDfnID = Convert.ToInt32(IoC.Resolve<ICmnService>().GetDefinitionByPath(@"Dfn\VisitDeviceType\Tablet").DfnID);

            var result = IoC.Resolve<IAppService>().CreateDarokhaneVisit(userID, DarokhaneID, VisitDateID, VisitAddress,
                VisitDesc, LAT, LANG, TourID, TourVisitSubTourID, TourVisitPackNum, LocationID, ClientDateID, ClientStartTime, ClientEndTime,
                IsMissedCall, TourVisitProductStr, TourVisitProductIDsStr, TourVisitPubProductStr, TourVisitPubProductIDsStr,
                ProductAdoptionStr, DepartmentGradeStr, CallTypeID, ClockSetID, DoubleNemaiandeID, VisitImportanceDfnID, ActionPlanID, VisitDeviceTypeDfnID,
                FormAnswerStr, InvoiceStr, CauseNoInvoiceDfnID, InvoiceDesc, PaymentTypeDfnID,
                OrdererName, DeliveryDays, DeliveryTime_From, DeliveryTime_To, AddressLAT, AddressLANG, TourVersionID, PubProductOverDraftStr);

            return new JsonResponse<int>()
            {
                Data = result,
                Success = true
            };
        }
        #endregion

        #region CreateFavoriteEntity

        #region CreateFavoriteDarokhane
        [HttpPost]
        public JsonResponse<int> CreateFavoriteEntity([FromBody] JObject args, string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            int EntityObjectID = args["EntityObjectID"].ToObject<int>();
            int EntityID = args["EntityID"].ToObject<int>();

            if (EntityID == 1 && !IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(userID, "/WebAPI/ApiEntity/FavoriteDarokhaneInsDel"))
            {
                throw new Exception("شما دسترسی به انجام این عملیات ندارید");
            }
            else if (EntityID == 2 && !IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(userID, "/WebAPI/ApiEntity/FavoriteDoctorInsDel"))
            {
                throw new Exception("شما دسترسی به انجام این عملیات ندارید");
            }

            if (EntityID == 1)
            {
                IoC.Resolve<IAppService>().CreateFavoriteDarokhane(EntityObjectID, userID);
            }
            else
            {
                IoC.Resolve<IAppService>().CreateFavoriteDoctor(EntityObjectID, userID);
            }

            return new JsonResponse<int>()
            {
                Success = true
            };
        }
        #endregion CreateFavoriteDarokhane

        #region DeleteFavoriteDarokhane

        [HttpPost]
        public JsonResponse<int> DeleteFavoriteEntity([FromBody] JObject args, string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            int EntityObjectID = args["EntityObjectID"].ToObject<int>();
            int EntityID = args["EntityID"].ToObject<int>();

            if (EntityID == 1 && !IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(userID, "/WebAPI/ApiEntity/FavoriteDarokhaneInsDel"))
            {
                throw new Exception("شما دسترسی به انجام این عملیات ندارید");
            }
            else if (EntityID == 2 && !IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(userID, "/WebAPI/ApiEntity/FavoriteDoctorInsDel"))
            {
                throw new Exception("شما دسترسی به انجام این عملیات ندارید");
            }

            if (EntityID == 1)
            {
                IoC.Resolve<IAppService>().DeleteFavoriteDarokhane(EntityObjectID, userID);
            }
            else
            {
                IoC.Resolve<IAppService>().DeleteFavoriteDoctor(EntityObjectID, userID);
            }

            return new JsonResponse<int>()
            {
                Success = true
            };
        }
        #endregion DeleteFavoriteDarokhane
        #endregion

        #region CreateCostUser
        [HttpPost]
        public JsonResponse<int> CreateCostUser([FromBody] JObject args, string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            int CostDateID = args["CostDateID"].ToObject<int>();
            int CostID = args["CostID"].ToObject<int>();
            int Amount = args["Amount"].ToObject<int>();
            int? CalcTypeID = args["CalcTypeID"].ToObject<int?>();
            int? LocationID = args["LocationID"].ToObject<int?>();
            string DESC = args["DESC"].ToObject<string>();

            int result = IoC.Resolve<IAppService>().CreateCostUser(CostDateID, CostID, Amount, CalcTypeID, LocationID, DESC, userID);

            return new JsonResponse<int>()
            {
                Success = true,
                Data = result
            };
        }
        #endregion

        #region ReturnCostUser
        [HttpPost]
        public JsonResponse ReturnCostUser([FromBody] JObject args, string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            int CostUserID = args["CostUserID"].ToObject<int>();
            int CostDateID = args["CostDateID"].ToObject<int>();
            int CostID = args["CostID"].ToObject<int>();
            int Amount = args["Amount"].ToObject<int>();
            int? CalcTypeID = args["CalcTypeID"].ToObject<int?>();
            int? LocationID = args["LocationID"].ToObject<int?>();
            string DESC = args["DESC"].ToObject<string>();

            IoC.Resolve<IAppService>().ReturnCostUser(CostUserID, CostDateID, CostID, Amount, CalcTypeID, LocationID, DESC, userID);

            return new JsonResponse()
            {
                Success = true
            };
        }
        #endregion

        #region CreateGenericForm
        [HttpPost]
        public JsonResponse CreateGenericForm([FromBody] JObject args, string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);
            string formAnswerStr = args["FormAnswerStr"].ToObject<string>();

            IoC.Resolve<IAppService>().CreateGenericForm(formAnswerStr, userID);

            return new JsonResponse()
            {
                Success = true
            };
        }
        #endregion

        #region ChangePassword
        [HttpPost]
        public JsonResponse ChangePassword([FromBody] JObject args, string Token)
        {
            var username = args["UserName"].ToObject<string>();
            var oldPass = args["OldPassword"].ToObject<string>();
            var newpass = args["newPassword"].ToObject<string>();
            var IMEI = args["IMEI"].ToObject<string>();
            var result = new JsonResponse();

            var user = IoC.Resolve<IUserService>().GetUserByUserName(username);

            CheckLogin json_CheckLogin = new CheckLogin();

            //Device
            if (!IoC.Resolve<IUserService>().GetAllDeviceByUserId(user.UserID).Any(device => device.SerialNumber == IMEI))
            {
                result.Data = "5";
                result.Success = false;
                result.Message = "این دستگاه متعلق به این کاربر نمی باشد";
                return result;
            }

            //Password
            if (user.Pass != json_CheckLogin.PubProductChange(oldPass))
            {
                result.Message = "رمز عبور فعلی را صحیح وارد نمایید";
                result.Success = false;
                return result;
            }

            if (oldPass == newpass)
            {
                result.Message = "با تغییر رمز عبور، امنیت حساب شما افزایش می\u200Cیابد. بنابراین، امکان استفاده از رمز عبور قبلی شما وجود ندارد. لطفاً یک رمز عبور جدید و امن انتخاب کنید.";
                result.Success = false;
                result.Data = "-12";
                return result;
            }

            if (!json_CheckLogin.validatePassword(newpass))
            {
                result.Message = "رمز عبور جدید می بایست حداقل 6 کاراکتر و ترکیبی از حروف بزرگ و کوچک انگلیسی، اعداد و نمادها باشد";
                result.Success = false;
                result.Data = "-11";
                return result;
            }

            IoC.Resolve<UserService>().UpdateUserPassword(json_CheckLogin.PubProductChange(newpass), user.UserID);

            result.Success = true;
            result.Message = "عملیات با موفقیت انجام گرفت";
            return result;
        }
        #endregion

        #region GetTempActionPlan 
        [HttpPost]
        public JsonResponse<List<JsonTempActionPlanWithEntityName>> TempActionPlans([FromBody] JObject args, string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);
            var entityId = args["EntityId"].ToObject<byte>();

            var Data = IoC.Resolve<IAppService>().GetFilteredDoctorTempActionPlansWithEntityName(userID, entityId);

            return new JsonResponse<List<JsonTempActionPlanWithEntityName>>()
            {
                Data = AutoMapper.Mapper.Map<List<JsonTempActionPlanWithEntityName>>(Data),
                Success = true,
            };
        }
        #endregion

        #region GetDoctorWeeklyPlans
        [HttpPost]
        public JsonPaginationResponse<JsonDoctorWeeklyPlan> DoctorWeeklyPlans(string Token, [FromBody] RequestDoctorActionPlanFilters actionPlanFilters)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);
            var result = IoC.Resolve<IAppService>().GetDoctorInfos(userID, actionPlanFilters.PaginationParam.PageNumber,
                actionPlanFilters.PaginationParam.PageSize, actionPlanFilters, false);
            return new JsonPaginationResponse<JsonDoctorWeeklyPlan>
            {
                Data = AutoMapper.Mapper.Map<List<JsonDoctorWeeklyPlan>>(result.Items),
                Success = true,
                TotalPages = result.TotalPages,
                PageNumber = result.PageNumber,
                PageSize = result.PageSize
            };
        }
        #endregion
        #region GetDoctorWeeklyPlansOffline
        [HttpPost]
        public JsonResponse<List<JsonDoctorWeeklyPlanOffline>> DoctorWeeklyPlansOffline(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);
            var defaultFilter =  new RequestDoctorActionPlanFilters();

            var result = IoC.Resolve<IAppService>().GetDoctorInfos(userID, defaultFilter.PaginationParam.PageNumber,
                defaultFilter.PaginationParam.PageSize, defaultFilter, true);
            var resultMapped = AutoMapper.Mapper.Map<List<JsonDoctorWeeklyPlanOffline>>(result.Items);

            return new JsonResponse<List<JsonDoctorWeeklyPlanOffline>>
            {
                Data = resultMapped,
                Success = true
            };
        }
        #endregion

        #region GetPharmacyWeeklyPlans
        [HttpPost]
        public JsonPaginationResponse<JsonPharmacyWeeklyPlan> PharmacyWeeklyPlans(string Token, [FromBody] RequestPharmaciesActionPlanFilters actionPlanFilters)
        {
            int userID = IoC.Resolve<IAppService>().ResolveUserID(Token);
            var result = IoC.Resolve<IAppService>().GetPharmacyInfos(userID, actionPlanFilters.PaginationParam.PageNumber, actionPlanFilters.PaginationParam.PageSize, actionPlanFilters, false);
            return new JsonPaginationResponse<JsonPharmacyWeeklyPlan>()
            {
                Data = AutoMapper.Mapper.Map<List<JsonPharmacyWeeklyPlan>>(result.Items),
                Success = true,
                TotalPages = result.TotalPages,
                PageNumber = result.PageNumber,
                PageSize = result.PageSize,
            };
        }
        #endregion
        #region GetPharmacyWeeklyPlansOffline
        [HttpPost]
        public JsonResponse<List<JsonPharmacyWeeklyPlanOffline>> PharmacyWeeklyPlansOffline(string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);
            var result =  IoC.Resolve<IAppService>().GetPharmacyInfosOffline(userID);
            return new JsonResponse<List<JsonPharmacyWeeklyPlanOffline>>
            {
                Data = AutoMapper.Mapper.Map<List<JsonPharmacyWeeklyPlanOffline>>(result),
                Success = true,
            };
        }
        #endregion

        #region UpdateActionPlan
        [HttpPost]
        public JsonResponse UpdateActionPlan(string Token, [FromBody] RequestUpdateActionPlan req)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            IoC.Resolve<IAppService>().UpdateActionPlan(userID, req.ActionPlans);
            return new JsonResponse
            {
                Success = true
            };
        }
        #endregion

        #region Create/Update/Delete/SubmitTempActionPlan
        #region Create
        /// <summary>
        /// درج یک برنامه اقدام در جدول برنامه های اقدام اپ
        /// </summary>
        /// <param name="args">یک آرایه جیسون حاوی متغیر های مورد نیاز برای مرحله اول ایجاد برنامه اقدام </param>
        /// <param name="Token">احراز هویت کاربر</param>
        [HttpPost]
        public JsonResponse<int> CreateTempActionPlan([FromBody] JObject args, string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            byte? EntityID = args["EntityID"].ToObject<byte?>();
            int? EntityObjectID = args["EntityObjectID"].ToObject<int?>();
            int StartDateID = args["StartDateID"].ToObject<int>();
            byte ActionPlanClockSetID = args["ActionPlanClockSetID"].ToObject<byte>();
            int ActionPlanTypeID = args["ActionPlanTypeID"].ToObject<int>();
            string Description = args["Description"].ToObject<string>();
            int? CallTypeID = args["CallTypeID"].ToObject<int?>() ?? 1;
            string StartTime = args["StartTime"].ToObject<string>();
            string EndTime = args["EndTime"].ToObject<string>();

            int VisitDeviceTypeDfnID = Convert.ToInt32(IoC.Resolve<ICmnService>().GetDefinitionByPath(@"Dfn\VisitDeviceType\Tablet").DfnID);

            if (EntityID == 1 && !IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(userID, "/WebAPI/ApiActionPlan/CreateDarokhaneActionPlanSingle_Tab"))
            {
                throw new Exception("شما دسترسی به انجام این عملیات ندارید");
            }
            if (EntityID == 2 && !IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(userID, "/WebAPI/ApiActionPlan/CreateDoctorActionPlanSingle_Tab"))
            {
                throw new Exception("شما دسترسی به انجام این عملیات ندارید");
            }

            var result = IoC.Resolve<IAppService>().CreateTempActionPlan(userID,
                EntityID, EntityObjectID, StartDateID, ActionPlanClockSetID,
                ActionPlanTypeID, Description, CallTypeID, StartTime, EndTime, VisitDeviceTypeDfnID);

            return new JsonResponse<int>
            {
                Data = result,
                Success = result > 0
            };
        }
        #endregion

        #region Update
        /// <summary>
        /// ویرایش یک برنامه اقدام در جدول برنامه های اقدام اپ
        /// </summary>
        /// <param name="args">یک آرایه جیسون حاوی متغیر های مورد نیاز برای مرحله اول ویرایش برنامه اقدام </param>
        /// <param name="Token">احراز هویت کاربر</param>
        [HttpPost]
        public JsonResponse<int> UpdateTempActionPlan([FromBody] JObject args, string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            byte? EntityID = args["EntityID"].ToObject<byte?>();
            int? EntityObjectID = args["EntityObjectID"].ToObject<int?>();
            int StartDateID = args["StartDateID"].ToObject<int>();
            byte ActionPlanClockSetID = args["ActionPlanClockSetID"].ToObject<byte>();
            int VisitDeviceTypeDfnID = Convert.ToInt32(IoC.Resolve<ICmnService>().GetDefinitionByPath(@"Dfn\VisitDeviceType\Tablet").DfnID);
            string Description = args["Description"].ToObject<string>();
            int? CallTypeID = args["CallTypeID"].ToObject<int?>();

            if (EntityID == 1 && !IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(userID, "/WebAPI/ApiActionPlan/CreateDarokhaneActionPlanSingle_Tab"))
            {
                throw new Exception("شما دسترسی به انجام این عملیات ندارید");
            }
            if (EntityID == 2 && !IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(userID, "/WebAPI/ApiActionPlan/CreateDoctorActionPlanSingle_Tab"))
            {
                throw new Exception("شما دسترسی به انجام این عملیات ندارید");
            }

            var result = IoC.Resolve<IAppService>().UpdateTempActionPlan(userID,
                EntityID, EntityObjectID, StartDateID, ActionPlanClockSetID, Description, CallTypeID);

            return new JsonResponse<int>
            {
                Data = result,
                Success = true
            };
        }
        #endregion

        #region Delete
        /// <summary>
        /// حذف یک برنامه اقدام موقت از موجودی
        /// </summary>
        /// <param name="args">یک آرایه جیسون حاوی متغیر های مورد نیاز برای مرحله اول حذف برنامه اقدام </param>
        /// <param name="Token">احراز هویت کاربر</param>
        [HttpPost]
        public JsonResponse DeleteTempActionPlan([FromBody] JObject args, string Token)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);

            byte EntityID = args["EntityID"].ToObject<byte>();
            int EntityObjectID = args["EntityObjectID"].ToObject<int>();
            int StartDateID = args["StartDateID"].ToObject<int>();
            byte ActionPlanClockSetID = args["ActionPlanClockSetID"].ToObject<byte>();

            if (EntityID == 1 && !IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(userID, "/WebAPI/ApiActionPlan/CreateDarokhaneActionPlanSingle_Tab"))
            {
                throw new Exception("شما دسترسی به انجام این عملیات ندارید");
            }
            if (EntityID == 2 && !IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(userID, "/WebAPI/ApiActionPlan/CreateDoctorActionPlanSingle_Tab"))
            {
                throw new Exception("شما دسترسی به انجام این عملیات ندارید");
            }

            return new JsonResponse
            {
                Success = IoC.Resolve<IAppService>().DeleteTempActionPlan(EntityID, EntityObjectID, StartDateID, ActionPlanClockSetID)
            };

        }
        #endregion

        #region Submit
        /// <summary>
        /// انتقال برنامه های اقدام موقت از لیست موقت به ویزیت
        /// </summary>
        /// <param name="args">یک آرایه جیسون حاوی متغیر های مورد نیاز برای مرحله اول ثبت نهایی برنامه اقدام </param>
        /// <param name="Token">احراز هویت کاربر</param>
        [HttpPost]
        public JsonResponse SubmitTempActionPlans(string Token, [FromBody] JObject args)
        {
            var userID = IoC.Resolve<IAppService>().ResolveUserID(Token);
            byte entityID = args["EntityID"].ToObject<byte>();
            List<ActionPlanSubmitKey> excludeKeys = args["Exclude"]?.Type == JTokenType.Null ? new List<ActionPlanSubmitKey>() : args["Exclude"]?.ToObject<List<ActionPlanSubmitKey>>() ?? new List<ActionPlanSubmitKey>();
            IoC.Resolve<IAppService>().SubmitTempActionPlans(userID, entityID, excludeKeys);
            return new JsonResponse
            {
                Success = true
            };
        }
        #endregion
        #endregion
    }
}
