/*
 * Serves JSON POST actions for conferences ("Hamayesh"), doctor buildings and the Anbar hierarchy
 * (Anbar types, Anbars and their Ghesmat sections). Each action reads named fields from the
 * JObject body, resolves a service through IoC, calls it, and maps business objects to DTOs with
 * GarratixMapper before wrapping them in a JsonResponse. Create, update and delete actions first
 * check UserHasWebServiceUrlPermission for GarratixContext.Current.User against a fixed URL
 * string. A denied call returns Success = true with HasPermission = false, so clients must test
 * HasPermission as well as Success. The read and search actions shown make no such check, and the
 * class-level SessionTimeout filter applies to all of them.
 */
using Garratix.API.DTO.Doctors;
using Garratix.BusinessLogic;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.BusinessLogic.Profile;
using Garratix.Common;
using Garratix.Controllers.Filters;
using Garratix.Models;
using Garratix.Web.API.DTO;
using Garratix.Web.API.DTO.Cmn;
using Newtonsoft.Json.Linq;
using System;
using System.Data.Entity;
using System.Linq;
using System.Net.NetworkInformation;
using System.Web;
using System.Web.Http;

namespace Garratix.Controllers
{
    [SessionTimeout]
    public partial class ApiBaseController : ApiController
    {

        #region Hamayesh

        /// <summary>
        /// Creates a conference and returns its new ID in Data. Every field is read before the
        /// permission check, so each key must be present in the body. Indexing a JObject for a
        /// missing key yields null, and calling ToObject on that null throws.
        /// </summary>
        [HttpPost]
        public JsonResponse<int> CreateHamayesh([FromBody] JObject args)
        {
            string Name = args["Name"].ToObject<string>();
            string StartDateIDStr = args["StartDateIDStr"].ToObject<string>();
            string EndDateIDStr = args["EndDateIDStr"].ToObject<string>();
            string HamayeshDesc = args["HamayeshDesc"].ToObject<string>();

            bool IsActive = args["IsActive"].ToObject<bool>();

            JsonResponse<int> response = new JsonResponse<int>();


            var userService = IoC.Resolve<IUserService>();
            var currentUser = GarratixContext.Current.User;

            // A denied request ends here with Success left true and Data at 0, so a client that
            // reads only Success would take it as a successful create.
            if (!userService.UserHasWebServiceUrlPermission(currentUser.UserID, "/WebAPI/ApiBase/CreateHamayesh"))
            {
                response.Success = true;
                response.HasPermission = false;
                return response;
            }

            // Both date strings become Shamsi date IDs through GetShamsiDateID before the create
            // call. There is no try/catch, so a service exception is not turned into a Success =
            // false response as DeleteHamayesh does.
            int HamayeshID = IoC.Resolve<IDoctorService>().CreateHamayesh(Name, IsActive, IoC.Resolve<IDoctorService>().GetShamsiDateID(StartDateIDStr), IoC.Resolve<IDoctorService>().GetShamsiDateID(EndDateIDStr), HamayeshDesc);

            response.Data = HamayeshID;
            response.Success = true;
            response.HasPermission = true;
            return response;
        }

        /// <summary>
        /// Updates an existing conference by HamayeshID. The permission URL checked is
        /// EditHamayesh, not the action's own name, so access is granted through that entry.
        /// </summary>
        [HttpPost]
        public JsonResponse<int> UpdateHamayesh([FromBody] JObject args)
        {
            string Name = args["Name"].ToObject<string>();
            string StartDateIDStr = args["StartDateIDStr"].ToObject<string>();
            string EndDateIDStr = args["EndDateIDStr"].ToObject<string>();
            string HamayeshDesc = args["HamayeshDesc"].ToObject<string>();
            bool IsActive = args["IsActive"].ToObject<bool>();
            int HamayeshID = args["HamayeshID"].ToObject<int>();

            JsonResponse<int> response = new JsonResponse<int>();


            var userService = IoC.Resolve<IUserService>();
            var currentUser = GarratixContext.Current.User;

            // The same denial shape as CreateHamayesh: Success true, HasPermission false.
            if (!userService.UserHasWebServiceUrlPermission(currentUser.UserID, "/WebAPI/ApiBase/EditHamayesh"))
            {
                response.Success = true;
                response.HasPermission = false;
                return response;
            }

            // UpdateHamayesh takes the description before IsActive, while CreateHamayesh takes
            // IsActive second; keep each call's argument order in step with its own service
            // signature.
            IoC.Resolve<IDoctorService>().UpdateHamayesh(
                HamayeshID,
                Name,
                IoC.Resolve<IDoctorService>().GetShamsiDateID(StartDateIDStr),
                IoC.Resolve<IDoctorService>().GetShamsiDateID(EndDateIDStr),
                HamayeshDesc, IsActive);

            // Data is never set on update, so the client always receives the default 0 here.
            response.Success = true;
            response.HasPermission = true;
            return response;
        }

        /// <summary>
        /// Paged conference search with no permission check. StartIndex and RecordNum select the
        /// page, and the other fields are filters handed to IDoctorService.SearchHamayeshes.
        /// </summary>
        [HttpPost]
        public JsonResponse<Garratix.API.DTO.Doctors.JsonHamayesh_Search[]> SearchHamayeshes([FromBody] JObject args)
        {
            string Name = args["Name"].ToObject<string>();
            // IsActive is read as an int here, unlike the bool used by create and update. It is
            // passed through unchanged, so the service decides what each value selects.
            int IsActive = args["IsActive"].ToObject<int>();
            string StartDateIDStr = args["StartDateIDStr"].ToObject<string>();
            string EndDateIDStr = args["EndDateIDStr"].ToObject<string>();
            string HamayeshDesc = args["HamayeshDesc"].ToObject<string>();
            int StartIndex = args["StartIndex"].ToObject<int>();
            int RecordNum = args["RecordNum"].ToObject<int>();
            // The converted date IDs are nullable and are passed on as they come back from
            // GetShamsiDateID.
            int? StartDateID = IoC.Resolve<IDoctorService>().GetShamsiDateID(StartDateIDStr);
            int? EndDateID = IoC.Resolve<IDoctorService>().GetShamsiDateID(EndDateIDStr);

            JsonResponse<Garratix.API.DTO.Doctors.JsonHamayesh_Search[]> response = new JsonResponse<Garratix.API.DTO.Doctors.JsonHamayesh_Search[]>();


            // fetching results via service:
            PagedList<Garratix.BusinessLogic.Cmn.Hamayesh_Search> results = IoC.Resolve<IDoctorService>().SearchHamayeshes(Name, StartDateID, EndDateID, HamayeshDesc, IsActive, StartIndex, RecordNum);
            // Only the current page is mapped into the DTO array.
            Garratix.API.DTO.Doctors.JsonHamayesh_Search[] jVis = GarratixMapper.Map<Garratix.BusinessLogic.Cmn.Hamayesh_Search, Garratix.API.DTO.Doctors.JsonHamayesh_Search>(results);

            // TotalCount is taken from the PagedList rather than from the length of jVis, so it
            // can differ from the number of items in Data.
            response.TotalCount = results.TotalCount; response.Data = jVis; response.Message = ""; response.Success = true;
            return response;
        }

        /// <summary>
        /// Returns one conference by ID, adding display strings for its start and end dates that
        /// the mapper does not fill.
        /// </summary>
        [HttpPost]
        public JsonResponse<Garratix.Web.API.DTO.Doctors.JsonHamayesh> GetHamayeshByID([FromBody] JObject args)
        {
            int HamayeshID = args["HamayeshID"].ToObject<int>();

            Garratix.BusinessLogic.Doctors.Hamayesh obj = IoC.Resolve<IDoctorService>().GetHamayeshById(HamayeshID);


            Garratix.Web.API.DTO.Doctors.JsonHamayesh j = new Garratix.Web.API.DTO.Doctors.JsonHamayesh();
            // The mapped object replaces the instance built on the line above.
            j = GarratixMapper.Map<Garratix.BusinessLogic.Doctors.Hamayesh, Garratix.Web.API.DTO.Doctors.JsonHamayesh>(obj);
            // Each date text comes from a separate GetDateById lookup and is used only when the
            // date ID has a value. Otherwise it is an empty string. For example, a conference with
            // StartDateID set and EndDateID null gets a StartDateP text and EndDateP "".
            j.StartDateP = (obj.StartDateID.HasValue) ? IoC.Resolve<IDoctorService>().GetDateById(obj.StartDateID).PFullDate : "";
            j.EndDateP = (obj.EndDateID.HasValue) ? IoC.Resolve<IDoctorService>().GetDateById(obj.EndDateID).PFullDate : "";

            var response = new JsonResponse<Garratix.Web.API.DTO.Doctors.JsonHamayesh>
            {
                Data = j,
                Success = true,
            };

            return response;

        }

        /// <summary>
        /// Deletes a conference by ID behind the DeleteHamayesh permission. Unlike the Hamayesh
        /// create and update actions, a service failure is reported in the response instead of
        /// propagating.
        /// </summary>
        [HttpPost]
        public JsonResponse DeleteHamayesh([FromBody] JObject args)
        {
            int HamayeshID = args["HamayeshID"].ToObject<int>();

            JsonResponse response = new JsonResponse
            {
                
            };

            var userService = IoC.Resolve<IUserService>();
            var currentUser = GarratixContext.Current.User;

            if (!userService.UserHasWebServiceUrlPermission(currentUser.UserID, "/WebAPI/ApiBase/DeleteHamayesh"))
            {
                response.Success = true;
                response.HasPermission = false;
                return response;
            }

            // A successful delete sets both flags true. The catch path keeps HasPermission true
            // because the permission check already passed.
            try { 
            IoC.Resolve<IDoctorService>().DeleteHamayesh(HamayeshID);
            response.Success = true;
            response.HasPermission = true;
            }
            catch (Exception ex)
            {
                // Only one level is unwrapped: the inner exception's message if there is one,
                // otherwise the exception's own message.
                response.Message = (ex.InnerException ?? ex).Message;
                response.Success=false;
                response.HasPermission = true;
            }
            return response;
        }


        #endregion Hamayesh


        #region Doctorbuilding
        //DoctorBuilding

        [HttpPost]
        public JsonResponse<Garratix.Web.API.DTO.Cmn.JsonDoctorBuildingSearch_Compact[]> DoctorBuildingSearch_Compact([FromBody] JObject args)
        {

            // Compact paged search of doctor buildings by name, address and location. LocationIDs
            // arrives as one string and is handed unchanged to ICmnService, which decides how to
            // split it.
            string Name = args["Name"].ToObject<string>();
            string Address = args["Address"].ToObject<string>();
            string LocationIDs = args["LocationIDs"].ToObject<string>();

            int StartIndex = args["StartIndex"].ToObject<int>();
            int RecordNum = args["RecordNum"].ToObject<int>();




            // fetching results via service:
            PagedList<Garratix.BusinessLogic.Cmn.DoctorBuildingSearch_Compact> results = IoC.Resolve<ICmnService>().DoctorBuildingSearch_Compact(Name, Address, LocationIDs, StartIndex, RecordNum);
            // The mapper turns the PagedList page into an array. TotalCount below comes from the
            // PagedList itself.
            Garratix.Web.API.DTO.Cmn.JsonDoctorBuildingSearch_Compact[] j = GarratixMapper.Map<Garratix.BusinessLogic.Cmn.DoctorBuildingSearch_Compact, Garratix.Web.API.DTO.Cmn.JsonDoctorBuildingSearch_Compact>(results);

            return new JsonResponse<Garratix.Web.API.DTO.Cmn.JsonDoctorBuildingSearch_Compact[]>
            {
                Data = j,
                TotalCount = results.TotalCount,
                Success = true,
            };

        }

        [HttpPost]
        public JsonResponse<Garratix.API.DTO.Doctors.JsonAutoComplete[]> DoctorBuildingAutoCompleteSearch([FromBody] JObject args)
        {

            // Autocomplete lookup: the typed Name goes straight to the service, and the
            // AutoComplete results are mapped without paging or TotalCount.
            string Name = args["Name"].ToObject<string>();
            Garratix.API.DTO.Doctors.JsonAutoComplete[] j = GarratixMapper.Map<Garratix.BusinessLogic.Doctors.AutoComplete, Garratix.API.DTO.Doctors.JsonAutoComplete>(IoC.Resolve<ICmnService>().DoctorBuildingAutoCompleteSearch(Name));
            return new JsonResponse<Garratix.API.DTO.Doctors.JsonAutoComplete[]>
            {
                Data = j,
                Success = true,
            };

        }

        [HttpPost]
        public JsonResponse<Garratix.API.DTO.Doctors.JsonAutoComplete[]> GetAllDoctorBuildingsByIds([FromBody] JObject args)
        {

            // ID_Str is a single string of IDs passed unchanged to the service. The AutoComplete
            // DTO is reused for the result.
            string ID_Str = args["ID_Str"].ToObject<string>();
            Garratix.API.DTO.Doctors.JsonAutoComplete[] j = GarratixMapper.Map<Garratix.BusinessLogic.Doctors.AutoComplete, Garratix.API.DTO.Doctors.JsonAutoComplete>(IoC.Resolve<ICmnService>().GetAllDoctorBuildingsByIds(ID_Str));
            return new JsonResponse<Garratix.API.DTO.Doctors.JsonAutoComplete[]>
            {
                Data = j,
                Success = true,

            };

        }
        [HttpPost]
        public JsonResponse<Garratix.Web.API.DTO.Doctors.JsonDoctorBuilding[]> GetRptAllDoctorBuildingsSearch([FromBody] JObject args)
        {
            // Both inputs go through BaseStatic.ReplaceFunction before reaching
            // GetRptAllDoctorBuildingsSearch, so the service receives the replaced text, not the
            // raw request values.
            string locationTreeCode = args["locationTreeCode"].ToObject<string>();
            string doctorBuildingName = args["doctorBuildingName"].ToObject<string>();

            var DoctorBuildings = IoC.Resolve<IDoctorService>().GetRptAllDoctorBuildingsSearch(BaseStatic.ReplaceFunction(locationTreeCode), BaseStatic.ReplaceFunction(doctorBuildingName));
            
            // The array is sized to the service list's Count, so index i in the loop below maps
            // exactly one source item into the same position.
            var j = new Garratix.Web.API.DTO.Doctors.JsonDoctorBuilding[DoctorBuildings.Count];


            for (int i = 0; i < DoctorBuildings.Count; i++)
            {
                // Items are mapped one at a time here, unlike the bulk Map calls elsewhere that
                // map a whole collection in one call.
                var jx = GarratixMapper.Map<Garratix.BusinessLogic.Doctors.DoctorBuilding, Garratix.Web.API.DTO.Doctors.JsonDoctorBuilding>(DoctorBuildings[i]);
                j[i] = jx;
            }
            // TotalCount here is the full list's count, since this report is not paged.
            return new JsonResponse<Garratix.Web.API.DTO.Doctors.JsonDoctorBuilding[]>
            {
                Data = j,
                Success = true,
                TotalCount = DoctorBuildings.Count()

            };
        }

        #endregion Doctorbuilding


        #region Anbar

        /// <summary>
        /// Reads one Anbar type by ID through ICmnService and maps it to JsonAnbarType. No
        /// permission check is made.
        /// </summary>
        [HttpPost]
        public JsonResponse<Garratix.API.DTO.Doctors.JsonAnbarType> GetAnbarTypeByID_Resource([FromBody] JObject args)
        {
            int AnbarTypeID = args["AnbarTypeID"].ToObject<int>();

            var j = IoC.Resolve<ICmnService>().GetAnbarTypeByID_Resource(AnbarTypeID);

            return new JsonResponse<Garratix.API.DTO.Doctors.JsonAnbarType>
            {
                Success = true,
                Data = GarratixMapper.Map<Garratix.BusinessLogic.Doctors.AnbarType, Garratix.API.DTO.Doctors.JsonAnbarType>(j)

            };



        }
        /// <summary>
        /// Reads one Anbar by ID through ICmnService with the same shape as the type lookup above.
        /// </summary>
        [HttpPost]
        public JsonResponse<Garratix.API.DTO.Doctors.JsonAnbar> GetAnbarByID_Resource([FromBody] JObject args)
        {
            int AnbarID = args["AnbarID"].ToObject<int>();

            var j = IoC.Resolve<ICmnService>().GetAnbarByID_Resource(AnbarID);
            return new JsonResponse<Garratix.API.DTO.Doctors.JsonAnbar>
            {
                Success = true,
                Data = GarratixMapper.Map<Garratix.BusinessLogic.Doctors.Anbar, Garratix.API.DTO.Doctors.JsonAnbar>(j)

            };



        }
        /// <summary>
        /// Reads one Anbar section (Ghesmat) by its own ID and maps it to JsonAnbarGhesmat.
        /// </summary>
        [HttpPost]
        public JsonResponse<Garratix.API.DTO.Doctors.JsonAnbarGhesmat> GetAnbarGhesmatByID_Resource([FromBody] JObject args)
        {
            int AnbarGhesmatID = args["AnbarGhesmatID"].ToObject<int>();


            var j = IoC.Resolve<ICmnService>().GetAnbarGhesmatByID_Resource(AnbarGhesmatID);

            return new JsonResponse<Garratix.API.DTO.Doctors.JsonAnbarGhesmat>
            {
                Success = true,
                Data = GarratixMapper.Map<Garratix.BusinessLogic.Doctors.AnbarGhesmat, Garratix.API.DTO.Doctors.JsonAnbarGhesmat>(j)

            };



        }
        /// <summary>
        /// Takes no body and returns every Anbar type the service returns from
        /// GetAllAnbarTypes_Resource.
        /// </summary>
        [HttpPost]
        public JsonResponse<Garratix.API.DTO.Doctors.JsonAnbarType[]> GetAllAnbarTypes_Resource()
        {


            Garratix.API.DTO.Doctors.JsonAnbarType[] j = GarratixMapper.Map<Garratix.BusinessLogic.Doctors.AnbarType, Garratix.API.DTO.Doctors.JsonAnbarType>(IoC.Resolve<ICmnService>().GetAllAnbarTypes_Resource());

            return new JsonResponse<Garratix.API.DTO.Doctors.JsonAnbarType[]>
            {
                Data = j,
                Success = true,

            };



        }
        /// <summary>
        /// Returns the Anbars from GetAllAnbars_Resource. GetAllAnbars_Res below calls a different
        /// service method but maps to the same DTO, so the two endpoints share a response shape
        /// only.
        /// </summary>
        [HttpPost]
        public JsonResponse<Garratix.API.DTO.Doctors.JsonAnbar[]> GetAllAnbars_Resource()
        {


            Garratix.API.DTO.Doctors.JsonAnbar[] j = GarratixMapper.Map<Garratix.BusinessLogic.Doctors.Anbar, Garratix.API.DTO.Doctors.JsonAnbar>(IoC.Resolve<ICmnService>().GetAllAnbars_Resource());

            return new JsonResponse<Garratix.API.DTO.Doctors.JsonAnbar[]>
            {
                Data = j,
                Success = true,

            };



        }
        /// <summary>
        /// Lists the sections that the service returns for the given AnbarID.
        /// </summary>
        [HttpPost]
        public JsonResponse<Garratix.API.DTO.Doctors.JsonAnbarGhesmat[]> GetAnbarGhesmatByAnbarID([FromBody] JObject args)
        {


            int AnbarID = args["AnbarID"].ToObject<int>();


            Garratix.API.DTO.Doctors.JsonAnbarGhesmat[] j = GarratixMapper.Map<Garratix.BusinessLogic.Doctors.AnbarGhesmat, Garratix.API.DTO.Doctors.JsonAnbarGhesmat>(IoC.Resolve<ICmnService>().GetAnbarGhesmatByAnbarID(AnbarID));

            return new JsonResponse<Garratix.API.DTO.Doctors.JsonAnbarGhesmat[]>
            {
                Data = j,
                Success = true,

            };



        }
        /// <summary>
        /// Lists the Anbars that the service returns for the given AnbarTypeID, following the
        /// type-to-Anbar link.
        /// </summary>
        [HttpPost]
        public JsonResponse<Garratix.API.DTO.Doctors.JsonAnbar[]> GetAnbarByAnbarTypeID([FromBody] JObject args)
        {


            int AnbarTypeID = args["AnbarTypeID"].ToObject<int>();


            Garratix.API.DTO.Doctors.JsonAnbar[] j = GarratixMapper.Map<Garratix.BusinessLogic.Doctors.Anbar, Garratix.API.DTO.Doctors.JsonAnbar>(IoC.Resolve<ICmnService>().GetAnbarByAnbarTypeID(AnbarTypeID));

            return new JsonResponse<Garratix.API.DTO.Doctors.JsonAnbar[]>
            {
                Data = j,
                Success = true,

            };



        }
        /// <summary>
        /// Same response type as GetAllAnbars_Resource, but the data comes from
        /// ICmnService.GetAllAnbars_Res.
        /// </summary>
        [HttpPost]
        public JsonResponse<Garratix.API.DTO.Doctors.JsonAnbar[]> GetAllAnbars_Res()
        {
            Garratix.API.DTO.Doctors.JsonAnbar[] j = GarratixMapper.Map<Garratix.BusinessLogic.Doctors.Anbar, Garratix.API.DTO.Doctors.JsonAnbar>(IoC.Resolve<ICmnService>().GetAllAnbars_Res());

            return new JsonResponse<Garratix.API.DTO.Doctors.JsonAnbar[]>
            {
                Data = j,
                Success = true,

            };
        }
        /// <summary>
        /// Creates an Anbar type and returns its new ID. The permission URL is CreateAnbar, the
        /// same one checked by CreateAnbar and CreateAnbarGhesmat, so one grant covers all three
        /// creates.
        /// </summary>
        [HttpPost]
        public JsonResponse<int> CreateAnbarType([FromBody] JObject args)
        {
            string Name = args["Name"].ToObject<string>();
            string Code = args["Code"].ToObject<string>();
            bool IsActive = args["IsActive"].ToObject<bool>();

            var response = new JsonResponse<int>();
            var userService = IoC.Resolve<IUserService>();
            var currentUser = GarratixContext.Current.User;

            if (!userService.UserHasWebServiceUrlPermission(currentUser.UserID, "/WebAPI/ApiBase/CreateAnbar"))
            {
                response.Success = true;
                response.HasPermission = false;
                return response;
            }
            try
            {
                // The service result is cast to int for Data. Service exceptions are caught and
                // reported with Success = false.
                response.Data = (int)IoC.Resolve<ICmnService>().CreateAnbarType(Name, Code, IsActive);
                response.HasPermission = true;
                response.Success = true;
            }
            catch (Exception ex)
            {
                // As in DeleteHamayesh, only the first inner exception is unwrapped for the
                // message.
                response.Message = (ex.InnerException ?? ex).Message;
                response.HasPermission = true;
                response.Success = false;
            }
            return response;
        }
        /// <summary>
        /// Creates an Anbar under AnbarTypeID with code, phone and address. The type ID is passed
        /// as given and not checked here, so any check on it happens in the service or database.
        /// </summary>
        [HttpPost]
        public JsonResponse<int> CreateAnbar([FromBody] JObject args)
        {
            string Name = args["Name"].ToObject<string>();
            int AnbarTypeID = args["AnbarTypeID"].ToObject<int>();
            string Code = args["Code"].ToObject<string>();
            string Tel = args["Tel"].ToObject<string>();
            string Address = args["Address"].ToObject<string>();
            bool IsActive = args["IsActive"].ToObject<bool>();

            var response = new JsonResponse<int>();
            var userService = IoC.Resolve<IUserService>();
            var currentUser = GarratixContext.Current.User;

            if (!userService.UserHasWebServiceUrlPermission(currentUser.UserID, "/WebAPI/ApiBase/CreateAnbar"))
            {
                response.Success = true;
                response.HasPermission = false;
                return response;
            }
            try
            {
                // A failure in CreateAnbar, such as a rejected AnbarTypeID, ends in the catch
                // block with HasPermission still true.
                response.Data = (int)IoC.Resolve<ICmnService>().CreateAnbar(Name, AnbarTypeID, Code, Tel, Address, IsActive);
                response.HasPermission = true;
                response.Success = true;
            }
            catch (Exception ex)
            {
                response.Message = (ex.InnerException ?? ex).Message;
                response.HasPermission = true;
                response.Success = false;
            }
            return response;
        }
        /// <summary>
        /// Creates a section inside AnbarID. Its position fields (Tabaghe, Rahro, Ghafase, Satr,
        /// Sotoon), dimensions (Tool, Arz, Ertefa) and weight are all optional.
        /// </summary>
        [HttpPost]
        public JsonResponse<int> CreateAnbarGhesmat([FromBody] JObject args)
        {
            string Name = args["Name"].ToObject<string>();
            int AnbarID = args["AnbarID"].ToObject<int>();
            string Code = args["Code"].ToObject<string>();
            // The nullable reads accept a JSON null as null, but the key itself must still be
            // present, since ToObject is called on whatever the indexer returns. Position fields
            // use byte?, except Ghafase, which is int?.
            byte? Tabaghe = args["Tabaghe"].ToObject<byte?>();
            byte? Rahro = args["Rahro"].ToObject<byte?>();
            int? Ghafase = args["Ghafase"].ToObject<int?>();
            byte? Satr = args["Satr"].ToObject<byte?>();
            byte? Sotoon = args["Sotoon"].ToObject<byte?>();
            double? Tool = args["Tool"].ToObject<double?>();
            double? Arz = args["Arz"].ToObject<double?>();
            double? Ertefa = args["Ertefa"].ToObject<double?>();
            // LengthUnit and WeightUnit are plain int? values passed to the service without any
            // mapping here.
            int? LengthUnit = args["LengthUnit"].ToObject<int?>();
            double? MaxWeight = args["MaxWeight"].ToObject<double?>();
            int? WeightUnit = args["WeightUnit"].ToObject<int?>();
            bool IsActive = args["IsActive"].ToObject<bool>();

            var response = new JsonResponse<int>();
            var userService = IoC.Resolve<IUserService>();
            var currentUser = GarratixContext.Current.User;

            if (!userService.UserHasWebServiceUrlPermission(currentUser.UserID, "/WebAPI/ApiBase/CreateAnbar"))
            {
                response.Success = true;
                response.HasPermission = false;
                return response;
            }
            try
            {
                // The arguments are positional and several share a type (five byte? or int?
                // positions, three double? dimensions). Keep this order in step with
                // ICmnService.CreateAnbarGhesmat, or values land in the wrong columns without a
                // compile error.
                response.Data = (int)IoC.Resolve<ICmnService>().CreateAnbarGhesmat(Name, AnbarID, Code, Tabaghe, Rahro, Ghafase, Satr, Sotoon, Tool, Arz, Ertefa, LengthUnit, MaxWeight, WeightUnit, IsActive);
                response.HasPermission = true;
                response.Success = true;
            }
            catch (Exception ex)
            {
                response.Message = (ex.InnerException ?? ex).Message;
                response.HasPermission = true;
                response.Success = false;
            }
            return response;
        }
        /// <summary>
        /// Updates an Anbar type by AnbarTypeID under the EditAnbar permission, which UpdateAnbar
        /// also uses.
        /// </summary>
        [HttpPost]
        public JsonResponse<int> UpdateAnbarType([FromBody] JObject args)
        {
            int AnbarTypeID = args["AnbarTypeID"].ToObject<int>();

            string Name = args["Name"].ToObject<string>();
            string Code = args["Code"].ToObject<string>();
            bool IsActive = args["IsActive"].ToObject<bool>();

            var response = new JsonResponse<int>();
            var userService = IoC.Resolve<IUserService>();
            var currentUser = GarratixContext.Current.User;

            if (!userService.UserHasWebServiceUrlPermission(currentUser.UserID, "/WebAPI/ApiBase/EditAnbar"))
            {
                response.Success = true;
                response.HasPermission = false;
                return response;
            }
            try
            {
                // Data is not set on update, so a successful call returns 0 in Data.
                IoC.Resolve<ICmnService>().UpdateAnbarType(AnbarTypeID, Name, Code, IsActive);
                response.HasPermission = true;
                response.Success = true;
            }
            catch (Exception ex)
            {
                response.Message = (ex.InnerException ?? ex).Message;
                response.HasPermission = true;
                response.Success = false;
            }
            return response;
        }
        /// <summary>
        /// Updates an Anbar, including moving it to another AnbarTypeID, under the same EditAnbar
        /// permission.
        /// </summary>
        [HttpPost]
        public JsonResponse<int> UpdateAnbar([FromBody] JObject args)
        {
            int AnbarID = args["AnbarID"].ToObject<int>();
            string Name = args["Name"].ToObject<string>();
            int AnbarTypeID = args["AnbarTypeID"].ToObject<int>();
            string Code = args["Code"].ToObject<string>();
            string Tel = args["Tel"].ToObject<string>();
            string Address = args["Address"].ToObject<string>();
            bool IsActive = args["IsActive"].ToObject<bool>();

            var response = new JsonResponse<int>();
            var userService = IoC.Resolve<IUserService>();
            var currentUser = GarratixContext.Current.User;

            if (!userService.UserHasWebServiceUrlPermission(currentUser.UserID, "/WebAPI/ApiBase/EditAnbar"))
            {
                response.Success = true;
                response.HasPermission = false;
                return response;
            }
            try
            {
                // The positional order here (ID, Name, type ID, Code, Tel, Address, IsActive) must
                // match ICmnService.UpdateAnbar. Tel and Address are both strings, so swapping
                // them would still compile.
                IoC.Resolve<ICmnService>().UpdateAnbar(AnbarID, Name, AnbarTypeID, Code, Tel, Address, IsActive);
                response.HasPermission = true;
                response.Success = true;
            }
            catch (Exception ex)
            {
                response.Message = (ex.InnerException ?? ex).Message;
                response.HasPermission = true;
                response.Success = false;
            }
            return response;
        }


        #endregion Anbar



    }
}
