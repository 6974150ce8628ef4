/*
 * Exposes HTTP POST Web API actions that manage rival companies, rival product groups, rival
 * products, matches between products and rival products, and bonus products. It also holds a
 * tablet password change, a push token registration and three lookup lists. Most actions follow
 * the same path: read named fields from a JObject body, check through IUserService that the
 * current user may use a fixed service URL, call ICmnService or IDoctorService resolved from IoC,
 * and wrap the outcome in a JsonResponse. GarratixMapper turns business entities into the Json
 * DTOs the clients receive. Each handler resolves its services on every call and keeps no state of
 * its own, so the actions can be called in any order.
 */
using Garratix.BusinessLogic;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.BusinessLogic.Profile;
using Garratix.Common;
using Garratix.Controllers.Filters;
using Garratix.Models;
using Garratix.Web;
using Garratix.Web.API.DTO;
using Garratix.Web.API.DTO.Cmn;
using Garratix.Web.API.DTO.Doctors;
using System;
using System.Collections.Generic;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using System.Web.Http;
using System.Web.Http.Results;
using System.Dynamic;
using System.Web.Hosting;
using System.Data.SqlTypes;
using ConfigurationManager = System.Configuration.ConfigurationManager;
using Garratix.API.DTO.Cmn;
using Garratix.API.DTO.Tablet;

namespace Garratix.Controllers
{
    public partial class ApiBaseController : ApiController
    {
        /// <summary>
        /// Returns the brands that ICmnService lists for one rival company, mapped element by
        /// element into a JsonRivalBrand array. This action has no permission check and no try
        /// block. A missing key or a service exception therefore leaves the action as an error
        /// rather than as a JsonResponse with Success false.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonRivalBrand[]> GetAllRivalBrandByCompanyID([FromBody]JObject args)
        {
            // ToObject<int> needs the key to be present with a numeric value. A missing key makes
            // the JObject indexer return null, and the call then throws.
            int rivalCompanyID = args["RivalCompanyID"].ToObject<int>();
            var result = new JsonResponse<JsonRivalBrand[]>();
            JsonRivalBrand[] model = GarratixMapper.Map<RivalBrand, JsonRivalBrand>(IoC.Resolve<ICmnService>().GetAllRivalBrandByCompanyID(rivalCompanyID));
            result.Data = model;
            result.Success = true;
            // Message is set to an empty string on this success path, so the client receives a
            // string rather than an unset value.
            result.Message = "";
            return result;
        }

        /// <summary>
        /// Edits an existing rival company identified by RivalCompanyID. All eight keys are read
        /// unconditionally before the permission check, so the client must send every one of them.
        /// A missing key fails before any permission or service call happens.
        /// </summary>
        [HttpPost]
        public JsonResponse UpdateRivalCompany([FromBody]JObject args)
        {
            int rivalCompanyID = args["RivalCompanyID"].ToObject<int>();
            string name = args["Name"].ToObject<string>();
            // LocationID is read as int?, so a JSON null is passed to the service as null. The int
            // and bool fields would throw on the same input.
            int? locationID = args["LocationID"].ToObject<int?>();
            bool isActive = args["IsActive"].ToObject<bool>();
            string tel = args["Tel"].ToObject<string>();
            string website = args["Website"].ToObject<string>();
            string email = args["Email"].ToObject<string>();
            string address = args["Address"].ToObject<string>();
            var result = new JsonResponse();

            // Permission is looked up per user for a service URL string. A denied user gets
            // Success true with HasPermission false, so clients have to test HasPermission
            // separately from Success to tell a refusal apart from a completed update.
            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/EditRivalCompany"))
            {
                result.Success = true;
                result.HasPermission = false;
                return result;
            }

            // A service exception becomes Success false carrying the exception's message.
            // HasPermission is then set true after the try on both paths, because the permission
            // check has already passed at that point.
            try
            {
                IoC.Resolve<ICmnService>().UpdateRivalCompany(rivalCompanyID, name, locationID, isActive, tel, website, email, address);
                result.Success = true;
            }
            catch (Exception ex)
            {
                result.Message = ex.Message;
                result.Success = false;
            }
            result.HasPermission = true;
            return result;
        }

        /// <summary>
        /// Uses the same flow as the update but takes no ID. The new company's key comes back in
        /// Data as a long. On the failure path Data is never assigned and keeps its default.
        /// </summary>
        [HttpPost]
        public JsonResponse<long> CreateRivalCompany([FromBody]JObject args)
        {
            string name = args["Name"].ToObject<string>();
            int? locationID = args["LocationID"].ToObject<int?>();
            bool isActive = args["IsActive"].ToObject<bool>();
            string tel = args["Tel"].ToObject<string>();
            string website = args["Website"].ToObject<string>();
            string email = args["Email"].ToObject<string>();
            string address = args["Address"].ToObject<string>();
            var result = new JsonResponse<long>();

            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/CreateRivalCompany"))
            {
                result.Success = true;
                result.HasPermission = false;
                return result;
            }

            try
            {
                long option = IoC.Resolve<ICmnService>().CreateRivalCompany(name, locationID, isActive, tel, website, email, address);
                result.Success = true;
                result.Data = option;
            }
            catch (Exception ex)
            {
                result.Message = ex.Message;
                result.Success = false;
            }
            result.HasPermission = true;
            return result;
        }

        /// <summary>
        /// Fetches one rival product group by ID and maps it to JsonRivalProductGroup. There is no
        /// permission check and no try block, so a missing key or a service exception propagates
        /// out of the action.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonRivalProductGroup> GetRivalProductGroupByID([FromBody]JObject args)
        {
            int RivalProductGroupID = args["RivalProductGroupID"].ToObject<int>();

            var RivalProductGroup = IoC.Resolve<ICmnService>().GetRivalProductGroupByID(RivalProductGroupID);
            JsonRivalProductGroup model = new JsonRivalProductGroup();
            model = GarratixMapper.Map<RivalProductGroup, JsonRivalProductGroup>(RivalProductGroup);



            return new JsonResponse<JsonRivalProductGroup>()
            {
                Data = model,
                Message = "",
                Success = true
            };
        }


        /// <summary>
        /// Fetches one rival product by ID and maps it to JsonRivalProduct. Like the group getter,
        /// it does no permission check and catches nothing.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonRivalProduct> GetRivalProductByID([FromBody]JObject args)
        {
            int RivalProductID = args["RivalProductID"].ToObject<int>();

            var RivalProduct = IoC.Resolve<ICmnService>().GetRivalProductByID(RivalProductID);
            JsonRivalProduct model = new JsonRivalProduct();
            model = GarratixMapper.Map<RivalProduct, JsonRivalProduct>(RivalProduct);

            return new JsonResponse<JsonRivalProduct>()
            {
                Data = model,
                Message = "",
                Success = true
            };
        }
        /// <summary>
        /// Creates a rival product group under an optional parent and returns the new group's ID in
        /// Data. ParentID is read as int?, so a JSON null reaches the service unchanged, which
        /// allows a group to be created without a parent.
        /// </summary>
        [HttpPost]
        public JsonResponse<long> CreateRivalProductGroup([FromBody]JObject args)
        {
            string name = args["Name"].ToObject<string>();
            int? parentID = args["ParentID"].ToObject<int?>();
            bool isActive = args["IsActive"].ToObject<bool>();
            var result = new JsonResponse<long>();

            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/CreateRivalProduct"))
            {
                result.Success = true;
                result.HasPermission = false;
                return result;
            }

            try
            {
                long rivalProductGroupID = IoC.Resolve<ICmnService>().CreateRivalProductGroup(name, parentID, isActive);
                result.Success = true;
                result.Data = rivalProductGroupID;
            }
            catch (Exception ex)
            {
                result.Message = ex.Message;
                result.Success = false;
            }
            result.HasPermission = true;
            return result;
        }

        /// <summary>
        /// Rewrites a group's name, parent and active flag. The response carries no data, only
        /// Success, Message and HasPermission.
        /// </summary>
        [HttpPost]
        public JsonResponse UpdateRivalProductGroup([FromBody]JObject args)
        {
            int rivalProductGroupID = args["RivalProductGroupID"].ToObject<int>();
            string name = args["Name"].ToObject<string>();
            int? parentID = args["ParentID"].ToObject<int?>();
            bool isActive = args["IsActive"].ToObject<bool>();
            var result = new JsonResponse();

            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/UpdateRivalProduct"))
            {
                result.Success = true;
                result.HasPermission = false;
                return result;
            }

            try
            {
                IoC.Resolve<ICmnService>().UpdateRivalProductGroup(rivalProductGroupID, name, parentID, isActive);
                result.Success = true;
            }
            catch (Exception ex)
            {
                result.Message = ex.Message;
                result.Success = false;
            }
            result.HasPermission = true;
            return result;
        }

        /// <summary>
        /// Creates a rival product linked to a group, a brand and a rival company, and returns its
        /// new ID in Data.
        /// </summary>
        [HttpPost]
        public JsonResponse<long> CreateRivalProduct([FromBody]JObject args)
        {
            string name = args["Name"].ToObject<string>();
            int rivalProductGroupID = args["RivalProductGroupID"].ToObject<int>();
            int rivalBrandID = args["RivalBrandID"].ToObject<int>();
            int rivalCompanyID = args["RivalCompanyID"].ToObject<int>();
            bool isActive = args["IsActive"].ToObject<bool>();
            var result = new JsonResponse<long>();

            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/CreateRivalProduct"))
            {
                result.Success = true;
                result.HasPermission = false;
                return result;
            }

            try
            {
                // The service expects a different argument order from the order in which the
                // fields are read: isActive comes before rivalCompanyID. Anyone editing this call
                // has to follow the service signature, not the order of the local variables.
                long rivalProductID = IoC.Resolve<ICmnService>().CreateRivalProduct(name, rivalProductGroupID, rivalBrandID, isActive, rivalCompanyID);
                result.Data = rivalProductID;
                result.Success = true;
                result.HasPermission = true;
            }
            catch (Exception ex)
            {
                result.Message = ex.Message;
                result.Success = false;

            }
            return result;
        }

        /// <summary>
        /// Updates an existing rival product. It reads the same fields as the create action plus
        /// RivalProductID, and every key must be present.
        /// </summary>
        [HttpPost]
        public JsonResponse UpdateRivalProduct([FromBody]JObject args)
        {
            int rivalProductID = args["RivalProductID"].ToObject<int>();
            string name = args["Name"].ToObject<string>();
            int rivalProductGroupID = args["RivalProductGroupID"].ToObject<int>();
            int rivalBrandID = args["RivalBrandID"].ToObject<int>();
            bool isActive = args["IsActive"].ToObject<bool>();
            int rivalCompanyID = args["RivalCompanyID"].ToObject<int>();
            var result = new JsonResponse();

            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/UpdateRivalProduct"))
            {
                result.Success = true;
                result.HasPermission = false;
                return result;
            }

            try
            {
                // As in the create action, isActive is passed before rivalCompanyID to match the
                // service's parameter order.
                IoC.Resolve<ICmnService>().UpdateRivalProduct(rivalProductID, name, rivalProductGroupID, rivalBrandID, isActive, rivalCompanyID);
                result.Success = true;
                result.HasPermission = true;
            }
            catch (Exception ex)
            {
                result.Message = ex.Message;
                result.Success = false;

            }
            return result;
        }

        /// <summary>
        /// Deletes one rival product by ID after the permission check. A service failure is
        /// reported as Success false together with the exception message.
        /// </summary>
        [HttpPost]
        public JsonResponse DeleteRivalProduct([FromBody]JObject args)
        {
            int rivalProductID = args["RivalProductID"].ToObject<int>();
            var result = new JsonResponse();

            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/DeleteRivalProduct"))
            {
                result.Success = true;
                result.HasPermission = false;
                return result;
            }

            try
            {
                IoC.Resolve<ICmnService>().DeleteRivalProduct(rivalProductID);
                result.HasPermission = true;
                result.Success = true;
            }
            catch (Exception ex)
            {
                result.Message = ex.Message;
                result.Success = false;

            }
            return result;
        }

        /// <summary>
        /// Deletes a rival product group by ID. On both the success path and the failure path this
        /// handler sets HasPermission true inside the try and catch blocks themselves.
        /// </summary>
        [HttpPost]
        public JsonResponse DeleteRivalProductGroup([FromBody]JObject args)
        {
            int rivalProductGroupID = args["RivalProductGroupID"].ToObject<int>();
            var result = new JsonResponse();

            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/DeleteRivalProduct"))
            {
                result.Success = true;
                result.HasPermission = false;
                return result;
            }

            try
            {
                IoC.Resolve<ICmnService>().DeleteRivalProductGroup(rivalProductGroupID);
                result.Success = true;
                result.HasPermission = true;
            }
            catch (Exception ex)
            {
                result.Message = ex.Message;
                result.Success = false;
                result.HasPermission = true;

            }
            return result;
        }

        /// <summary>
        /// Records a match between ProductID and RivalProductID through the service. The response
        /// carries no data.
        /// </summary>
        [HttpPost]
        public JsonResponse MatchRivalProduct([FromBody]JObject args)
        {
            int productID = args["ProductID"].ToObject<int>();
            int rivalProductID = args["RivalProductID"].ToObject<int>();
            var result = new JsonResponse();

            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/CreateRivalProductMatch"))
            {
                result.Success = true;
                result.HasPermission = false;
                return result;
            }
            try
            {
                IoC.Resolve<ICmnService>().MatchRivalProduct(productID, rivalProductID);
                result.Success = true;
            }
            catch (Exception ex)
            {
                // Reports the inner exception's message when there is one, otherwise the outer
                // message. Only one level of nesting is inspected.
                result.Message = ex.InnerException != null ? ex.InnerException.Message : ex.Message;
                result.Success = false;

            }
            result.HasPermission = true;
            return result;
        }

        /// <summary>
        /// Searches matches using four free-text filters. Each string goes to the service exactly
        /// as received: ToObject&lt;string&gt; on a JSON null yields null, and the service gets
        /// that null. The resulting list is mapped into a JsonRivalProductSearch array.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonRivalProductSearch[]> SearchRivalProducts([FromBody]JObject args)
        {
            string productStr = args["ProductStr"].ToObject<string>();
            string rivalProductStr = args["RivalProductStr"].ToObject<string>();
            string companyBrandStr = args["CompanyBrandStr"].ToObject<string>();
            string rivalCompanyBrandStr = args["RivalCompanyBrandStr"].ToObject<string>();
            var result = new JsonResponse<JsonRivalProductSearch[]>();

            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/SearchRivalProductMatch"))
            {
                result.Success = true;
                result.HasPermission = false;
                return result;
            }

            try
            {
                List<RivalProductSearch> model = IoC.Resolve<ICmnService>().SearchRivalProducts(productStr, rivalProductStr, companyBrandStr, rivalCompanyBrandStr);
                result.Data = GarratixMapper.Map<RivalProductSearch, JsonRivalProductSearch>(model);
                result.Success = true;
            }
            catch (Exception ex)
            {
                // Uses the same inner-then-outer message choice as MatchRivalProduct.
                result.Message = ex.InnerException != null ? ex.InnerException.Message : ex.Message;
                result.Success = false;

            }
            result.HasPermission = true;
            return result;
        }

        /// <summary>
        /// Removes a match by its own ProductRivalProductID key, not by the ProductID and
        /// RivalProductID pair that MatchRivalProduct takes.
        /// </summary>
        [HttpPost]
        public JsonResponse DeleteRivalProductMatch([FromBody]JObject args)
        {
            int productRivalProductID = args["ProductRivalProductID"].ToObject<int>();
            var result = new JsonResponse();

            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/DeleteRivalProductMatch"))
            {
                result.Success = true;
                result.HasPermission = false;
                return result;
            }

            try
            {
                IoC.Resolve<ICmnService>().DeleteRivalProductMatch(productRivalProductID);
                result.Success = true;
            }
            catch (Exception ex)
            {
                result.Message = ex.InnerException != null ? ex.InnerException.Message : ex.Message;
                result.Success = false;

            }
            result.HasPermission = true;
            return result;
        }

        /// <summary>
        /// Fetches one bonus product by ID with no permission check. Unlike the rival getters, it
        /// leaves Message unset.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonBonusProduct> GetBonusProductByID([FromBody]JObject args)
        {
            int bonusProductID = args["BonusProductID"].ToObject<int>();

            BonusProduct bonusProduct = IoC.Resolve<ICmnService>().GetBonusProductByID(bonusProductID);
            JsonBonusProduct model = new JsonBonusProduct();
            model = GarratixMapper.Map<BonusProduct, JsonBonusProduct>(bonusProduct);
            JsonResponse<JsonBonusProduct> response = new JsonResponse<JsonBonusProduct>
            {
                Data = model,
                Success = true
            };

            return response;
        }

        /// <summary>
        /// Creates a bonus product that ties ProductID to RivalProductID for a period given by two
        /// integer date IDs. BonusProductSearch takes its dates as strings instead. This action has
        /// no try block, so a service exception leaves the action rather than producing Success
        /// false.
        /// </summary>
        [HttpPost]
        public JsonResponse<long> CreateBonusProduct([FromBody]JObject args)
        {
            string name = args["Name"].ToObject<string>();
            int fromDateID = args["FromDateID"].ToObject<int>();
            int toDateID = args["ToDateID"].ToObject<int>();
            string description = args["Description"].ToObject<string>();
            bool isActive = args["IsActive"].ToObject<bool>();
            int productID = args["ProductID"].ToObject<int>();
            int rivalProductID = args["RivalProductID"].ToObject<int>();

            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/CreateBonusProduct"))
            {
                return new JsonResponse<long>() { Success = true, HasPermission = false };
            }

            // Data is filled by calling the service inside the object initializer. The response
            // object therefore exists only after the create call returns without throwing.
            var result = new JsonResponse<long>()
            {
                Success = true,
                HasPermission = true,
                Data = IoC.Resolve<ICmnService>().CreateBonusProduct(name, fromDateID, toDateID, description, isActive, productID, rivalProductID)
            };

            return result;
        }

        /// <summary>
        /// Updates a bonus product. It reads the same fields as the create action plus
        /// BonusProductID, and every key must be present.
        /// </summary>
        [HttpPost]
        public JsonResponse UpdateBonusProduct([FromBody]JObject args)
        {
            int bonusProductID = args["BonusProductID"].ToObject<int>();
            string name = args["Name"].ToObject<string>();
            int fromDateID = args["FromDateID"].ToObject<int>();
            int toDateID = args["ToDateID"].ToObject<int>();
            string description = args["Description"].ToObject<string>();
            bool isActive = args["IsActive"].ToObject<bool>();
            int productID = args["ProductID"].ToObject<int>();
            int rivalProductID = args["RivalProductID"].ToObject<int>();

            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/UpdateBonusProduct"))
            {
                return new JsonResponse() { Success = true, HasPermission = false };
            }

            // The update runs before the response is built. Any exception from it propagates out
            // of the action, and no response is built in that case.
            IoC.Resolve<ICmnService>().UpdateBonusProduct(bonusProductID, name, fromDateID, toDateID, description, isActive, productID, rivalProductID);

            var result = new JsonResponse()
            {
                Success = true,
                HasPermission = true
            };

            return result;
        }

        /// <summary>
        /// Deletes a bonus product by ID. On the failure path this handler also sets HasPermission
        /// true inside the catch block.
        /// </summary>
        [HttpPost]
        public JsonResponse DeleteBonusProduct([FromBody]JObject args)
        {
            int bonusProductID = args["BonusProductID"].ToObject<int>();
            var result = new JsonResponse();

            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/DeleteBonusProduct"))
            {
                result.Success = true;
                result.HasPermission = false;
                return result;
            }

            try
            {
                IoC.Resolve<ICmnService>().DeleteBonusProduct(bonusProductID);
                result.Success = true;
                result.HasPermission = true;
            }
            catch (Exception ex)
            {
                result.Message = ex.Message;
                result.Success = false;
                result.HasPermission = true;

            }
            return result;
        }

        /// <summary>
        /// Runs a paged search over bonus products with no permission check. Dates come in as
        /// strings, IsActive is read as an int rather than a bool, and all three values are passed
        /// to the service as received. StartIndex and RecordNum are forwarded to the service to
        /// select the page.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonBonusProductSearch[]> BonusProductSearch([FromBody]JObject args)
        {
            string name = args["Name"].ToObject<string>();
            string fromDate = args["FromDate"].ToObject<string>();
            string toDate = args["ToDate"].ToObject<string>();
            string description = args["Description"].ToObject<string>();
            int isActive = args["IsActive"].ToObject<int>();
            int productID = args["ProductID"].ToObject<int>();
            int rivalProductID = args["RivalProductID"].ToObject<int>();
            int startIndex = args["StartIndex"].ToObject<int>();
            int recordNum = args["RecordNum"].ToObject<int>();

            var search = IoC.Resolve<ICmnService>().BonusProductSearch(name, fromDate, toDate, description, isActive, productID, rivalProductID, startIndex, recordNum);


            // TotalCount is copied from the search object rather than counted from the mapped Data
            // array. This lets a client work out pages: for example, a TotalCount of 45 with
            // RecordNum 10 means 5 pages.
            JsonResponse<JsonBonusProductSearch[]> result = new JsonResponse<JsonBonusProductSearch[]>
            {
                Success = true,
                Data = GarratixMapper.Map<BonusProductSearch, JsonBonusProductSearch>(search),
                TotalCount = search.TotalCount
            };

            return result;
        }


        /// <summary>
        /// Changes the password of the user behind a device token. The checks run in a fixed order:
        /// permission, strength of the new password, repeat match, then the old password. The first
        /// check that fails returns Success false with a fixed message, and the new password is
        /// stored only when all four checks pass.
        /// </summary>
        [HttpPost]
        public JsonResponse ChangePassword_Tab([FromBody]JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            var jsonResponse = new JsonResponse();

            // The user is taken from the device token, not from GarratixContext.Current.User as in
            // the other handlers. A denied permission returns Success false here, whereas the
            // other handlers return Success true with HasPermission false.
            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.GetUser(jsonEntityIdsModel.DeviceTockenID).UserID, "/WebAPI/ApiUser/ChangePassword"))
            {
                jsonResponse.HasPermission = false;
                jsonResponse.Success = false;
                jsonResponse.Message = "شما دسترسی انجام این عملیات را ندارید";
                return jsonResponse;
            }

            var checkLogin = new CheckLogin();
            // CheckLogin.validatePassword decides whether the new password is strong enough. Its
            // result alone picks this branch.
            if (!checkLogin.validatePassword(jsonEntityIdsModel.NewPassword))
            {
                jsonResponse.Success = false;
                jsonResponse.Message = "رمز عبور جدید می بایست حداقل 6 کاراکتر و ترکیبی از حروف انگلیسی، اعداد و نمادها باشد";
                return jsonResponse;
            }

            // GetUser is called a second time with the same token to get the ID that is used for
            // both the lookup and the update.
            int userID = GarratixContext.Current.GetUser(jsonEntityIdsModel.DeviceTockenID).UserID;
            User user = IoC.Resolve<IUserService>().GetUserById(userID);

            if (jsonEntityIdsModel.NewPassword != jsonEntityIdsModel.RepeatNewPassword)
            {
                jsonResponse.Message = "رمز عبور جدید وتکرار آن یکسان نمی باشند";
                jsonResponse.Success = false;
                return jsonResponse;
            }

            // The stored Pass is compared with PubProductChange applied to the typed old password.
            // For this check to pass, Pass must hold that transformed form rather than the plain
            // text.
            if (user.Pass != checkLogin.PubProductChange(jsonEntityIdsModel.OldPassword))
            {
                jsonResponse.Message = "رمز عبور قبلی را صحیح وارد نمایید";
                jsonResponse.Success = false;
                return jsonResponse;
            }

            // UserService is resolved here as the concrete class, not through IUserService. The
            // new password goes through the same PubProductChange call before it is saved, so it
            // is stored in the same form that the check above compares against.
            IoC.Resolve<UserService>().UpdateUserPassword(checkLogin.PubProductChange(jsonEntityIdsModel.NewPassword), userID);

            jsonResponse.Success = true;
            jsonResponse.Message = "عملیات با موفقیت انجام گرفت";
            return jsonResponse;

        }


        /// <summary>
        /// Stores a push notification token for a device SerialNumber. There is no permission
        /// check, and any failure is reduced to Success false with no message.
        /// </summary>
        [HttpPost]
        public JsonResponse SetFireBaseTockenNotification([FromBody]JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            var result = new JsonResponse();
            try
            {
                IoC.Resolve<IUserService>().SetFireBaseTockenNotification(jsonEntityIdsModel.SerialNumber,
                                                                          jsonEntityIdsModel.FireBaseTockenNotification);
                result.Success = true;
            }
            catch (Exception)
            {
                result.Success = false;
            }


            return result;
        }
        /// <summary>
        /// Returns every call type from IDoctorService as a DTO array. Like the two lookups below
        /// it, this action takes no arguments, does no permission check and catches nothing.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonCallType[]> GetAllCallTypes()
        {
            JsonCallType[] allCallType = GarratixMapper.Map<CallType, JsonCallType>(IoC.Resolve<IDoctorService>().GetAllCallTypes());
            return new JsonResponse<JsonCallType[]>()
            {
                Data = allCallType,
                Success = true
            };
        }
        /// <summary>
        /// Maps the full entity list from IDoctorService into a JsonEntity array.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonEntity[]> GetTotalEntitys()
        {

            JsonEntity[] model = GarratixMapper.Map<Entity, JsonEntity>(IoC.Resolve<IDoctorService>().GetTotalEntitys());

            return new JsonResponse<JsonEntity[]>()
            {
                Data = model,
                Success = true
            };
        }
        /// <summary>
        /// Naming the type as Web.API.DTO.Cmn.JsonFilePath picks that type explicitly from among
        /// the several DTO namespaces imported at the top.
        /// </summary>
        [HttpPost]
        public JsonResponse<Web.API.DTO.Cmn.JsonFilePath[]> GetAllFilePaths()
        {
            Web.API.DTO.Cmn.JsonFilePath[] filePaths = GarratixMapper.Map<FilePath, Web.API.DTO.Cmn.JsonFilePath>(IoC.Resolve<ICmnService>().GetAllFilePaths());
            return new JsonResponse<Web.API.DTO.Cmn.JsonFilePath[]>()
            {
                Data = filePaths,
                Success = true
            };
        }
    }
}
