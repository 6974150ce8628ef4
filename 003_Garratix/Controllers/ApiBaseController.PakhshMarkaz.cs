/*
 * Web API POST actions that read, search, create, update and delete Pakhsh and PakhshMarkaz
 * records. Each action pulls named fields out of the JSON body, resolves IDoctorService,
 * ICmnService or IUserService from IoC on each call, maps returned domain objects to Json DTOs
 * through GarratixMapper, and wraps the result in a JsonResponse. No state is kept between calls.
 * Every field an action reads must be present in the body: the JObject indexer returns null for a
 * missing key, so the ToObject call on it throws. The two update actions check a URL permission
 * before touching data, and the update and delete actions catch service exceptions and return them
 * as a message.
 */
using System;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using Garratix.API.DTO.Doctors;
using Garratix.API.DTO.Tablet;
using Garratix.BusinessLogic;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.BusinessLogic.Profile;
using Garratix.Common;
using Garratix.Models;
using Garratix.Web.API.DTO;
using Garratix.Web.API.DTO.Cmn;
using Garratix.Web.API.DTO.Doctors;
using Newtonsoft.Json.Linq;


namespace Garratix.Controllers
{
    public partial class ApiBaseController : ApiController
    {
    
    
        #region Doctor
        /// <summary>
        /// Returns every PakhshMarkaz with a composed FullName; the token is used only for the
        /// per-record parent lookup inside the mapping callback.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonPakhshMarkaz[]> GetAllPakhshMarkazs([FromBody] JObject args)
        {
            var token = args["token"].ToObject<string>();

            JsonResponse<JsonPakhshMarkaz[]> response = new JsonResponse<JsonPakhshMarkaz[]>();
            // The callback runs per mapped item, with s as the source and d as the destination, so
            // N records cost N extra GetPakhshById calls. For a parent named "A" and MarkazName
            // "B", FullName becomes "پخش A- مرکز B". The lookup's result is dereferenced directly
            // with .Name, so a parent id the service cannot resolve makes the action fail.
            var result = GarratixMapper.Map<PakhshMarkaz, JsonPakhshMarkaz>(IoC.Resolve<IDoctorService>().GetAllPakhshMarkazs(), (s, d) =>
            {
                //if you need convert something beside properties ...
                d.FullName = "پخش " + IoC.Resolve<IDoctorService>().GetPakhshById(d.PakhshID, token).Name + "- مرکز " + d.MarkazName;
            });
            response.Success = true;
            response.Data = result;
            return response;
        }
        [HttpPost]
        public JsonResponse<JsonPakhshMarkaz[]> GetAllPakhshMarkazs_Resource([FromBody] JObject args)
        {
            var token = args["token"].ToObject<string>();

            JsonResponse<JsonPakhshMarkaz[]> response = new JsonResponse<JsonPakhshMarkaz[]>();
            // Same shape as GetAllPakhshMarkazs but reads from GetAllPakhshMarkazs_Resource and
            // passes no callback, so FullName is not composed here.
            var result = GarratixMapper.Map<PakhshMarkaz, JsonPakhshMarkaz>(IoC.Resolve<IDoctorService>().GetAllPakhshMarkazs_Resource(), null);
            response.Success = true;
            response.Data = result;
            return response;
        }

        /// <summary>
        /// Tablet variant that takes a typed DTO instead of a JObject and reuses the FullName
        /// composition, with the device token standing in as the lookup token.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonPakhshMarkaz[]> GetAllPakhshMarkazs_Tab([FromBody] JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            JsonResponse<JsonPakhshMarkaz[]> response = new JsonResponse<JsonPakhshMarkaz[]>();
            // The identity check runs only when DeviceTockenID is exactly the empty string. A null
            // token skips it, and a non-empty token leaves UserStatus at its default.
            if (jsonEntityIdsModel.DeviceTockenID == "")
            {
                if (HttpContext.Current.User.Identity.Name == "")
                {
                    // Early return with UserStatus false; Success and Data are not set, so the
                    // client gets their defaults.
                    response.UserStatus = false;
                    return response;
                }
                else if (HttpContext.Current.User.Identity.Name != "")
                    response.UserStatus = true;
            }
            // DeviceTockenID, including an empty one from a signed-in user, is passed through as
            // the token for each GetPakhshById call.
            var result = GarratixMapper.Map<PakhshMarkaz, JsonPakhshMarkaz>(IoC.Resolve<IDoctorService>().GetAllPakhshMarkazs(), (s, d) =>
            {
                //if you need convert something beside properties ...
                d.FullName = "پخش " + IoC.Resolve<IDoctorService>().GetPakhshById(d.PakhshID, jsonEntityIdsModel.DeviceTockenID).Name + "- مرکز " + d.MarkazName;
            });
            response.Success = true;
            response.Data = result;
            return response;
        }

        [HttpPost]
        public JsonResponse<JsonAutoComplete[]> GetAllPakhshMarkazByName([FromBody] JObject args)
        {
            // The "name" value passes through BaseStatic.ReplaceFunction before it reaches the
            // service; the other name-based searches below do the same.
            var name = args["name"].ToObject<string>();

            JsonResponse<JsonAutoComplete[]> response = new JsonResponse<JsonAutoComplete[]>();
            // Results are AutoComplete entries mapped to JsonAutoComplete, not full PakhshMarkaz
            // objects.
            var result = GarratixMapper.Map<AutoComplete, JsonAutoComplete>(IoC.Resolve<IDoctorService>().GetAllPakhshMarkazByName(BaseStatic.ReplaceFunction(name)), null);
            response.Data = result;
            response.Success = true;
            return response;
        }
        [HttpPost]
        public JsonResponse<JsonAutoComplete> GetPakhshMarkazByIDFormGenerator([FromBody] JObject args)
        {
            var pakhshMarkazId = args["pakhshMarkazId"].ToObject<int>();
            args["token"].ToObject<string>();
            JsonResponse<JsonAutoComplete> response = new JsonResponse<JsonAutoComplete>();
            // Looks up a single entry by id for the form generator and returns it as one
            // JsonAutoComplete rather than an array.
            var entity = IoC.Resolve<IDoctorService>().GetPakhshMarkazByIDFormGenerator(pakhshMarkazId);
            JsonAutoComplete result = new JsonAutoComplete();
            result = GarratixMapper.Map<AutoComplete, JsonAutoComplete>(entity, null);
            response.Data = result;
            response.Success = true;
            // Message is set to an empty string explicitly here, unlike the neighbouring lookups,
            // which leave it at its default.
            response.Message = "";
            return response;
        }
        
        [HttpPost]
        public JsonResponse<JsonAutoComplete[]> GetAllPakhshMarkazByNameFormGenerator([FromBody] JObject args)
        {
            var name = args["name"].ToObject<string>();
            JsonResponse<JsonAutoComplete[]> response = new JsonResponse<JsonAutoComplete[]>();
            // Same flow as GetAllPakhshMarkazByName but calls the FormGenerator service method.
            var result = GarratixMapper.Map<AutoComplete, JsonAutoComplete>(IoC.Resolve<IDoctorService>().GetAllPakhshMarkazByNameFormGenerator(BaseStatic.ReplaceFunction(name)), null);
            response.Data = result;
            response.Success = true;
            return response;
        }
        [HttpPost]
        public JsonResponse<JsonAutoComplete[]> GetAllPakhshMarkazByNameForm([FromBody] JObject args)
        {
            var name = args["name"].ToObject<string>();
            JsonResponse<JsonAutoComplete[]> response = new JsonResponse<JsonAutoComplete[]>();
            // Same flow again, calling the GetAllPakhshMarkazByNameForm service method.
            var result = GarratixMapper.Map<AutoComplete, JsonAutoComplete>(IoC.Resolve<IDoctorService>().GetAllPakhshMarkazByNameForm(BaseStatic.ReplaceFunction(name)), null);
            response.Data = result;
            response.Success = true;
            return response;
        }
        [HttpPost]
        public JsonResponse<JsonPakhsh> GetPakhshByID([FromBody] JObject args)
        {
            // The key is "PakhshID", while GetPakhshMarkazByPakhsID reads "pakhshId". JObject
            // lookups are case-sensitive, so each caller must match the casing used by the action
            // it posts to.
            var pakhshId = args["PakhshID"].ToObject<int>();

            // This single-record lookup goes through ICmnService, while the list lookups above use
            // IDoctorService.
            var pakhsh = IoC.Resolve<ICmnService>().GetPakhshByID(pakhshId);
            JsonPakhsh jsonSPakhsh = new JsonPakhsh();
            jsonSPakhsh = GarratixMapper.Map<Pakhsh, JsonPakhsh>(pakhsh, null);
            return new JsonResponse<JsonPakhsh>
            {
                Data = jsonSPakhsh,
                Success = true
            };
        }
        [HttpPost]
        public JsonResponse<JsonPakhshMarkaz[]> GetPakhshMarkazByPakhsID([FromBody] JObject args)
        {
            // Returns the PakhshMarkaz records the service finds for the given parent id, mapped
            // without a FullName callback.
            var pakhshId = args["pakhshId"].ToObject<int>();
            //get pakhshMarkaze by pakhsh
            JsonResponse<JsonPakhshMarkaz[]> response = new JsonResponse<JsonPakhshMarkaz[]>();
            var result = GarratixMapper.Map<PakhshMarkaz, JsonPakhshMarkaz>(IoC.Resolve<IDoctorService>().GetPakhshMarkazByPakhsID(pakhshId), null);
            response.Data = result;
            response.Success = true;
            return response;
        }

        [HttpPost]
        public JsonResponse<JsonPakhshMarkaz[]> GetPakhshMarkazByName([FromBody] JObject args)
        {
            var name = args["name"].ToObject<string>();

            // Calls GetPakhshMarkazByNames (plural) with the cleaned name and returns full
            // PakhshMarkaz DTOs rather than autocomplete entries.
            var result = GarratixMapper.Map<PakhshMarkaz, JsonPakhshMarkaz>(IoC.Resolve<IDoctorService>().GetPakhshMarkazByNames(BaseStatic.ReplaceFunction(name)), null);
            return new JsonResponse<JsonPakhshMarkaz[]>
            {
                Data = result,
                Success = true
            };
        }

        [HttpPost]
        public JsonResponse<JsonPakhshMarkaz[]> GetPakhshMarkazByIds([FromBody] JObject args)
        {
            // Despite the variable name, this reads the "pakhshMarkazIds" string. It goes through
            // ReplaceFunction like the name searches before being handed to GetPakhshMarkazByIds.
            var name = args["pakhshMarkazIds"].ToObject<string>();

            var result = GarratixMapper.Map<PakhshMarkaz, JsonPakhshMarkaz>(IoC.Resolve<IDoctorService>().GetPakhshMarkazByIds(BaseStatic.ReplaceFunction(name)), null);
            return new JsonResponse<JsonPakhshMarkaz[]>
            {
                Data = result,
                Success = true
            };
        }


        [HttpPost]
        public JsonResponse<JsonPakhsh[]> GetAllPakhshByName([FromBody] JObject args)
        {
            var name = args["name"].ToObject<string>();

            // Searches Pakhsh records by the cleaned name and maps them to JsonPakhsh.
            var result = GarratixMapper.Map<Pakhsh, JsonPakhsh>(IoC.Resolve<IDoctorService>().GetAllPakhshByName(BaseStatic.ReplaceFunction(name)), null);
            return new JsonResponse<JsonPakhsh[]>
            {
                Data = result,
                Success = true
            };
        }

        [HttpPost]
        public JsonResponse<JsonPakhsh[]> GetAllPakhshByIds([FromBody] JObject args)
        {
            // Reads the id list as one string from "pakhshIds" and forwards it, after
            // ReplaceFunction, to GetAllPakhshByIds.
            var name = args["pakhshIds"].ToObject<string>();

            var result = GarratixMapper.Map<Pakhsh, JsonPakhsh>(IoC.Resolve<IDoctorService>().GetAllPakhshByIds(BaseStatic.ReplaceFunction(name)), null);
            return new JsonResponse<JsonPakhsh[]>
            {
                Data = result,
                Success = true
            };
        }

        [HttpPost]
        public JsonResponse<JsonPakhshMarkaz> GetPakhshMarkazByID([FromBody] JObject args)
        {
            // Reads the key "PakhshMarkazID" with this exact casing; the record is fetched through
            // ICmnService.
            var pakhshMarkazId = args["PakhshMarkazID"].ToObject<int>();

            var pakhshMarkaz = IoC.Resolve<ICmnService>().GetPakhshMarkazByID(pakhshMarkazId);
            JsonPakhshMarkaz jsonPakhshMarkaz = new JsonPakhshMarkaz();
            jsonPakhshMarkaz = GarratixMapper.Map<PakhshMarkaz, JsonPakhshMarkaz>(pakhshMarkaz, null);
            return new JsonResponse<JsonPakhshMarkaz>
            {
                Data = jsonPakhshMarkaz,
                Success = true
            };
        }
        #endregion
        [HttpPost]
        public JsonResponse<JsonPakhshMarkaz[]> GetAllPakhshMarkazForPakhsh([FromBody] JObject args)
        {
            // Another by-parent lookup, separate from GetPakhshMarkazByPakhsID. It uses
            // ICmnService and the capitalised "PakhshID" key, and sets Message to an empty string.
            var pakhshId = args["PakhshID"].ToObject<int>();
            var result = GarratixMapper.Map<PakhshMarkaz, JsonPakhshMarkaz>(IoC.Resolve<ICmnService>().GetAllPakhshMarkazForPakhsh(pakhshId), null);
            return new JsonResponse<JsonPakhshMarkaz[]>
            {
                Data = result,
                Message = "",
                Success = true
            };
        }
        #region cmn


        /// <summary>
        /// Creates a Pakhsh with no permission check and no try/catch, so a service exception
        /// propagates out of the action instead of becoming a Success=false response.
        /// </summary>
        [HttpPost]
        public JsonResponse<int> CreatePakhsh([FromBody] JObject args)
        {
            var Name = args["Name"].ToObject<string>();
            var Code = args["Code"].ToObject<string>();
            var Address = args["Address"].ToObject<string>();
            var Tel = args["Tel"].ToObject<string>();
            var Website = args["Website"].ToObject<string>();
            var Email = args["Email"].ToObject<string>();
            // The two flags are read as non-nullable bool, unlike SearchPakhsh, which reads the
            // same names as int? so they can be left null.
            var IsActive = args["IsActive"].ToObject<bool>();
            var IsCodeUnique = args["IsCodeUnique"].ToObject<bool>();

            JsonResponse<int> response = new JsonResponse<int>();
            // Data holds whatever int CreatePakhsh returns, and HasPermission is always reported
            // as true for this action.
            var result = IoC.Resolve<ICmnService>().CreatePakhsh(Name, Code, Address, Tel, Website, Email, IsActive, IsCodeUnique);
            response.Data = result;

            response.Success = true;
            response.HasPermission = true;
            return response;
        }

        /// <summary>
        /// Update flow: parse all fields, check permission, then call the service inside a
        /// try/catch.
        /// </summary>
        [HttpPost]
        public JsonResponse UpdatePakhsh([FromBody] JObject args)
        {
            // Every field is parsed before the permission check, so a body with a missing key
            // throws even for a user who would be denied.
            var PakhshID = args["PakhshID"].ToObject<int>();
            var Name = args["Name"].ToObject<string>();
            var Code = args["Code"].ToObject<string>();
            var Address = args["Address"].ToObject<string>();
            var Tel = args["Tel"].ToObject<string>();
            var Website = args["Website"].ToObject<string>();
            var Email = args["Email"].ToObject<string>();
            var IsActive = args["IsActive"].ToObject<bool>();
            var IsCodeUnique = args["IsCodeUnique"].ToObject<bool>();

            JsonResponse response = new JsonResponse();
            // Permission is checked for the current user's UserID from GarratixContext against the
            // fixed path "/WebAPI/ApiBase/EditDepartment"; UpdatePakhshMarkaz checks the same
            // path.
            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(Garratix.BusinessLogic.GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/EditDepartment"))
            {
                // A denied request still reports Success=true, so clients must read HasPermission
                // to tell a denial from a completed update.
                response.Success = true;
                response.HasPermission = false;
                return response;
            }
            try
            {
                IoC.Resolve<ICmnService>().UpdatePakhsh(PakhshID, Name, Code, Address, Tel, Website, Email, IsActive, IsCodeUnique);
                response.Success = true;
            }
            catch (Exception ex)
            {
                // Prefers the inner exception's message when there is one. A wrapper exception
                // around an inner error reports the inner text; otherwise the outer message is
                // used. Only one level is unwrapped.
                response.Message = ex.InnerException?.Message ?? ex.Message;
                response.Success = false;
            }
            // Set after the try/catch, so both success and a caught failure report
            // HasPermission=true.
            response.HasPermission = true;
            return response;
        }

        /// <summary>
        /// Deletes without a permission check. Failures from the service are caught and returned as
        /// Success=false with the message chosen the same way as in UpdatePakhsh.
        /// </summary>
        [HttpPost]
        public JsonResponse DeletePakhsh([FromBody] JObject args)
        {
            var PakhshID = args["PakhshID"].ToObject<int>();

            JsonResponse response = new JsonResponse();
            try
            {
                IoC.Resolve<ICmnService>().DeletePakhsh(PakhshID);
                response.Success = true;
            }
            catch (Exception ex)
            {
                response.Success = false;
                response.Message = ex.InnerException?.Message ?? ex.Message;
            }
            response.HasPermission = true;
            return response;
        }

        [HttpPost]
        public JsonResponse<JsonPakhshSearch[]> SearchPakhsh([FromBody] JObject args)
        {
            var Name = args["Name"].ToObject<string>();
            var Code = args["Code"].ToObject<string>();
            var Address = args["Address"].ToObject<string>();
            var Tel = args["Tel"].ToObject<string>();
            // IsActive and IsCodeUnique are read as int? here, so a JSON null gives a null
            // argument to the service.
            var IsActive = args["IsActive"].ToObject<int?>();
            var Website = args["Website"].ToObject<string>();
            var Email = args["Email"].ToObject<string>();
            var IsCodeUnique = args["IsCodeUnique"].ToObject<int?>();
            // PakhshMarkazIDs is passed as a single string without the ReplaceFunction step used
            // by the by-name and by-ids lookups.
            var PakhshMarkazIDs = args["PakhshMarkazIDs"].ToObject<string>();
            // StartIndex and RecordNum are forwarded unchanged to SearchPakhsh, which returns both
            // the rows and a TotalCount.
            var StartIndex = args["StartIndex"].ToObject<int>();
            var RecordNum = args["RecordNum"].ToObject<int>();

            JsonResponse<JsonPakhshSearch[]> response = new JsonResponse<JsonPakhshSearch[]>();
            var results = IoC.Resolve<ICmnService>().SearchPakhsh(Name, Code, Address, Tel, IsActive, Website, Email, IsCodeUnique, PakhshMarkazIDs, StartIndex, RecordNum);
            var result = GarratixMapper.Map<PakhshSearch, JsonPakhshSearch>(results, null);
            // TotalCount is copied from the service result on its own, separately from the mapped
            // rows placed in Data.
            response.TotalCount = results.TotalCount;
            response.Data = result;
            response.Success = true;
            return response;
        }

        #endregion

        /// <summary>
        /// Creates a PakhshMarkaz under the given PakhshID. Like CreatePakhsh, it has no permission
        /// check or exception handling and always reports HasPermission=true.
        /// </summary>
        [HttpPost]
        public JsonResponse<int> CreatePakhshMarkaz([FromBody] JObject args)
        {
            var PakhshID = args["PakhshID"].ToObject<int>();
            var MarkazName = args["MarkazName"].ToObject<string>();
            var Code = args["Code"].ToObject<string>();
            var Tel = args["Tel"].ToObject<string>();
            var Fax = args["Fax"].ToObject<string>();
            var Address = args["Address"].ToObject<string>();
            var Website = args["Website"].ToObject<string>();
            var Email = args["Email"].ToObject<string>();
            var IsActive = args["IsActive"].ToObject<bool>();
            var IsCentralStock = args["IsCentralStock"].ToObject<bool>();

            JsonResponse<int> response = new JsonResponse<int>();
            // The argument order must match the service signature: Tel and Fax come before
            // Address, unlike the order of the fields in the request.
            var result = IoC.Resolve<ICmnService>().CreatePakhshMarkaz(PakhshID, MarkazName, Code, Tel, Fax, Address, Website, Email, IsActive, IsCentralStock);
            response.Data = result;

            response.Success = true;
            response.HasPermission = true;
            return response;
        }

        /// <summary>
        /// Mirrors UpdatePakhsh, with the extra PakhshMarkazID key naming the record and PakhshID
        /// giving its parent.
        /// </summary>
        [HttpPost]
        public JsonResponse UpdatePakhshMarkaz([FromBody] JObject args)
        {
            var PakhshMarkazID = args["PakhshMarkazID"].ToObject<int>();
            var PakhshID = args["PakhshID"].ToObject<int>();
            var MarkazName = args["MarkazName"].ToObject<string>();
            var Code = args["Code"].ToObject<string>();
            var Tel = args["Tel"].ToObject<string>();
            var Fax = args["Fax"].ToObject<string>();
            var Address = args["Address"].ToObject<string>();
            var Website = args["Website"].ToObject<string>();
            var Email = args["Email"].ToObject<string>();
            var IsActive = args["IsActive"].ToObject<bool>();
            var IsCentralStock = args["IsCentralStock"].ToObject<bool>();

            JsonResponse response = new JsonResponse();
            // Uses the same "/WebAPI/ApiBase/EditDepartment" permission path as UpdatePakhsh, so
            // one grant covers updates to both record types.
            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(Garratix.BusinessLogic.GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/EditDepartment"))
            {
                // As in UpdatePakhsh, a denial returns Success=true with HasPermission=false and
                // never calls the service.
                response.Success = true;
                response.HasPermission = false;
                return response;
            }
            try
            {
                IoC.Resolve<ICmnService>().UpdatePakhshMarkaz(PakhshMarkazID, PakhshID, MarkazName, Code, Tel, Fax, Address, Website, Email, IsActive, IsCentralStock);
                response.Success = true;
            }
            catch (Exception ex)
            {
                // The error message is taken from the inner exception first, then from the outer
                // one.
                response.Message = ex.InnerException?.Message ?? ex.Message;
                response.Success = false;
            }
            response.HasPermission = true;
            return response;
        }

        /// <summary>
        /// Deletes by PakhshMarkazID with no permission check; exceptions become Success=false with
        /// a message.
        /// </summary>
        [HttpPost]
        public JsonResponse DeletePakhshMarkaz([FromBody] JObject args)
        {
            var PakhshMarkazID = args["PakhshMarkazID"].ToObject<int>();

            JsonResponse response = new JsonResponse();
            try
            {
                IoC.Resolve<ICmnService>().DeletePakhshMarkaz(PakhshMarkazID);
                response.Success = true;
            }
            catch (Exception ex)
            {
                response.Success = false;
                response.Message = ex.InnerException?.Message ?? ex.Message;
            }
            response.HasPermission = true;
            return response;
        }

        /// <summary>
        /// Paged search over PakhshMarkaz. Unlike SearchPakhsh, it reads "WebSite" with a capital S
        /// and takes the parent filter as a "PakhshIDs" string.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonPakhshMarkazSearch[]> SearchPakhshMarkaz([FromBody] JObject args)
        {
            var Name = args["Name"].ToObject<string>();
            var PakhshIDs = args["PakhshIDs"].ToObject<string>();
            var PakhshMarkazCode = args["PakhshMarkazCode"].ToObject<string>();
            // The two flags are nullable ints here, so a JSON null sends a null filter value to
            // the service.
            var IsActive = args["IsActive"].ToObject<int?>();
            var IsCentralStock = args["IsCentralStock"].ToObject<int?>();
            var Tel = args["Tel"].ToObject<string>();
            var Fax = args["Fax"].ToObject<string>();
            var WebSite = args["WebSite"].ToObject<string>();
            var Email = args["Email"].ToObject<string>();
            var Address = args["Address"].ToObject<string>();
            var StartIndex = args["StartIndex"].ToObject<int>();
            var RecordNum = args["RecordNum"].ToObject<int>();

            JsonResponse<JsonPakhshMarkazSearch[]> response = new JsonResponse<JsonPakhshMarkazSearch[]>();
            // The argument order follows the service signature, not the order in which the fields
            // are read. StartIndex and RecordNum come last.
            var results = IoC.Resolve<ICmnService>().SearchPakhshMarkaz(Name, PakhshIDs, PakhshMarkazCode, IsActive, IsCentralStock, Tel, Fax, WebSite, Email, Address, StartIndex, RecordNum);
            var result = GarratixMapper.Map<PakhshMarkazSearch, JsonPakhshMarkazSearch>(results, null);
            // As in SearchPakhsh, TotalCount comes from the service result separately from the
            // mapped page in Data.
            response.TotalCount = results.TotalCount;
            response.Data = result;
            response.Success = true;
            return response;
        }
    }
}
