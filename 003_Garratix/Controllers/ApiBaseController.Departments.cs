/*
 * Exposes department, version, organisational-tree and brand lookups as HTTP POST actions on the
 * shared API base controller. Each action reads named fields from the JSON body, resolves a
 * business service through IoC, converts the returned domain objects to Json DTOs with
 * GarratixMapper, and wraps them in a JsonResponse. The create, update and delete actions first
 * ask IUserService whether the current user may call a specific web-service URL, and only then
 * call ICmnService, turning any exception into a failed response. CheckGarratixVersion compares
 * the client's version with a text file on the server and sets a warning message when the server
 * release is more than a week old.
 */
using Garratix.API.DTO.Cmn;
using Garratix.API.DTO.Doctors;
using Garratix.API.DTO.Profile;
using Garratix.API.DTO.Tablet;
using Garratix.BusinessLogic;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.BusinessLogic.Profile;
using Garratix.Common;
using Garratix.Controllers.Filters;
using Garratix.Models;
using Garratix.Web.API.DTO;
using Garratix.Web.API.DTO.Doctors;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Http;

using Profile = Garratix.BusinessLogic.Profile;

namespace Garratix.Controllers
{
    public partial class ApiBaseController : ApiController
    {
        #region #region Department

        /// <summary>
        /// Returns the departments belonging to one pakhshMarkaz; the mapper turns the whole
        /// service result into an array of JsonDepartment.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDepartment[]> GetAllDepartmentsForSazmanMarkaz([FromBody] JObject args)
        {
            // The body must contain pakhshMarkazID; JObject returns null for a missing key, and
            // calling ToObject on that null throws before any service call is made.
            int pakhshMarkazID = args["pakhshMarkazID"].ToObject<int>();
            var response = new JsonResponse<JsonDepartment[]>();

            var data = GarratixMapper.Map<Department, JsonDepartment>(
                IoC.Resolve<IDoctorService>().GetAllDepartmentsForSazmanMarkaz(pakhshMarkazID));

            response.Success = true;
            response.Data = data;
            return response;
        }

        /// <summary>
        /// Checks whether the device's version is out of date; Success is always true here, so the
        /// client has to read Message to learn the outcome.
        /// </summary>
        [HttpPost]
        public JsonResponse CheckGarratixVersion([FromBody] JsonEntityIdsDeviceToken DeviceGarratixVersion)
        {
            var response = new JsonResponse();
            // An empty Message means the client may keep running; only the stale-version branch
            // below replaces it.
            response.Message = "";

            // The version file sits under the web application's root, so its path is resolved
            // through the current HTTP context and only works inside a request.
            string txtPath = System.Web.HttpContext.Current.Server.MapPath("~/GARRATIX_Version/VersionNumber.txt");
            List<string> listAllFiles = IoC.Resolve<ICmnService>().readFromFile(txtPath) as List<string>;

            // The file is expected to hold the version string on its first line and an integer
            // date on its second; both lines are read as soon as the list is not empty.
            if (listAllFiles.Count != 0)
            {
                string string_GarratixVersion = listAllFiles[0];
                string string_GarratixVersion_Date = listAllFiles[1];

                //مقایسه نسخه موجود در سرور با نسخه ارسالی
                if (BaseStatic.ReplaceFunction(DeviceGarratixVersion.DeviceGarratixVersion) != string_GarratixVersion)
                {
                    //گرفتن تاریخ و محاسبات
                    DateTime DateTime_GarratixVersion = IoC.Resolve<IDoctorService>().GetEFullDate(Convert.ToInt32(string_GarratixVersion_Date));
                    //نسخه فعلی و جدید
                    if ((DateTime.Now.Date - DateTime_GarratixVersion.Date).TotalDays > 0)
                    {
                        // Unlike the outer test, this subtracts the full release DateTime, time
                        // included, from today's date. Example: a release dated ten days ago gives
                        // 10, which is greater than 7, so the warning is set; one dated three days
                        // ago gives 3 and Message stays empty.
                        if ((DateTime.Now.Date - DateTime_GarratixVersion).TotalDays > 7)
                        {
                            // Persian warning shown to the user: this build can no longer be used
                            // and a new one must be downloaded and installed.
                            response.Message = "این نسخه از نرم افزار غیر قابل استفاده می باشد. لطفا نسخه جدید را دریافت و نصب نمایید.";
                        }
                    }
                }
            }
            else
            {
                response.Message = listAllFiles[0];
            }

            response.Success = true;
            return response;

        }


        /// <summary>
        /// Returns the current version record; VersionNo is also copied into Message so clients can
        /// read it without parsing Data.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonGarratixVersion> GetGarratixVersion()
        {
            var version = IoC.Resolve<IDoctorService>().GetGarratixVersion();
            var data = GarratixMapper.Map<GetGarratixVersion, JsonGarratixVersion>(version);
            var response = new JsonResponse<JsonGarratixVersion>()
            {
                Data = data,
                Message = version.VersionNo,
                Success = true
            };

            return response;

        }

        /// <summary>
        /// Maps the single department linked to the given UserId.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDepartment> GetDepartmentByUserId([FromBody] JObject args)
        {

            int UserId = args["UserId"].ToObject<int>();

            var data = GarratixMapper.Map<Department, JsonDepartment>(
                IoC.Resolve<IDoctorService>().GetDepartmentByUserId(UserId));

            var response = new JsonResponse<JsonDepartment>()
            {
                Data = data,
                Success = true
            };

            return response;

        }

        /// <summary>
        /// Returns departments in the order the doctor service produces from the caller's token;
        /// the service returns GetAllTreeCodeTypeOrder rows, which are mapped into JsonDepartment.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDepartment[]> GetAllDepartments([FromBody] JObject args)
        {
            string token = args["token"].ToObject<string>();

            var data = GarratixMapper.Map<GetAllTreeCodeTypeOrder, JsonDepartment>(
                IoC.Resolve<IDoctorService>().GetAllDepartmentsByOrder(token));

            var response = new JsonResponse<JsonDepartment[]>()
            {
                Data = data,
                Message = "",
                Success = true
            };

            return response;
        }

        /// <summary>
        /// Takes no body and returns every department that GetAllDepartments_Resource yields,
        /// mapped into JsonDepartment.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDepartment[]> GetAllDepartments_Resource()
        {
            var data = GarratixMapper.Map<Department, JsonDepartment>(
                IoC.Resolve<IDoctorService>().GetAllDepartments_Resource());

            var response = new JsonResponse<JsonDepartment[]>()
            {
                Data = data,
                Message = "",
                Success = true
            };

            return response;
        }


        /// <summary>
        /// Same service call and mapping as GetAllDepartments, but the token comes from the typed
        /// DeviceTockenID field, which suits tablet clients, instead of a raw JObject key.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDepartment[]> GetAllDepartments_Tab([FromBody] JsonEntityIdsDeviceToken jsonEntityIdsDeviceToken)
        {
            var data = GarratixMapper.Map<GetAllTreeCodeTypeOrder, JsonDepartment>(
                IoC.Resolve<IDoctorService>().GetAllDepartmentsByOrder(jsonEntityIdsDeviceToken.DeviceTockenID));

            var response = new JsonResponse<JsonDepartment[]>()
            {
                Data = data,
                Message = "",
                Success = true
            };

            return response;
        }

        /// <summary>
        /// Same shape as GetAllDepartments but calls the SMS variant of the ordered query.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDepartment[]> GetAllDepartmentsSMS([FromBody] JObject args)
        {
            string token = args["token"].ToObject<string>();

            var data = GarratixMapper.Map<GetAllTreeCodeTypeOrder, JsonDepartment>(
                IoC.Resolve<IDoctorService>().GetAllDepartmentsByOrderSMS(token));

            var response = new JsonResponse<JsonDepartment[]>()
            {
                Data = data,
                Message = "",
                Success = true
            };

            return response;
        }

        /// <summary>
        /// Takes no body and returns the departments that the service lists for Sazman.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDepartment[]> GetAllDepartmentsForSazman()
        {
            var data = GarratixMapper.Map<Department, JsonDepartment>(
                IoC.Resolve<IDoctorService>().GetAllDepartmentsForSazman());

            var response = new JsonResponse<JsonDepartment[]>()
            {
                Data = data,
                Success = true
            };

            return response;
        }

        /// <summary>
        /// userIds arrives as one string and goes through ReplaceFunction before it reaches the
        /// service.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDepartment[]> GetAllDepartmentsForSazmanForDoubleUser([FromBody] JObject args)
        {
            string userIds = args["userIds"].ToObject<string>();

            var data = GarratixMapper.Map<Department, JsonDepartment>(
                IoC.Resolve<IDoctorService>().GetAllDepartmentsForSazmanForDoubleUser(userIds.ReplaceFunction()));

            var response = new JsonResponse<JsonDepartment[]>()
            {
                Data = data,
                Success = true
            };

            return response;
        }

        /// <summary>
        /// Fetches a single department by its id through the doctor service; GetDepartmentByID
        /// further down does the same lookup through ICmnService.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDepartment> GetDepartmentByDepartmentId([FromBody] JObject args)
        {
            int departmentId = args["departmentId"].ToObject<int>();

            var data = GarratixMapper.Map<Department, JsonDepartment>(
                IoC.Resolve<IDoctorService>().GetDepartmentByDepartmentId(departmentId));

            var response = new JsonResponse<JsonDepartment>()
            {
                Data = data,
                Success = true
            };

            return response;
        }

        /// <summary>
        /// Returns the child entries of a department as ParentDepartmentUser rows mapped into
        /// JsonParentDepartmentUser.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonParentDepartmentUser[]> GetChildDepartmentByDepartmentId([FromBody] JObject args)
        {
            int departmentId = args["departmentId"].ToObject<int>();

            var data = GarratixMapper.Map<ParentDepartmentUser, JsonParentDepartmentUser>(
                IoC.Resolve<IDoctorService>().GetChildDepartmentByDepartmentId(departmentId));

            var response = new JsonResponse<JsonParentDepartmentUser[]>()
            {
                Data = data,
                Success = true
            };

            return response;
        }

        /// <summary>
        /// This action and the ones after it follow one pattern: read one integer id, ask the
        /// doctor service for that node's children, and map them into the matching Json type.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonChildPubProductType[]> GetChildPubProductByPubProductTypeId([FromBody] JObject args)
        {
            int PubProductTypeID = args["PubProductTypeID"].ToObject<int>();

            var data = GarratixMapper.Map<ChildPubProductType, JsonChildPubProductType>(
                IoC.Resolve<IDoctorService>().GetChildPubProductByPubProductTypeId(PubProductTypeID));

            var response = new JsonResponse<JsonChildPubProductType[]>()
            {
                Data = data,
                Success = true
            };

            return response;
        }

        [HttpPost]
        public JsonResponse<JsonChildProductGroup[]> GetChildProductByProductGroupId([FromBody] JObject args)
        {
            int ProductGroupID = args["ProductGroupID"].ToObject<int>();

            var data = GarratixMapper.Map<ChildProductGroup, JsonChildProductGroup>(
                IoC.Resolve<IDoctorService>().GetChildProductByProductGroupId(ProductGroupID));

            var response = new JsonResponse<JsonChildProductGroup[]>()
            {
                Data = data,
                Success = true
            };

            return response;
        }

        [HttpPost]
        public JsonResponse<JsonChildLocation[]> GetChildLocationByLocationId([FromBody] JObject args)
        {
            int LocationID = args["LocationID"].ToObject<int>();

            var data = GarratixMapper.Map<ChildLocation, JsonChildLocation>(
                IoC.Resolve<IDoctorService>().GetChildLocationByLocationId(LocationID));

            var response = new JsonResponse<JsonChildLocation[]>()
            {
                Data = data,
                Success = true
            };

            return response;
        }

        /// <summary>
        /// Unlike the other child lookups, this one needs two ids, AnbarID and AnbarTypeID, and
        /// both must be in the body.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonChildAnbarEntity[]> GetChildAnbarTypeByAnbarEntityId([FromBody] JObject args)
        {
            int AnbarID = args["AnbarID"].ToObject<int>();
            int AnbarTypeID = args["AnbarTypeID"].ToObject<int>();

            var data = GarratixMapper.Map<ChildAnbarEntity, JsonChildAnbarEntity>(
                IoC.Resolve<IDoctorService>().GetChildAnbarTypeByAnbarEntityId(AnbarID, AnbarTypeID));

            var response = new JsonResponse<JsonChildAnbarEntity[]>()
            {
                Data = data,
                Success = true
            };

            return response;
        }

        /// <summary>
        /// Returns the child skills of the given SkillID.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonChildSkill[]> GetChildSkillBySkillId([FromBody] JObject args)
        {
            int SkillID = args["SkillID"].ToObject<int>();

            var data = GarratixMapper.Map<ChildSkill, JsonChildSkill>(
                IoC.Resolve<IDoctorService>().GetChildSkillBySkillId(SkillID));

            var response = new JsonResponse<JsonChildSkill[]>()
            {
                Data = data,
                Success = true
            };

            return response;
        }

        #endregion Department

        #region CmnService

        /// <summary>
        /// Looks up one department through ICmnService rather than the doctor service.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDepartment> GetDepartmentByID([FromBody] JObject args)
        {
            int DepartmentID = args["DepartmentID"].ToObject<int>(); 

            Department data = IoC.Resolve<ICmnService>().GetDepartmentByID(DepartmentID);
            JsonDepartment JsonData = new JsonDepartment();
            JsonData = GarratixMapper.Map<Department, JsonDepartment>(data);

            var response = new JsonResponse<JsonDepartment>() { Data = JsonData, Success = true };
            return response;
        }

        /// <summary>
        /// Creates a department and returns its new id in Data.
        /// </summary>
        [HttpPost]
        public JsonResponse<int> CreateDepartment(

            [FromBody] JObject args)

        {
            var Name = args["Name"].ToObject<string>();

            var Sazman = args["Sazman"].ToObject<int>();

            var SazmanMarkaz = args["SazmanMarkaz"].ToObject<int>();

            // ParentDepartmentID is nullable, so a JSON null is accepted; the key itself must
            // still be present.
            var ParentDepartmentID = args["ParentDepartmentID"].ToObject<int?>();

            var IsActive = args["IsActive"].ToObject<bool>();

            // Every body field is read before the permission check, so a malformed body fails even
            // for a user who lacks permission.
            var response = new JsonResponse<int>();

            var profileService = IoC.Resolve<IUserService>();
            // Permission is checked against this action's URL for the user in
            // GarratixContext.Current.
            var userHasUrlPermission = profileService.UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID,
           "/WebAPI/ApiBase/CreateDepartment");

            // A denied call still reports Success = true; callers must check HasPermission to tell
            // a refusal from a successful create.
            if (!userHasUrlPermission)
            {
                response.Success = true;
                response.HasPermission = false;
                return response;
            }



            try
            {
                int DepartmentID = IoC.Resolve<ICmnService>().
                CreateDepartment(Name, Sazman, SazmanMarkaz, ParentDepartmentID, IsActive);
                response.Success = true;
                response.Data = DepartmentID;
            }
            catch (Exception ex)
            {
                // Reports the inner exception's message when there is one, which is often the
                // underlying data-layer error, otherwise the exception's own message.
                response.Message = (ex.InnerException ?? ex).Message;
                response.Success = false;
            }

            // HasPermission is set to true on both the success and the failure path once the check
            // has passed.
            response.HasPermission = true;
            return response;
        }

        /// <summary>
        /// Updates every editable field of an existing department at once; nothing in the response
        /// carries data back.
        /// </summary>
        [HttpPost]
        public JsonResponse UpdateDepartment(

            [FromBody] JObject args)

        {
            var DepartmentID = args["DepartmentID"].ToObject<int>();

            var Name = args["Name"].ToObject<string>();

            var Sazman = args["Sazman"].ToObject<int>();

            var SazmanMarkaz = args["SazmanMarkaz"].ToObject<int>();

            var ParentDepartmentID = args["ParentDepartmentID"].ToObject<int?>();

            var IsActive = args["IsActive"].ToObject<bool>();

            var response = new JsonResponse();

            var profileService = IoC.Resolve<IUserService>();
            // The permission checked here is the one for the EditDepartment URL.
            var userHasUrlPermission = profileService.UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID,
           "/WebAPI/ApiBase/EditDepartment");

            // A refusal returns early with Success = true and HasPermission = false, the same as
            // in CreateDepartment.
            if (!userHasUrlPermission)
            {
                response.Success = true;
                response.HasPermission = false;
                return response;
            }


            try
            {
                IoC.Resolve<ICmnService>().UpdateDepartment(
               DepartmentID, Name, Sazman, SazmanMarkaz, ParentDepartmentID, IsActive);
                response.Success = true;
            }
            catch (Exception ex)
            {
                // Any exception from the update is caught and returned as a failed response
                // instead of reaching the web host.
                response.Message = (ex.InnerException ?? ex).Message;
                response.Success = false;
            }

            response.HasPermission = true;
            return response;
        }

        /// <summary>
        /// Deletes one department by id behind the DeleteDepartment URL permission.
        /// </summary>
        [HttpPost]
        public JsonResponse DeleteDepartment([FromBody] JObject args)
        {
            var DepartmentID = args["DepartmentID"].ToObject<int>();

                        var response = new JsonResponse();

            var profileService = IoC.Resolve<IUserService>();
            var userHasUrlPermission = profileService.UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID,
           "/WebAPI/ApiBase/DeleteDepartment");

            if (!userHasUrlPermission)
            {
                response.Success = true;
                response.HasPermission = false;
                return response;
            }


            // Errors from the delete, for example a department that other records still depend on,
            // come back as Success = false with the innermost available message.
            try
            {
                IoC.Resolve<ICmnService>().DeleteDepartment(DepartmentID);
                response.Success = true;
            }
            catch (Exception ex)
            {
                response.Success = false;
                response.Message = (ex.InnerException ?? ex).Message;
            }
            response.HasPermission = true;
            return response;
        }

        /// <summary>
        /// Paged department search; the filter lists are passed as single strings exactly as the
        /// client sent them.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDepartment_Search[]> SearchDepartments([FromBody] JObject args)
        {
            var Name = args["Name"].ToObject<string>();
            var SazmanIDs = args["SazmanIDs"].ToObject<string>();
            var SazmanMarkazIDs = args["SazmanMarkazIDs"].ToObject<string>();
            var ParentDepartmentIDs = args["ParentDepartmentIDs"].ToObject<string>();
            // IsActive is nullable, so the client can send null for this filter.
            var IsActive = args["IsActive"].ToObject<int?>();
            // StartIndex and RecordNum select the page; for example, 20 and 10 ask the service for
            // the third page of ten rows.
            var StartIndex = args["StartIndex"].ToObject<int>();
            var RecordNum = args["RecordNum"].ToObject<int>();

            var response = new JsonResponse<JsonDepartment_Search[]>();

            var data = IoC.Resolve<ICmnService>().
                SearchDepartments(Name, SazmanIDs, SazmanMarkazIDs, ParentDepartmentIDs, IsActive
                , StartIndex, RecordNum);
            var dataMap = GarratixMapper.Map<Department_Search, JsonDepartment_Search>(data);


            // TotalCount is taken from the service result, not from the mapped page, so the client
            // can compute the page count.
            response.TotalCount = data.TotalCount;
            response.Data = dataMap;
            response.Success = true;
            return response;
        }

        #endregion

        /// <summary>
        /// Autocomplete for brands; the name goes through ReplaceFunction and is searched together
        /// with the caller's token.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonAutoComplete[]> GetAllBrandsByName([FromBody] JObject args)
        {
            var name = args["name"].ToObject<string>();
            string token = args["token"].ToObject<string>();

            var data = GarratixMapper.Map<AutoComplete, JsonAutoComplete>(
                IoC.Resolve<IDoctorService>().GetAllBrandsByName(name.ReplaceFunction(), token));

            var response = new JsonResponse<JsonAutoComplete[]>()
            {
                Data = data,
                Success = true
            };

            return response;
        }

        /// <summary>
        /// Returns companies matching the processed name as JsonCompany entries.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonCompany[]> GetAllCompanyByName([FromBody] JObject args)
        {
            var name = args["name"].ToObject<string>();
            string token = args["token"].ToObject<string>();

            var data = GarratixMapper.Map<Company, JsonCompany>(
                IoC.Resolve<IDoctorService>().GetAllCompanyByName(name.ReplaceFunction()));

            var response = new JsonResponse<JsonCompany[]>()
            {
                Data = data,
                Success = true
            };

            return response;
        }

        /// <summary>
        /// Same as GetAllBrandsByName but calls the form-generator variant of the brand search.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonAutoComplete[]> GetAllBrandsByNameFormGenerator([FromBody] JObject args)
        {
            var name = args["name"].ToObject<string>();
            string token = args["token"].ToObject<string>();

            var data = GarratixMapper.Map<AutoComplete, JsonAutoComplete>(
                IoC.Resolve<IDoctorService>().GetAllBrandsByNameFormGenerator(name.ReplaceFunction(), token));

            var response = new JsonResponse<JsonAutoComplete[]>()
            {
                Data = data,
                Success = true
            };

            return response;
        }

        /// <summary>
        /// Returns full Brand records mapped to JsonBrand, not autocomplete pairs; the search uses
        /// only the processed name.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonBrand[]> GetAllBrandsByNameForm([FromBody] JObject args)
        {
            var name = args["name"].ToObject<string>();
            string token = args["token"].ToObject<string>();

            var data = GarratixMapper.Map<Brand, JsonBrand>(
                IoC.Resolve<IDoctorService>().GetAllBrandByName(name.ReplaceFunction()));

            var response = new JsonResponse<JsonBrand[]>()
            {
                Data = data,
                Success = true
            };

            return response;
        }

        /// <summary>
        /// Takes no body and returns every brand the doctor service lists, mapped into JsonBrand
        /// with an empty Message.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonBrand[]> GetAllBrand()
        {
            var response = new JsonResponse<JsonBrand[]>();

            JsonBrand[] data = GarratixMapper.Map<Brand, JsonBrand>(IoC.Resolve<IDoctorService>().GetAllBrand());

            response.Data = data;
            response.Success = true;
            response.Message = "";
            return response;
        }
    }
}
