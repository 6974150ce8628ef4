/*
 * Web API actions on the shared ApiBaseController that create, update, delete and look up pub
 * products and pub product types, and that serve configuration, cache, exception-log and
 * runtime-status requests. Most actions read inputs from a JSON body or a bound model and resolve
 * a business service through IoC. Where entities come back, they are mapped into Json DTOs with
 * GarratixMapper and then wrapped in a JsonResponse. Most write and administrative actions first
 * ask IUserService whether the current user may call a fixed web-service URL, and stop early when
 * not. Service exceptions in those actions become Success false with a message, while several
 * tablet actions instead report through UserStatus whether the HttpContext identity has a name.
 * GetUserCount relies on InitilizeHelperForConfiguration loading the decrypted Config.ini into
 * IniHelper before a setting is read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Web;
using System.Web.Http;
using Encrypt_DecryptFile.Encryption;
using Garratix.API.DTO.Cmn;
using Garratix.API.DTO.Doctors;
using Newtonsoft.Json.Linq;
using Garratix.Common.Xml;
using Garratix.BusinessLogic;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Configuration;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.BusinessLogic.Profile;
using Garratix.Web.API.DTO;
using Garratix.Web.API.DTO.Doctors;
using Garratix.API.DTO.Tablet;
using Garratix.Models;

namespace Garratix.Controllers
{
    public partial class ApiBaseController : ApiController
    {       

        /// <summary>
        /// Creates a pub product and returns the new ID in Data. ProductID and SampleType are read
        /// as nullable ints, so a JSON null passes through as null, while PubProductTypeID and
        /// IsActive must hold convertible values.
        /// </summary>
        [HttpPost]
        public JsonResponse<int> CreatePubProduct([FromBody] JObject args)
        {
            // Fields are read before the permission check and outside the try. A missing key makes
            // the indexer return null, and that, or a value that cannot convert, throws out of the
            // action instead of producing a Success false response.
            var PubProductTypeID = args["PubProductTypeID"].ToObject<int>();
            var Name = args["Name"].ToObject<string>();
            var PacketPCName = args["PacketPCName"].ToObject<string>();
            var Code = args["Code"].ToObject<string>();
            var ProductID = args["ProductID"].ToObject<int?>();
            var SampleType = args["SampleType"].ToObject<int?>();
            var IsActive = args["IsActive"].ToObject<bool>();

            var response = new JsonResponse<int>();

            // Permission is checked against this fixed route string, not the actual request URL. A
            // refused call returns Success true with HasPermission false and no Data, so callers
            // must test HasPermission rather than Success to spot a refusal.
            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/CreatePubProduct"))
            {
                // user request is from a url that is not in user or role url list url

                response.Success = true;

                response.HasPermission = false;

                return response;
            }

            try
            {
                var pubProductID = IoC.Resolve<ICmnService>().CreatePubProduct(PubProductTypeID, Name, PacketPCName, Code, ProductID, SampleType, IsActive);

                // Set Success flag indicating request has already been handled successfully.
                response.Success = true;
                // Data is set only when the service call returned without throwing; on failure it
                // keeps its default.
                response.Data = pubProductID;
            }
            catch (Exception ex)
            {
                // The inner exception's message wins when there is one, so outer "X" wrapping
                // inner "Y" yields Message "Y".
                response.Message = ex.InnerException != null ? ex.InnerException.Message : ex.Message;

                response.Success = false;
            }

            // Set after both the success and the catch branch, so a failed call still reports that
            // permission was granted.
            response.HasPermission = true;
            return response;
        }

        /// <summary>
        /// Updates a pub product type's name, parent and active flag; ParentID may be null.
        /// </summary>
        [HttpPost]
        public JsonResponse UpdatePubProductType([FromBody] JObject args)
        {
            var PubProductTypeID = args["PubProductTypeID"].ToObject<int>();
            var Name = args["Name"].ToObject<string>();
            var ParentID = args["ParentID"].ToObject<int?>();
            var IsActive = args["IsActive"].ToObject<bool>();

            var response = new JsonResponse();

            // Checks the EditPubProduct route string, the same one UpdatePubProduct checks, so a
            // single grant covers editing both products and types.
            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/EditPubProduct"))
            {
                // user request is from a url that is not in user or role url list url

                response.Success = true;

                response.HasPermission = false;

                return response;
            }

            try
            {
                IoC.Resolve<ICmnService>().UpdatePubProductType(PubProductTypeID, Name, ParentID, IsActive);
                // Set Success flag indicating request has already been handled successfully.
                response.Success = true;
            }
            catch (Exception ex)
            {
                response.Message = ex.InnerException != null ? ex.InnerException.Message : ex.Message;

                response.Success = false;
            }

            response.HasPermission = true;
            return response;
        }

        /// <summary>
        /// Updates every editable field of a pub product in one call, following the same read,
        /// permission, try and flag order as CreatePubProduct but returning no Data.
        /// </summary>
        [HttpPost]
        public JsonResponse UpdatePubProduct([FromBody] JObject args)
        {
            var PubProductID = args["PubProductID"].ToObject<int>();
            var PubProductTypeID = args["PubProductTypeID"].ToObject<int>();
            var Name = args["Name"].ToObject<string>();
            var PacketPCName = args["PacketPCName"].ToObject<string>();
            var Code = args["Code"].ToObject<string>();
            var ProductID = args["ProductID"].ToObject<int?>();
            var SampleType = args["SampleType"].ToObject<int?>();
            var IsActive = args["IsActive"].ToObject<bool>();

            var response = new JsonResponse();

            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/EditPubProduct"))
            {
                // user request is from a url that is not in user or role url list url

                response.Success = true;

                response.HasPermission = false;

                return response;
            }

            try
            {
                IoC.Resolve<ICmnService>().UpdatePubProduct(PubProductID, PubProductTypeID, Name, PacketPCName, Code, ProductID, SampleType, IsActive);
                // Set Success flag indicating request has already been handled successfully.
                response.Success = true;
            }
            catch (Exception ex)
            {
                response.Message = ex.InnerException != null ? ex.InnerException.Message : ex.Message;

                response.Success = false;
            }

            response.HasPermission = true;
            return response;
        }

        [HttpPost]
        public JsonResponse DeletePubProductType([FromBody] JObject args)
        {
            var PubProductTypeID = args["PubProductTypeID"].ToObject<int>();

            var response = new JsonResponse();

            // Type deletion checks the DeletePubProduct route string, so it shares its grant with
            // DeletePubProduct below.
            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/DeletePubProduct"))
            {
                // user request is from a url that is not in user or role url list url

                response.Success = true;

                response.HasPermission = false;

                return response;
            }

            try
            {
                IoC.Resolve<ICmnService>().DeletePubProductType(PubProductTypeID);

                response.Success = true;
            }
            catch (Exception ex)
            {
                response.Success = false;

                response.Message = ex.InnerException != null ? ex.InnerException.Message : ex.Message;
            }

            response.HasPermission = true;
            return response;
        }

        /// <summary>
        /// Deletes one pub product by ID, with the same permission and error handling as
        /// DeletePubProductType.
        /// </summary>
        [HttpPost]
        public JsonResponse DeletePubProduct([FromBody] JObject args)
        {
            var PubProductID = args["PubProductID"].ToObject<int>();

            var response = new JsonResponse();

            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/DeletePubProduct"))
            {
                // user request is from a url that is not in user or role url list url

                response.Success = true;

                response.HasPermission = false;

                return response;
            }

            try
            {
                IoC.Resolve<ICmnService>().DeletePubProduct(PubProductID);

                response.Success = true;
            }
            catch (Exception ex)
            {
                response.Success = false;

                response.Message = ex.InnerException != null ? ex.InnerException.Message : ex.Message;
            }

            response.HasPermission = true;
            return response;
        }

        /// <summary>
        /// Returns one pub product as an AutoComplete item mapped to JsonAutoComplete. Unlike the
        /// write actions, it runs no URL-permission check and has no try, so service exceptions
        /// propagate.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonAutoComplete> GetPubProductByIDFormGenerator([FromBody] JObject args)
        {
            var pubproductID = args["pubproductID"].ToObject<int>();
            var token = args["token"].ToObject<string>();

            var response = new JsonResponse<JsonAutoComplete>();
            var autoComplete = IoC.Resolve<IDoctorService>().GetPubProductByIDFormGenerator(pubproductID);
            var json = new JsonAutoComplete();
            json = GarratixMapper.Map<AutoComplete, JsonAutoComplete>(autoComplete);
            response.Data = json;
            response.Success = true; response.Message = "";
            return response;
        }

        [HttpPost]
        public JsonResponse<JsonPubProductType[]> GetAllPubProductsGroupByName([FromBody] JObject args)
        {
            var name = args["name"].ToObject<string>();

            var response = new JsonResponse<JsonPubProductType[]>();
            // The name filter goes through BaseStatic.ReplaceFunction before reaching the service,
            // as do the ID strings in the two ByIds actions below.
            var doctors = IoC
                .Resolve<IDoctorService>()
                .GetAllPubProductsGroupByName(BaseStatic.ReplaceFunction(name));
            // The array overload of GarratixMapper.Map is used, so Data holds one DTO per returned
            // type.
            var doctordtos = GarratixMapper.Map<PubProductType, JsonPubProductType>(doctors);

            response.Data = doctordtos;
            response.Success = true;
            return response;
        }

        [HttpPost]
        public JsonResponse<JsonPubProduct[]> GetAllPubProductsByIds([FromBody] JObject args)
        {
            // The IDs arrive as one string, not a JSON array; its format is whatever the service
            // parses.
            var pubProductdsIds = args["pubProductdsIds"].ToObject<string>();

            var doctors = IoC.Resolve<IDoctorService>().GetAllPubProductsByIds(BaseStatic.ReplaceFunction(pubProductdsIds));
            var doctordtos = GarratixMapper.Map<PubProduct, JsonPubProduct>(doctors);
            return new JsonResponse<JsonPubProduct[]> { Data = doctordtos, Success = true };
        }

        [HttpPost]
        public JsonResponse<JsonPubProductType[]> GetAllPubProductTypesByIds([FromBody] JObject args)
        {
            var pubProductTypespIds = args["pubProductTypespIds"].ToObject<string>();

            var response = new JsonResponse<JsonPubProductType[]>();
            var doctors = IoC
                .Resolve<IDoctorService>()
                .GetAllPubProductTypesByIds(BaseStatic.ReplaceFunction(pubProductTypespIds));
            var doctordtos = GarratixMapper.Map<PubProductType, JsonPubProductType>(doctors);

            response.Data = doctordtos;
            response.Success = true;
            return response;
        }

        /// <summary>
        /// Returns the ordered pub product type tree for a form, keyed by the token from the body.
        /// Entities come back as GetAllTreeCodeTypeOrder and are mapped to JsonPubProductType.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonPubProductType[]> GetAllPubProductTypes_order_Form([FromBody] JObject args)
        {
            var token = args["token"].ToObject<string>();
            var response = new JsonResponse<JsonPubProductType[]>();
            var doctors = IoC.Resolve<IDoctorService>().GetAllPubProductTypes_order_Form(token);
            var doctordtos = GarratixMapper.Map<GetAllTreeCodeTypeOrder, JsonPubProductType>(doctors);

            response.Success = true;
            response.Data = doctordtos;
            return response;
        }

        [HttpPost]
        public JsonResponse<JsonPubProduct[]> GetAllPubProducts_Tab([FromBody] JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            // Tablet variant returning all pub products for the device token in the bound model;
            // it sets no UserStatus.
            var doctors = IoC.Resolve<IDoctorService>().GetAllPubProducts(jsonEntityIdsModel.DeviceTockenID);
            var doctordtos = GarratixMapper.Map<PubProduct, JsonPubProduct>(doctors);
            return new JsonResponse<JsonPubProduct[]> { Data = doctordtos, Success = true };

        }

        [HttpPost]
        public JsonResponse<JsonPubProductType[]> GetAllPubProductTypes_Tab([FromBody] JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            #region Check User Status
            var r = new JsonResponse<JsonPubProductType[]>();
            // The login check only runs when the device token is exactly the empty string; a null
            // or non-empty token skips it. With an empty token and an identity whose name is
            // empty, the action returns r at once with UserStatus false and no Data.
            if (jsonEntityIdsModel.DeviceTockenID == "")
            {
                if (HttpContext.Current.User.Identity.Name == "")
                {
                    r.UserStatus = false;
                    return r;
                }
                else if (HttpContext.Current.User.Identity.Name != "")
                {
                    r.UserStatus = true;
                }
            }
            #endregion Check User Status
            // A new response object is built here, so the status computed on r is not carried
            // over. The same check is repeated below to set UserStatus on the object actually
            // returned.
            var response = new JsonResponse<JsonPubProductType[]>();
            var doctors = IoC.Resolve<IDoctorService>().GetAllPubProductTypes_order(jsonEntityIdsModel.DeviceTockenID);
            var doctordtos = GarratixMapper.Map<GetAllTreeCodeTypeOrder, JsonPubProductType>(doctors);

            response.Success = true;
            response.Data = doctordtos;
            if (jsonEntityIdsModel.DeviceTockenID == "")
            {
                if (HttpContext.Current.User.Identity.Name == "")
                {
                    response.UserStatus = false;
                }
                else if (HttpContext.Current.User.Identity.Name != "")
                {
                    response.UserStatus = true;
                }
            }
            return response;
        }

        /// <summary>
        /// Paged search over pub product types. StartIndex and RecordNum pass straight to the
        /// service, and IsActive is read as a nullable int rather than a bool.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonPubProductType_Search[]> SearchPubProductTypes([FromBody] JObject args)
        {
            var Name = args["Name"].ToObject<string>();
            var ParentID = args["ParentID"].ToObject<int?>();
            var PubProductIDs = args["PubProductIDs"].ToObject<string>();
            var IsActive = args["IsActive"].ToObject<int?>();
            var StartIndex = args["StartIndex"].ToObject<int>();
            var RecordNum = args["RecordNum"].ToObject<int>();

            var response = new JsonResponse<JsonPubProductType_Search[]>();
            var searchResult = IoC.Resolve<ICmnService>().SearchPubProductTypes(Name, ParentID, PubProductIDs, IsActive, StartIndex, RecordNum);
            var result = GarratixMapper.Map<PubProductType_Search, JsonPubProductType_Search>(searchResult);

            // TotalCount is copied from the unmapped service result so the client can page, while
            // Data holds only the mapped rows of this page.
            response.TotalCount = searchResult.TotalCount;
            response.Data = result;
            response.Success = true;
            return response;
        }

        [HttpPost]
        public JsonResponse<JsonConfig> GetConfig()
        {
            // Loads the config record, then fills three DTO fields here that the mapping does not
            // supply.
            var config = IoC.Resolve<IDoctorService>().GetConfig();
            var dtos = GarratixMapper.Map<Config, JsonConfig>(config);
            // AutoSyncDec comes from CheckLogin.ProductChangeInfo applied to the config's AutoSync
            // value.
            var x = new CheckLogin().ProductChangeInfo(config.AutoSync);
            // UserNameForSync is true only for the clear user names admin and vendoruser, compared
            // after ToLower. For example, "Admin" becomes "admin" and gets true, and any other
            // name gets false.
            if (GarratixContext.Current.User.ClearUserName.ToLower() != "admin" && GarratixContext.Current.User.ClearUserName.ToLower() != "vendoruser")
            {
                dtos.UserNameForSync = false;
            }
            else
            {
                dtos.UserNameForSync = true;
            }
            dtos.AutoSyncDec = x;
            // Wraps ReportHeaderImage in a data URI with a gif media type, so the browser can show
            // the base64 text directly as an image.
            dtos.companyLOGO = string.Format("data:image/gif;base64,{0}", config.ReportHeaderImage);
            return new JsonResponse<JsonConfig> { Data = dtos, Success = true };
        }

        [HttpPost]
        public JsonResponse<JsonConfig[]> GetConfig_Tab()
        {
            var configs = IoC.Resolve<IDoctorService>().GetConfig_Tab();
            var configdtos = GarratixMapper.Map<Config, JsonConfig>(configs);
            var response = new JsonResponse<JsonConfig[]>();
            // UserStatus is true for a non-empty identity name and false for an empty one. Unlike
            // GetUserCount, the config data is returned in both cases.
            if (HttpContext.Current.User.Identity.Name == "")
            {
                response.UserStatus = false;
            }
            else if (HttpContext.Current.User.Identity.Name != "")
            {
                response.UserStatus = true;
            }
            response.Data = configdtos;
            response.Success = true;
            return response;
        }

        [HttpPost]
        public JsonResponse ImportPorslineForms()
        {
            var response = new JsonResponse();

            // Refused both when the user lacks the URL permission and when "porsline" is not among
            // the active subsystems. Both refusals look the same to the caller.
            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/ImportPorslineForms") || !GarratixConfig.ActiveSubSystems.Contains("porsline"))
            {
                // user request is from a url that is not in user or role url list url

                response.Success = true;

                response.HasPermission = false;

                return response;
            }

            try
            {
                // Success mirrors the boolean from ImportSurveys, so the import can report failure
                // without throwing.
                response.Success =IoC.Resolve<PorslineImporterService>().ImportSurveys();
            }
            catch (Exception ex)
            {
                // Unlike the other actions, the outer and inner messages are joined with a space,
                // so outer "A" with inner "B" yields "A B".
                string message = ex.Message;
                if(ex.InnerException != null)
                {
                    message += " " + ex.InnerException.Message;
                }
                response.Message = message;
                response.Success = false;
            }

            response.HasPermission = true;
            return response;
        }

        [HttpPost]
        public JsonResponse ClearCache()
        {
            var response = new JsonResponse();

            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/ClearCache"))
            {
                // user request is from a url that is not in user or role url list url

                response.Success = true;

                response.HasPermission = false;

                return response;
            }

            try
            {
                IoC.Resolve<IDoctorService>().ClearCach();
                // The two reads straight after ClearCach run only for their effect inside the
                // service; their return values are dropped.
                IoC.Resolve<IDoctorService>().GetConfig();
                IoC.Resolve<IDoctorService>().GetAllYearShamsiDates();
                response.Success = true;
            }
            catch (Exception)
            {
                // Exception details are discarded, and a fixed localized message is returned
                // instead.
                response.Message = "عملیات با خطا مواجه شد، لطفا دوباره سعی کنید";
                response.Success = false;
            }

            response.HasPermission = true;

            return response;
        }

        [HttpPost]
        public JsonResponse GetUserCount()
        {
            #region Check User Status
            var r = new JsonResponse();
            // Callers whose identity name is empty get UserStatus false and nothing else, with
            // Success and HasPermission left at their defaults.
            if (HttpContext.Current.User.Identity.Name == "")
            {
                r.UserStatus = false;
                return r;
            }
            else if (HttpContext.Current.User.Identity.Name != "")
            {
                r.UserStatus = true;
            }
            #endregion Check User Status
            // Must run before IniHelper.GetSetting below, because it loads the decrypted
            // Config.ini text into IniHelper. The file is read and decrypted again on every call.
            InitilizeHelperForConfiguration();
            var res = IoC.Resolve<IUserService>().HasEnaughAppUser(0);
            // Data joins the INI setting and the HasEnaughAppUser result with a comma. For
            // example, setting "S" and a result whose ToString is "True" give "S,True".
            r.Data = Garratix.Common.Xml.IniHelper.GetSetting("ConnectionString", "Productinfo") + "," + res.ToString();
            r.Success = true;
            r.HasPermission = true;
            return r;
        }
        /// <summary>
        /// Reads all of ~/Config.ini into a byte buffer, decrypts it with TripleDESExt, decodes the
        /// bytes as UTF-8 and hands the text to IniHelper.ReadString.
        /// </summary>
        private static void InitilizeHelperForConfiguration()
        {
            TripleDESExt tripleDesext = new TripleDESExt("CONFIG_FILE_KEY", false);
            // FileShare.Read lets other readers open the file while this stream is open.
            FileStream fileStream = new FileStream(HttpContext.Current.Request.MapPath("~/Config.ini"), FileMode.Open, FileAccess.Read, FileShare.Read);
            byte[] buffer = new byte[fileStream.Length];
            // The buffer is sized from the stream length, and that length is converted to int for
            // the single Read call.
            fileStream.Read(buffer, 0, Convert.ToInt32(fileStream.Length));
            fileStream.Close();
            var read = tripleDesext.Decrypt(buffer);
            string strinfo = Encoding.UTF8.GetString(read);

            IniHelper.ReadString(ref strinfo);
        }

        /// <summary>
        /// Records a client-side AJAX failure as an ExceptionLog tagged with ClassName
        /// WebServiceCall and the current user's ID. It returns nothing, so the client gets no
        /// confirmation.
        /// </summary>
        [HttpPost]
        public void AjaxErrorLog([FromBody] JObject args)
        {
            var message = args["Message"].ToObject<string>();
            var function = args["Function"].ToObject<string>();
            var jsondata = args["JsonData"].ToObject<string>();
            var url = args["URL"].ToObject<string>();
            IoC.Resolve<IDoctorService>().CreateExeptionLog(new ExceptionLog()
            {
                FunctionName = function,
                ErrorMessage = message,
                JSONValue = jsondata,
                URL = url,
                ClassName = "WebServiceCall",
                UserID = GarratixContext.Current.User.UserID
            });
        }

        [HttpPost]
        public void JavaScriptErrorLog([FromBody] JObject args)
        {
            // Like AjaxErrorLog, but tagged JavaScriptError and without JsonData; a null body is
            // ignored rather than logged.
            if (args != null)
            {
                var message = args["Message"].ToObject<string>();
                var function = args["Function"].ToObject<string>();
                var url = args["URL"].ToObject<string>();
                IoC.Resolve<IDoctorService>().CreateExeptionLog(new ExceptionLog()
                {
                    FunctionName = function,
                    ErrorMessage = message,
                    URL = url,
                    ClassName = "JavaScriptError",
                    UserID = GarratixContext.Current.User.UserID
                });
            }
        }

        [HttpPost]
        public List<ExceptionLog> GetAllExceptionLogs()
        {
            // A refused caller gets an empty list, which the client cannot tell apart from having
            // no logs.
            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/GetAllExceptionLogs"))
            {
                return new List<ExceptionLog>();
            }
            return IoC.Resolve<ICmnService>().GetAllExceptionLogs();
        }

        [HttpPost]
        public void DeleteExceptionLogs([FromBody] string ids)
        {
            // A refused call returns silently, and the ids string is passed to the service
            // unparsed.
            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/DeleteExceptionLogs"))
            {
                return;
            }
            IoC.Resolve<ICmnService>().DeleteExceptionLogs(ids);
        }

        /// <summary>
        /// Stores a batch of exception logs sent by a tablet and reports the outcome in a
        /// one-element response array.
        /// </summary>
        [HttpPost]
        public JsonResponse[] InsertExceptionLog_Tab([FromBody] List<ExceptionLog> exceptionLogs, string DeviceTockenID)
        {
            var response = new JsonResponse();
            var responses = new JsonResponse[1];

            try
            {
                // Logs are written one at a time, so if one fails, those before it stay stored and
                // the rest are skipped.
                foreach (var exceptionLog in exceptionLogs)
                {
                    IoC.Resolve<IDoctorService>().CreateExeptionLog(exceptionLog);
                }
            }
            catch (Exception ex)
            {
                // The failure itself is logged as a new ExceptionLog naming this action in SpName.
                // HasPermission stays at its default on this path.
                IoC.Resolve<IDoctorService>().CreateExeptionLog(new ExceptionLog()
                {
                    SpName = "InsertExceptionLog_Tab", ErrorMessage = ex.Message
                });
                response.Success = false;
                responses[0] = response;
                return responses;
            }

            response.HasPermission = true;
            response.Success = true;
            responses[0] = response;
            return responses;
        }

        [HttpPost]
        public JsonResponse GetLastUserID()
        {            
            // The last user ID is returned as text in Message rather than in Data.
            return new JsonResponse { Message = IoC.Resolve<IUserService>().GetLastUserID().ToString(), Success = true };
        }

        [HttpPost]
        public string GarbageAmountMB()
        {
            // GetTotalMemory(false) reports without forcing a collection first. Dividing by 1024
            // twice in integer arithmetic truncates to whole megabytes, so 5,767,168 bytes gives
            // 5632 and then 5, ending the text with "5MB".
            return ("Max Generation: " + GC.MaxGeneration + ", " + "Total Allocated Memory: " + (GC.GetTotalMemory(false) / 1024 / 1024)).ToString() + "MB";
        }

        [HttpPost]
        public void CollectGarbage()
        {
            // Forces a blocking collection of all generations for the whole process, with no
            // permission check.
            GC.Collect();
        }

        [HttpGet]
        public Dictionary<string, object> DumpCache()
        {
            // A refused caller gets an empty dictionary rather than an error.
            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/DumpCache"))
            {
                return new Dictionary<string, object>();
            }
            return IoC.Resolve<IDoctorService>().DumpCache();
        }

        [HttpGet]
        public long GetCacheSizeKB()
        {
            // Reports the cache size in kilobytes as computed by the service, with no permission
            // check.
            return IoC.Resolve<IDoctorService>().GetCacheSizeKB();
        }

        [HttpPost]
        public string[] CheckServerStatus()
        {
            // The Host header is lowercased before matching, so "LocalHost:8080" becomes
            // "localhost:8080".
            var hostHeaderURL = Request.Headers.Host.ToLower();
            if (hostHeaderURL.Contains("sandbox") || hostHeaderURL.Contains("localhost") || hostHeaderURL.Contains("127.0.0.1"))
            {
                List<string> result = new List<string>();
                return result.ToArray();
            }
            else
            {
                // Every other host gets the status lines from ICmnService.CheckServerStatus,
                // turned into an array.
                return IoC.Resolve<ICmnService>().CheckServerStatus().ToArray();
            }
        }
    }
}
