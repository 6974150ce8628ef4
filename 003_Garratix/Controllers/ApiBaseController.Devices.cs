/*
 * Serves POST web API actions for devices, their assigned users, installed app lists and user
 * routes, and for searching and deleting Darokhane visit invoices. Each action resolves its
 * service through IoC on every call, maps between DTOs and business objects with GarratixMapper,
 * and returns a JsonResponse envelope. Several actions first check the current user's permission
 * for a fixed web service URL; a denial returns Success true with HasPermission false, so clients
 * must read HasPermission as well as Success. Device activation and user assignment are limited by
 * comparing HasEnaughDevice counts with an integer read from the "Pubproductinfo" setting in the
 * "ConnectionString" section.
 */
using Garratix.API.DTO.Cmn;
using Garratix.BusinessLogic;
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.BusinessLogic.Profile;
using Garratix.Common.Xml;
using Garratix.Controllers.Filters;
using Garratix.Models;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Net.Http.Headers;
using System.Web.Http;
using System.Web.UI.HtmlControls;
using static Garratix.BusinessLogic.Cmn.BaseStatic;
using ApiDto = Garratix.API.DTO;
using WebDto = Garratix.Web.API.DTO;
using BL = Garratix.BusinessLogic;
using BLC = Garratix.BusinessLogic.Cmn;
using BLD = Garratix.BusinessLogic.Doctors;
using BLP = Garratix.BusinessLogic.Profile;

namespace Garratix.Controllers
{
    [SessionTimeout]
    public partial class ApiBaseController : ApiController
    {
        #region Device

        /// <summary>
        /// Inserts one device after checking the caller's permission for the InsertDevice URL. A
        /// denied call returns before anything is mapped or stored.
        /// </summary>
        [HttpPost]
        public WebDto.JsonResponse InsertDevice([FromBody] WebDto.Doctors.JsonDevice jsonDevice)
        {
            WebDto.JsonResponse response = new WebDto.JsonResponse();
            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/InsertDevice"))
            {
                response.Success = true;
                response.HasPermission = false;
                return response;
            }

            // When IsActive is 1, the count from HasEnaughDevice(0, 0) plus the new device is
            // compared with the configured limit. For example, with a limit of 10 and a count of
            // 9, 9 + 1 = 10 is not greater than 10, so the else branch runs; a count of 10 gives
            // 11 and takes the first branch. int.Parse throws if the setting is not numeric.
            var device = Garratix.Models.GarratixMapper.Map<WebDto.Doctors.JsonDevice, BLD.Device>(jsonDevice);

            //و اجازه فعال سازی داشته باشد HasEnaughDevice چقدر سرپرست مجازی

            if (jsonDevice.IsActive == 1 && IoC.Resolve<IUserService>().HasEnaughDevice(0, 0) + 1 > int.Parse(IniHelper.GetSetting("ConnectionString", "Pubproductinfo")))
            {
                response.Message = IoC.Resolve<BLC.ICmnService>().InsertDevice(device);
                response.Success = false;
                return response;
            }
            else
            {
                // The service's return text is passed to the client as the message, and
                // HasPermission is set explicitly because it was not set on the permitted path.
                response.Message = IoC.Resolve<BLC.ICmnService>().InsertDevice(device);
                response.Success = true;
                response.HasPermission = true;
                return response;
            }
        }

        /// <summary>
        /// Stores each posted info-history record, stamped with the server's local time, and
        /// answers with a one-element array.
        /// </summary>
        [HttpPost]
        public WebDto.JsonResponse[] CreateDeviceUserGetInfoHistory([FromBody] List<ApiDto.Profile.JsonDeviceUserGetInfoHistory> deviceUserGetInfoHistories)
        {
            WebDto.JsonResponse response = new WebDto.JsonResponse();
            // The array always has one slot, which is refilled on each pass, so it ends up with
            // the message of the last record. An empty list returns an array whose single element
            // is null.
            WebDto.JsonResponse[] jsonResponse = new WebDto.JsonResponse[1];
            try
            {
                foreach (var item in deviceUserGetInfoHistories)
                {
                    var deviceUserGetInfoHistory = Garratix.Models.GarratixMapper.Map<ApiDto.Profile.JsonDeviceUserGetInfoHistory, BL.Profile.DeviceUserGetInfoHistory>(item);
                    // The server time overwrites any ServerDateTime value the client mapped in, so
                    // stored records carry the moment of receipt.
                    deviceUserGetInfoHistory.ServerDateTime = DateTime.Now;
                    response.Message = IoC.Resolve<BLC.ICmnService>().InsertUserGetInfoHistory(deviceUserGetInfoHistory);
                    response.HasPermission = true;
                    response.Success = true;
                    jsonResponse[0] = response;
                }
            }
            catch (Exception x)
            {
                response.Success = false;
                response.Message = x.Message;
                jsonResponse[0] = response;
                throw;
            }
            return jsonResponse;
        }

        /// <summary>
        /// Reports the device limit and the current count as one comma-separated string, limit
        /// first. For example, a limit of 10 with 7 counted devices gives "10,7". No permission
        /// check is made.
        /// </summary>
        [HttpPost]
        public WebDto.JsonResponse GetDeviceCount()
        {
            WebDto.JsonResponse response = new WebDto.JsonResponse();
            var hasEnaughDevice = IoC.Resolve<IUserService>().HasEnaughDevice(0, 0);
            response.Data = IniHelper.GetSetting("ConnectionString", "Pubproductinfo") + "," + hasEnaughDevice;
            response.Success = true;
            response.HasPermission = true;
            return response;

        }

        /// <summary>
        /// Updates a device. When the device is being activated, it enforces the device limit;
        /// several later conditions decide whether the update still goes through. HasPermission is
        /// set only on the final path, after the limit block.
        /// </summary>
        [HttpPost]
        public WebDto.JsonResponse UpdateDevice([FromBody] WebDto.Doctors.JsonDevice jsonDevice)
        {
            int olduserId = 0;
            int deviceId = 0;
            int hasEnaughDevice = 0;
            WebDto.JsonResponse response = new WebDto.JsonResponse();
            deviceId = jsonDevice.DeviceID;
            // olduserId is taken from UserID only when the user is given and active: UserID is
            // neither "-1" nor "", and UserIsActive is neither "" nor "0". Otherwise it stays 0.
            // Convert.ToInt32 throws a FormatException on non-numeric text.
            if (jsonDevice.UserID != "-1" && jsonDevice.UserID != "" && jsonDevice.UserIsActive != "" && jsonDevice.UserIsActive != "0")
            {
                olduserId = Convert.ToInt32(jsonDevice.UserID);
            }
            else
            {
                olduserId = 0;
            }
            var device = Garratix.Models.GarratixMapper.Map<WebDto.Doctors.JsonDevice, BLD.Device>(jsonDevice);
            if (jsonDevice.IsActive == 1)
            {
                // The user currently linked to the device decides how the count is taken. Because
                // && binds tighter than ||, the global count HasEnaughDevice(0, 0) is used when
                // CheckStatus is "1", or when the linked user is active and CheckStatus is not
                // "0". Otherwise the count is taken for olduserId and this device.
                var user = IoC.Resolve<BLC.ICmnService>().GetUserStausByDeviceId(device.DeviceID);
                bool userIsActive = user != null ? user.IsActive : false;
                //سرپرست مجازی
                if (jsonDevice.CheckStatus == "1" || userIsActive == true && jsonDevice.CheckStatus != "0")
                {
                    hasEnaughDevice = IoC.Resolve<IUserService>().HasEnaughDevice(0, 0);
                }
                else
                {
                    hasEnaughDevice = IoC.Resolve<IUserService>().HasEnaughDevice(olduserId, deviceId);
                }
                // The device being activated is added before comparing. For example, a limit of 5
                // with a count of 5 gives 6 > 5 and enters the over-limit block.
                hasEnaughDevice = hasEnaughDevice + 1;
                if (hasEnaughDevice > int.Parse(IniHelper.GetSetting("ConnectionString", "Pubproductinfo")))
                {
                    // With a known active user, going over the limit always fails with the limit
                    // message.
                    if (olduserId != 0) response.Message = "تعداد دستگاه ها بیشتر از حد مجاز است";
                    if (olduserId == 0)
                    {
                        bool isuseractive = false;
                        // Without olduserId, the update is still allowed only if the device has no
                        // linked user, the posted UserID, when numeric and not -1, belongs to an
                        // inactive user, and the device's current user is inactive. If any of
                        // these fails, the limit message is returned.
                        var olduser = IoC.Resolve<BLC.ICmnService>().GetDeviceUserById(device.DeviceID);
                        if (jsonDevice.UserID != "" && Convert.ToInt32(jsonDevice.UserID) != -1)
                            isuseractive = IoC.Resolve<IUserService>().GetUserByIdAll(Convert.ToInt32(jsonDevice.UserID)).IsActive;
                        if (olduser != null || isuseractive || userIsActive)
                            response.Message = "تعداد دستگاه ها بیشتر از حد مجاز است";
                        else
                        {
                            // A "-1" result from UpdateDevice is shown as a duplicate serial
                            // number message and falls through to Success false. Any other result
                            // returns success at once.
                            var message = IoC.Resolve<BLC.ICmnService>().UpdateDevice(device);
                            if (message == "-1") response.Message = "این شماره سریال قبلا وارد شده است";
                            else
                            {
                                response.Message = "ثبت با موفقیت انجام شد.";
                                response.Success = true;
                                return response;
                            }
                        }
                    }
                    response.Success = false;
                    return response;
                }
            }

            // This point is reached when the device is not being activated, or when the count is
            // within the limit. The update runs only if the device has no linked user or
            // CheckStatus is "0". A "-1" result is passed through raw as the message, and Success
            // is true either way.
            if (IoC.Resolve<BLC.ICmnService>().GetDeviceUserById(device.DeviceID) == null || jsonDevice.CheckStatus == "0")
            {
                var message = IoC.Resolve<BLC.ICmnService>().UpdateDevice(device);
                if (message == "-1") response.Message = "-1";

                response.Success = true;
            }
            else
            {
                response.Message = "تعداد دستگاه ها بیشتر از حد مجاز است";
                response.Success = false;
            }
            response.HasPermission = true;
            return response;
        }

        /// <summary>
        /// Searches devices with paging. Every key read below must be present in the JSON body; a
        /// missing key yields a null token, and calling ToObject on it throws.
        /// </summary>
        [HttpPost]
        public WebDto.JsonResponse<ApiDto.Doctors.JsonDeviceSearch[]> SearchDevice([FromBody] JObject args)
        {
            var Name = args["Name"].ToObject<string>();
            var SerialNumber = args["SerialNumber"].ToObject<string>();
            var PhoneNumber = args["PhoneNumber"].ToObject<string>();
            var Description = args["Description"].ToObject<string>();
            var IsActive = args["IsActive"].ToObject<int>();
            var HasUser = args["HasUser"].ToObject<int>();
            var NemaiandeIDs = args["NemaiandeIDs"].ToObject<string>();
            var StartIndex = args["StartIndex"].ToObject<int>();
            var RecordNum = args["RecordNum"].ToObject<int>();
            var resp = new WebDto.JsonResponse<ApiDto.Doctors.JsonDeviceSearch[]>();
            resp.HasPermission = true;

            // Text filters go through ReplaceFunction, while the numeric filters and paging values
            // go through unchanged. TotalCount comes from the service result, not from the mapped
            // array, so it can exceed the page size.
            var TodoList = IoC.Resolve<BLC.ICmnService>().SearchDevice(ReplaceFunction(Name), ReplaceFunction(SerialNumber), ReplaceFunction(PhoneNumber), ReplaceFunction(Description), IsActive, HasUser, ReplaceFunction(NemaiandeIDs), StartIndex, RecordNum);
            var devicelist = Garratix.Models.GarratixMapper.Map<BLD.DeviceSearch, ApiDto.Doctors.JsonDeviceSearch>(TodoList);
            // HasPermission here reflects the DeviceUserIns URL, not searching. The results are
            // returned either way, so the client can use the flag to decide whether to offer user
            // assignment.
            if (!IoC.Resolve<BLP.IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/DeviceUserIns"))
            {
                resp.HasPermission = false;
            }

            resp.Success = true;
            resp.Data = devicelist;
            resp.TotalCount = TodoList.TotalCount;
            return resp;
        }

        /// <summary>
        /// Returns one device mapped to the web DTO, with no permission check.
        /// </summary>
        [HttpPost]
        public WebDto.JsonResponse<WebDto.Doctors.JsonDevice> GetDeviceById([FromBody] JObject args)
        {
            var deviceId = args["deviceId"].ToObject<int>();

            var resp = new WebDto.JsonResponse<WebDto.Doctors.JsonDevice>();
            var device = IoC.Resolve<BLC.ICmnService>().GetDeviceById(deviceId);
            resp.Data = Garratix.Models.GarratixMapper.Map<BLD.Device, WebDto.Doctors.JsonDevice>(device);
            resp.Success = true;
            return resp;
        }

        /// <summary>
        /// Assigns a user to a device after checking permission for the DeviceUserIns URL.
        /// olduserId is read but not passed on.
        /// </summary>
        [HttpPost]
        public WebDto.JsonResponse<WebDto.Doctors.JsonDeviceUser> DeviceUserIns([FromBody] JObject args)
        {
            var userId = args["userId"].ToObject<int>();
            var deviceId = args["deviceId"].ToObject<int>();
            var olduserId = args["olduserId"].ToObject<string>();
            var CheckDeviceCount = args["CheckDeviceCount"].ToObject<int>();

            var resp = new WebDto.JsonResponse<WebDto.Doctors.JsonDeviceUser>();
            if (!IoC.Resolve<BLP.IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/DeviceUserIns"))
            {
                resp.Success = true;
                resp.HasPermission = false;
                return resp;
            }

            // The limit is checked only when the client sends CheckDeviceCount 1. The test is >=,
            // with no +1, which gives the same cutoff as the other actions: with a limit of 10, a
            // count of 10 is rejected and a count of 9 proceeds.
            if (CheckDeviceCount == 1)
            {
                var hasEnaughDevice = IoC.Resolve<IUserService>().HasEnaughDevice(0, 0);
                if (hasEnaughDevice >= int.Parse(IniHelper.GetSetting("ConnectionString", "Pubproductinfo")))
                {
                    resp.Message = "تعداد دستگاه ها بیشتر از حد مجاز است";
                    resp.Success = false;
                    return resp;
                }
            }

            // The service's return value is placed in Message but then replaced by the fixed
            // success text, so the client never sees it.
            var message = IoC.Resolve<BLC.ICmnService>().DeviceUserIns(userId, deviceId);

            resp.Message = message;
            resp.Success = true;
            resp.Message = "ثبت با موفقیت انجام شد";
            return resp;
        }

        /// <summary>
        /// Deletes a device by id after checking permission for the DeviceDel URL. Exceptions from
        /// the service are not caught here.
        /// </summary>
        [HttpPost]
        public WebDto.JsonResponse DeviceDel([FromBody] JObject args)
        {
            var deviceId = args["deviceId"].ToObject<int>();
            var resp = new WebDto.JsonResponse();

            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/DeviceDel"))
            {
                resp.Success = true;
                resp.HasPermission = false;
                return resp;
            }
            IoC.Resolve<BLC.ICmnService>().DeviceDel(deviceId);
            resp.HasPermission = true;
            resp.Success = true;
            return resp;
        }

        /// <summary>
        /// Records app names for devices from a posted list, stamping each row with the current
        /// user and the current Shamsi date id. The result is returned in a one-element array. The
        /// DeviceTockenID parameter is not read.
        /// </summary>
        [HttpPost]
        public WebDto.JsonResponse[] DeviceAppIns([FromBody] List<ApiDto.Doctors.JsonDeviceApp> jsonDeviceApps, string DeviceTockenID)
        {
            WebDto.JsonResponse response = new WebDto.JsonResponse();
            WebDto.JsonResponse[] jsonResponse = new WebDto.JsonResponse[1];
            try
            {
                foreach (var item in jsonDeviceApps)
                {
                    // The date id is fetched again for every item, so rows from a single request
                    // could get different ids if the request spans a day change.
                    var deviceApp = new BLD.DeviceApp
                    {
                        DeviceID = item.DeviceID,
                        AppName = item.AppName,
                        InsertEditDateID = IoC.Resolve<BL.Doctors.IDoctorService>().GetCurrShamsiDateID(),
                        InsertEditUserID = GarratixContext.Current.User.UserID
                    };
                    // Rows are inserted one by one with no transaction here, so an exception
                    // partway leaves the earlier rows stored before it is rethrown.
                    IoC.Resolve<BLC.ICmnService>().DeviceAppIns(deviceApp);
                }
                response.HasPermission = true;
                response.Success = true;
                jsonResponse[0] = response;
            }
            catch (Exception)
            {
                response.HasPermission = false;
                response.Success = false;
                jsonResponse[0] = response;
                throw;
            }
            return jsonResponse;
        }

        /// <summary>
        /// Lists the device apps for a token read from the JSON body. There is no permission check,
        /// and Message is set to an empty string.
        /// </summary>
        [HttpPost]
        public WebDto.JsonResponse<ApiDto.Doctors.JsonDeviceApp[]> GetAllDeviceApp([FromBody] JObject args)
        {
            var token = args["token"].ToObject<string>();

            var todoList = IoC.Resolve<BLC.ICmnService>().GetAllDeviceApp(token);
            var TodoList = Garratix.Models.GarratixMapper.Map<BLD.DeviceApp, ApiDto.Doctors.JsonDeviceApp>(todoList);
            return new WebDto.JsonResponse<ApiDto.Doctors.JsonDeviceApp[]>
            {
                Data = TodoList,
                Success = true,
                Message = ""
            };
        }

        /// <summary>
        /// Does the same work as GetAllDeviceApp, but takes the token from the tablet DTO's
        /// DeviceTockenID instead of a JObject.
        /// </summary>
        [HttpPost]
        public WebDto.JsonResponse<ApiDto.Doctors.JsonDeviceApp[]> GetAllDeviceApp_Tab([FromBody] ApiDto.Tablet.JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            var todoList = IoC.Resolve<BLC.ICmnService>().GetAllDeviceApp(jsonEntityIdsModel.DeviceTockenID);
            var TodoList = Garratix.Models.GarratixMapper.Map<BLD.DeviceApp, ApiDto.Doctors.JsonDeviceApp>(todoList);
            return new WebDto.JsonResponse<ApiDto.Doctors.JsonDeviceApp[]>
            {
                Data = TodoList,
                Success = true,
                Message = ""
            };
        }

        /// <summary>
        /// Finds routes by name; the name goes through ReplaceFunction before the lookup.
        /// </summary>
        [HttpPost]
        public WebDto.JsonResponse<ApiDto.Doctors.JsonRoute[]> GetAllRouteByName([FromBody] JObject args)
        {
            var name = args["name"].ToObject<string>();

            var lstRoute = IoC.Resolve<IDarokhaneService>().GetAllRouteByName(ReplaceFunction(name));
            var Route = Garratix.Models.GarratixMapper.Map<BLC.Route, ApiDto.Doctors.JsonRoute>(lstRoute);
            return new WebDto.JsonResponse<ApiDto.Doctors.JsonRoute[]>
            {
                Data = Route,
                Success = true
            };
        }
        /// <summary>
        /// Returns routes for an id as an array, through the same mapping as the name search.
        /// </summary>
        [HttpPost]
        public WebDto.JsonResponse<ApiDto.Doctors.JsonRoute[]> GetAllRouteByID([FromBody] JObject args)
        {
            var id = args["id"].ToObject<int>();

            var lstRoute = IoC.Resolve<IDarokhaneService>().GetAllRouteByID(id);
            var Route = Garratix.Models.GarratixMapper.Map<BLC.Route, ApiDto.Doctors.JsonRoute>(lstRoute);
            return new WebDto.JsonResponse<ApiDto.Doctors.JsonRoute[]>
            {
                Data = Route,
                Success = true
            };
        }

        /// <summary>
        /// Lists the routes linked to the given user.
        /// </summary>
        [HttpPost]
        public WebDto.JsonResponse<ApiDto.Profile.JsonGetRouteUser[]> GetUserRoutes([FromBody] JObject args)
        {
            var userID = args["userID"].ToObject<int>();

            var lstRoute = IoC.Resolve<BLC.ICmnService>().GetUserRoutes(userID);
            var Route = GarratixMapper.Map<BLP.GetRouteUser, ApiDto.Profile.JsonGetRouteUser>(lstRoute);
            return new WebDto.JsonResponse<ApiDto.Profile.JsonGetRouteUser[]>
            {
                Data = Route,
                Success = true
            };
        }

        /// <summary>
        /// Replaces a user's routes using the routeIDs string passed through unchanged;
        /// deleteFavorite is forwarded to the service as a flag. Success is reported unless the
        /// service throws.
        /// </summary>
        [HttpPost]
        public WebDto.JsonResponse UpdateUserRoute([FromBody] JObject args)
        {
            var userID = args["userID"].ToObject<int>();
            var routeIDs = args["routeIDs"].ToObject<string>();
            var deleteFavorite = args["deleteFavorite"].ToObject<bool>();

            IoC.Resolve<BLC.ICmnService>().UpdateUserRoute(userID, routeIDs, deleteFavorite);
            return new WebDto.JsonResponse
            {
                Success = true,
            };
        }
        #endregion Device

        #region Invoices

        /// <summary>
        /// Searches invoices with a fixed page size of 15 starting at StartIndex. HasPermission is
        /// set to true without any check. Each key must exist in the body, as in SearchDevice.
        /// </summary>
        [HttpPost]
        public WebDto.JsonResponse<ApiDto.Cmn.JsonInvoiceSearch[]> SearchInvoices([FromBody] JObject args)
        {
            var EntityID = args["EntityID"].ToObject<int>();
            var UserIDs = args["UserIDs"].ToObject<string>();
            var ProductIDs = args["ProductIDs"].ToObject<string>();
            var LocationIDs = args["LocationIDs"].ToObject<string>();
            var PakhshIDs = args["PakhshIDs"].ToObject<string>();
            var DoctorIDs = args["DoctorIDs"].ToObject<string>();
            var DarokhaneIDs = args["DarokhaneIDs"].ToObject<string>();
            var InvoiceDateTo = args["InvoiceDateTo"].ToObject<string>();
            var InvoiceDateFrom = args["InvoiceDateFrom"].ToObject<string>();
            var InvoiceDesc = args["InvoiceDesc"].ToObject<string>();
            var InvoiceStatusDfnID = args["InvoiceStatusDfnID"].ToObject<int>();
            var InvoiceDetailStatusDfnID = args["InvoiceDetailStatusDfnID"].ToObject<int>();
            var CauseNoInvoiceDfnID = args["CauseNoInvoiceDfnID"].ToObject<int>();
            var PaymentTypeDfnID = args["PaymentTypeDfnID"].ToObject<int>();
            var OrdererName = args["OrdererName"].ToObject<string>();
            var DeliveryDays = args["DeliveryDays"].ToObject<string>();
            var DeliveryTime_From = args["DeliveryTime_From"].ToObject<string>();
            var DeliveryTime_To = args["DeliveryTime_To"].ToObject<string>();
            var DarokhanePakhshCodeDeteceStatus = args["DarokhanePakhshCodeDeteceStatus"].ToObject<int>();

            var StartIndex = args["StartIndex"].ToObject<int>();


            var resp = new WebDto.JsonResponse<ApiDto.Cmn.JsonInvoiceSearch[]>();
            // Arguments must follow the service's order, which differs from the reading order:
            // InvoiceDateFrom comes before InvoiceDateTo, and InvoiceDesc comes after
            // DarokhanePakhshCodeDeteceStatus, just before the paging values.
            var TodoList = IoC.Resolve<BLC.ICmnService>().InvoiceSearch(EntityID, UserIDs, ProductIDs, LocationIDs, PakhshIDs, DoctorIDs, DarokhaneIDs, InvoiceDateFrom, InvoiceDateTo, InvoiceStatusDfnID, InvoiceDetailStatusDfnID, CauseNoInvoiceDfnID, PaymentTypeDfnID, OrdererName, DeliveryDays, DeliveryTime_From, DeliveryTime_To, DarokhanePakhshCodeDeteceStatus, InvoiceDesc, StartIndex, 15);

            var invoices = Garratix.Models.GarratixMapper.Map<BLC.InvoiceSearch, ApiDto.Cmn.JsonInvoiceSearch>(TodoList);

            resp.TotalCount = TodoList.TotalCount;
            resp.Data = invoices;
            resp.Success = true;
            resp.HasPermission = true;
            return resp;
        }
        /// <summary>
        /// Returns the detail lines of one visit invoice; permission is checked against the
        /// EditInvoices URL rather than a read URL.
        /// </summary>
        [HttpPost]
        public WebDto.JsonResponse<ApiDto.Cmn.JsonGetDarokhaneVisitInvoiceDetails[]> GetDarokhaneVisitInvoiceDetailsByID([FromBody] JObject args)
        {
            var DarokhaneVisitInvoiceID = args["DarokhaneVisitInvoiceID"].ToObject<int>();

            var resp = new WebDto.JsonResponse<ApiDto.Cmn.JsonGetDarokhaneVisitInvoiceDetails[]>();
            // A denied call leaves Data null and returns before the service is called.
            if (!IoC.Resolve<BLP.IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/EditInvoices"))
            {
                resp.Success = true;
                resp.HasPermission = false;
                return resp;
            }
            var TodoList = IoC.Resolve<BLC.ICmnService>().GetDarokhaneVisitInvoiceDetailsByID(DarokhaneVisitInvoiceID);

            var invoices = Garratix.Models.GarratixMapper.Map<BLC.GetDarokhaneVisitInvoiceDetails, ApiDto.Cmn.JsonGetDarokhaneVisitInvoiceDetails>(TodoList);

            resp.Data = invoices;
            resp.Success = true;
            resp.HasPermission = true;
            return resp;
        }
        /// <summary>
        /// Deletes a whole visit invoice within an entity after checking permission for the
        /// DeleteInvoices URL.
        /// </summary>
        [HttpPost]
        public WebDto.JsonResponse DeleteDarokhaneVisitInvoice([FromBody] JObject args)
        {
            var entityId = args["entityId"].ToObject<int>();
            var entityVisitInvoiceId = args["entityVisitInvoiceId"].ToObject<int>();
            var resp = new WebDto.JsonResponse();
            if (!IoC.Resolve<BLP.IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/DeleteInvoices"))
            {
                resp.Success = true;
                resp.HasPermission = false;
                return resp;
            }
            try
            {
                IoC.Resolve<BLC.ICmnService>().DeleteDarokhaneVisitInvoice(entityId, entityVisitInvoiceId);
                resp.Success = true;
            }
            catch (Exception x)
            {
                resp.Success = false;
                // Service failures are turned into Success false with the inner exception's
                // message when there is one, otherwise the outer message. Unlike other actions,
                // this one does not rethrow.
                resp.Message = (x.InnerException ?? x).Message;
            }
            resp.HasPermission = true;
            return resp;
        }

        /// <summary>
        /// Deletes one invoice detail line, using the same DeleteInvoices permission and the same
        /// error reporting as deleting a whole invoice.
        /// </summary>
        [HttpPost]
        public WebDto.JsonResponse DeleteDarokhaneVisitInvoiceDetails([FromBody] JObject args)
        {
            var entityId = args["entityId"].ToObject<int>();
            var darokhaneVisitInvoiceDetailId = args["darokhaneVisitInvoiceDetailId"].ToObject<int>();

            var resp = new WebDto.JsonResponse();
            if (!IoC.Resolve<BLP.IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/DeleteInvoices"))
            {
                resp.Success = true;
                resp.HasPermission = false;
                return resp;
            }
            try
            {
                IoC.Resolve<BLC.ICmnService>().DeleteDarokhaneVisitInvoiceDetails(entityId, darokhaneVisitInvoiceDetailId);
                resp.Success = true;
            }
            catch (Exception x)
            {
                resp.Success = false;
                resp.Message = (x.InnerException ?? x).Message;
            }
            resp.HasPermission = true;
            return resp;
        }
        /// <summary>
        /// Reads EntityID and DarokhaneVisitInvoiceID, which throws if either is missing or not an
        /// integer, then returns Success true with no data.
        /// </summary>
        [HttpPost]
        public WebDto.JsonResponse<ApiDto.Cmn.JsonDoctorVisitInvoiceDetails[]> GetDoctorVisitInvoiceDetailsByID([FromBody] JObject args)
        {
            args["EntityID"].ToObject<int>();
            args["DarokhaneVisitInvoiceID"].ToObject<int>();
            var resp = new WebDto.JsonResponse<ApiDto.Cmn.JsonDoctorVisitInvoiceDetails[]>();
            resp.Success = true;
            return resp;

        }

        /// <summary>
        /// Lists all external sales channels with no input and no permission check.
        /// </summary>
        [HttpPost]
        public WebDto.JsonResponse<ApiDto.Cmn.JsonExternalSalesChannel[]> GetAllExternalSalesChannels()
        {
            var lstRoute = IoC.Resolve<BLC.ICmnService>().GetAllExternalSalesChannel();
            var route = Garratix.Models.GarratixMapper.Map<BLC.ExternalSalesChannel, ApiDto.Cmn.JsonExternalSalesChannel>(lstRoute);
            return new WebDto.JsonResponse<ApiDto.Cmn.JsonExternalSalesChannel[]>
            {
                Data = route,
                Success = true
            };
        }
        #endregion
    }
}
