/*
 * Serves the user-administration Web API: creating, editing and deleting users, changing
 * passwords, tablet login, permission probes, resource and object trees, user lookups and
 * dashboard charts. Most actions follow one path: read fields from a JObject body or a
 * device-token DTO, resolve a service through IoC, call it, convert the business objects to JSON
 * DTOs with GarratixMapper, and wrap them in a JsonResponse whose Success, HasPermission, Message
 * and Data fields the client reads. Guarded actions ask UserHasWebServiceUrlPermission about a
 * fixed web-service path for the session user, or for the user behind a posted token.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using System.Web.Mvc;
using Garratix.API.DTO.Doctors;
using Garratix.BusinessLogic;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.BusinessLogic.Messages;
using Garratix.BusinessLogic.Profile;
using Garratix.BusinessLogic.Rs;
using Garratix.Common;
using Garratix.Common.Xml;
using Garratix.Controllers.Filters;
using Garratix.Models;
using Garratix.Pages;
using Garratix.Web.API.DTO;
using Garratix.Web.API.DTO.Dashboards;
using Garratix.Web.API.DTO.Profile;
using Newtonsoft.Json.Linq;
using Garratix.API.Services;
using System.Web.Script.Serialization;
using HttpPost = System.Web.Http.HttpPostAttribute;

namespace Garratix.Controllers
{
    /// <summary>
    /// SessionTimeout applies to every action in the class. SetVisitRangeAll is the only action
    /// that also carries MyAuthorize. The other guarded actions do their gating inside the method
    /// body with explicit URL-permission checks.
    /// </summary>
    [SessionTimeout]
    public class ApiUserController : ApiController
    {
        #region Methods
        /// <summary>
        /// Returns the resource tree of the user whose id is posted as "userId". The id comes from
        /// the request body, not from the session. The response wraps the mapped array with Success
        /// set to true.
        /// </summary>
        [HttpPost]
        public JsonResponse<Garratix.API.DTO.Profile.JsonUserResourceTree[]> GetAllUserResourceTrees([FromBody]JObject args)
        {
            // If the body has no "userId" key, the JObject indexer returns null and the ToObject
            // call throws before the service is reached. The same applies to every args[...] read
            // in this controller.
            var userId = args["userId"].ToObject<int>();
            var userResourceTreeService = IoC.Resolve<IUserService>();
            // GarratixMapper.Map converts the collection returned by the service into a
            // JsonUserResourceTree array in one call, with no per-item callback.
            var ret = GarratixMapper.Map<Garratix.BusinessLogic.Profile.UserResourceTree,Garratix.API.DTO.Profile.JsonUserResourceTree>(userResourceTreeService.GetAllUserResourceTrees(userId));
            return new JsonResponse<Garratix.API.DTO.Profile.JsonUserResourceTree[]>() { Data = ret, Success = true };
        }

        /// <summary>
        /// Runs IUserService.CalcAllUserResource after two permission checks made in a fixed order.
        /// If the CalcUserResource path is missing, the denial is quiet: Success true,
        /// HasPermission false, no message. If that path is granted but ClearCache is missing, the
        /// result is Success false, HasPermission false, and a Persian message saying the
        /// clear-memory permission is also needed. Both checks are required because the work below
        /// also clears the doctor service cache.
        /// </summary>
        [HttpPost]
        public JsonResponse CalcAllUserResource()
        {
            JsonResponse response = new JsonResponse();
            if (!IoC.Resolve<Garratix.BusinessLogic.Profile.IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, @"/WebAPI/ApiBase/CalcUserResource"))
            {
                response.Success = true;
                response.HasPermission = false;
                return response;
            }

            if (!IoC.Resolve<Garratix.BusinessLogic.Profile.IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, @"/WebAPI/ApiBase/ClearCache"))
            {
                response.Message = "برای انجام این عملیات نیاز به دسترسی پاک کردن حافظه نیز دارید";
                response.Success = false;
                response.HasPermission = false;
                return response;
            }

            // Any exception from the recalculation or the cache steps is swallowed. The client
            // gets a generic Persian retry message and no exception details. HasPermission is set
            // to true after the try block, so it is true on both the success and the failure path.
            try
            {
                IoC.Resolve<Garratix.BusinessLogic.Profile.IUserService>().CalcAllUserResource();
                // The cache is cleared only after the recalculation has returned. GetConfig and
                // GetAllYearShamsiDates are called right after the clear and their results are
                // thrown away, so they run only for their effect on the doctor service. InsertUser
                // and EditUser repeat the same three calls in the same order.
                IoC.Resolve<IDoctorService>().ClearCach();
                IoC.Resolve<IDoctorService>().GetConfig();
                IoC.Resolve<IDoctorService>().GetAllYearShamsiDates();
                response.Success = true;
            }
            catch (Exception)
            {
                response.Message = "عملیات با خطا مواجه شد، لطفا دوباره سعی کنید";
                response.Success = false;
            }
            response.HasPermission = true;
            return response;
        }

        /// <summary>
        /// Reports which of four resource kinds (user, skill, location, product) the session user
        /// cannot see. A ResourceManager filter equal to "1=0" is a SQL predicate that matches no
        /// row; it means no access and adds a Persian warning. Any other filter adds an empty
        /// string. Success is always true here, so the client has to look at Message.
        /// </summary>
        [HttpPost]
        public JsonResponse UserHasResources()
        {
            ResourceManager rm = new ResourceManager();
            var userRes = rm.GetResManager<UserResource>().UserWhere.Equals("1=0") ? "شما به منابع کاربر دسترسی ندارید." : "";
            var skillRes = rm.GetResManager<SkillResource>().SkillWhere.Equals("1=0") ? "شما به منابع تخصص دسترسی ندارید." : "";
            var locationRes = rm.GetResManager<LocationResource>().LocationWhere.Equals("1=0") ? "شما به منابع منطقه جغرافیایی دسترسی ندارید." : "";
            var productRes = rm.GetResManager<ProductResource>().ProductWhere.Equals("1=0") ? "شما به منابع کالا دسترسی ندارید." : "";

            // The four parts are joined with single spaces even when they are empty. Full access
            // therefore yields a Message of three spaces, not an empty string. If only skill
            // access is missing, Message is a space, the skill warning, then two more spaces. Any
            // blank check on the client needs a trim first.
            return new JsonResponse() { Success = true, Message = userRes + " " + skillRes + " " + locationRes + " " + productRes };
        }

        /// <summary>
        /// Same shape as GetAllUserResourceTrees, but for object trees. The user id comes from the
        /// "userId" key of the body, and the mapped array is returned with Success true.
        /// </summary>
        [HttpPost]
        public JsonResponse<Garratix.API.DTO.Profile.JsonUserObjectTree[]> GetAllUserObjectTrees([FromBody]JObject args)
        {
            var userId = args["userId"].ToObject<int>();
            var userObjectTreeService = IoC.Resolve<IUserService>();
            var ret = GarratixMapper.Map<Garratix.BusinessLogic.Profile.UserObjectTree, Garratix.API.DTO.Profile.JsonUserObjectTree>(userObjectTreeService.GetAllUserObjectTrees(userId));
            return new JsonResponse<Garratix.API.DTO.Profile.JsonUserObjectTree[]>() { Data = ret, Success = true };
        }

        /// <summary>
        /// Tablet variant. The user is found from the DeviceTockenID in the posted DTO through
        /// GarratixContext.Current.GetUser, not from the session. The trustee list comes from the
        /// _Tab service method.
        /// </summary>
        [HttpPost]
        public JsonResponse<Garratix.API.DTO.Profile.JsonUserObjectTrustee[]> GetAllUserObjectTrustee([FromBody]Garratix.API.DTO.Tablet.JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            var userId = GarratixContext.Current.GetUser(jsonEntityIdsModel.DeviceTockenID).UserID;

            var userObjectService = IoC.Resolve<IUserService>();
            var ret = GarratixMapper.Map<Garratix.BusinessLogic.Profile.UserObjectTrustee, Garratix.API.DTO.Profile.JsonUserObjectTrustee>(userObjectService.GetAllUserObjectTrustees_Tab(userId));
            return new JsonResponse<Garratix.API.DTO.Profile.JsonUserObjectTrustee[]>() { Data = ret, Success = true };
        }

        /// <summary>
        /// Takes no input and returns the service's ACL object list mapped to JSON. Message is set
        /// to an empty string instead of being left null.
        /// </summary>
        [HttpPost]
        public JsonResponse<Garratix.API.DTO.Profile.JsonObject[]> GetAllObjects()
        {
            var sos = IoC.Resolve<IUserService>();
            var objects = sos.GetAllObjects();
            return new JsonResponse<Garratix.API.DTO.Profile.JsonObject[]>() { Data = GarratixMapper.Map<Garratix.BusinessLogic.Profile.ACLObject, Garratix.API.DTO.Profile.JsonObject>(objects), Success = true, Message = "" };
        }

        /// <summary>
        /// Takes no input and returns the service's ObjectWebMapper list as JSON, with Success true
        /// and an empty Message.
        /// </summary>
        [HttpPost]
        public JsonResponse<Garratix.API.DTO.Profile.JsonObjectWebMapper[]> GetAllObjectWebMappers()
        {
            var sos = IoC.Resolve<IUserService>();
            var mappers = sos.GetAllObjectWebMappers();
            return new JsonResponse<Garratix.API.DTO.Profile.JsonObjectWebMapper[]>() { Data = GarratixMapper.Map<Garratix.BusinessLogic.Profile.ObjectWebMapper, Garratix.API.DTO.Profile.JsonObjectWebMapper>(mappers), Success = true, Message = "" };
        }

        /// <summary>
        /// Passes a filter set and a SetVisitRange value to IUserService.SetVisitRangeAll, so many
        /// users can be changed without listing their ids. The filter fields are the same ones
        /// UserSearch reads. The EditUser web-service permission is required. A denial here returns
        /// Success false and HasPermission false, unlike the quiet denials of the probe actions
        /// further down.
        /// </summary>
        [HttpPost]
        [MyAuthorize]
        public JsonResponse SetVisitRangeAll([FromBody]JObject args)
        {
            JsonResponse response = new JsonResponse();
            if (!IoC.Resolve<Garratix.BusinessLogic.Profile.IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, @"/WebAPI/ApiUser/EditUser"))
            {
                response.Success = false;
                response.HasPermission=false;
                return response;
            }
            response.HasPermission = true;

            // The filters are read as nullable ints, so a JSON null is accepted and passed to the
            // service as null. A key that is absent altogether still throws, because the indexer
            // returns null before ToObject runs.
            var displayName = args["displayName"].ToObject<string>();       
            var departmentIds = args["departmentIds"].ToObject<string>();
            var userTypeId = args["userTypeId"].ToObject<int?>();
            var isAppUser = args["isAppUser"].ToObject<int?>();
            var isActive = args["isActive"].ToObject<int?>();
            var isActionPlan = args["isActionPlan"].ToObject<int?>();
            var hasActionPlanRange = args["hasActionPlanRange"].ToObject<int?>();
            var ActionPlanRangeIDs = args["ActionPlanRangeIDs"].ToObject<string>();

            // JObject lookups are case-sensitive. The body must use "SetVisitRange" and
            // "ActionPlanRangeIDs" with exactly this capitalisation, which differs from the
            // camel-case filter keys above.
            var SetVisitRange = args["SetVisitRange"].ToObject<int?>();

            IoC.Resolve<IUserService>().SetVisitRangeAll(
                displayName, departmentIds, userTypeId, isAppUser, isActive, isActionPlan, hasActionPlanRange, ActionPlanRangeIDs, SetVisitRange);

            // Success becomes true once the service call returns. An exception from
            // SetVisitRangeAll is not caught here and leaves the action unhandled.
            response.Success = true;

            return response;
        }

        /// <summary>
        /// Twin of SetVisitRangeAll for the action-plan range. It has the same EditUser check and
        /// the same filter fields, and takes its value from "SetActionPlanRange". It has no
        /// MyAuthorize attribute, so only the class filter and the inline check apply.
        /// </summary>
        [HttpPost]
        public JsonResponse SetActionPlanRangeAll([FromBody]JObject args)
        {
            JsonResponse response = new JsonResponse();
            if (!IoC.Resolve<Garratix.BusinessLogic.Profile.IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, @"/WebAPI/ApiUser/EditUser"))
            {
                response.Success = false;
                response.HasPermission = false;
                return response;
            }
            response.HasPermission = true;

            var displayName = args["displayName"].ToObject<string>();
            var departmentIds = args["departmentIds"].ToObject<string>();
            var userTypeId = args["userTypeId"].ToObject<int?>();
            var isAppUser = args["isAppUser"].ToObject<int?>();
            var isActive = args["isActive"].ToObject<int?>();
            var isActionPlan = args["isActionPlan"].ToObject<int?>();
            var hasActionPlanRange = args["hasActionPlanRange"].ToObject<int?>();
            var ActionPlanRangeIDs = args["ActionPlanRangeIDs"].ToObject<string>();

            var SetActionPlanRange = args["SetActionPlanRange"].ToObject<int?>();

            IoC.Resolve<IUserService>().SetActionPlanRangeAll(
                displayName, departmentIds, userTypeId, isAppUser, isActive, isActionPlan, hasActionPlanRange, ActionPlanRangeIDs, SetActionPlanRange);

            response.Success = true;

            return response;
        }

        /// <summary>
        /// Sets the visit range for an explicit list of users instead of a filter. "UserIDs" is
        /// handed over as one string, so how it is split into ids is decided by the service. The
        /// EditUser permission guards it, as in the filter variant.
        /// </summary>
        [HttpPost]
        public JsonResponse SetVisitRangeSelected([FromBody]JObject args)
        {
            JsonResponse response = new JsonResponse();
            if (!IoC.Resolve<Garratix.BusinessLogic.Profile.IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, @"/WebAPI/ApiUser/EditUser"))
            {
                response.Success = false;
                response.HasPermission = false;
                return response;
            }
            response.HasPermission = true;

            var userIds = args["UserIDs"].ToObject<string>();

            var SetVisitRange = args["SetVisitRange"].ToObject<int?>();

            IoC.Resolve<IUserService>().SetVisitRangeSelected(userIds, SetVisitRange);

            response.Success = true;

            return response;
        }

        /// <summary>
        /// Selected-users twin of SetActionPlanRangeAll. It has the same EditUser check and reads
        /// its value from "SetActionPlanRange".
        /// </summary>
        [HttpPost]
        public JsonResponse SetActionPlanRangeSelected([FromBody]JObject args)
        {
            JsonResponse response = new JsonResponse();
            if (!IoC.Resolve<Garratix.BusinessLogic.Profile.IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, @"/WebAPI/ApiUser/EditUser"))
            {
                response.Success = false;
                response.HasPermission = false;
                return response;
            }
            response.HasPermission = true;

            var userIds = args["UserIDs"].ToObject<string>();

            var SetActionPlanRange = args["SetActionPlanRange"].ToObject<int?>();

            IoC.Resolve<IUserService>().SetActionPlanRangeSelected(userIds, SetActionPlanRange);

            response.Success = true;

            return response;
        }

        /// <summary>
        /// Maps the posted JsonUserPermission straight to the business UserPermission and passes it
        /// to ICmnService. The response only carries Success true and an empty Message; it never
        /// returns the created record or its id.
        /// </summary>
        [HttpPost]
        public JsonResponse CreateUserPermission([FromBody]Garratix.API.DTO.Profile.JsonUserPermission jsonUserPermission)
        {
            JsonResponse response = new JsonResponse();

            var dbUserPermission = GarratixMapper.Map<Garratix.API.DTO.Profile.JsonUserPermission, Garratix.BusinessLogic.Profile.UserPermission>(jsonUserPermission);
            
            IoC.Resolve<ICmnService>().CreateUserPermission(dbUserPermission);
            response.Message = "";
            response.Success = true;
            return response;
        }

        /// <summary>
        /// Same mapping as CreateUserPermission, but the object goes to UpdateUserPermission. Which
        /// row changes is decided by the ids inside the posted DTO.
        /// </summary>
        [HttpPost]
        public JsonResponse UpdateUserPermission([FromBody]Garratix.API.DTO.Profile.JsonUserPermission jsonUserPermission)
        {
            JsonResponse response = new JsonResponse();

            var dbUserPermission = GarratixMapper.Map<Garratix.API.DTO.Profile.JsonUserPermission,Garratix.BusinessLogic.Profile.UserPermission>(jsonUserPermission);       
            IoC.Resolve<ICmnService>().UpdateUserPermission(dbUserPermission);
            response.Message = "";
            response.Success = true;
            return response;
        }

        /// <summary>
        /// After mapping, UserName is overwritten with the business object's ClearUserName. The
        /// client therefore receives that value and not the stored UserName. InsertUser shows that
        /// the stored UserName is the ProductChange form of the name that was typed.
        /// </summary>
        [HttpPost]
        public JsonResponse<Garratix.API.DTO.Profile.JsonUserUserpermission> GetUserUserpermissionById([FromBody] JObject args)
        {
            var userId = args["userId"].ToObject<int>();
            var dbUserUserpermission = IoC.Resolve<IUserService>().GetUserUserpermissionById(userId);
            var jsonUserUserpermission = GarratixMapper.Map<Garratix.BusinessLogic.Profile.UserUserPermission, Garratix.API.DTO.Profile.JsonUserUserpermission>(dbUserUserpermission);
            jsonUserUserpermission.UserName = dbUserUserpermission.ClearUserName;

            return new JsonResponse<Garratix.API.DTO.Profile.JsonUserUserpermission>() { Data = jsonUserUserpermission, Success = true };
        }

		/// <summary>
		/// Same as GetUserUserpermissionById, but no id comes from the request; the service alone
		/// decides whose permissions to load. UserName is again replaced with ClearUserName.
		/// </summary>
		[HttpPost]
        public JsonResponse<Garratix.API.DTO.Profile.JsonUserUserpermission> GetCurrentUserpermission()
        {
            var dbUserUserpermission = IoC.Resolve<IUserService>().GetCurrentUserpermission();
            var jsonUserUserpermission = GarratixMapper.Map<Garratix.BusinessLogic.Profile.UserUserPermission, Garratix.API.DTO.Profile.JsonUserUserpermission>(dbUserUserpermission);
            jsonUserUserpermission.UserName = dbUserUserpermission.ClearUserName;

            return new JsonResponse<Garratix.API.DTO.Profile.JsonUserUserpermission>() { Data = jsonUserUserpermission, Success = true };
        }

        /// <summary>
        /// Saves a tablet user's photo as Images/Personel/{UserID}.jpg under the site root. The
        /// folder is created first if missing, and any earlier photo of that user is replaced
        /// because File.WriteAllBytes overwrites. The file's relative URL is then stored through
        /// UpdateUserPermission. Example: a token for user 37 writes 37.jpg and stores
        /// "/Images/Personel/37.jpg". The response has Success true and no Data.
        /// </summary>
        [HttpPost]
        public JsonResponse<Garratix.API.DTO.Profile.JsonUserUserpermission> UploadSaveUserImage_tab(byte[] imageByte, string deviceToken)
        {
            var imageFolder = System.Web.Hosting.HostingEnvironment.MapPath("~/Images/Personel/");
            Directory.CreateDirectory(imageFolder);
            var FilePath = Path.Combine(imageFolder, GarratixContext.Current.GetUser(deviceToken).UserID.ToString() + ".jpg");
            File.WriteAllBytes(FilePath, imageByte);

            var response = new JsonResponse<Garratix.API.DTO.Profile.JsonUserUserpermission>();

            // Path.Combine with a single element returns that element unchanged, so UserImage is
            // simply the concatenated path with forward slashes.
            var UserImage = Path.Combine(new string[] { "/Images/Personel/" + GarratixContext.Current.GetUser(deviceToken).UserID.ToString() + ".jpg" });

            // The new UserPermission has only UserImage and UserID set; every other property is at
            // its default when it reaches UpdateUserPermission. GetUser(deviceToken) is called
            // three times in this method to get the same id.
            var userPermission = new Garratix.BusinessLogic.Profile.UserPermission();
            userPermission.UserImage = UserImage;
            userPermission.UserID = GarratixContext.Current.GetUser(deviceToken).UserID;
            IoC.Resolve<ICmnService>().UpdateUserPermission(userPermission);

            response.Success = true;
            return response;
        }

        /// <summary>
        /// The service receives the device token itself, not a user id, and returns an array. The
        /// whole array is mapped and returned with an empty Message.
        /// </summary>
        [HttpPost]
        public JsonResponse<Garratix.API.DTO.Profile.JsonUserPermission[]> GetUserPermissionById([FromBody]Garratix.API.DTO.Tablet.JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            var dbUserPermission = IoC.Resolve<IUserService>().GetUserPermissionById(jsonEntityIdsModel.DeviceTockenID);

            var ret = GarratixMapper.Map<Garratix.BusinessLogic.Profile.UserPermission, Garratix.API.DTO.Profile.JsonUserPermission>(dbUserPermission);
            return new JsonResponse<Garratix.API.DTO.Profile.JsonUserPermission[]>() { Data = ret, Success = true, Message = "" };
        }

        /// <summary>
        /// A posted UserID of 0 means the session user. IsAdmin describes the caller, not the user
        /// being viewed: it is true when the session user's ClearUserName is "admin" in any letter
        /// case. Example: an Admin session asking for user 42 gets user 42's permissions with
        /// IsAdmin true.
        /// </summary>
        [HttpPost]
        public JsonResponse<Garratix.API.DTO.Profile.JsonUserPermission> GetUserPermission([FromBody] JObject args)
        {
            var userID = args["UserID"].ToObject<int>();
            if (userID == 0)
            {
                userID   = GarratixContext.Current.User.UserID;
            }

            var dbUserPermission = IoC.Resolve<IUserService>().GetUserPermissionByUserId(userID);

            var userPermission = GarratixMapper.Map<Garratix.BusinessLogic.Profile.UserPermission, Garratix.API.DTO.Profile.JsonUserPermission>(dbUserPermission);

            // ToLower makes the test case-insensitive, so "ADMIN" and "Admin" both count. Any
            // other name, including "supportadmin", gives false here.
            if(GarratixContext.Current.User.ClearUserName.ToLower()=="admin")
            {
                userPermission.IsAdmin = true;
            }
            else
            {
                userPermission.IsAdmin = false;
            }

            return new JsonResponse<Garratix.API.DTO.Profile.JsonUserPermission>() { Data = userPermission, Success = true };
        }

        /// <summary>
        /// Tablet check by token. User.UserName, lower-cased, is compared with "admin" and
        /// "supportadmin". Those two accounts get a blank JsonUserPermission with only IsAdmin
        /// true, and the service is not called. Every other user gets the permissions loaded by id,
        /// with IsAdmin false.
        /// </summary>
        [HttpPost]
        public JsonResponse<Garratix.API.DTO.Profile.JsonUserPermission> GetUserPermission_Tab(string deviceToken)
        {
            var User = GarratixContext.Current.GetUser(deviceToken);
            var ret = new Garratix.API.DTO.Profile.JsonUserPermission();
            if (User.UserName.ToLower() != "admin" && User.UserName.ToLower() != "supportadmin")
            {
                ret = GarratixMapper.Map<Garratix.BusinessLogic.Profile.UserPermission, Garratix.API.DTO.Profile.JsonUserPermission>(IoC.Resolve<IUserService>().GetUserPermissionByUserId(User.UserID));
                ret.IsAdmin = false;
            }
            else
            {
                ret.IsAdmin = true;
            }

            return new JsonResponse<Garratix.API.DTO.Profile.JsonUserPermission>() { Data = ret, Success = true };
        }

        /// <summary>
        /// This probe and the two after it report whether the session user may call the matching
        /// ApiEntity InsertUpdate...AddressPoint path. Unlike the probes further down, a denial
        /// here sets Success false as well as HasPermission false. A client should read
        /// HasPermission rather than Success.
        /// </summary>
        [HttpPost]
        public JsonResponse UserHasDoctorAddressPointPermission()
        {
            JsonResponse response = new JsonResponse();
            if (!IoC.Resolve<Garratix.BusinessLogic.Profile.IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, @"/WebAPI/ApiEntity/InsertUpdateDoctorAddressPoint"))
            {
                response.HasPermission = false;
                response.Success = false;
                return response;
            }
            response.HasPermission = true;
            response.Success = true;
            return response;
        }

        [HttpPost]
        public JsonResponse UserHasDarokhaneAddressPointPermission()
        {
            JsonResponse response = new JsonResponse();
            if (!IoC.Resolve<Garratix.BusinessLogic.Profile.IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, @"/WebAPI/ApiEntity/InsertUpdateDarokhaneAddressPoint"))
            {
                response.HasPermission = false;
                response.Success = false;
                return response;
            }
            response.HasPermission = true;
            response.Success = true;
            return response;
        }

        [HttpPost]
        public JsonResponse UserHasHospitalAddressPointPermission()
        {
            JsonResponse response = new JsonResponse();
            if (!IoC.Resolve<Garratix.BusinessLogic.Profile.IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, @"/WebAPI/ApiEntity/InsertUpdateHospitalAddressPoint"))
            {
                response.HasPermission = false;
                response.Success = false;
                return response;
            }
            response.HasPermission = true;
            response.Success = true;
            return response;
        }

        /// <summary>
        /// General permission probe for a posted url, first cleaned with
        /// BaseStatic.ReplaceFunction. For type "Darokhane", the decoded AutoSync config value
        /// picks the rule. Every other type is decided by the URL permission alone. Denials are
        /// quiet: Success true, HasPermission false.
        /// </summary>
        [HttpPost]
        public JsonResponse CheckPermission([FromBody]JObject args)
        {
            var url = args["url"].ToObject<string>();
            var type = args["type"].ToObject<string>();

            JsonResponse response = new JsonResponse();

            url = BaseStatic.ReplaceFunction(url);

            CheckLogin cl = new CheckLogin();
            // AutoSync is read from the config and decoded by CheckLogin.ProductChangeInfo on
            // every call, even when type is not "Darokhane" and the value is never used.
            var AutoSync = IoC.Resolve<IDoctorService>().GetConfig().AutoSync;
            AutoSync = cl.ProductChangeInfo(AutoSync);
            // Darokhane rules: AutoSync "1" allows only the admin account; AutoSync "0" defers to
            // the URL permission; any other decoded value grants access with no check. Example:
            // with AutoSync "1" and session user "Admin", the first test is skipped because the
            // lower-cased name is "admin", the "0" test fails, and the code falls through to
            // HasPermission true without checking the url.
            if (type == "Darokhane")
            {
                if (AutoSync == "1" && GarratixContext.Current.User.ClearUserName.ToLower() != "admin")
                {
                    response.Success = true;
                    response.HasPermission = false;
                    return response;
                }
                if (AutoSync == "0" && IoC.Resolve<Garratix.BusinessLogic.Profile.IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, url) == false)
                {
                    response.Success = true;
                    response.HasPermission = false;
                    return response;
                }
            }
            else if (IoC.Resolve<Garratix.BusinessLogic.Profile.IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, url) == false)
            {
                response.Success = true;
                response.HasPermission = false;
                return response;
            }
            response.Success = true;
            response.HasPermission = true;

            return response;
        }

        /// <summary>
        /// Quiet probe for the ApiEntity UpdateDoctorGrade path. Success is true on both outcomes,
        /// and only HasPermission tells them apart. UpdateDoctorSkill and ShowCopyActionPlan follow
        /// the same pattern, each checking the path named in its own call.
        /// </summary>
        [HttpPost]
        public JsonResponse DocotorEditUpdateDoctorGrade()
        {
            JsonResponse response = new JsonResponse();
            if (!IoC.Resolve<Garratix.BusinessLogic.Profile.IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, @"/WebAPI/ApiEntity/UpdateDoctorGrade"))
            {
                response.Success = true;
                response.HasPermission = false;
                
                return response;
            }
            response.Success = true;
            response.HasPermission = true;
            return response;
        }


        [HttpPost]
        public JsonResponse UpdateDoctorSkill()
        {
            JsonResponse response = new JsonResponse();
            if (!IoC.Resolve<Garratix.BusinessLogic.Profile.IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, @"/WebAPI/ApiEntity/UpdateDoctorSkill"))
            {
                response.Success = true;
                response.HasPermission = false;
                return response;
            }
            response.Success = true;
            response.HasPermission = true;
            return response;
        }


        /// <summary>
        /// Quiet probe like its neighbours, except that the grant path sets only Success.
        /// HasPermission keeps the value a new JsonResponse starts with.
        /// </summary>
        [HttpPost]
        public JsonResponse ShowDoctorGrade()
        {
            JsonResponse response = new JsonResponse();
            if (!IoC.Resolve<Garratix.BusinessLogic.Profile.IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, @"/WebAPI/ApiEntity/ShowDoctorGrade"))
            {
                response.Success = true;
                response.HasPermission = false;
                return response;
            }
            response.Success = true;
            return response;
        }


        [HttpPost]
        public JsonResponse ShowCopyActionPlan()
        {
            JsonResponse response = new JsonResponse();
            if (!IoC.Resolve<Garratix.BusinessLogic.Profile.IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, @"/WebAPI/ApiActionPlan/ShowCopyActionPlan"))
            {
                response.Success = true;
                response.HasPermission = false;
                return response;
            }
            response.Success = true;
            response.HasPermission = true;
            return response;
        }

        /// <summary>
        /// Reads two web.config switches and returns them in fields normally used for other things:
        /// Success carries HasReportApp and HasPermission carries HasWebApp. Each is true only for
        /// the exact text "1". A missing key makes AppSettings return null, and the ToString call
        /// then throws.
        /// </summary>
        [HttpPost]
        public JsonResponse UserHasReportAndWebApp()
        {
            JsonResponse response = new JsonResponse();
            var ReportApp = System.Web.Configuration.WebConfigurationManager.AppSettings["HasReportApp"].ToString() == "1";
            var WebApp = System.Web.Configuration.WebConfigurationManager.AppSettings["HasWebApp"].ToString() == "1";

            response.Success = ReportApp;
            response.HasPermission = WebApp;
            return response;
        }


        /// <summary>
        /// Token-based probe. The user is found from the posted token, and the token is also passed
        /// to the three-argument UserHasWebServiceUrlPermission overload. A denial is quiet
        /// (Success true, HasPermission false); a grant also sets Message to an empty string.
        /// ShowActionPlanDoctorSearch and ShowActionPlanDarokhaneSearch have the same shape with
        /// their own paths.
        /// </summary>
        [HttpPost]
        public JsonResponse ShowActionPlan([FromBody]JObject args)
        {
            var token = args["token"].ToObject<string>();
            JsonResponse response = new JsonResponse();
            if (!IoC.Resolve<Garratix.BusinessLogic.Profile.IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.GetUser(token).UserID, @"/WebAPI/ApiActionPlan/ShowActionPlan", token))
            {
                response.Success = true;
                response.HasPermission = false;
                return response;
            }
            response.HasPermission = true;
            response.Success = true;
            response.Message = "";
            return response;
        }


        [HttpPost]
        public JsonResponse ShowActionPlanDoctorSearch([FromBody]JObject args)
        {
            var token = args["token"].ToObject<string>();
            JsonResponse response = new JsonResponse();
            if (!IoC.Resolve<Garratix.BusinessLogic.Profile.IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.GetUser(token).UserID, @"/WebAPI/ApiActionPlan/ShowActionPlanDoctorSearch", token))
            {
                response.Success = true;
                response.HasPermission = false;
                return response;
            }
            response.HasPermission = true;
            response.Success = true;
            response.Message = "";
            return response;
        }

        [HttpPost]
        public JsonResponse ShowActionPlanDarokhaneSearch([FromBody]JObject args)
        {
            var token = args["token"].ToObject<string>();
            JsonResponse response = new JsonResponse();
            if (!IoC.Resolve<Garratix.BusinessLogic.Profile.IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.GetUser(token).UserID, @"/WebAPI/ApiActionPlan/ShowActionPlanDarokhaneSearch", token))
            {
                response.Success = true;
                response.HasPermission = false;
                return response;
            }
            response.HasPermission = true;
            response.Success = true;
            response.Message = "";
            return response;
        }

        /// <summary>
        /// Same token pattern, but the path checked is /WebAPI/ApiUser/ShowDarokhaneSMS, not one
        /// named after this action. ShowActionPlanDoctorVisit below checks its own ApiUser path in
        /// the same way.
        /// </summary>
        [HttpPost]
        public JsonResponse ShowSMS([FromBody]JObject args)
        {
            var token = args["token"].ToObject<string>();
            JsonResponse response = new JsonResponse();
            if (!IoC.Resolve<Garratix.BusinessLogic.Profile.IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.GetUser(token).UserID, @"/WebAPI/ApiUser/ShowDarokhaneSMS", token))
            {
                response.Success = true;
                response.HasPermission = false;
                return response;
            }
            response.HasPermission = true;
            response.Success = true;
            response.Message = "";
            return response;
        }

        [HttpPost]
        public JsonResponse ShowActionPlanDoctorVisit([FromBody]JObject args)
        {
            var token = args["token"].ToObject<string>();
            JsonResponse response = new JsonResponse();
            if (!IoC.Resolve<Garratix.BusinessLogic.Profile.IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.GetUser(token).UserID, @"/WebAPI/ApiUser/ShowActionPlanDoctorVisit", token))
            {
                response.Success = true;
                response.HasPermission = false;
                return response;
            }
            response.HasPermission = true;
            response.Success = true;
            response.Message = "";
            return response;
        }

        /// <summary>
        /// Token probe that also reports an inactive doctor. Once the permission passes, an
        /// inactive doctor sets Message to "-1" and Data to its DisplayName, while Success and
        /// HasPermission stay true. The client must look at Message to notice it. A denied caller
        /// never triggers the doctor lookup.
        /// </summary>
        [HttpPost]
        public JsonResponse ShowDoctorVisit([FromBody]JObject args)
        {
            var token = args["token"].ToObject<string>();
            var doctorId = args["doctorID"].ToObject<int>();
            JsonResponse response = new JsonResponse();
            if (!IoC.Resolve<Garratix.BusinessLogic.Profile.IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.GetUser(token).UserID, @"/WebAPI/ApiUser/ShowDoctorVisit", token))
            {
                response.Success = true;
                response.HasPermission = false;
                return response;
            }
            // The result of GetDoctorById is used directly. If the service returns null for an
            // unknown id, reading IsActive throws NullReferenceException.
            var doctor = IoC.Resolve<IDoctorService>().GetDoctorById(doctorId);
            if (doctor.IsActive == false)
            {
                response.Message = "-1";
                response.Data = doctor.DisplayName;
            }
            response.HasPermission = true;
            response.Success = true;
            return response;
        }

        /// <summary>
        /// Pharmacy counterpart of ShowDoctorVisit, with the steps in the opposite order. The
        /// darokhane is loaded and the inactive marker ("-1" in Message, its Name in Data) is set
        /// before the permission check. A denied response can therefore still carry the marker
        /// alongside HasPermission false.
        /// </summary>
        [HttpPost]
        public JsonResponse ShowDarokhaneVisit([FromBody]JObject args)
        {
            var token = args["token"].ToObject<string>();
            var darokhaneId = args["darokhaneID"].ToObject<int>();
            JsonResponse response = new JsonResponse();
            var darokhane = IoC.Resolve<IDarokhaneService>().GetDarokhaneById(darokhaneId);
            if (darokhane.IsActive == false)
            {
                response.Message = "-1";
                response.Data = darokhane.Name;
            }
            if (!IoC.Resolve<Garratix.BusinessLogic.Profile.IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.GetUser(token).UserID, @"/WebAPI/ApiUser/ShowDarokhaneVisit", token))
            {
                response.Success = true;
                response.HasPermission = false;
                return response;
            }
            response.HasPermission = true;
            response.Success = true;
            return response;
        }

        /// <summary>
        /// Returns the current app-user count and the licensed limit as plain text "count,limit".
        /// Example: "12,20" when HasEnaughAppUser(-1) returns 12 and the INI setting is 20. The
        /// limit is the "Productinfo" entry of the "ConnectionString" INI section; a non-numeric
        /// value makes int.Parse throw FormatException. InsertUser compares the same two numbers.
        /// </summary>
        [HttpPost]
        public string GetAllUserCount()
        {
                var ApplicationConnection = IoC.Resolve<Garratix.BusinessLogic.Profile.IUserService>().HasEnaughAppUser(-1);
                int ProductConnection = int.Parse(IniHelper.GetSetting("ConnectionString", "Productinfo"));
                return Convert.ToString(ApplicationConnection) + "," + Convert.ToString(ProductConnection);

        }

        /// <summary>
        /// Returns the user's IsActionPlan flag in Data and never sets Success. IsActionPlan is
        /// nullable, and .Value throws InvalidOperationException when it holds no value.
        /// Convert.ToInt32 on a value that is already an int leaves it unchanged.
        /// </summary>
        [HttpPost]
        public JsonResponse<bool> DoesUserHaveActiveActionPlan([FromBody]JObject args)
        {
            var userId = args["userId"].ToObject<int>();
            var dbUser =IoC.Resolve<IUserService>().GetUserById(Convert.ToInt32(userId));
            return new JsonResponse<bool>() { Data = dbUser.IsActionPlan.Value };
        }
        /// <summary>
        /// Tablet login, in this order: the password text must pass a character-pattern test; the
        /// cleaned serial number and user name must be bound together according to
        /// IDoctorService.CheckUserDevice; then the password is verified. The JsonLogin placed in
        /// Data carries the user id, the Persian date id, the clock time and the user's token. It
        /// is attached only after verification passes.
        /// </summary>
        [HttpPost]
        public JsonResponse<Garratix.API.DTO.Tablet.JsonLogin> CheckDeviceLogin([FromBody]Garratix.API.DTO.Tablet.JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {

            Garratix.API.DTO.Tablet.JsonLogin ret = new Garratix.API.DTO.Tablet.JsonLogin();

            var response = new JsonResponse<Garratix.API.DTO.Tablet.JsonLogin>();

            // When the pattern test fails, the method returns before any lookup. Data is an
            // all-empty JsonLogin (UserID 0, DateID 0, empty strings), Success is false, and a
            // Persian message asks for the password in English letters.
            if (!System.Text.RegularExpressions.Regex.IsMatch(jsonEntityIdsModel.Password,@"^[A-Za-z0-9~!@#$%^&*()_+\-=/.<>/\$]"))
            {
                response.Success = false;
                ret.UserID = 0;
                ret.UserName = "";
                ret.DateID = 0;
                ret.DeviceTockenID = "";
                response.Data = ret;
                response.Message = "رمز عبور خود را به صورت انگلیسی وارد نمایید";
                return response;
            }

            CheckLogin check = new CheckLogin();
            var CheckDeviceUser = IoC.Resolve<IDoctorService>().CheckUserDevice(BaseStatic.ReplaceFunction(jsonEntityIdsModel.SerialNumber), BaseStatic.ReplaceFunction(jsonEntityIdsModel.UserName));

            if (CheckDeviceUser)
            {
                DateTime dt = DateTime.Now;
                CheckInfoLogin ci = new CheckInfoLogin();
                // The same id lookup by user name runs twice. userId is the value used for
                // GetTokenByUserID and for the stored-password fallback below.
                var userId = IoC.Resolve<IUserService>().GetUserIDByUserName(jsonEntityIdsModel.UserName);
                ret.UserID = IoC.Resolve<IUserService>().GetUserIDByUserName(jsonEntityIdsModel.UserName);
                ret.UserName = jsonEntityIdsModel.UserName;
                ret.DateID = IoC.Resolve<IDoctorService>().GetPersianDateID(dt);
                ret.Time = string.Format("{0:HH:mm:ss}", DateTime.Now);
                ret.DeviceTockenID = IoC.Resolve<IUserService>().GetTokenByUserID(userId);


                // Verification has two routes. CheckLogin.Check runs first. If it fails, the
                // stored Pass is compared with PubProductChange of the typed password, the same
                // transform used when InsertUser and ChangePassword save passwords. The login
                // fails only when both routes fail. The fallback route succeeds without setting
                // Message, while the first route sets a Persian confirmation.
                if (check.Check(ret.UserName, jsonEntityIdsModel.Password).Success == true)
                {
                    response.Message = @"اطلاعات صحیح بود";
                }
                else
                {
                    var pass = IoC.Resolve<IUserService>().GetUserById(userId).Pass;
                    if (pass != check.PubProductChange(jsonEntityIdsModel.Password))
                    {
                        response.Message = @"رمز عبور اشتباه می باشد.";
                        response.Success = false;
                        return response;
                    }
                }
                response.Data = ret;
            }
            else
            {
                // A device that is not bound to this user name gets Success false, no Data, and a
                // Persian message saying the user name does not belong to this device.
                response.Success = false;
                response.Message = @"نام کاربری متعلق به این دستگاه نیست و امکان دسترسی وجود ندارد";
            }
            return response;
        }

        /// <summary>
        /// Changes the session user's own password. Checks run in this order and the first failure
        /// returns: ChangePassword permission (quiet denial with a Persian message), new equals
        /// repeat, old password correct, new password passes validatePassword, new differs from
        /// old. Data is "-11" for a validation failure and "-12" when new equals old, so the client
        /// can branch without parsing the Persian text.
        /// </summary>
        [HttpPost]
        public JsonResponse ChangePassword([FromBody]JObject args)
        {
            var oldPassword = args["oldPassword"].ToObject<string>();
            var newPassword = args["newPassword"].ToObject<string>();
            var repeatNewPassword = args["repeatNewPassword"].ToObject<string>();

            var response = new JsonResponse();
            if (!IoC.Resolve<Garratix.BusinessLogic.Profile.IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, @"/WebAPI/ApiUser/ChangePassword"))
            {
                response.HasPermission = false;
                response.Success = true;
                response.Message = "شما دسترسی انجام این عملیات را ندارید";
                return response;
            }
            response.HasPermission = true;
            if (newPassword != repeatNewPassword)
            {
                response.Message = "رمز عبور جدید وتکرار آن یکسان نمی باشند";
                response.Success = false;
                return response;
            }
            CheckLogin check = new CheckLogin();
            var curUserPass = GarratixContext.Current.User.Pass;
            // The old password is checked by transforming the typed text with PubProductChange and
            // comparing the result with the session user's stored Pass. The typed text itself is
            // never compared with the stored value.
            if (curUserPass != check.PubProductChange(oldPassword))
            {
                response.Message = "رمز عبور قبلی را صحیح وارد نمایید";
                response.Success = false;
                return response;
            }
            // validatePassword runs only after the old password is confirmed, so a wrong old
            // password is reported first even when the new one is also too weak.
            if(check.validatePassword(newPassword) == false)
            {
                response.Success = false;
                response.Data = "-11";
                response.Message = "رمز عبور جدید می بایست حداقل 6 کاراکتر و ترکیبی از حروف بزرگ و کوچک انگلیسی، اعداد و نمادها باشد";
                return response;
            }
            if (oldPassword == newPassword)
            {
                response.Success = false;
                response.Data = "-12";
                response.Message = "رمز عبور فعلی با رمز عبور وارد شده یکسان هستند";
                return response;
            }
            // The concrete UserService class is resolved here rather than IUserService, so the
            // container must be able to supply that type. The value stored is the PubProductChange
            // form of the new password, matching how InsertUser stores passwords and how the
            // checks above compare them.
            IoC.Resolve<UserService>().UpdateUserPassword(check.PubProductChange(newPassword), GarratixContext.Current.User.UserID);
            response.Success = true;
            response.Message = "عملیات با موفقیت انجام گرفت";

            var getDevices = IoC.Resolve<IDoctorService>().GetAllDeviceByUserId(GarratixContext.Current.User.UserID);

            foreach (var Device in getDevices)
            {
                if (string.IsNullOrEmpty(Device.PhoneNumber) == false)
                {
                    int status_S = Convert.ToInt32(IoC.Resolve<ICmnService>().GetDefinitionByPath(@"Dfn\SmsStatus\Queue").DfnID);
                    int SMSReceiverType_user = Convert.ToInt32(IoC.Resolve<ICmnService>().GetDefinitionByPath(@"Dfn\SMSReceiverTypeID\User").DfnID);

                    Garratix.BusinessLogic.Messages.Message message = new Garratix.BusinessLogic.Messages.Message();
                    message.IsReceived = 0;
                    message.Msg = "رمز عبور شما به " + newPassword + " تغییر یافت ";
                    message.SenderUserID = int.Parse(User.Identity.Name);
                    message.SendDateID = IoC.Resolve<IDoctorService>().GetCurrShamsiDateID();
                    message.SendTime = IoC.Resolve<ICmnService>().GetCurrentTime();
                    message.DeliveryStatus = status_S;
                    message.MobileNumber = Device.PhoneNumber;
                    message.ReceiverTypeID = SMSReceiverType_user;
                }
            }

            return response;
        }

        /// <summary>
        /// Resets another user's password and is gated by the EditUser permission, not
        /// ChangePassword. There is no old-password step. The checks are: validatePassword first
        /// ("-11"), then new equals repeat, then the transformed new password must differ from the
        /// stored Pass ("-12"). Saving and the later steps then follow the same sequence as
        /// ChangePassword, applied to userId.
        /// </summary>
        [HttpPost]
        public JsonResponse ChangePasswordByUserId([FromBody]JObject args)
        {
            var userId = args["userId"].ToObject<int>();
            var newPassword = args["newPassword"].ToObject<string>();
            var repeatNewPassword = args["repeatNewPassword"].ToObject<string>();
            CheckLogin check = new CheckLogin();
            var response = new JsonResponse();
            // GetUserByIdIncludingInactives lets inactive accounts be reset too. This load runs
            // before the permission check, so it happens even for callers who are then denied.
            var user = IoC.Resolve<IUserService>().GetUserByIdIncludingInactives(userId);     
            if (!IoC.Resolve<Garratix.BusinessLogic.Profile.IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, @"/WebAPI/ApiUser/EditUser"))
            {
                response.HasPermission = false;
                response.Success = true;
                response.Message = "شما دسترسی انجام این عملیات را ندارید";
                return response;
            }
            response.HasPermission = true;

            if (check.validatePassword(newPassword) == false)
            {
                response.Success = false;
                response.Data = "-11";
                response.Message = "رمز عبور جدید می بایست حداقل 6 کاراکتر و ترکیبی از حروف بزرگ و کوچک انگلیسی، اعداد و نمادها باشد";
                return response;
            }
            if (newPassword != repeatNewPassword)
            {
                response.Message = "رمز عبور جدید وتکرار آن یکسان نمی باشند";
                response.Success = false;
                return response;
            }
          
            // Example: the stored Pass equals PubProductChange("Abc#123"), and "Abc#123" is posted
            // twice and passes validatePassword. The call stops here with Data "-12" and nothing
            // is written.
            if (user.Pass == check.PubProductChange(newPassword))
            {
                response.Success = false;
                response.Data = "-12";
                response.Message = "رمز عبور فعلی با رمز عبور وارد شده یکسان هستند";
                return response;
            }
            IoC.Resolve<UserService>().UpdateUserPassword(check.PubProductChange(newPassword), userId);
            response.Success = true;
            response.Message = "عملیات با موفقیت انجام گرفت";

            var getDevices = IoC.Resolve<IDoctorService>().GetAllDeviceByUserId(userId);

            foreach (var Device in getDevices)
            {
                if (string.IsNullOrEmpty(Device.PhoneNumber) == false)
                {
                    int status_S = Convert.ToInt32(IoC.Resolve<ICmnService>().GetDefinitionByPath(@"Dfn\SmsStatus\Queue").DfnID);
                    int SMSReceiverType_user = Convert.ToInt32(IoC.Resolve<ICmnService>().GetDefinitionByPath(@"Dfn\SMSReceiverTypeID\User").DfnID);

                    Garratix.BusinessLogic.Messages.Message message = new Garratix.BusinessLogic.Messages.Message();
                    message.IsReceived = 0;
                    message.Msg = "رمز عبور شما به " + newPassword + " تغییر یافت ";
                    message.SenderUserID = int.Parse(User.Identity.Name);
                    message.SendDateID = IoC.Resolve<IDoctorService>().GetCurrShamsiDateID();
                    message.SendTime = IoC.Resolve<ICmnService>().GetCurrentTime();
                    message.DeliveryStatus = status_S;
                    message.MobileNumber = Device.PhoneNumber;
                    message.ReceiverTypeID = SMSReceiverType_user;
                }
            }
            return response;
        }

        /// <summary>
        /// Signs out of forms authentication first, then reads this controller's own GetConfig.
        /// When SendSMSLogOutToSupervisor is true, MessageWService.SendMessageUsers is called; its
        /// arguments include the current Shamsi date string from GetCurrShamsiDate and the current
        /// user's id. The response is Success true once these steps finish.
        /// </summary>
        [HttpPost]
        public JsonResponse LogOff()
        {
            System.Web.Security.FormsAuthentication.SignOut();

            MessageWService messageWService = new MessageWService();

            // The check compares with == true, so it works whether SendSMSLogOutToSupervisor is a
            // bool or a nullable bool; a null value counts as false.
            if (GetConfig().Data.SendSMSLogOutToSupervisor == true)
            {
                messageWService.SendMessageUsers("", GetCurrShamsiDate().Message, GarratixContext.Current.User.UserID.ToString(), 0, 1);
            }
            return new JsonResponse() { Success = true };
        }

        /// <summary>
        /// Message holds the session user's DisplayName, or "-1" when it is null. Success is not
        /// set in either case, so the client should read Message only.
        /// </summary>
        [HttpPost]
        public JsonResponse GetUserName()
        {
            var response = new JsonResponse();

            if (GarratixContext.Current.User.DisplayName == null)
            {
                response.Message = "-1";
            }
            else if (GarratixContext.Current.User.DisplayName.ToString() != null)
            {
                response.Message = GarratixContext.Current.User.DisplayName.ToString();
            }
            return response;
        }

        /// <summary>
        /// Creates an app user. IsAppUser and MustChangePass are forced to true whatever the client
        /// sent. The licence check runs before the duplicate-name check: if the current app-user
        /// count is already at or above the INI limit, the call stops with a Persian message.
        /// Example: limit 20 and count 20 is refused; count 19 lets the insert go ahead.
        /// </summary>
        [HttpPost]
        public JsonResponse<Garratix.Web.API.DTO.Profile.JsonUser> InsertUser([FromBody]Garratix.Web.API.DTO.Profile.JsonUser jsonUser)
        {
            jsonUser.IsAppUser = true;
            jsonUser.MustChangePass = true;
            var response = new JsonResponse<Garratix.Web.API.DTO.Profile.JsonUser>();

            var dbUser = GarratixMapper.Map<Garratix.Web.API.DTO.Profile.JsonUser, Garratix.BusinessLogic.Profile.User>(jsonUser);

            // HasEnaughAppUser(-1) and the "Productinfo" INI value are the same pair that
            // GetAllUserCount returns as "count,limit".
            var ApplicationConnection = IoC.Resolve<Garratix.BusinessLogic.Profile.IUserService>().HasEnaughAppUser(-1);
            
            var ProductConnection = int.Parse(IniHelper.GetSetting("ConnectionString", "Productinfo"));

            if ( ApplicationConnection >= ProductConnection)
            {
                response.Message = "تعداد کاربران بیشتر از حد مجاز است";
                response.Success = false;
                return response;
            }

            // The user name is stored in its ProductChange form and the password in its
            // PubProductChange form. The duplicate lookup below still uses the name exactly as it
            // was posted.
            CheckLogin pc = new CheckLogin();
            dbUser.UserName = pc.ProductChange(jsonUser.UserName);
            dbUser.Pass = pc.PubProductChange(jsonUser.Pass);

            // The code treats a returned id of 0 as "name is free". Any other value stops the
            // insert with a Persian "already registered" message.
            var UserNameId = IoC.Resolve<IUserService>().GetUserIDByUserName(jsonUser.UserName);

            if (UserNameId != 0)
            {
                response.Message = "این نام کاربری قبلا ثبت شده است.";
                response.Success = false;
                return response;
            }

            if (UserNameId == 0)
            {
                // After the insert, the new id is copied into dbUser, and the doctor service cache
                // is cleared and read again. The returned DTO is mapped from dbUser, whose
                // UserName and Pass hold the transformed values set above rather than what the
                // client posted.
                var newUserId = IoC.Resolve<IUserService>().InsertUser(dbUser);
                dbUser.UserID = newUserId;

                IoC.Resolve<IDoctorService>().ClearCach();
                IoC.Resolve<IDoctorService>().GetConfig();
                IoC.Resolve<IDoctorService>().GetAllYearShamsiDates();
                var ret = GarratixMapper.Map<Garratix.BusinessLogic.Profile.User, Garratix.Web.API.DTO.Profile.JsonUser>(dbUser);
                response.Data = ret;
                response.Success = true;
                return response;
            }
            return response;
        }
        /// <summary>
        /// Updates a user together with work days, resource trees, object trees, report trees,
        /// primary locations and derived resources. IsAppUser is forced to true; MustChangePass is
        /// left as posted. All of this runs inside one try block, so any exception becomes Success
        /// false with the inner exception's message if there is one, otherwise the outer message.
        /// </summary>
        [HttpPost]
        public JsonResponse<Garratix.Web.API.DTO.Profile.JsonUser> EditUser([FromBody]Garratix.Web.API.DTO.Profile.JsonUser jsonUser)
        {
            string UserDoubleVisit = "", SMSUser="";
            jsonUser.IsAppUser = true;
            var response = new JsonResponse<Garratix.Web.API.DTO.Profile.JsonUser>();

            var dbUser = GarratixMapper.Map<Garratix.Web.API.DTO.Profile.JsonUser, Garratix.BusinessLogic.Profile.User>(jsonUser);
            try
            {
                // A null UserDoubleVisit or UserSMSUser also passes the != "" test, so null
                // reaches UpdateUser; an empty string keeps the initial "". In every case the
                // value passed on equals the posted value.
                if (jsonUser.UserDoubleVisit != "")
                {
                    UserDoubleVisit = jsonUser.UserDoubleVisit;
                }
                if (jsonUser.UserSMSUser!= "")
                {
                    SMSUser = jsonUser.UserSMSUser;
                }
                CheckLogin pc = new CheckLogin();
                dbUser.UserName = pc.ProductChange(jsonUser.UserName);
                // Each posted tree list is mapped item by item into a new business list. A null
                // UserResources, UserObjects or UserReports list throws inside the try and is
                // reported through the catch.
                var dbUserWorkDay = GarratixMapper.Map<Garratix.API.DTO.Profile.JsonUserWorkDay, Garratix.BusinessLogic.Profile.UserWorkDay>(jsonUser.UserWorkDay);
                var userResources = jsonUser.UserResources;
                var dbUserResources = new List<Garratix.BusinessLogic.Profile.UserResourceTree>();
                foreach (var res in userResources)
                {
                    dbUserResources.Add(GarratixMapper.Map<Garratix.API.DTO.Profile.JsonUserResourceTree, Garratix.BusinessLogic.Profile.UserResourceTree>(res));
                }
                var userObjects = jsonUser.UserObjects;
                var dbUserObjects = new List<Garratix.BusinessLogic.Profile.UserObjectTree>();
                foreach (var obj in userObjects)
                {
                    dbUserObjects.Add(GarratixMapper.Map<Garratix.API.DTO.Profile.JsonUserObjectTree, Garratix.BusinessLogic.Profile.UserObjectTree>(obj));
                }
                var userReports = jsonUser.UserReports;
                var dbUserReports = new List<Garratix.BusinessLogic.Profile.UserObjectTree>();
                foreach (var rep in userReports)
                {
                    dbUserReports.Add(GarratixMapper.Map<Garratix.API.DTO.Profile.JsonUserObjectTree, Garratix.BusinessLogic.Profile.UserObjectTree>(rep));
                }
                var UserNameId = IoC.Resolve<IUserService>().GetUserIDByUserName(jsonUser.UserName);

				// Licence checks run only when the user is saved as active, so deactivating a user
				// never hits them. User limit: HasEnaughAppUser(UserID) + 1 must not exceed the
				// "Productinfo" limit. With limit 20, a service result of 19 passes (20 > 20 is
				// false) and 20 fails.
				if (jsonUser.IsActive == true)
				{
					//تعداد کاربران
					var ProductConnection = int.Parse(IniHelper.GetSetting("ConnectionString", "Productinfo"));
                    if (IoC.Resolve<Garratix.BusinessLogic.Profile.IUserService>().HasEnaughAppUser(jsonUser.UserID) + 1 > ProductConnection)
					{
						response.Message = "تعداد کاربران بیشتر از حد مجاز است";
						response.Success = false;
						return response;
					}

					//تعداد دستگاه
					int ProductDeviceConnection = int.Parse(IniHelper.GetSetting("ConnectionString", "Pubproductinfo"));

					// Device limit: only users for whom IsDeviceUser returns non-zero are checked.
					// HasEnaughDevice(UserID, 0) plus that returned number must not exceed the
					// "Pubproductinfo" INI limit. Example: limit 10, 8 counted by HasEnaughDevice
					// and 3 for this user gives 11, which is refused.
					var IsDevice = IoC.Resolve<Garratix.BusinessLogic.Profile.IUserService>().IsDeviceUser(jsonUser.UserID);
					if (IsDevice != 0)
					{
						if(IoC.Resolve<Garratix.BusinessLogic.Profile.IUserService>().HasEnaughDevice(jsonUser.UserID, 0)+IsDevice > ProductDeviceConnection)
						{
							response.Message = "تعداد دستگاه ها بیشتر از حد مجاز است";
							response.Success = false;
							return response;
						}
					}

				}


                // A name owned by another user blocks the save. The user's own current name, or a
                // name nobody has, lets it through. The second test is the exact complement of
                // this one, so the update block runs whenever this block does not return.
                if (UserNameId != 0 && UserNameId != jsonUser.UserID)
                {
                    response.Message = "این نام کاربری قبلا ثبت شده است.";
                    response.Success = false;
                    return response;
                }

                if (UserNameId == 0 || UserNameId == jsonUser.UserID)
                {
                    // UpdateUser saves the user and its trees, SetUserPrimaryLocations then stores
                    // the posted location ids, and SetUserResForUser runs last with the mapped
                    // user. The cache is cleared and read again only after all three have
                    // returned.
                    IoC.Resolve<IUserService>().UpdateUser(dbUser, dbUserWorkDay, dbUserResources, dbUserObjects, dbUserReports, UserDoubleVisit, SMSUser);
                    IoC.Resolve<IUserService>().SetUserPrimaryLocations(jsonUser.UserID, jsonUser.PrimaryLocationIds);
                    IoC.Resolve<IUserService>().SetUserResForUser(dbUser);

                    IoC.Resolve<IDoctorService>().ClearCach();                    
                    IoC.Resolve<IDoctorService>().GetConfig();
                    IoC.Resolve<IDoctorService>().GetAllYearShamsiDates();

                    response.Success = true;
                    return response;
                }
            }
            catch (Exception e)
            {
                // Only one level of inner exception is read; a deeper cause is not shown to the
                // client.
                response.Success = false;
                if (e.InnerException != null)
                {
                    response.Message = e.InnerException.Message;
                }
                else
                {
                    response.Message = e.Message;
                }
            }
            return response;
        }

        /// <summary>
        /// Deletes a user by the posted id after the DeleteUser permission check, whose denial is
        /// quiet (Success true, HasPermission false). A failed delete returns Success false with
        /// the inner or outer exception message. HasPermission is true on both the success and the
        /// failure path.
        /// </summary>
        [HttpPost]
        public JsonResponse DeleteUser([FromBody]JObject  args)
        {
            var userId = args["userId"].ToObject<int>();
            var response = new JsonResponse();
            if (!IoC.Resolve<Garratix.BusinessLogic.Profile.IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, @"/WebAPI/ApiUser/DeleteUser"))
            {
                response.Success = true;
                response.HasPermission = false;
                return response;
            }
            try
            {
                IoC.Resolve<IUserService>().DeleteUser(userId);
                response.Success = true;
            }
            catch (Exception e)
            {
                response.Message = e.InnerException != null ? e.InnerException.Message : e.Message;
                response.Success = false;
            }
            response.HasPermission = true;
            return response;
        }

        /// <summary>
        /// Paged user search. It returns pages of 15 rows starting at startIndex, with TotalCount
        /// taken from the service so the client can page through results. All filters are read here
        /// as non-nullable ints, unlike the nullable reads in SetVisitRangeAll.
        /// </summary>
        [HttpPost]
        public JsonResponse<Garratix.API.DTO.Profile.JsonUserSearch[]> UserSearch([FromBody]JObject args)
        {
            var displayName = args["displayName"].ToObject<string>();
            var departmentIds = args["departmentIds"].ToObject<string>();       
            var userTypeId = args["userTypeId"].ToObject<int>();
            var isAppUser = args["isAppUser"].ToObject<int>();
            var isActive = args["isActive"].ToObject<int>();
            var isActionPlan = args["isActionPlan"].ToObject<int>();
            var startIndex = args["startIndex"].ToObject<int>();
            var hasActionPlanRange = args["hasActionPlanRange"].ToObject<int>();
           var  ActionPlanRangeIDs = args["ActionPlanRangeIDs"].ToObject<string>();

            // Department ids arrive as a list ending in a comma. When the cleaned text ends with
            // ",", the last character is cut off and every lowercase "d" is removed. Example:
            // "d3,d7," becomes "3,7". A list without a trailing comma is passed on unchanged, "d"
            // characters included.
            if (BaseStatic.ReplaceFunction(departmentIds).EndsWith(","))
            {
                departmentIds =departmentIds.Substring(0, departmentIds.Length - 1).Replace("d", "");
            }


            // The display name is cleaned with BaseStatic.ReplaceFunction, but departmentIds and
            // ActionPlanRangeIDs are passed in the form produced above.
            var dbUserSearch = IoC.Resolve<IUserService>().UserSearch(
                BaseStatic.ReplaceFunction(displayName), departmentIds, userTypeId, isAppUser, isActive, isActionPlan, startIndex, 15, hasActionPlanRange, 
                ActionPlanRangeIDs);

            // The callback runs once per mapped row and makes two service calls: one for the user
            // type's name and one for the department's name. A full page of 15 rows costs 30 extra
            // lookups.
            var ret = GarratixMapper.Map(dbUserSearch, (Garratix.BusinessLogic.Profile.UserSearch src, Garratix.API.DTO.Profile.JsonUserSearch dst) =>
            {
                dst.UserTypeStr = IoC.Resolve<IUserService>().GetUserTypeById((int)dst.UserTypeID).TypeName;
                dst.DepartmentStr = IoC.Resolve<IDoctorService>().GetDepartmentByDepartmentId((int)dst.DepartmentID).Name;
            });

            return new JsonResponse<Garratix.API.DTO.Profile.JsonUserSearch[]>() { Data = ret, TotalCount = dbUserSearch.TotalCount, Success = true };
        }

        /// <summary>
        /// Dashboard convention shared by every chart action below. userIds "-1" means the session
        /// user, with AccessAll 1. Any other value is cleaned with BaseStatic.ReplaceFunction and
        /// sent with AccessAll 0. Example: session user 7 posting "-1" queries "7" with AccessAll
        /// 1; posting "3,5" queries "3,5" with AccessAll 0.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDashboardPie[]> GetDashboardDoctorGradePie([FromBody]JObject args)
        {
            var userIds = args["userIds"].ToObject<string>();
            var response = new JsonResponse<JsonDashboardPie[]>();
            // AccessAll must be computed before userIds is overwritten on the next line; otherwise
            // the "-1" marker would already be gone.
            var AccessAll = userIds == "-1" ? 1 : 0;
            userIds = userIds == "-1" ? Convert.ToString(GarratixContext.Current.User.UserID) : BaseStatic.ReplaceFunction(userIds);
            // The literal text "null" skips the query. The response is returned untouched, with
            // Data unset and Success never set to true.
            if (userIds != "null")
            {
                var dbDoctorGradePie = IoC.Resolve<IUserService>().GetDashboardDoctorGradePie(userIds, AccessAll); 
                var doctorGradePie = GarratixMapper.Map<Garratix.BusinessLogic.Profile.DashboardPie, JsonDashboardPie>(dbDoctorGradePie);
                response.Data = doctorGradePie;
                response.Success = true;
                return response;
            }
            return response;
        }

        /// <summary>
        /// Department-grade breakdown of doctors, using the same userIds convention, AccessAll flag
        /// and "null" skip as GetDashboardDoctorGradePie.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDashboardPie[]> GetDashboardDoctorDepartmentGradePie([FromBody] JObject args)
        {
            var userIds = args["userIds"].ToObject<string>();
            var response = new JsonResponse<JsonDashboardPie[]>();
            var AccessAll = userIds == "-1" ? 1 : 0;
            userIds = userIds == "-1" ? Convert.ToString(GarratixContext.Current.User.UserID) : BaseStatic.ReplaceFunction(userIds);
            if (userIds != "null")
            {
                var doctorGradePie = IoC.Resolve<IUserService>().GetDashboardDoctorDepartmentGradePie(userIds, AccessAll);
                var doctorDepartmentGradePie = GarratixMapper.Map<Garratix.BusinessLogic.Profile.DashboardPie, JsonDashboardPie>(doctorGradePie);
                response.Data = doctorDepartmentGradePie;
                response.Success = true;
                return response;
            }
            return response;
        }

        /// <summary>
        /// Tablet variant. The ids come from the posted DTO and are overwritten in place. "-1"
        /// still resolves to GarratixContext.Current.User, not to a user found from the device
        /// token. The other _Tab chart actions below work the same way.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDashboardPie[]> GetDashboardDoctorGradePie_Tab([FromBody]Garratix.API.DTO.Tablet.JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            var response = new JsonResponse<JsonDashboardPie[]>();

            var AccessAll = jsonEntityIdsModel.UserIds == "-1" ? 1 : 0;
            jsonEntityIdsModel.UserIds = jsonEntityIdsModel.UserIds == "-1" ? Convert.ToString(GarratixContext.Current.User.UserID) : BaseStatic.ReplaceFunction(jsonEntityIdsModel.UserIds);
            if (jsonEntityIdsModel.UserIds != "null")
            {
                var doctorGradePie = IoC.Resolve<IUserService>().GetDashboardDoctorGradePie(jsonEntityIdsModel.UserIds, AccessAll);              
                var doctorDepartmentGradePie = GarratixMapper.Map<Garratix.BusinessLogic.Profile.DashboardPie, JsonDashboardPie>(doctorGradePie);
                response.Data = doctorDepartmentGradePie;
                response.Success = true;
                return response;
            }
            return response;
        }

        /// <summary>
        /// Pharmacy grade chart. It follows the doctor grade chart step for step; only the service
        /// method differs.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDashboardPie[]> GetDashboardDarokhaneGradePie([FromBody]JObject args)
        {
            var userIds = args["userIds"].ToObject<string>();
            var response = new JsonResponse<JsonDashboardPie[]>();

            var AccessAll = userIds == "-1" ? 1 : 0;
            userIds = userIds == "-1" ? Convert.ToString(GarratixContext.Current.User.UserID) : BaseStatic.ReplaceFunction(userIds);
            if (userIds != "null")
            {
                var dbDoctorGradePie = IoC.Resolve<IUserService>().GetDashboardDarokhaneGradePie(userIds, AccessAll);
                var doctorGradePie = GarratixMapper.Map<Garratix.BusinessLogic.Profile.DashboardPie, JsonDashboardPie>(dbDoctorGradePie);
                response.Data = doctorGradePie;
                response.Success = true;
                return response;
            }
            return response;
        }

        /// <summary>
        /// Tablet form of the pharmacy grade chart, with the same in-place rewrite of the DTO's
        /// UserIds.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDashboardPie[]> GetDashboardDarokhaneGradePie_Tab([FromBody]Garratix.API.DTO.Tablet.JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            var response = new JsonResponse<JsonDashboardPie[]>();

            var AccessAll = jsonEntityIdsModel.UserIds == "-1" ? 1 : 0;
            jsonEntityIdsModel.UserIds = jsonEntityIdsModel.UserIds == "-1" ? Convert.ToString(GarratixContext.Current.User.UserID) : BaseStatic.ReplaceFunction(jsonEntityIdsModel.UserIds);
            if (jsonEntityIdsModel.UserIds != "null")
            {
                var doctorGradePie = IoC.Resolve<IUserService>().GetDashboardDarokhaneGradePie(jsonEntityIdsModel.UserIds, AccessAll);

                var doctorDepartmentGradePie = GarratixMapper.Map<Garratix.BusinessLogic.Profile.DashboardPie, JsonDashboardPie>(doctorGradePie);

                response.Data = doctorDepartmentGradePie;
                response.Success = true;
                return response;
            }
            return response;
        }

        /// <summary>
        /// Pharmacy department-grade chart, following the same userIds convention.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDashboardPie[]> GetDashboardDarokhaneDepartmentGradePie([FromBody] JObject args)
        {
            var userIds = args["userIds"].ToObject<string>();
            var response = new JsonResponse<JsonDashboardPie[]>();

            var AccessAll = userIds == "-1" ? 1 : 0;
            userIds = userIds == "-1" ? Convert.ToString(GarratixContext.Current.User.UserID) : BaseStatic.ReplaceFunction(userIds);
            if (userIds != "null")
            {
                var doctorGradePie = IoC.Resolve<IUserService>().GetDashboardDarokhaneDepartmentGradePie(userIds, AccessAll);
                var doctorDepartmentGradePie = GarratixMapper.Map<Garratix.BusinessLogic.Profile.DashboardPie, JsonDashboardPie>(doctorGradePie);
                response.Data = doctorDepartmentGradePie;
                response.Success = true;
                return response;
            }
            return response;
        }

        /// <summary>
        /// Doctor skill chart; the tablet form follows directly below.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDashboardPie[]> GetDashboardDoctorSkillPie([FromBody]JObject args)
        {
            var userIds = args["userIds"].ToObject<string>();
            var response = new JsonResponse<JsonDashboardPie[]>();

            var AccessAll = userIds == "-1" ? 1 : 0;
            userIds = userIds == "-1" ? Convert.ToString(GarratixContext.Current.User.UserID) : BaseStatic.ReplaceFunction(userIds);
            if (userIds != "null")
            {
                var dbDoctorGradePie = IoC.Resolve<IUserService>().GetDashboardDoctorSkillPie(userIds, AccessAll);
                var doctorGradePie = GarratixMapper.Map<Garratix.BusinessLogic.Profile.DashboardPie, JsonDashboardPie>(dbDoctorGradePie);
                response.Data = doctorGradePie;
                response.Success = true;
                return response;
            }
            return response;
        }

        [HttpPost]
        public JsonResponse<JsonDashboardPie[]> GetDashboardDoctorSkillPie_Tab([FromBody]Garratix.API.DTO.Tablet.JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            var response = new JsonResponse<JsonDashboardPie[]>();

            var AccessAll = jsonEntityIdsModel.UserIds == "-1" ? 1 : 0;
            jsonEntityIdsModel.UserIds = jsonEntityIdsModel.UserIds == "-1" ? Convert.ToString(GarratixContext.Current.User.UserID) : BaseStatic.ReplaceFunction(jsonEntityIdsModel.UserIds);
            if (jsonEntityIdsModel.UserIds != "null")
            {
                var doctorGradePie = IoC.Resolve<IUserService>().GetDashboardDoctorSkillPie(jsonEntityIdsModel.UserIds, AccessAll);

                var doctorDepartmentGradePie = GarratixMapper.Map<Garratix.BusinessLogic.Profile.DashboardPie, JsonDashboardPie>(doctorGradePie);

                response.Data = doctorDepartmentGradePie;
                response.Success = true;
                return response;
            }
            return response;
        }

        /// <summary>
        /// Doctor location chart. The _Tab form and the pharmacy location charts that follow use
        /// the same steps.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDashboardPie[]> GetDashboardDoctorLocationPie([FromBody]JObject args)
        {
            var userIds = args["userIds"].ToObject<string>();
            var response = new JsonResponse<JsonDashboardPie[]>();

            var AccessAll = userIds == "-1" ? 1 : 0;
            userIds = userIds == "-1" ? Convert.ToString(GarratixContext.Current.User.UserID) : BaseStatic.ReplaceFunction(userIds);
            if (userIds != "null")
            {
                var dbDoctorGradePie = IoC.Resolve<IUserService>().GetDashboardDoctorLocationPie(userIds, AccessAll);
                var doctorLocationPie = GarratixMapper.Map<Garratix.BusinessLogic.Profile.DashboardPie, JsonDashboardPie>(dbDoctorGradePie);
                response.Data = doctorLocationPie;
                response.Success = true;
                return response;
            }
            return response;
        }

        [HttpPost]
        public JsonResponse<JsonDashboardPie[]> GetDashboardDoctorLocationPie_Tab([FromBody]Garratix.API.DTO.Tablet.JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            var response = new JsonResponse<JsonDashboardPie[]>();

            var AccessAll = jsonEntityIdsModel.UserIds == "-1" ? 1 : 0;
            jsonEntityIdsModel.UserIds = jsonEntityIdsModel.UserIds == "-1" ? Convert.ToString(GarratixContext.Current.User.UserID) : BaseStatic.ReplaceFunction(jsonEntityIdsModel.UserIds);
            if (jsonEntityIdsModel.UserIds != "null")
            {
                var doctorGradePie = IoC.Resolve<IUserService>().GetDashboardDoctorLocationPie(jsonEntityIdsModel.UserIds, AccessAll);
                var doctorLocationPie = GarratixMapper.Map<Garratix.BusinessLogic.Profile.DashboardPie, JsonDashboardPie>(doctorGradePie);
                response.Data = doctorLocationPie;
                response.Success = true;
                return response;
            }
            return response;
        }

        [HttpPost]
        public JsonResponse<JsonDashboardPie[]> GetDashboardDarokhaneLocationPie([FromBody]JObject args)
        {
            var userIds = args["userIds"].ToObject<string>();
            var response = new JsonResponse<JsonDashboardPie[]>();

            var AccessAll = userIds == "-1" ? 1 : 0;
            userIds = userIds == "-1" ? Convert.ToString(GarratixContext.Current.User.UserID) : BaseStatic.ReplaceFunction(userIds);
            if (userIds != "null")
            {
                var dbDoctorGradePie = IoC.Resolve<IUserService>().GetDashboardDarokhaneLocationPie(userIds, AccessAll);
             
                var doctorLocationPie = GarratixMapper.Map<Garratix.BusinessLogic.Profile.DashboardPie, JsonDashboardPie>(dbDoctorGradePie);
                response.Data = doctorLocationPie;
                response.Success = true;
                return response;
            }
            return response;
        }

        [HttpPost]
        public JsonResponse<JsonDashboardPie[]> GetDashboardDarokhaneLocationPie_Tab([FromBody]Garratix.API.DTO.Tablet.JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            var response = new JsonResponse<JsonDashboardPie[]>();

            var AccessAll = jsonEntityIdsModel.UserIds == "-1" ? 1 : 0;
            jsonEntityIdsModel.UserIds = jsonEntityIdsModel.UserIds == "-1" ? Convert.ToString(GarratixContext.Current.User.UserID) : BaseStatic.ReplaceFunction(jsonEntityIdsModel.UserIds);
            if (jsonEntityIdsModel.UserIds != "null")
            {
                var doctorGradePie = IoC.Resolve<IUserService>().GetDashboardDarokhaneLocationPie(jsonEntityIdsModel.UserIds, AccessAll);
                var doctorLocationPie = GarratixMapper.Map<Garratix.BusinessLogic.Profile.DashboardPie, JsonDashboardPie>(doctorGradePie);
                response.Data = doctorLocationPie;
                response.Success = true;
                return response;
            }
            return response;
        }

        /// <summary>
        /// Frequency charts add a second gate: ICmnService.CheckDoctorVisitFrequencyCalc must
        /// return non-null. Otherwise the response is left unset, just as for "null" ids. The check
        /// runs before the ids test and costs one service call even when the ids are "null".
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDashboardFrequencyPie[]> GetDashboardDoctorFrequencyGeneralPie([FromBody]JObject args)
        {
            var userIds = args["userIds"].ToObject<string>();
            var response = new JsonResponse<JsonDashboardFrequencyPie[]>();

            var AccessAll = userIds == "-1" ? 1 : 0;
            userIds = userIds == "-1" ? Convert.ToString(GarratixContext.Current.User.UserID) : BaseStatic.ReplaceFunction(userIds);
            // The returned value is tested only for null here and is not passed to the chart
            // query.
            var FrequencyVisit = IoC.Resolve<ICmnService>().CheckDoctorVisitFrequencyCalc();
            if (userIds != "null" && FrequencyVisit!=null)
            {
                var dbGradePie = IoC.Resolve<IUserService>().GetDashboardDoctorFrequencyGeneralPie(userIds, AccessAll);
                var gradePie = GarratixMapper.Map<Garratix.BusinessLogic.Profile.DashboardFrequencyPie, JsonDashboardFrequencyPie>(dbGradePie);
                response.Data = gradePie;
                response.Success = true;
                return response;
            }
            return response;
        }

        [HttpPost]
        public JsonResponse<JsonDashboardFrequencyPie[]> GetDashboardDoctorFrequencyGradePie([FromBody]JObject args)
        {
            var userIds = args["userIds"].ToObject<string>();
            var response = new JsonResponse<JsonDashboardFrequencyPie[]>();

            var AccessAll = userIds == "-1" ? 1 : 0;
            userIds = userIds == "-1" ? Convert.ToString(GarratixContext.Current.User.UserID) : BaseStatic.ReplaceFunction(userIds);
            var FrequencyVisit = IoC.Resolve<ICmnService>().CheckDoctorVisitFrequencyCalc();
            if (userIds != "null" && FrequencyVisit != null)
            {
                var dbGradePie = IoC.Resolve<IUserService>().GetDashboardDoctorFrequencyGradePie(userIds, AccessAll);
                var gradePie = GarratixMapper.Map<Garratix.BusinessLogic.Profile.DashboardFrequencyPie, JsonDashboardFrequencyPie>(dbGradePie);
                response.Data = gradePie;
                response.Success = true;
                return response;
            }
            return response;
        }

        [HttpPost]
        public JsonResponse<JsonDashboardFrequencyPie[]> GetDashboardDoctorFrequencyDepartmentGradePie([FromBody]JObject args)
        {
            var userIds = args["userIds"].ToObject<string>();
            var response = new JsonResponse<JsonDashboardFrequencyPie[]>();

            var AccessAll = userIds == "-1" ? 1 : 0;
            userIds = userIds == "-1" ? Convert.ToString(GarratixContext.Current.User.UserID) : BaseStatic.ReplaceFunction(userIds);
            var FrequencyVisit = IoC.Resolve<ICmnService>().CheckDoctorVisitFrequencyCalc();
            if (userIds != "null" && FrequencyVisit != null)
            {
                var dbDoctorGradePie = IoC.Resolve<IUserService>().GetDashboardDoctorFrequencyDepartmentGradePie(userIds, AccessAll);

                var doctorDepartmentGradePie = GarratixMapper.Map<Garratix.BusinessLogic.Profile.DashboardFrequencyPie, JsonDashboardFrequencyPie>(dbDoctorGradePie);

                response.Data = doctorDepartmentGradePie;
                response.Success = true;
                return response;
            }
            return response;
        }

        /// <summary>
        /// This pharmacy department chart is gated by CheckDoctorVisitFrequencyCalc. The pharmacy
        /// general, location and grade frequency charts below are gated by
        /// CheckDarokhaneVisitFrequencyCalc.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDashboardFrequencyPie[]> GetDashboardDarokhaneFrequencyDepartmentGradePie([FromBody]JObject args)
        {
            var userIds = args["userIds"].ToObject<string>();
            var response = new JsonResponse<JsonDashboardFrequencyPie[]>();

            var AccessAll = userIds == "-1" ? 1 : 0;
            userIds = userIds == "-1" ? Convert.ToString(GarratixContext.Current.User.UserID) : BaseStatic.ReplaceFunction(userIds);
            var FrequencyVisit = IoC.Resolve<ICmnService>().CheckDoctorVisitFrequencyCalc();
            if (userIds != "null" && FrequencyVisit != null)
            {
                var dbDoctorGradePie = IoC.Resolve<IUserService>().GetDashboardDarokhaneFrequencyDepartmentGradePie(userIds, AccessAll);

                var doctorDepartmentGradePie = GarratixMapper.Map<Garratix.BusinessLogic.Profile.DashboardFrequencyPie, JsonDashboardFrequencyPie>(dbDoctorGradePie);

                response.Data = doctorDepartmentGradePie;
                response.Success = true;
                return response;
            }
            return response;
        }

        [HttpPost]
        public JsonResponse<JsonDashboardFrequencyPie[]> GetDashboardDoctorFrequencySkillPie([FromBody]JObject args)
        {
            var userIds = args["userIds"].ToObject<string>();
            var response = new JsonResponse<JsonDashboardFrequencyPie[]>();

            var AccessAll = userIds == "-1" ? 1 : 0;
            userIds = userIds == "-1" ? Convert.ToString(GarratixContext.Current.User.UserID) : BaseStatic.ReplaceFunction(userIds);
            var FrequencyVisit = IoC.Resolve<ICmnService>().CheckDoctorVisitFrequencyCalc();
            if (userIds != "null" && FrequencyVisit != null)
            {
                var dbDoctorGradePie = IoC.Resolve<IUserService>().GetDashboardDoctorFrequencySkillPie(userIds, AccessAll);
                var doctorGradePie = GarratixMapper.Map<Garratix.BusinessLogic.Profile.DashboardFrequencyPie, JsonDashboardFrequencyPie>(dbDoctorGradePie);
                response.Data = doctorGradePie;
                response.Success = true;
                return response;
            }
            return response;
        }

        /// <summary>
        /// Pharmacy general frequency chart, gated by CheckDarokhaneVisitFrequencyCalc.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDashboardFrequencyPie[]> GetDashboardDarokhaneFrequencyGeneralPie([FromBody]JObject args)
        {
            var userIds = args["userIds"].ToObject<string>();
            var response = new JsonResponse<JsonDashboardFrequencyPie[]>();

            var AccessAll = userIds == "-1" ? 1 : 0;
            userIds = userIds == "-1" ? Convert.ToString(GarratixContext.Current.User.UserID) : BaseStatic.ReplaceFunction(userIds);
            var FrequencyVisit = IoC.Resolve<ICmnService>().CheckDarokhaneVisitFrequencyCalc();
            if (userIds != "null" && FrequencyVisit != null)
            {
                var dbDoctorGradePie = IoC.Resolve<IUserService>().GetDashboardDarokhaneFrequencyGeneralPie(userIds, AccessAll);
             
                var doctorGradePie = GarratixMapper.Map<Garratix.BusinessLogic.Profile.DashboardFrequencyPie,JsonDashboardFrequencyPie>(dbDoctorGradePie);
                response.Data = doctorGradePie;
                response.Success = true;
                return response;
            }
            return response;          
        }


        [HttpPost]
        public JsonResponse<JsonDashboardFrequencyPie[]> GetDashboardDoctorFrequencyLocationPie([FromBody]JObject args)
        {
            var userIds = args["userIds"].ToObject<string>();
            var response = new JsonResponse<JsonDashboardFrequencyPie[]>();

            var AccessAll = userIds == "-1" ? 1 : 0;
            userIds = userIds == "-1" ? Convert.ToString(GarratixContext.Current.User.UserID) : BaseStatic.ReplaceFunction(userIds);
            var FrequencyVisit = IoC.Resolve<ICmnService>().CheckDoctorVisitFrequencyCalc();
            if (userIds != "null" && FrequencyVisit != null)
            {

                var dbDoctorGradePie = IoC.Resolve<IUserService>().GetDashboardDoctorFrequencyLocationPie(userIds, AccessAll);
                var doctorLocationPie = GarratixMapper.Map<Garratix.BusinessLogic.Profile.DashboardFrequencyPie, JsonDashboardFrequencyPie>(dbDoctorGradePie);
                response.Data = doctorLocationPie;
                response.Success = true;
                return response;
            }
            return response;
        }

        [HttpPost]
        public JsonResponse<JsonDashboardFrequencyPie[]> GetDashboardDarokhaneFrequencyLocationPie([FromBody]JObject args)
        {
            var userIds = args["userIds"].ToObject<string>();
            var response = new JsonResponse<JsonDashboardFrequencyPie[]>();

            var AccessAll = userIds == "-1" ? 1 : 0;
            userIds = userIds == "-1" ? Convert.ToString(GarratixContext.Current.User.UserID) : BaseStatic.ReplaceFunction(userIds);
            var FrequencyVisit = IoC.Resolve<ICmnService>().CheckDarokhaneVisitFrequencyCalc();
            if (userIds != "null" && FrequencyVisit != null)
            {

                var dbDoctorGradePie = IoC.Resolve<IUserService>().GetDashboardDarokhaneFrequencyLocationPie(userIds, AccessAll);
               
                var doctorLocationPie = GarratixMapper.Map<Garratix.BusinessLogic.Profile.DashboardFrequencyPie, JsonDashboardFrequencyPie>(dbDoctorGradePie);
                response.Data = doctorLocationPie;
                response.Success = true;
                return response;
            }
            return response;
        }

        [HttpPost]
        public JsonResponse<JsonDashboardFrequencyPie[]> GetDashboardDarokhaneFrequencyGradePie([FromBody]JObject args)
        {
            var userIds = args["userIds"].ToObject<string>();
            var response = new JsonResponse<JsonDashboardFrequencyPie[]>();

            var AccessAll = userIds == "-1" ? 1 : 0;
            userIds = userIds == "-1" ? Convert.ToString(GarratixContext.Current.User.UserID) : BaseStatic.ReplaceFunction(userIds);
            var FrequencyVisit = IoC.Resolve<ICmnService>().CheckDarokhaneVisitFrequencyCalc();
            if (userIds != "null" && FrequencyVisit != null)
            {
                var dbDoctorGradePie = IoC.Resolve<IUserService>().GetDashboardDarokhaneFrequencyGradePie(userIds, AccessAll);
               
                var doctorGradePie = GarratixMapper.Map<Garratix.BusinessLogic.Profile.DashboardFrequencyPie, JsonDashboardFrequencyPie>(dbDoctorGradePie);
                response.Data = doctorGradePie;
                response.Success = true;
                return response;
            }
            return response;
        }


        /// <summary>
        /// Year comparison adds a posted yearId. The month and week variants also read monthId. All
        /// of them keep the userIds convention and the "null" skip.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDashboardVisitComparativeYear[]> GetDashboardDoctorVisitComparativeYear([FromBody]JObject args)
        {
            var userIds = args["userIds"].ToObject<string>();
            var yearId = args["yearId"].ToObject<int>();
            var response = new JsonResponse<JsonDashboardVisitComparativeYear[]>();

            var AccessAll = userIds == "-1" ? 1 : 0;
            userIds = userIds == "-1" ? Convert.ToString(GarratixContext.Current.User.UserID) : BaseStatic.ReplaceFunction(userIds);
            if (userIds != "null")
            {
                var dbDashboardVisitComparativeYear = IoC.Resolve<IUserService>().GetDashboardDoctorVisitComparativeYear(userIds, AccessAll, yearId);             

                var dashboardVisitComparativeYear = GarratixMapper.Map<Garratix.BusinessLogic.Profile.DashboardVisitComparativeYear, JsonDashboardVisitComparativeYear>(dbDashboardVisitComparativeYear);
                response.Data = dashboardVisitComparativeYear;
                response.Success = true;
                return response;
            }
            return response;
        }

        /// <summary>
        /// Doctor visits compared within the posted year and month.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDashboardVisitComparativeMonth[]> GetDashboardDoctorVisitComparativeMonth([FromBody]JObject args)
        {
            var userIds = args["userIds"].ToObject<string>();
            var yearId = args["yearId"].ToObject<int>();
            var monthId = args["monthId"].ToObject<int>();
            var response = new JsonResponse<JsonDashboardVisitComparativeMonth[]>();

            var AccessAll = userIds == "-1" ? 1 : 0;
            userIds = userIds == "-1" ? Convert.ToString(GarratixContext.Current.User.UserID) : BaseStatic.ReplaceFunction(userIds);
            if (userIds != "null")
            {
                var dbDashboardVisitComparativeMonth = IoC.Resolve<IUserService>().GetDashboardDoctorVisitComparativeMonth(userIds, AccessAll, yearId, monthId);

                var dashboardVisitComparativeMonth = GarratixMapper.Map<Garratix.BusinessLogic.Profile.DashboardVisitComparativeMonth, JsonDashboardVisitComparativeMonth>(dbDashboardVisitComparativeMonth);
                response.Data = dashboardVisitComparativeMonth;
                response.Success = true;
                return response;
            }
            return response;
        }

        /// <summary>
        /// Weekly comparison within the posted year and month; the same yearId and monthId keys are
        /// required.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDashboardVisitComparativeWeek[]> GetDashboardDoctorVisitComparativeWeek([FromBody]JObject args)
        {
            var userIds = args["userIds"].ToObject<string>();
            var yearId = args["yearId"].ToObject<int>();
            var monthId = args["monthId"].ToObject<int>();
            var response = new JsonResponse<JsonDashboardVisitComparativeWeek[]>();

            var AccessAll = userIds == "-1" ? 1 : 0;
            userIds = userIds == "-1" ? Convert.ToString(GarratixContext.Current.User.UserID) : BaseStatic.ReplaceFunction(userIds);
            if (userIds != "null")
            {
                var dbDashboardVisitComparativeWeek = IoC.Resolve<IUserService>().GetDashboardDoctorVisitComparativeWeek(userIds, AccessAll, yearId, monthId);

                var dashboardVisitComparativeWeek = GarratixMapper.Map<Garratix.BusinessLogic.Profile.DashboardVisitComparativeWeek, JsonDashboardVisitComparativeWeek>(dbDashboardVisitComparativeWeek);
                response.Data = dashboardVisitComparativeWeek;
                response.Success = true;
                return response;
            }
            return response;
        }

        /// <summary>
        /// Pharmacy versions of the year, month and week comparisons. They mirror the doctor
        /// versions above, argument for argument.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDashboardVisitComparativeYear[]> GetDashboardDarokhaneVisitComparativeYear([FromBody]JObject args)
        {
            var userIds = args["userIds"].ToObject<string>();
            var yearId = args["yearId"].ToObject<int>();
            var response = new JsonResponse<JsonDashboardVisitComparativeYear[]>();

            var AccessAll = userIds == "-1" ? 1 : 0;
            userIds = userIds == "-1" ? Convert.ToString(GarratixContext.Current.User.UserID) : BaseStatic.ReplaceFunction(userIds);
            if (userIds != "null")
            {
                var dbDashboardVisitComparativeYear = IoC.Resolve<IUserService>().GetDashboardDarokhaneVisitComparativeYear(userIds, AccessAll, yearId);            
               
                var dashboardVisitComparativeYear = GarratixMapper.Map<Garratix.BusinessLogic.Profile.DashboardVisitComparativeYear, JsonDashboardVisitComparativeYear>(dbDashboardVisitComparativeYear);
                response.Data = dashboardVisitComparativeYear;
                response.Success = true;
                return response;
            }
            return response;
        }

        [HttpPost]
        public JsonResponse<JsonDashboardVisitComparativeMonth[]> GetDashboardDarokhaneVisitComparativeMonth([FromBody]JObject args)
        {
            var userIds = args["userIds"].ToObject<string>();
            var yearId = args["yearId"].ToObject<int>();
            var monthId = args["monthId"].ToObject<int>();
            var response = new JsonResponse<JsonDashboardVisitComparativeMonth[]>();

            var AccessAll = userIds == "-1" ? 1 : 0;
            userIds = userIds == "-1" ? Convert.ToString(GarratixContext.Current.User.UserID) : BaseStatic.ReplaceFunction(userIds);
            if (userIds != "null")
            {
                var dbDashboardVisitComparativeMonth = IoC.Resolve<IUserService>().GetDashboardDarokhaneVisitComparativeMonth(userIds, AccessAll, yearId, monthId);

                var dashboardVisitComparativeMonth = GarratixMapper.Map<Garratix.BusinessLogic.Profile.DashboardVisitComparativeMonth, JsonDashboardVisitComparativeMonth>(dbDashboardVisitComparativeMonth);
                response.Data = dashboardVisitComparativeMonth;
                response.Success = true;
                return response;
            }
            return response;
        }

        [HttpPost]
        public JsonResponse<JsonDashboardVisitComparativeWeek[]> GetDashboardDarokhaneVisitComparativeWeek([FromBody]JObject args)
        {
            var userIds = args["userIds"].ToObject<string>();
            var yearId = args["yearId"].ToObject<int>();
            var monthId = args["monthId"].ToObject<int>();
            var response = new JsonResponse<JsonDashboardVisitComparativeWeek[]>();

            var AccessAll = userIds == "-1" ? 1 : 0;
            userIds = userIds == "-1" ? Convert.ToString(GarratixContext.Current.User.UserID) : BaseStatic.ReplaceFunction(userIds);
            if (userIds != "null")
            {
                var dbDashboardVisitComparativeWeek = IoC.Resolve<IUserService>().GetDashboardDarokhaneVisitComparativeWeek(userIds, AccessAll, yearId, monthId);

                var dashboardVisitComparativeWeek = GarratixMapper.Map<Garratix.BusinessLogic.Profile.DashboardVisitComparativeWeek, JsonDashboardVisitComparativeWeek>(dbDashboardVisitComparativeWeek);
                response.Data = dashboardVisitComparativeWeek;
                response.Success = true;
                return response;
            }
            return response;
        }


        /// <summary>
        /// Action-plan visits for a year and month. Unlike the chart actions above, the "null" case
        /// sets Success false explicitly.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDashboardActionPlanVisit[]> GetDashboardDoctorActionPlanVisitMonth([FromBody]JObject args)
        {
            var userIds = args["userIds"].ToObject<string>();
            var yearId = args["yearId"].ToObject<int>();
            var monthId = args["monthId"].ToObject<int>();
            var response = new JsonResponse<JsonDashboardActionPlanVisit[]>();

            var AccessAll = userIds == "-1" ? 1 : 0;
            userIds = userIds == "-1" ? Convert.ToString(GarratixContext.Current.User.UserID) : BaseStatic.ReplaceFunction(userIds);
            if (userIds != "null")
            {
                var dbDashboardActionPlanVisit = IoC.Resolve<IUserService>().GetDashboardDoctorActionPlanVisitMonth(userIds, AccessAll, yearId, monthId);

                var dashboardActionPlanVisit = GarratixMapper.Map<Garratix.BusinessLogic.Profile.DashboardActionPlanVisit, JsonDashboardActionPlanVisit>(dbDashboardActionPlanVisit);
                response.Data = dashboardActionPlanVisit;
                response.Success = true;
                return response;
            }
            else
            {
                // Data stays unset here, so a client that checks only Success sees a clean
                // failure.
                response.Success = false;
                return response;
            }
            
        }

   
        /// <summary>
        /// Tablet form. Year and month come from the DTO's YearId and Month fields, and "-1" is
        /// resolved through the session user as in the other _Tab actions.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDashboardActionPlanVisit[]> GetDashboardDoctorActionPlanVisitMonth_Tab([FromBody]Garratix.API.DTO.Tablet.JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            var response = new JsonResponse<JsonDashboardActionPlanVisit[]>();

            var AccessAll = jsonEntityIdsModel.UserIds == "-1" ? 1 : 0;
            jsonEntityIdsModel.UserIds = jsonEntityIdsModel.UserIds == "-1" ? Convert.ToString(GarratixContext.Current.User.UserID) : BaseStatic.ReplaceFunction(jsonEntityIdsModel.UserIds);
            if (jsonEntityIdsModel.UserIds != "null")
            {
                var dbDashboardActionPlanVisit = IoC.Resolve<IUserService>().GetDashboardDoctorActionPlanVisitMonth(jsonEntityIdsModel.UserIds, AccessAll, jsonEntityIdsModel.YearId, jsonEntityIdsModel.Month);

                var dashboardActionPlanVisit = GarratixMapper.Map<Garratix.BusinessLogic.Profile.DashboardActionPlanVisit, JsonDashboardActionPlanVisit>(dbDashboardActionPlanVisit);
                response.Data = dashboardActionPlanVisit;
                response.Success = true;
                return response;
            }
            else
            {
                response.Success = false;
                return response;
            }
        }


        /// <summary>
        /// Reads "UserId" with this exact capitalisation. A value of 0 means the session user, as
        /// in GetUserPermission.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDoctorDepartmentGrade> GetDepartmentGradeByUserId([FromBody]JObject args)
        {
            var userId = args["UserId"].ToObject<int>();
            if (userId == 0)
            {
                userId = GarratixContext.Current.User.UserID;
            }

            var dbDepartmentUser = IoC.Resolve<IDoctorService>().GetDepartmentGradeByUserId(userId);

            var departmentUser = GarratixMapper.Map<Garratix.BusinessLogic.Cmn.DepartmentUser, JsonDoctorDepartmentGrade>(dbDepartmentUser);

            return new JsonResponse<JsonDoctorDepartmentGrade>() { Data = departmentUser, Success = true };
        }

        /// <summary>
        /// Returns the double-visit partners of a user. The service returns link rows, and each
        /// row's UserDoubleVisitID is loaded as a full user with GetUserById. That is one call per
        /// row, filling an array of the same length.
        /// </summary>
        [HttpPost]
        public JsonResponse<Garratix.Web.API.DTO.Profile.JsonUser[]> GetDoubleUserId([FromBody]JObject args)
        {
            var userId = args["userId"].ToObject<int>();

            var dbDoctorDoubleUserId = IoC.Resolve<IDoctorService>().GetDoubleUserId(userId);
            var doctorDoubleUserId = new Garratix.Web.API.DTO.Profile.JsonUser[dbDoctorDoubleUserId.Count];
            for (int i = 0; i < dbDoctorDoubleUserId.Count; i++)
            {
                doctorDoubleUserId[i] = GarratixMapper.Map<Garratix.BusinessLogic.Profile.User, Garratix.Web.API.DTO.Profile.JsonUser>(IoC.Resolve<IUserService>().GetUserById(dbDoctorDoubleUserId[i].UserDoubleVisitID));
            }

            return new JsonResponse<Garratix.Web.API.DTO.Profile.JsonUser[]>() { Data = doctorDoubleUserId, Success = true };
        }

        /// <summary>
        /// Returns the session user's id as text in Message and never sets Success.
        /// </summary>
        [HttpPost]
        public JsonResponse GetUserID()
        {
            return new JsonResponse() { Message = GarratixContext.Current.User.UserID.ToString() };
        }

        /// <summary>
        /// The only action in this class marked HttpGet. Data is the mapped session user; Success
        /// is never set.
        /// </summary>
        [System.Web.Http.HttpGet]
        public JsonResponse<Garratix.Web.API.DTO.Profile.JsonUser> GetCurrentUser()
        {
            var response = new JsonResponse<Garratix.Web.API.DTO.Profile.JsonUser>();
            var user = GarratixMapper.Map<Garratix.BusinessLogic.Profile.User, Garratix.Web.API.DTO.Profile.JsonUser>(GarratixContext.Current.User);
            response.Data = user;
            return response;
        }

        [HttpPost]
        public JsonResponse<Garratix.API.DTO.Profile.JsonUserType[]> GetAllUserTypes()
        {
            var userTypeService = IoC.Resolve<IUserService>();
            var usertypes = GarratixMapper.Map<Garratix.BusinessLogic.Profile.UserType, Garratix.API.DTO.Profile.JsonUserType>(userTypeService.GetAllUserTypes());

            return new JsonResponse<Garratix.API.DTO.Profile.JsonUserType[]>() { Data = usertypes, Success = true };
        }

        /// <summary>
        /// Loads the user and then its type. The (int) cast on UserTypeID feeds GetUserTypeById.
        /// </summary>
        [HttpPost]
        public JsonResponse<Garratix.API.DTO.Profile.JsonUserType> GetUserTypeByUserID([FromBody] JObject args)
        {
            var UserID = args["UserID"].ToObject<int>();

            var dbUser = IoC.Resolve<IUserService>().GetUserById(UserID);
            var dbUserType = IoC.Resolve<IUserService>().GetUserTypeById((int)dbUser.UserTypeID);


            var jsonUserType = GarratixMapper.Map<Garratix.BusinessLogic.Profile.UserType, Garratix.API.DTO.Profile.JsonUserType>(dbUserType);

            return new JsonResponse<Garratix.API.DTO.Profile.JsonUserType>() { Data = jsonUserType, Success = true };
        }

        /// <summary>
        /// The department id goes to ICmnService rather than IUserService. The resulting users are
        /// mapped as a batch.
        /// </summary>
        [HttpPost]
        public JsonResponse<Garratix.Web.API.DTO.Profile.JsonUser[]> GetUserByDepartmentId([FromBody] JObject args)
        {
            var departmentId = args["departmentId"].ToObject<int>();
            var dbUser = IoC.Resolve<ICmnService>().GetUserByDepartmentId(departmentId);

            var user = GarratixMapper.Map<Garratix.BusinessLogic.Profile.User, Garratix.Web.API.DTO.Profile.JsonUser>(dbUser);

            return new JsonResponse<Garratix.Web.API.DTO.Profile.JsonUser[]>() { Data = user, Success = true };
        }


        /// <summary>
        /// "UserDepIDs" is passed to the service as one string. The rows are mapped to the Tours
        /// DTO JsonUserDepWorkDay.
        /// </summary>
        [HttpPost]
        public JsonResponse<Garratix.API.DTO.Tours.JsonUserDepWorkDay[]> GetUserWorkDayByDepartmentId([FromBody] JObject args)
        {
            var userDepIds = args["UserDepIDs"].ToObject<string>();
            var dbUserWorkDay = IoC.Resolve<ICmnService>().GetUserWorkDayByDepartmentId(userDepIds);
            var userWorkDay = GarratixMapper.Map<Garratix.BusinessLogic.Tours.UserDepWorkDay, Garratix.API.DTO.Tours.JsonUserDepWorkDay>(dbUserWorkDay);

            return new JsonResponse<Garratix.API.DTO.Tours.JsonUserDepWorkDay[]>() { Data = userWorkDay, Success = true };
        }

        /// <summary>
        /// The service's last user id is returned as text in Message, with Success true.
        /// </summary>
        [HttpPost]
        public JsonResponse GetLastUserID()
        {
            return new JsonResponse() { Message = IoC.Resolve<IUserService>().GetLastUserID().ToString(), Success = true };
        }


        /// <summary>
        /// Takes no input. The SMS variant below has the same shape but calls
        /// GetAllUsersSMSForDepartment.
        /// </summary>
        [HttpPost]
        public JsonResponse<Garratix.Web.API.DTO.Profile.JsonUser[]> GetAllUsersForDepartment()
        {
            var dbuser = IoC.Resolve<Garratix.BusinessLogic.Profile.IUserService>().GetAllUsersForDepartment();

            var user = GarratixMapper.Map<Garratix.BusinessLogic.Profile.User, Garratix.Web.API.DTO.Profile.JsonUser>(dbuser);

            return new JsonResponse<Garratix.Web.API.DTO.Profile.JsonUser[]>() { Data = user, Success = true };
        }

        [HttpPost]
        public JsonResponse<Garratix.Web.API.DTO.Profile.JsonUser[]> GetAllUsersSMSForDepartment()
        {
            var dbuser = IoC.Resolve<Garratix.BusinessLogic.Profile.IUserService>().GetAllUsersSMSForDepartment();

            var user = GarratixMapper.Map<Garratix.BusinessLogic.Profile.User, Garratix.Web.API.DTO.Profile.JsonUser>(dbuser);

            return new JsonResponse<Garratix.Web.API.DTO.Profile.JsonUser[]>() { Data = user, Success = true };
        }

        /// <summary>
        /// Every lowercase "d" is removed from the name, wherever it appears, before cleaning. Both
        /// "d12" and "1d2" become "12".
        /// </summary>
        [HttpPost]
        public JsonResponse<Garratix.Web.API.DTO.Doctors.JsonDepartment[]> GetAllDepartmentsByName([FromBody] JObject args)
        {
            var name = args["name"].ToObject<string>();
            name = name.Replace("d", "");
            var dbDepartment = IoC.Resolve<IUserService>().GetAllDepartmentsByName(BaseStatic.ReplaceFunction(name));
            var department = GarratixMapper.Map<Garratix.BusinessLogic.Doctors.Department, Garratix.Web.API.DTO.Doctors.JsonDepartment>(dbDepartment);

            return new JsonResponse<Garratix.Web.API.DTO.Doctors.JsonDepartment[]>() { Data = department, Success = true };
        }

        /// <summary>
        /// The posted token is handed to the service unchanged; the service decides how it limits
        /// the list.
        /// </summary>
        [HttpPost]
        public JsonResponse<Garratix.Web.API.DTO.Profile.JsonUser[]> GetAllUserDocElmiVisits([FromBody]JObject args)
        {
            var token = args["token"].ToObject<string>();
            var userService = IoC.Resolve<IUserService>();
            var users = GarratixMapper.Map<Garratix.BusinessLogic.Profile.User, Garratix.Web.API.DTO.Profile.JsonUser>(userService.GetAllUserDocElmiVisits(token));

            return new JsonResponse<Garratix.Web.API.DTO.Profile.JsonUser[]>() { Data = users, Success = true };
        }

        /// <summary>
        /// Parent users of the posted userId. Each returned row's UserDoubleVisitID is expanded
        /// into a full user, one GetUserById call per row.
        /// </summary>
        [HttpPost]
        public JsonResponse<Garratix.Web.API.DTO.Profile.JsonUser[]> GetAllParentUsers([FromBody] JObject args)
        {
            var UserId = args["userId"].ToObject<int>();

            var userService = IoC.Resolve<IUserService>();
            var dbUserParentUsers = userService.GetAllParentUsers(UserId);
            var userParentUsers = new Garratix.Web.API.DTO.Profile.JsonUser[dbUserParentUsers.Count];
            for (int i = 0; i < dbUserParentUsers.Count; i++)
            {
                userParentUsers[i] = GarratixMapper.Map<Garratix.BusinessLogic.Profile.User, Garratix.Web.API.DTO.Profile.JsonUser>(userService.GetUserById(dbUserParentUsers[i].UserDoubleVisitID));
            }

            return new JsonResponse<Garratix.Web.API.DTO.Profile.JsonUser[]>() { Data = userParentUsers, Success = true };
        }

        /// <summary>
        /// Each row's UserID is expanded here, not UserDoubleVisitID. The ids string is cleaned
        /// before the service call.
        /// </summary>
        [HttpPost]
        public JsonResponse<Garratix.Web.API.DTO.Profile.JsonUser[]> GetListParentUsers([FromBody] JObject args)
        {
            var userIds = args["userIds"].ToObject<string>();

            var userService = IoC.Resolve<IUserService>();
            var dbUserParentUsers = userService.GetListParentUsers(BaseStatic.ReplaceFunction(userIds));
            var userParentUsers = new Garratix.Web.API.DTO.Profile.JsonUser[dbUserParentUsers.Count];
            for (int i = 0; i < dbUserParentUsers.Count; i++)
            {
                userParentUsers[i] = GarratixMapper.Map<Garratix.BusinessLogic.Profile.User, Garratix.Web.API.DTO.Profile.JsonUser>(userService.GetUserById(dbUserParentUsers[i].UserID));
            }

            return new JsonResponse<Garratix.Web.API.DTO.Profile.JsonUser[]>() { Data = userParentUsers, Success = true };
        }

        /// <summary>
        /// Both the name and the ids list are cleaned. Rows are expanded by UserID, one lookup
        /// each.
        /// </summary>
        [HttpPost]
        public JsonResponse<Garratix.Web.API.DTO.Profile.JsonUser[]> GetListDoubleUsers([FromBody] JObject args)
        {
            var name = args["name"].ToObject<string>();
            var userIds = args["userIds"].ToObject<string>();

            var userService = IoC.Resolve<IUserService>();
            var dbUserParentUsers = userService.GetListDoubleUsers(BaseStatic.ReplaceFunction(name), BaseStatic.ReplaceFunction(userIds));
            var userParentUsers = new Garratix.Web.API.DTO.Profile.JsonUser[dbUserParentUsers.Count];
            for (int i = 0; i < dbUserParentUsers.Count; i++)
            {
                userParentUsers[i] = GarratixMapper.Map<Garratix.BusinessLogic.Profile.User, Garratix.Web.API.DTO.Profile.JsonUser>(userService.GetUserById(dbUserParentUsers[i].UserID));
            }

            return new JsonResponse<Garratix.Web.API.DTO.Profile.JsonUser[]>() { Data = userParentUsers, Success = true };
        }

        /// <summary>
        /// The posted token is passed to GetAllUsers. GetAllRegisteredUsers below calls the
        /// overload with no argument.
        /// </summary>
        [HttpPost]
        public JsonResponse<Garratix.Web.API.DTO.Profile.JsonUser[]> GetAllUsers([FromBody]JObject args)
        {
            var token = args["token"].ToObject<string>();
            var userService = IoC.Resolve<IUserService>();
            var users = GarratixMapper.Map<Garratix.BusinessLogic.Profile.User, Garratix.Web.API.DTO.Profile.JsonUser>(userService.GetAllUsers(token));

            return new JsonResponse<Garratix.Web.API.DTO.Profile.JsonUser[]>() { Data = users, Success = true, Message = "" };
        }

        /// <summary>
        /// Calls the argument-less GetAllUsers overload and returns the mapped list with an empty
        /// Message.
        /// </summary>
        [HttpPost]
        public JsonResponse<Garratix.Web.API.DTO.Profile.JsonUser[]> GetAllRegisteredUsers()
        {
            var userService = IoC.Resolve<IUserService>();
            var users = GarratixMapper.Map<Garratix.BusinessLogic.Profile.User, Garratix.Web.API.DTO.Profile.JsonUser>(userService.GetAllUsers());

            return new JsonResponse<Garratix.Web.API.DTO.Profile.JsonUser[]>() { Data = users, Success = true, Message = "" };
        }

        /// <summary>
        /// Each user name passes through CheckLogin.ProductChangeInfo in the per-row callback.
        /// CheckPermission and GetConfig apply the same decoding to AutoSync.
        /// </summary>
        [HttpPost]
        public JsonResponse<Garratix.Web.API.DTO.Profile.JsonUser[]> GetAllUsers_Tab([FromBody]Garratix.API.DTO.Tablet.JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {           
            var v = IoC.Resolve<IUserService>().GetAllUsers(jsonEntityIdsModel.DeviceTockenID);
            CheckLogin cl = new CheckLogin();
            var users = GarratixMapper.Map<Garratix.BusinessLogic.Profile.User, Garratix.Web.API.DTO.Profile.JsonUser>(v,
                (src, dst) =>
                {
                    dst.UserName = cl.ProductChangeInfo(dst.UserName);
                }
                );

            return new JsonResponse<Garratix.Web.API.DTO.Profile.JsonUser[]>() { Data = users, Success = true, Message = "" };
        }

        /// <summary>
        /// Tablet parent list. Rows are expanded by UserDoubleVisitID and each user name is decoded
        /// with ProductChangeInfo, one lookup per row.
        /// </summary>
        [HttpPost]
        public JsonResponse<Garratix.Web.API.DTO.Profile.JsonUser[]> GetAllParentUsers_Tab([FromBody]Garratix.API.DTO.Tablet.JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {

            var dbUserParentUsers = IoC.Resolve<IUserService>().GetAllParentUsers_Tab(jsonEntityIdsModel.DeviceTockenID);
            var userParentUsers = new Garratix.Web.API.DTO.Profile.JsonUser[dbUserParentUsers.Count];
            CheckLogin cl = new CheckLogin();
            for (int i = 0; i < dbUserParentUsers.Count; i++)
            {
                userParentUsers[i] = GarratixMapper.Map<Garratix.BusinessLogic.Profile.User, Garratix.Web.API.DTO.Profile.JsonUser>(IoC.Resolve<IUserService>().GetUserById(dbUserParentUsers[i].UserDoubleVisitID));
                userParentUsers[i].UserName = cl.ProductChangeInfo(userParentUsers[i].UserName);
            }
            return new JsonResponse<Garratix.Web.API.DTO.Profile.JsonUser[]>() { Data = userParentUsers, Success = true };
        }

        /// <summary>
        /// The service receives the device token rather than an id. Its AllSupervisorByUserID rows
        /// are mapped straight into JsonUser.
        /// </summary>
        [HttpPost]
        public JsonResponse<Garratix.Web.API.DTO.Profile.JsonUser[]> GetAllSupervisorByUserID_Tab([FromBody]Garratix.API.DTO.Tablet.JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            var dbAllSupervisorByUserID = IoC.Resolve<IUserService>().GetAllSupervisorByUserID_Tab(jsonEntityIdsModel.DeviceTockenID);

            var AllSupervisorByUserID = GarratixMapper.Map<Garratix.BusinessLogic.Profile.AllSupervisorByUserID, Garratix.Web.API.DTO.Profile.JsonUser>(dbAllSupervisorByUserID);

            return new JsonResponse<Garratix.Web.API.DTO.Profile.JsonUser[]>() { Data = AllSupervisorByUserID, Success = true, Message = "" };
        }

        /// <summary>
        /// The user is found from the device token. The SMS list sets HasPermission and Success to
        /// true only when the load succeeds.
        /// </summary>
        [HttpPost]
        public JsonResponse<Garratix.API.DTO.Profile.JsonUserSMSView[]> GetAllUserSMS([FromBody]Garratix.API.DTO.Tablet.JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            var UserID = GarratixContext.Current.GetUser(jsonEntityIdsModel.DeviceTockenID).UserID;
            var response = new JsonResponse<Garratix.API.DTO.Profile.JsonUserSMSView[]>();
            try
            {
                var dbAllUserSMSbyUserID = IoC.Resolve<IUserService>().GetUserSMSbyUserID(UserID);
                
                var UserSMSbyUserID = GarratixMapper.Map<Garratix.BusinessLogic.Profile.UserSMSUser, Garratix.API.DTO.Profile.JsonUserSMSView>(dbAllUserSMSbyUserID);

                response.Data = UserSMSbyUserID;
                response.HasPermission = true;
                response.Success = true;
            }
            catch (Exception)
            {                
                // Any exception ends up here and returns Success false with no message and
                // HasPermission unset.
                response.Success = false;
            }
            return response; 
        }
        /// <summary>
        /// Same shape as GetAllUserDocElmiVisits, with the posted token passed to
        /// GetAllUserDocPubVisits.
        /// </summary>
        [HttpPost]
        public JsonResponse<Garratix.Web.API.DTO.Profile.JsonUser[]> GetAllUserDocPubVisits([FromBody]JObject args)
        {
            var token = args["token"].ToObject<string>();
            var userService = IoC.Resolve<IUserService>();
            var users = GarratixMapper.Map<Garratix.BusinessLogic.Profile.User, Garratix.Web.API.DTO.Profile.JsonUser>(userService.GetAllUserDocPubVisits(token));

            return new JsonResponse<Garratix.Web.API.DTO.Profile.JsonUser[]>() { Data = users, Success = true };
        }

        /// <summary>
        /// Users returned for the session user. Each is marked Selected when its NpFavoriteDoctors
        /// contains the posted doctorId; the other rows keep the DTO's default.
        /// </summary>
        [HttpPost]
        public JsonResponse<Garratix.Web.API.DTO.Profile.JsonUser[]> GetAllUsersForFavoriteDoctor([FromBody] JObject args)
        {
            var doctorId = args["doctorId"].ToObject<int>();
            var users = GarratixMapper.Map<Garratix.BusinessLogic.Profile.User, Garratix.Web.API.DTO.Profile.JsonUser>(IoC.Resolve<IUserService>().GetAllUsersForFavoriteDoctor(GarratixContext.Current.User.UserID),
                (src, dst) =>
            {
                if (src.NpFavoriteDoctors.Any(a => a.DoctorID == doctorId))
                {
                    dst.Selected = true;
                }
            }
                );
            return new JsonResponse<Garratix.Web.API.DTO.Profile.JsonUser[]>() { Data = users, Success = true };
        }

        /// <summary>
        /// Lists users from GetAllUsers("") and marks the one bound to the posted device.
        /// </summary>
        [HttpPost]
        public JsonResponse<Garratix.Web.API.DTO.Profile.JsonUser[]> GetAllUsersForDeviceUser([FromBody]JObject args)
        {
            var deviceId =args["deviceId"].ToObject<int>();
            var allUsers = IoC.Resolve<IUserService>().GetAllUsers("");
            // If there is no device-user row, SelectedUserid stays 0 and no row is marked, unless
            // some user has id 0.
            var SelectedUserid = 0;
            var DeviceUserId = IoC.Resolve<Garratix.BusinessLogic.Cmn.ICmnService>().GetDeviceUserById(deviceId);
            if (DeviceUserId != null)
            {
                SelectedUserid = DeviceUserId.UserID;
            }
            var users = GarratixMapper.Map<Garratix.BusinessLogic.Profile.User, Garratix.Web.API.DTO.Profile.JsonUser>(allUsers,
                (src, dst) =>
                {
                    if (SelectedUserid == dst.UserID)
                    {
                        dst.Selected = true;
                    }
                }
                );
            return new JsonResponse<Garratix.Web.API.DTO.Profile.JsonUser[]>() { Data = users, Success = true };
        }

        /// <summary>
        /// The cleaned name goes to GetAllUsersByName. The _SMS, ByIds and _rpt variants below have
        /// the same shape.
        /// </summary>
        [HttpPost]
        public JsonResponse<Garratix.Web.API.DTO.Profile.JsonUser[]> GetAllUsersByName([FromBody] JObject args)
        {
            var name = args["name"].ToObject<string>();

            var response = new JsonResponse<Garratix.Web.API.DTO.Profile.JsonUser[]>();

            var user = GarratixMapper.Map<Garratix.BusinessLogic.Profile.User, Garratix.Web.API.DTO.Profile.JsonUser>(IoC.Resolve<IUserService>().GetAllUsersByName(BaseStatic.ReplaceFunction(name)));

            response.Data = user;

            response.Success = true;

            return response;
        }

        [HttpPost]
        public JsonResponse<Garratix.Web.API.DTO.Profile.JsonUser[]> GetAllUsersByName_SMS([FromBody] JObject args)
        {
            var name = args["name"].ToObject<string>();

            var response = new JsonResponse<Garratix.Web.API.DTO.Profile.JsonUser[]>();

            var user = GarratixMapper.Map<Garratix.BusinessLogic.Profile.User, Garratix.Web.API.DTO.Profile.JsonUser>(IoC.Resolve<IUserService>().GetAllUsersByName_SMS(BaseStatic.ReplaceFunction(name)));

            response.Data = user;

            response.Success = true;

            return response;
        }

        /// <summary>
        /// The ids string is cleaned and passed on as one value; Success is set true after mapping.
        /// </summary>
        [HttpPost]
        public JsonResponse<Garratix.Web.API.DTO.Profile.JsonUser[]> GetAllUsersByIds([FromBody] JObject args)
        {
            var userIds = args["userIds"].ToObject<string>();
          
            var response = new JsonResponse<Garratix.Web.API.DTO.Profile.JsonUser[]>();

            var user = GarratixMapper.Map<Garratix.BusinessLogic.Profile.User, Garratix.Web.API.DTO.Profile.JsonUser>(IoC.Resolve<IUserService>().GetAllUsersByIds(BaseStatic.ReplaceFunction(userIds)));

            response.Data = user;

            response.Success = true;

            return response;
        }

        /// <summary>
        /// Returns AutoComplete rows mapped to JsonAutoComplete rather than full user DTOs.
        /// </summary>
        [HttpPost]
        public JsonResponse<Garratix.API.DTO.Doctors.JsonAutoComplete[]> GetAllUsersByName_rpt([FromBody] JObject args)
        {
            var name = args["name"].ToObject<string>();

            var response = new JsonResponse<Garratix.API.DTO.Doctors.JsonAutoComplete[]>();

            var user = GarratixMapper.Map<Garratix.BusinessLogic.Doctors.AutoComplete, Garratix.API.DTO.Doctors.JsonAutoComplete>(IoC.Resolve<IUserService>().GetAllUsersByName_rpt(BaseStatic.ReplaceFunction(name)));

            response.Data = user;

            response.Success = true;

            return response;
        }

        /// <summary>
        /// GetUserByIdAll loads the user, and UserName is replaced with ClearUserName after
        /// mapping, as in GetUserUserpermissionById.
        /// </summary>
        [HttpPost]
        public JsonResponse<Garratix.Web.API.DTO.Profile.JsonUser> GetUserById([FromBody] JObject args)
        {
            var userId = args["userId"].ToObject<int>();

            var dbUser = IoC.Resolve<IUserService>().GetUserByIdAll(userId);

            var user = GarratixMapper.Map<Garratix.BusinessLogic.Profile.User, Garratix.Web.API.DTO.Profile.JsonUser>(dbUser);
            user.UserName = dbUser.ClearUserName;

            return new JsonResponse<Garratix.Web.API.DTO.Profile.JsonUser>() { Data = user, Success = true };
        }

        /// <summary>
        /// Same result type as the _Tab variant, but the user id is posted as "UserID" instead of
        /// being taken from a token.
        /// </summary>
        [HttpPost]
        public JsonResponse<Garratix.Web.API.DTO.Profile.JsonUser[]> GetAllSupervisorByUserID([FromBody] JObject args)
        {
            var UserID = args["UserID"].ToObject<int>();

            var dbAllSupervisorByUserID = IoC.Resolve<IUserService>().GetAllSupervisorByUserID(UserID);

            var AllSupervisorByUserID = GarratixMapper.Map<Garratix.BusinessLogic.Profile.AllSupervisorByUserID, Garratix.Web.API.DTO.Profile.JsonUser>(dbAllSupervisorByUserID);

            return new JsonResponse<Garratix.Web.API.DTO.Profile.JsonUser[]>() { Data = AllSupervisorByUserID, Success = true, Message = "" };
        }

        /// <summary>
        /// Takes no input and returns the mapped user list from GetAllUserDaroElmiVisits.
        /// </summary>
        [HttpPost]
        public JsonResponse<Garratix.Web.API.DTO.Profile.JsonUser[]> GetAllUserDaroElmiVisits()
        {
            var userService = IoC.Resolve<IUserService>();
            var users = GarratixMapper.Map<Garratix.BusinessLogic.Profile.User, Garratix.Web.API.DTO.Profile.JsonUser>(userService.GetAllUserDaroElmiVisits());

            return new JsonResponse<Garratix.Web.API.DTO.Profile.JsonUser[]>() { Data = users, Success = true };
        }

        [HttpPost]
        public JsonResponse<Garratix.Web.API.DTO.Profile.JsonUser[]> GetAllUserDaroPubVisits()
        {
            var userService = IoC.Resolve<IUserService>();
            var users = GarratixMapper.Map<Garratix.BusinessLogic.Profile.User, Garratix.Web.API.DTO.Profile.JsonUser>(userService.GetAllUserDaroPubVisits());

            return new JsonResponse<Garratix.Web.API.DTO.Profile.JsonUser[]>() { Data = users, Success = true };
        }

        /// <summary>
        /// Pharmacy counterpart of GetAllUsersForFavoriteDoctor. Rows are marked Selected when
        /// NpFavoriteDarokhanes contains the posted darokhaneId.
        /// </summary>
        [HttpPost]
        public JsonResponse<Garratix.Web.API.DTO.Profile.JsonUser[]> GetAllUsersForFavoriteDarokhane([FromBody] JObject args)
        {
            var darokhaneId = args["darokhaneId"].ToObject<int>();
            var users = GarratixMapper.Map<Garratix.BusinessLogic.Profile.User, Garratix.Web.API.DTO.Profile.JsonUser>(IoC.Resolve<IUserService>().GetAllUsersForFavoriteDarokhane(GarratixContext.Current.User.UserID),
                (src, dst) =>
                {
                    if (src.NpFavoriteDarokhanes.Any(a => a.DarokhaneID == darokhaneId))
                    {
                        dst.Selected = true;
                    }
                }
                );
            return new JsonResponse<Garratix.Web.API.DTO.Profile.JsonUser[]>() { Data = users, Success = true };
        }

        #region UserWorkDay

        /// <summary>
        /// Returns one work-day record for the posted userId, mapped to JsonUserWorkDay.
        /// </summary>
        [HttpPost]
        public JsonResponse<Garratix.API.DTO.Profile.JsonUserWorkDay> GetUserWorkDayByUserId([FromBody] JObject args)
        {
            var userId = args["userId"].ToObject<int>();

            var dbUserWorkDay = IoC.Resolve<IUserService>().GetUserWorkDayByUserId(userId);
            var userWorkDay = GarratixMapper.Map<Garratix.BusinessLogic.Profile.UserWorkDay, Garratix.API.DTO.Profile.JsonUserWorkDay>(dbUserWorkDay);
            return new JsonResponse<Garratix.API.DTO.Profile.JsonUserWorkDay>() { Data = userWorkDay, Success = true };
        }

        /// <summary>
        /// The location ids are joined with commas: [4, 9] becomes "4,9", and an empty list becomes
        /// "". EditUser stores these ids through SetUserPrimaryLocations.
        /// </summary>
        [HttpPost]
        public JsonResponse<string> GetUserPrimaryLocations([FromBody] JObject args)
        {
            var userId = args["userId"].ToObject<int>();
            var locationIds = IoC.Resolve<IUserService>().GetUserPrimaryLocationIds(userId);
            return new JsonResponse<string>() { Data = string.Join(",", locationIds), Success = true };
        }

        #endregion

        /// <summary>
        /// The user id is posted in the body here, while GetAllUserSMS finds the user from a device
        /// token.
        /// </summary>
        [HttpPost]
        public JsonResponse<Garratix.API.DTO.Profile.JsonUserSMSView[]> GetUserSMSbyUserID([FromBody]JObject args)
        {
            var userId = args["userId"].ToObject<int>();
            var UserSMSbyUserID = GarratixMapper.Map<Garratix.BusinessLogic.Profile.UserSMSUser, Garratix.API.DTO.Profile.JsonUserSMSView>(IoC.Resolve<IUserService>().GetUserSMSbyUserID(userId));

            return new JsonResponse<Garratix.API.DTO.Profile.JsonUserSMSView[]>() { Data = UserSMSbyUserID, Success = true, Message = "" };
        }
        #endregion

        #region Utils
        /// <summary>
        /// Builds the client config. It has no verb attribute, and LogOff calls it directly.
        /// UserNameForSync is true only when the session user's ClearUserName is "admin" or
        /// "supportadmin"; AutoSyncDec holds the AutoSync value decoded by ProductChangeInfo.
        /// </summary>
        public JsonResponse<Garratix.Web.API.DTO.Doctors.JsonConfig> GetConfig()
        {
            var dbConfig = IoC.Resolve<IDoctorService>().GetConfig();
            var config = GarratixMapper.Map<Config, Garratix.Web.API.DTO.Doctors.JsonConfig>(dbConfig);
            var AutoSync = new CheckLogin().ProductChangeInfo(dbConfig.AutoSync);
            if (GarratixContext.Current.User.ClearUserName.ToLower() != "admin" && GarratixContext.Current.User.ClearUserName.ToLower() != "supportadmin")
            {
                config.UserNameForSync = false;
            }
            else
            {
                config.UserNameForSync = true;
            }
            
            config.AutoSyncDec=AutoSync;
            // The stored ReportHeaderImage is placed after a "data:image/gif;base64," prefix, so a
            // browser can show it directly as an image source.
            config.companyLOGO = string.Format("data:image/gif;base64,{0}", dbConfig.ReportHeaderImage);
            return new JsonResponse<Garratix.Web.API.DTO.Doctors.JsonConfig>() { Data = config, Success = true };
        }

        /// <summary>
        /// Returns the current Shamsi date from the doctor service as text in Message. LogOff uses
        /// it when notifying supervisors.
        /// </summary>
        public JsonResponse GetCurrShamsiDate()
        {
            return new JsonResponse()
            {
                Message = IoC.Resolve<IDoctorService>().GetCurrShamsiDate(),
                Success = true
            };
        }


        /// <summary>
        /// The value from GenerateNewTwoFactorValidationByUserId is returned in Data with Success
        /// true. Like the other Utils methods, it has no verb attribute.
        /// </summary>
        public JsonResponse ChangeTwoFactorValidationByUserId([FromBody]JObject args)
        {
            var userId = args["userId"].ToObject<int>();

            return new JsonResponse()
            {
                Data = IoC.Resolve<IUserService>().GenerateNewTwoFactorValidationByUserId(userId),
                Success = true
            };
        }
        #endregion
    }
}
