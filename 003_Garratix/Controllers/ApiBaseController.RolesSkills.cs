/*
 * Exposes HTTP POST actions for role objects, role resources, skills and skill groups, turning
 * loosely typed JSON bodies into calls on services resolved from the IoC container. Most actions
 * follow one path: read named fields from the JObject body, resolve ICmnService, IDoctorService or
 * IUserService for that call, invoke one or two service methods, map business types to JSON types
 * with the mapper, and wrap the result in a JsonResponse. Several mutating actions first ask
 * IUserService whether the signed-in user may call a fixed web-service URL. On refusal they return
 * early with Success true and HasPermission false, so clients must read HasPermission to tell a
 * refusal from a completed call. The actions share no fields; the current user comes from the
 * request context.
 */
using Garratix.API.DTO.Profile;
using Garratix.BusinessLogic;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.BusinessLogic.Profile;
using Garratix.Controllers.Filters;
using Garratix.Models;
using Garratix.Web.API.DTO;
using Garratix.Web.API.DTO.Cmn;
using Garratix.Web.API.DTO.Doctors;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Http;

namespace Garratix.Controllers
{
    public partial class ApiBaseController : ApiController
    {
        #region RoleObjects
        /// <summary>
        /// Returns the object-role tree for the ID in the body, as an array of JSON nodes.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonRoleObjectTree[]> GetRoleObjectTree([FromBody] JObject args)
        {
            // A missing "ID" key makes the indexer return null, so ToObject throws before any
            // service call; every body-reading action here behaves the same way for absent keys.
            int id = args["ID"].ToObject<int>();

            List<BusinessLogic.Profile.RoleObjectTree> roleObjectTreeList = IoC.Resolve<ICmnService>().GetRoleObjectTree(id);
            var result = GarratixMapper.Map<BusinessLogic.Profile.RoleObjectTree, JsonRoleObjectTree>(roleObjectTreeList);

            // Data is mapped straight from the service list; the mapper turns the list into an
            // array of JSON tree nodes.
            return new JsonResponse<JsonRoleObjectTree[]>
            {
                Data = GarratixMapper.Map<BusinessLogic.Profile.RoleObjectTree, JsonRoleObjectTree>(roleObjectTreeList),
                Success = true
            };
        }

        /// <summary>
        /// Takes no body and returns every object role the service lists, mapped to JsonRoleObject.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonRoleObject[]> GetAllObjectRoles()
        {
            JsonRoleObject[] result = GarratixMapper.Map<BusinessLogic.Profile.RoleObject, JsonRoleObject>(IoC.Resolve<ICmnService>().GetAllObjectRoles());

            return new JsonResponse<JsonRoleObject[]>()
            {
                Data = result,
                Success = true
            };
        }

        /// <summary>
        /// Creates a role object and returns the new ID the service produces. No permission check
        /// runs here, unlike SetUserRoleObject and DeleteRoleObject.
        /// </summary>
        [HttpPost]
        public JsonResponse<int> AddRoleObject([FromBody] JObject args)
        {
            string roleName = args["Name"].ToObject<string>();
            bool IsActive = args["IsActive"].ToObject<bool>();
            // ObjectIDs and ReportIDs arrive as single strings and are passed on unparsed, so
            // their format is whatever ICmnService.AddRoleObject accepts.
            string objectIDs = args["ObjectIDs"].ToObject<string>();
            string reportIDs = args["ReportIDs"].ToObject<string>();

            int roleObjectID = IoC.Resolve<ICmnService>().AddRoleObject(roleName, IsActive, objectIDs, reportIDs);

            return new JsonResponse<int>
            {
                Data = roleObjectID,
                Message = "",
                Success = true
            };
        }

        /// <summary>
        /// Takes the same body shape as AddRoleObject plus the ID of the role to change, for
        /// example {"ID":5,"Name":"x","IsActive":true,"ObjectIDs":"...","ReportIDs":"..."}.
        /// </summary>
        [HttpPost]
        public JsonResponse UpdateRoleObject([FromBody] JObject args)
        {
            int ID = args["ID"].ToObject<int>();
            string rolename = args["Name"].ToObject<string>();
            bool IsActive = args["IsActive"].ToObject<bool>();
            string objectIDs = args["ObjectIDs"].ToObject<string>();
            string reportIDs = args["ReportIDs"].ToObject<string>();

            IoC.Resolve<ICmnService>().UpdateRoleObject(ID, rolename, IsActive, objectIDs, reportIDs);

            return new JsonResponse
            {
                Message = "",
                Success = true
            };

        }

        [HttpPost]
        public JsonResponse<JsonRoleObject> GetRoleObjectByID([FromBody] JObject args)
        {
            // Looks up one role object by ID and maps the single business object to one
            // JsonRoleObject.
            int ID = args["ID"].ToObject<int>();

            var roleObject = IoC.Resolve<ICmnService>().GetRoleObjectByID(ID);
            JsonRoleObject roleObjectResult = new JsonRoleObject();
            roleObjectResult = GarratixMapper.Map<BusinessLogic.Profile.RoleObject, JsonRoleObject>(roleObject);

            return new JsonResponse<JsonRoleObject>
            {
                Data = roleObjectResult,
                Message = "",
                Success = true
            };
        }

        /// <summary>
        /// Assigns a role object to the user given in the body, not to the caller; the caller only
        /// needs the permission below.
        /// </summary>
        [HttpPost]
        public JsonResponse SetUserRoleObject([FromBody] JObject args)
        {
            int userID = args["userID"].ToObject<int>();
            int roleObjectID = args["roleObjectID"].ToObject<int>();

            IUserService us = IoC.Resolve<IUserService>();
            // The body is parsed before this check, so a malformed body throws even for a user
            // without permission. A refusal sets no Message.
            if (!us.UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/SetUserRoleObject"))
            {
                return new JsonResponse { Success = true, HasPermission = false };
            }

            IoC.Resolve<ICmnService>().SetUserRoleObject(userID, roleObjectID);

            return new JsonResponse
            {
                Message = "",
                Success = true
            };

        }
        #endregion

        #region RoleResources

        /// <summary>
        /// Returns the resource-role tree for the ID in the body.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonRoleResourceTree[]> GetRoleResourceTree([FromBody] JObject args)
        {
            int id = args["ID"].ToObject<int>();

            var result = GarratixMapper.Map<BusinessLogic.Profile.RoleResourceTree, JsonRoleResourceTree>(IoC.Resolve<ICmnService>().GetRoleResourceTree(id));

            return new JsonResponse<JsonRoleResourceTree[]>()
            {
                Data = result,
                Success = true
            };
        }

        /// <summary>
        /// Reads no body and builds the tree for the signed-in user's ID from the request context,
        /// so two users calling it can get different trees.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonRoleResourceTree[]> GetAnbarPubProductTree()
        {

            var userID = GarratixContext.Current.User.UserID;

            // The business type differs, but the result is mapped to the same JsonRoleResourceTree
            // node type that GetRoleResourceTree returns, so clients can render both with one
            // shape.
            var result = GarratixMapper.Map<GetAnbarPubProductTree, JsonRoleResourceTree>(IoC.Resolve<ICmnService>().GetAnbarPubProductTree(userID));

            return new JsonResponse<JsonRoleResourceTree[]>()
            {
                Data = result,
                Success = true
            };
        }

        [HttpPost]
        public JsonResponse<JsonRoleRes[]> GetAllResourceRoles()
        {
            JsonRoleRes[] result = GarratixMapper.Map<BusinessLogic.Profile.RoleRes, JsonRoleRes>(IoC.Resolve<ICmnService>().GetAllResourceRoles());

            return new JsonResponse<JsonRoleRes[]>()
            {
                Data = result,
                Success = true
            };
        }

        /// <summary>
        /// Web API binds the body directly to the business RoleRes rather than a JObject. The
        /// service result goes through Convert.ToInt32, which throws for values outside the int
        /// range.
        /// </summary>
        [HttpPost]
        public JsonResponse<int> CreateRoleResource([FromBody] BusinessLogic.Profile.RoleRes jsonRoleRes)
        {
            var result = IoC.Resolve<ICmnService>().CreateRoleResource(jsonRoleRes);

            return new JsonResponse<int>()
            {
                Message = "",
                Data = Convert.ToInt32(result),
                Success = true
            };
        }

        [HttpPost]
        public JsonResponse UpdateRoleResource([FromBody] JObject args)
        {
            // The body nests the RoleRes under "jsonRoleRes" with the ID as a sibling key, for
            // example {"jsonRoleRes":{...},"RoleResID":7}.
            BusinessLogic.Profile.RoleRes jsonRoleRes = args["jsonRoleRes"].ToObject<BusinessLogic.Profile.RoleRes>();
            int roleResourceID = args["RoleResID"].ToObject<int>();

            IoC.Resolve<ICmnService>().UpdateRoleResource(jsonRoleRes, roleResourceID);

            return new JsonResponse
            {
                Message = "",
                Success = true
            };
        }

        /// <summary>
        /// Makes two service calls with the same ID: one gives the role's own properties, the other
        /// gives its tree rows.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonRoleResourceTree[]> GetRoleResourceByID([FromBody] JObject args)
        {
            int roleResourceID = args["RoleResID"].ToObject<int>();
            var roleResource = IoC.Resolve<ICmnService>().GetRoleResourcePropByID(roleResourceID);
            var roleResourceResult = GarratixMapper.Map<BusinessLogic.Profile.RoleResourceTree, JsonRoleResourceTree>(
            IoC.Resolve<ICmnService>().GetRoleResourceByID(roleResourceID));
            // Only the first mapped node receives the role's name and active flag. If role 7
            // yields three rows, element 0 carries RoleName and RoleIsActive, and elements 1 and 2
            // keep what the mapper set.
            roleResourceResult.FirstOrDefault().RoleName = roleResource.Name;
            roleResourceResult.FirstOrDefault().RoleIsActive = roleResource.IsActive;

            return new JsonResponse<JsonRoleResourceTree[]>
            {
                Data = roleResourceResult,
                Message = "",
                Success = true
            };
        }

        [HttpPost]
        public JsonResponse SetUserRoleResource([FromBody] JObject args)
        {
            int userID = args["userID"].ToObject<int>();
            int roleResourceID = args["roleResourceID"].ToObject<int>();
            // changeType is forwarded unchanged; SetUserRoleResource decides what each value
            // means.
            int changeType = args["changeType"].ToObject<int>();

            IUserService us = IoC.Resolve<IUserService>();
            // Uses the same permission gate and refusal shape as SetUserRoleObject, keyed on this
            // action's own URL.
            if (!us.UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/SetUserRoleResource"))
            {
                return new JsonResponse { Success = true, HasPermission = false };
            }

            IoC.Resolve<ICmnService>().SetUserRoleResource(userID, roleResourceID, changeType);

            return new JsonResponse
            {
                Message = "",
                Success = true
            };

        }

        #endregion

        /// <summary>
        /// Searches roles by name, type and an integer active flag, with paging by StartIndex and
        /// RecordNum passed straight to the service.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonRoleObjectRes_Search[]> SearchRoles([FromBody] JObject args)
        {
            string name = args["Name"].ToObject<string>();
            int type = args["Type"].ToObject<int>();
            int isActive = args["IsActive"].ToObject<int>();
            int startIndex = args["StartIndex"].ToObject<int>();
            int recordNum = args["RecordNum"].ToObject<int>();

            var RoleList = IoC.Resolve<ICmnService>().SearchRoles(name, type, isActive, startIndex, recordNum);
            var RoleListResult = GarratixMapper.Map<BusinessLogic.Profile.RoleObjectRes_Search, JsonRoleObjectRes_Search>(RoleList);
            // TotalCount is copied from the service's list rather than counted from Data. A page
            // of 10 rows can therefore report a larger total, which clients need for paging.
            return new JsonResponse<JsonRoleObjectRes_Search[]>
            {
                TotalCount = RoleList.TotalCount,
                Data = RoleListResult,
                Message = "",
                Success = true
            };
        }

        /// <summary>
        /// Unlike the Set* actions, success here sets HasPermission true explicitly. Exceptions
        /// from the service delete are not caught and propagate to the Web API pipeline.
        /// </summary>
        [HttpPost]
        public JsonResponse DeleteRoleObject([FromBody] JObject args)
        {
            int roleObjectID = args["RoleObjectID"].ToObject<int>();

            JsonResponse res = new JsonResponse();
            IUserService us = IoC.Resolve<IUserService>();
            if (!us.UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/DeleteRoleObject"))
            {
                res.Success = true;
                res.HasPermission = false;
                return res;
            }

            IoC.Resolve<ICmnService>().DeleteRoleObject(roleObjectID);

            res.Message = "";
            res.Success = true;
            res.HasPermission = true;
            return res;
        }

        /// <summary>
        /// Mirrors DeleteRoleObject for resource roles, with its own permission URL.
        /// </summary>
        [HttpPost]
        public JsonResponse DeleteRoleRes([FromBody] JObject args)
        {
            int roleResID = args["RoleResID"].ToObject<int>();

            JsonResponse res = new JsonResponse();
            IUserService us = IoC.Resolve<IUserService>();
            if (!us.UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/DeleteRoleRes"))
            {
                res.Success = true;
                res.HasPermission = false;
                return res;
            }

            IoC.Resolve<ICmnService>().DeleteRoleRes(roleResID);

            res.Message = "";
            res.Success = true;
            res.HasPermission = true;
            return res;
        }

        #region ویژگی های تخصصی
        /// <summary>
        /// Returns skills for a string of IDs; the mapper turns each Skill into a JsonSkill.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonSkill[]> GetAllSkillsByIds([FromBody] JObject args)
        {
            string skillIds = args["skillIds"].ToObject<string>();

            // The raw ID string goes through BaseStatic.ReplaceFunction before the service sees
            // it, as in GetAllSkillsByName. The other skill lookups pass their input unchanged.
            var result = GarratixMapper.Map<Skill, JsonSkill>(IoC.Resolve<IDoctorService>().GetAllSkillsByIds(BaseStatic.ReplaceFunction(skillIds)));

            return new JsonResponse<JsonSkill[]>()
            {
                Data = result,
                Success = true
            };
        }

        /// <summary>
        /// Lists skills tied to the user ID in the body, not to the signed-in user, unlike
        /// GetAnbarPubProductTree.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonSkill[]> GetAllSkillsResourceByUserId([FromBody] JObject args)
        {
            int userId = args["userId"].ToObject<int>();

            var result = GarratixMapper.Map<Skill, JsonSkill>(IoC.Resolve<IDoctorService>().GetAllSkillsResourceByUserId(userId));

            return new JsonResponse<JsonSkill[]>()
            {
                Data = result,
                Success = true
            };
        }

        /// <summary>
        /// Passes the body's token to GetAllSkills. Its rows are GetAllTreeCodeTypeOrder objects,
        /// not Skill, mapped to the same JsonSkill type.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonSkill[]> GetAllSkills([FromBody] JObject args)
        {
            string token = args["token"].ToObject<string>();
            JsonResponse<JsonSkill[]> response = new JsonResponse<JsonSkill[]>();

            var result = GarratixMapper.Map<BusinessLogic.Doctors.GetAllTreeCodeTypeOrder, JsonSkill>(IoC.Resolve<IDoctorService>().GetAllSkills(token));
            response.Data = result;
            response.Success = true;
            return response;
        }

        /// <summary>
        /// Takes no body and returns the Skill list from GetAllSkills_Res.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonSkill[]> GetAllSkills_Res()
        {
            JsonResponse<JsonSkill[]> response = new JsonResponse<JsonSkill[]>();

            var result = GarratixMapper.Map<Skill, JsonSkill>(IoC.Resolve<IDoctorService>().GetAllSkills_Res());
            response.Data = result;
            response.Success = true;
            return response;
        }

        /// <summary>
        /// Checks the caller in one of two ways. An empty DeviceTockenID falls back to the web
        /// identity, while a non-empty token skips that check.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonSkill[]> GetAllSkills_Tab([FromBody] API.DTO.Tablet.JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            JsonResponse<JsonSkill[]> response = new JsonResponse<JsonSkill[]>();
            if (jsonEntityIdsModel.DeviceTockenID == "")
            {
                // An empty identity name means the caller is not signed in. The action returns
                // with UserStatus false, and this code sets neither Data nor Success.
                if (HttpContext.Current.User.Identity.Name == "")
                {
                    response.UserStatus = false;
                    return response;
                }
                else
                {
                    if (HttpContext.Current.User.Identity.Name != "")
                    {
                        // A signed-in caller gets UserStatus true and continues. A non-empty
                        // token, or a null one (null is not equal to ""), leaves UserStatus at its
                        // default.
                        response.UserStatus = true;
                    }
                }
            }
            // Makes the same service call as GetAllSkills, passing the token even when it is empty
            // and the identity check passed.
            var result = GarratixMapper.Map<BusinessLogic.Doctors.GetAllTreeCodeTypeOrder, JsonSkill>(IoC.Resolve<IDoctorService>().GetAllSkills(jsonEntityIdsModel.DeviceTockenID));
            response.Data = result;
            response.Success = true;

            return response;
        }

        [HttpPost]
        public JsonResponse<JsonSkill[]> GetAllSkillsByName([FromBody] JObject args)
        {
            string name = args["name"].ToObject<string>();
            JsonResponse<JsonSkill[]> response = new JsonResponse<JsonSkill[]>();
            // The search name goes through BaseStatic.ReplaceFunction before the lookup.
            var result = GarratixMapper.Map<Skill, JsonSkill>(IoC.Resolve<IDoctorService>().GetAllSkillsByName(BaseStatic.ReplaceFunction(name)));
            response.Data = result;
            response.Success = true;
            return response;
        }

        /// <summary>
        /// Fetches one skill through ICmnService, not IDoctorService as the list lookups do.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonSkill> GetSkillByID_Resource([FromBody] JObject args)
        {
            int SkillID = args["SkillID"].ToObject<int>();

            var skill = IoC.Resolve<ICmnService>().GetSkillByID_Resource(SkillID);
            JsonSkill skillResult = new JsonSkill();
            skillResult = GarratixMapper.Map<Skill, JsonSkill>(skill);

            return new JsonResponse<JsonSkill>
            {
                Data = skillResult,
                Success = true
            };
        }

        [HttpPost]
        public JsonResponse<int> CreateSkill([FromBody] JObject args)
        {
            string Name = args["Name"].ToObject<string>();
            // ParentID is read as int? so a JSON null becomes a null ParentID. The key itself must
            // still be present, or the indexer returns null and ToObject throws.
            int? ParentID = args["ParentID"].ToObject<int?>();
            bool IsActive = args["IsActive"].ToObject<bool>();

            JsonResponse<int> res = new JsonResponse<int>();

            IUserService us = IoC.Resolve<IUserService>();
            if (!us.UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/CreateSkill"))
            {
                res.Success = true;
                res.HasPermission = false;
                return res;
            }
            // Service failures are caught here and returned as Success false with HasPermission
            // true, instead of propagating as CreateSkillGroup's do.
            try
            {
                int result = IoC.Resolve<ICmnService>().CreateSkill(Name, ParentID, IsActive);
                res.Data = result;
                res.Success = true;
            }
            catch (Exception ex)
            {
                // Prefers the inner exception's text when there is one, looking only one level
                // deep.
                res.Message = ex.InnerException != null ? ex.InnerException.Message : ex.Message;
                res.Success = false;
            }
            res.HasPermission = true;

            return res;
        }

        [HttpPost]
        public JsonResponse UpdateSkill([FromBody] JObject args)
        {
            int SkillID = args["SkillID"].ToObject<int>();
            string Name = args["Name"].ToObject<string>();
            int? ParentID = args["ParentID"].ToObject<int?>();
            bool IsActive = args["IsActive"].ToObject<bool>();

            JsonResponse res = new JsonResponse();

            IUserService us = IoC.Resolve<IUserService>();
            // Permission is checked against the EditSkill URL, not a path named after this action.
            // Access must be granted under that name, and renaming the action does not change it.
            if (!us.UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/EditSkill"))
            {
                res.Success = true;
                res.HasPermission = false;
                return res;
            }

            try
            {
                IoC.Resolve<ICmnService>().UpdateSkill(SkillID, Name, ParentID, IsActive);
                res.Success = true;
            }
            catch (Exception ex)
            {
                // Uses the same one-level inner-message rule as CreateSkill.
                res.Message = ex.InnerException != null ? ex.InnerException.Message : ex.Message;
                res.Success = false;
            }

            res.HasPermission = true;
            return res;

        }

        [HttpPost]
        public JsonResponse DeleteSkill([FromBody] JObject args)
        {
            int skillID = args["SkillID"].ToObject<int>();

            JsonResponse res = new JsonResponse();
            IUserService us = IoC.Resolve<IUserService>();

            // Uses the same gate, catch and HasPermission pattern as CreateSkill, keyed on the
            // DeleteSkill URL.
            if (!us.UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/DeleteSkill"))
            {
                res.Success = true;
                res.HasPermission = false;
                return res;
            }

            try
            {
                IoC.Resolve<ICmnService>().DeleteSkill(skillID);
                res.Success = true;
            }
            catch (Exception ex)
            {
                res.Success = false;
                res.Message = ex.InnerException != null ? ex.InnerException.Message : ex.Message;
            }

            res.HasPermission = true;

            return res;
        }

        /// <summary>
        /// Searches skills with paging. This read-only action has no permission check.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonSkill_Search[]> SearchSkills([FromBody] JObject args)
        {
            string name = args["Name"].ToObject<string>();
            string parentIDs = args["ParentIDs"].ToObject<string>();
            // IsActive is a nullable integer, so a JSON null passes null to the service. What null
            // and each number select is decided there.
            int? isActive = args["IsActive"].ToObject<Int32?>();
            int startIndex = args["StartIndex"].ToObject<int>();
            int recordNum = args["RecordNum"].ToObject<int>();

            JsonResponse<JsonSkill_Search[]> res = new JsonResponse<JsonSkill_Search[]>();
            var SkillList = IoC.Resolve<ICmnService>().SearchSkills(name, parentIDs, isActive, startIndex, recordNum);
            var SkillListResult = GarratixMapper.Map<BusinessLogic.Cmn.Skill_Search, JsonSkill_Search>(SkillList);

            // Like SearchRoles, the total comes from the service's list and not from the mapped
            // page's length.
            res.TotalCount = SkillList.TotalCount;
            res.Data = SkillListResult;
            res.Message = "";
            res.Success = true;

            return res;
        }
        #endregion

        #region گروه ویژگی های تخصصی

        /// <summary>
        /// Creates a skill group from a name, a string of skill IDs and an active flag, and returns
        /// the service's new ID.
        /// </summary>
        [HttpPost]
        public JsonResponse<int> CreateSkillGroup([FromBody] JObject args)
        {
            string name = args["Name"].ToObject<string>();
            string skillIds = args["SkillIds"].ToObject<string>();
            bool isActive = args["IsActive"].ToObject<bool>();

            JsonResponse<int> res = new JsonResponse<int>();

            IUserService us = IoC.Resolve<IUserService>();
            if (!us.UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/CreateSkillGroup"))
            {
                res.Success = true;
                res.HasPermission = false;
                return res;
            }

            // This call has no try/catch, so a service exception propagates instead of producing
            // Success false as CreateSkill does.
            int result = IoC.Resolve<ICmnService>().CreateSkillGroup(name, skillIds, isActive);
            res.Data = result;
            res.Success = true;
            res.HasPermission = true;
            return res;
        }

        [HttpPost]
        public JsonResponse UpdateSkillGroup([FromBody] JObject args)
        {
            int ID = args["ID"].ToObject<int>();
            string name = args["Name"].ToObject<string>();
            string skillIds = args["SkillIds"].ToObject<string>();
            bool isActive = args["IsActive"].ToObject<bool>();

            JsonResponse res = new JsonResponse();

            IUserService us = IoC.Resolve<IUserService>();
            // Permission is keyed on the EditSkillGroupByID URL rather than this action's name. As
            // in UpdateSkill, grants must use that path.
            if (!us.UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/EditSkillGroupByID"))
            {
                res.Success = true;
                res.HasPermission = false;
                return res;
            }
            // The group's name, skill ID string and active flag are replaced in one service call,
            // and exceptions are not caught here.
            IoC.Resolve<ICmnService>().UpdateSkillGroup(ID, name, skillIds, isActive);
            res.Success = true;
            res.HasPermission = true;
            return res;

        }

        #endregion
    }
}
