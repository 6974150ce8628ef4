/*
 * Exposes HTTP POST endpoints for locations, departments, DoreMaly records, Grade and Hamayesh
 * trees as part of the shared ApiBaseController. Each action reads its inputs from a JObject body
 * or a bound model, resolves ICmnService, IDoctorService or IUserService through IoC, maps the
 * business objects with GarratixMapper into JSON DTOs, and wraps them in a JsonResponse. Read
 * actions set Success to true without catching exceptions, while the create, update and delete
 * actions catch failures and report the innermost message. Only the three DoreMaly write actions
 * check a per-URL permission before calling the service. Callers must read both Success and
 * HasPermission.
 */
using Garratix.API.DTO.Cmn;
using System;
using Garratix.Models;
using Garratix.BusinessLogic;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Profile;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.Web.API.DTO.Cmn;
using Garratix.BusinessLogic.Doctors;
using Garratix.Web.API.DTO.Doctors;
using Garratix.API.DTO.Doctors;
using Garratix.Controllers.Filters;
using Newtonsoft.Json.Linq;
using Garratix.API.DTO.Tablet;

namespace Garratix.Controllers
{
    public partial class ApiBaseController : System.Web.Http.ApiController
    {

        /// <summary>
        /// Takes no input and returns every country from ICmnService, mapped one-to-one into
        /// JsonLocation entries with an empty Message.
        /// </summary>
        [System.Web.Http.HttpPost]
        public Garratix.Web.API.DTO.JsonResponse<Garratix.Web.API.DTO.Doctors.JsonLocation[]> GetAllCountries()
        {
            var nodes = Models.GarratixMapper.Map<Garratix.BusinessLogic.Doctors.Location, Garratix.Web.API.DTO.Doctors.JsonLocation>(IoC.Resolve<ICmnService>().GetAllCountries());
            return new Garratix.Web.API.DTO.JsonResponse<Garratix.Web.API.DTO.Doctors.JsonLocation[]>
            {
                Data = nodes,
                Message = "",
                Success = true
            };
        }


        /// <summary>
        /// Same shape as GetAllCountries, but the source list comes from ICmnService.GetAllCities.
        /// </summary>
        [System.Web.Http.HttpPost]
        public Garratix.Web.API.DTO.JsonResponse<Garratix.Web.API.DTO.Doctors.JsonLocation[]> GetAllCities()
        {
            var nodes = Models.GarratixMapper.Map<Garratix.BusinessLogic.Doctors.Location, Garratix.Web.API.DTO.Doctors.JsonLocation>(IoC.Resolve<ICmnService>().GetAllCities());
            return new Garratix.Web.API.DTO.JsonResponse<Garratix.Web.API.DTO.Doctors.JsonLocation[]>
            {
                Data = nodes,
                Message = "",
                Success = true
            };
        }


        /// <summary>
        /// Expects a "token" key in the body. If the key is absent, the indexer returns null and
        /// ToObject throws before the service is reached.
        /// </summary>
        [System.Web.Http.HttpPost]
        public Garratix.Web.API.DTO.JsonResponse<Garratix.Web.API.DTO.Doctors.JsonLocation[]> GetAllLocations([System.Web.Http.FromBody] JObject args)
        {
            // The token is passed unchanged to IDoctorService.GetAllLocations. That same method
            // also serves GetAllLocations_Tab.
            string token= args["token"].ToObject<string>();
            var nodes = Models.GarratixMapper.Map<Garratix.BusinessLogic.Doctors.Location, Garratix.Web.API.DTO.Doctors.JsonLocation>(IoC.Resolve<IDoctorService>().GetAllLocations(token));
            return new Garratix.Web.API.DTO.JsonResponse<Garratix.Web.API.DTO.Doctors.JsonLocation[]> { Data = nodes, Success = true };
        }

        /// <summary>
        /// Parameterless variant that calls GetAllLocations_Resource instead of the token-filtered
        /// query.
        /// </summary>
        [System.Web.Http.HttpPost]
        public Garratix.Web.API.DTO.JsonResponse<Garratix.Web.API.DTO.Doctors.JsonLocation[]> GetAllLocations_Resource()
        {
            var nodes = Models.GarratixMapper.Map<Garratix.BusinessLogic.Doctors.Location, Garratix.Web.API.DTO.Doctors.JsonLocation>(IoC.Resolve<IDoctorService>().GetAllLocations_Resource());
            return new Garratix.Web.API.DTO.JsonResponse<Garratix.Web.API.DTO.Doctors.JsonLocation[]> { Data = nodes, Success = true };
        }
        /// <summary>
        /// Binds a JsonEntityIdsDeviceToken model instead of a JObject and uses only its
        /// DeviceTockenID as the token for GetAllLocations.
        /// </summary>
        [System.Web.Http.HttpPost]
        public Garratix.Web.API.DTO.JsonResponse<Garratix.Web.API.DTO.Doctors.JsonLocation[]> GetAllLocations_Tab([System.Web.Http.FromBody] JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            var nodes = Models.GarratixMapper.Map<Garratix.BusinessLogic.Doctors.Location, Garratix.Web.API.DTO.Doctors.JsonLocation>(IoC.Resolve<IDoctorService>().GetAllLocations(jsonEntityIdsModel.DeviceTockenID));
            return new Garratix.Web.API.DTO.JsonResponse<Garratix.Web.API.DTO.Doctors.JsonLocation[]> { Data = nodes, Success = true };
        }


        /// <summary>
        /// Returns one location by id. For locations whose Code is 4, the reported ParentID is
        /// lifted one level up the hierarchy.
        /// </summary>
        [System.Web.Http.HttpPost]
        public Garratix.Web.API.DTO.JsonResponse<Garratix.Web.API.DTO.Doctors.JsonLocation> GetLocationByID_Resource([System.Web.Http.FromBody] JObject args)
        {
            // A missing or non-numeric "LocationID" makes ToObject throw. This action has no
            // catch, so the error leaves the action.
            int LocationID = args["LocationID"].ToObject<int>();
            Location location = IoC.Resolve<ICmnService>().GetLocationByID_Resource(LocationID);
            // This placeholder is only replaced inside the Code == 4 branch, and it is never read
            // outside that branch.
            Location Ostan = new Location();
           
            // Example: location 50 has Code 4 and ParentID 10. The service is asked about 10 and
            // returns a record whose ParentID is 2, so the response carries ParentID 2.
            // ParentID.Value throws if a Code 4 location has no parent.
            if (location.Code == 4)
            {
               
                Ostan = IoC.Resolve<ICmnService>().GetParentlocationForOstan(location.ParentID.Value);
                // This overwrites the fetched entity before mapping, so only the response sees the
                // lifted parent. Nothing here writes it back through the service.
                location.ParentID = Ostan.ParentID;
            }
                return new Garratix.Web.API.DTO.JsonResponse<Garratix.Web.API.DTO.Doctors.JsonLocation>
                {
                    Data = Models.GarratixMapper.Map<Garratix.BusinessLogic.Doctors.Location, Garratix.Web.API.DTO.Doctors.JsonLocation>(location),
                    Message = "",
                    Success = true
                };
            
        }
        /// <summary>
        /// Looks up a department by "DepartmentID" through ICmnService and maps it to
        /// JsonDepartment. The local is named location but holds a Department.
        /// </summary>
        [System.Web.Http.HttpPost]
        public Garratix.Web.API.DTO.JsonResponse<Garratix.Web.API.DTO.Doctors.JsonDepartment> GetDepartmentByID_Resource([System.Web.Http.FromBody] JObject args)
        {
            int DepartmentID = args["DepartmentID"].ToObject<int>();
            var location = IoC.Resolve<ICmnService>().GetDepartmentByID(DepartmentID);
            return new Garratix.Web.API.DTO.JsonResponse<Garratix.Web.API.DTO.Doctors.JsonDepartment>
            {
                Data = Models.GarratixMapper.Map<Garratix.BusinessLogic.Doctors.Department,Garratix.Web.API.DTO.Doctors.JsonDepartment>(location),
                Message = "",
                Success = true
            };
        }

        /// <summary>
        /// Creates a location and returns its new id in Data. On success, Message carries the
        /// stored Code of the new row.
        /// </summary>
        [System.Web.Http.HttpPost]
        public Garratix.Web.API.DTO.JsonResponse<int> CreateLocation([System.Web.Http.FromBody] JObject args)
        {

            string Name = args["Name"].ToObject<string>();
            // ParentID is nullable, so a JSON null is passed to the service as null. Here
            // ParentCode is an int, while UpdateLocation reads it as byte?.
            int? ParentID = args["ParentID"].ToObject<int?>();
            bool IsActive = args["IsActive"].ToObject<bool>();
            bool IsCapital = args["IsCapital"].ToObject<bool>();
            int ParentCode = args["ParentCode"].ToObject<int>();
            var returnObj = new Garratix.Web.API.DTO.JsonResponse<int>();
            int save = 0;
            try
            {
                
                    // The service signals rejection by returning -1 rather than throwing.
                    save = IoC.Resolve<ICmnService>().CreateLocation(Name, ParentID, IsActive, IsCapital, ParentCode);
                    // On success, the new row is re-read to get its Code. A null Code makes .Value
                    // throw, and the catch then reports that message with Success false.
                    string Code = save == -1 ? "-1" : IoC.Resolve<ICmnService>().GetLocationByID_Resource(save).Code.Value.ToString();
                
                // Example: the service returns 57 and row 57 has Code 3. The result is Success
                // true, Data 57, Message "3". A -1 result gives Success false, Data -1, Message
                // "-1".
                if (save == -1)
                {
                    returnObj.Success = false;
                    returnObj.Message = "-1";
                }
                else
                {
                    returnObj.Success = true;
                }
               
                returnObj.Data = save;
                // This runs on both branches, so it replaces the "-1" set above. On the failure
                // path Code is also "-1", so the visible message is unchanged.
                returnObj.Message = Code.ToString();
                returnObj.HasPermission = true;
            }
            catch (Exception ex)
            {
                // The inner exception is preferred, so the client sees the underlying error
                // message. HasPermission keeps its default here because it is set only inside the
                // try.
                returnObj.Message = (ex.InnerException ?? ex).Message;
                returnObj.Success = false;
            }

            return returnObj;
        }

        /// <summary>
        /// Updates an existing location. As in CreateLocation, a -1 return from the service means
        /// rejection.
        /// </summary>
        [System.Web.Http.HttpPost]
        public Garratix.Web.API.DTO.JsonResponse UpdateLocation([System.Web.Http.FromBody] JObject args)
        {

            int LocationID = args["LocationID"].ToObject<int>();
            string Name = args["Name"].ToObject<string>();
            int? ParentID = args["ParentID"].ToObject<int?>();
            bool IsActive = args["IsActive"].ToObject<bool>();
            bool IsCapital = args["IsCapital"].ToObject<bool>();
            // Read as byte?, so a ParentCode above 255 or below 0 fails the conversion and throws.
            // That throw happens before the try, so no JSON failure response is built for it.
            byte? ParentCode = args["ParentCode"].ToObject<byte?>();

            var save = new Garratix.Web.API.DTO.JsonResponse();

            try
            {

                // A missing or null ParentID is sent to the service as 1. An update without a
                // parent therefore attaches the location under id 1.
                int res = IoC.Resolve<ICmnService>().UpdateLocation(LocationID, Name, ParentID == null ? 1 : ParentID, IsActive, IsCapital, ParentCode);
                if (res == -1)
                {
                    save.Success = false;
                    save.Message = "-1";
                }
                else
                {
                    save.Success = true;
                }
                // HasPermission is set only when the service call returns. An exception leaves it
                // at its default.
                save.HasPermission = true;
            }
            catch (Exception ex)
            {
                save.Message = (ex.InnerException ?? ex).Message;
                save.Success = false;
            }

            return save;
        }

        /// <summary>
        /// Deletes a location by "LocationID". Any exception from the service becomes Success false
        /// with its message.
        /// </summary>
        [System.Web.Http.HttpPost]
        public Garratix.Web.API.DTO.JsonResponse DeleteLocation([System.Web.Http.FromBody] JObject args)
        {

            int LocationID = args["LocationID"].ToObject<int>();
            var save = new Garratix.Web.API.DTO.JsonResponse();
            try
            {
              IoC.Resolve<ICmnService>().DeleteLocation(LocationID);
              save.Success = true;
            }
            catch (Exception ex)
            {
                save.Success = false;
                save.Message = (ex.InnerException ?? ex).Message;
              
            }
            // Unlike the other location writes, HasPermission is set after the try/catch, so it is
            // true on both the success and failure paths.
            save.HasPermission = true;
            return save;
        }

        /// <summary>
        /// The "locationIds" string is run through BaseStatic.ReplaceFunction before it reaches the
        /// service. The same preprocessing is applied to the name and Hamayesh id searches.
        /// </summary>
        [System.Web.Http.HttpPost]
        public Garratix.Web.API.DTO.JsonResponse<Garratix.Web.API.DTO.Doctors.JsonLocation[]> GetLocationsByIds([System.Web.Http.FromBody] JObject args)
        {
             string locationIds = args["locationIds"].ToObject<string>();
            var nodes = Models.GarratixMapper.Map<Garratix.BusinessLogic.Doctors.Location, Garratix.Web.API.DTO.Doctors.JsonLocation>(IoC.Resolve<IDoctorService>().GetAllLocationsByIds(BaseStatic.ReplaceFunction(locationIds)));
            return new Garratix.Web.API.DTO.JsonResponse<Garratix.Web.API.DTO.Doctors.JsonLocation[]> { Data = nodes, Success = true };
        }

        /// <summary>
        /// Fetches one DoreMaly record by id and maps it to JsonDoreMaly.
        /// </summary>
        [System.Web.Http.HttpPost]
        public Garratix.Web.API.DTO.JsonResponse<JsonDoreMaly> GetDoreMalyByID([System.Web.Http.FromBody] JObject args)
        {
            int DoreMalyID = args["DoreMalyID"].ToObject<int>();
            DorehMaly dormaly = IoC.Resolve<ICmnService>().GetDoreMalyByID(DoreMalyID);
            // The freshly constructed instance is discarded, because the next line replaces it
            // with the mapper's result.
            JsonDoreMaly jsonDormaly = new JsonDoreMaly();
            jsonDormaly = Models.GarratixMapper.Map<DorehMaly, JsonDoreMaly>(dormaly);
            return new Garratix.Web.API.DTO.JsonResponse<JsonDoreMaly>
            {
                Data = jsonDormaly,
                Success = true
            };
        }

        /// <summary>
        /// Builds a flat node list for a tree view. One synthetic root with EntityID "R0" is added,
        /// and every top-level node is re-parented to it.
        /// </summary>
        [System.Web.Http.HttpPost]
        public Garratix.Web.API.DTO.JsonResponse<Garratix.Web.API.DTO.Cmn.JsonTreeNode[]> GetDoremalyTree_Resource()
        {
            var save = new Garratix.Web.API.DTO.JsonResponse<Garratix.Web.API.DTO.Cmn.JsonTreeNode[]>();
            // The mapping callback changes only null ParentIDs to "R0". Nodes that already have a
            // parent keep it, so the existing hierarchy stays intact under the new root.
            var nodes = Models.GarratixMapper.Map<Garratix.BusinessLogic.Cmn.DorehMalyTreeNode, Garratix.Web.API.DTO.Cmn.JsonTreeNode>(IoC.Resolve<ICmnService>().GetDoremalyTree_Resource(), (src, dst) => { dst.ParentID = dst.ParentID == null ? "R0" : dst.ParentID; });
            // The array grows by exactly one slot, and the root is written into that last slot.
            // Example: three mapped nodes, two of them top-level, give four entries. Those two
            // point at "R0", and the root sits at index 3 with ParentID null.
            System.Array.Resize<Garratix.Web.API.DTO.Cmn.JsonTreeNode>(ref nodes, nodes.Length + 1);
            nodes[nodes.GetUpperBound(0)] = new Garratix.Web.API.DTO.Cmn.JsonTreeNode() { ParentID = null, EntityID = "R0", FullText = "دوره ی مالی", Text = "دوره ی مالی" };
            save.Data = nodes;
            save.HasPermission = true;

            save.Success = true;
            return save;
        }


        /// <summary>
        /// Same root-wrapping scheme as GetDoremalyTree_Resource, applied to the Grade tree with
        /// its own root label.
        /// </summary>
        [System.Web.Http.HttpPost]
        public Garratix.Web.API.DTO.JsonResponse<Garratix.Web.API.DTO.Cmn.JsonTreeNode[]> GetGrade_Resource()
        {

            var save = new Garratix.Web.API.DTO.JsonResponse<Garratix.Web.API.DTO.Cmn.JsonTreeNode[]>();
            // Top-level Grade nodes get ParentID "R0" so they hang under the root appended below.
            var nodes = Models.GarratixMapper.Map<Garratix.BusinessLogic.Cmn.GradeTreeNode, Garratix.Web.API.DTO.Cmn.JsonTreeNode>(IoC.Resolve<ICmnService>().GetGrade_Resource(), (src, dst) => { dst.ParentID = dst.ParentID == null ? "R0" : dst.ParentID; });
            System.Array.Resize<Garratix.Web.API.DTO.Cmn.JsonTreeNode>(ref nodes, nodes.Length + 1);
            nodes[nodes.GetUpperBound(0)] = new Garratix.Web.API.DTO.Cmn.JsonTreeNode() { ParentID = null, EntityID = "R0", FullText = "رتبه", Text = "رتبه" };
            save.Data = nodes;
            save.HasPermission = true;

            save.Success = true;
            return save;
        }


        /// <summary>
        /// Filters the Hamayesh tree by name and a date range, then wraps the result under the same
        /// kind of "R0" root.
        /// </summary>
        [System.Web.Http.HttpPost]
        public Garratix.Web.API.DTO.JsonResponse<Garratix.Web.API.DTO.Cmn.JsonTreeNode[]> GetHamayesh_Resource([System.Web.Http.FromBody] JObject args)
        {
            string HamayeshName = args["Name"].ToObject<string>();
            string DateFromStr = args["StartDateIDStr"].ToObject<string>();
            string DateToStr = args["EndDateIDStr"].ToObject<string>();
            var save = new Garratix.Web.API.DTO.JsonResponse<Garratix.Web.API.DTO.Cmn.JsonTreeNode[]>();
            // The incoming date strings are turned into nullable date ids by
            // IDoctorService.GetShamsiDateID. These ids, not the raw strings, are what the
            // Hamayesh query receives.
            int? startDate = IoC.Resolve<IDoctorService>().GetShamsiDateID(DateFromStr);
            int? endDate = IoC.Resolve<IDoctorService>().GetShamsiDateID(DateToStr);
            // The name is passed as received, without ReplaceFunction. Top-level results are
            // re-parented to "R0".
            var nodes = Models.GarratixMapper.Map<Garratix.BusinessLogic.Cmn.HamayeshTreeNode, Garratix.Web.API.DTO.Cmn.JsonTreeNode>(IoC.Resolve<ICmnService>().GetHamayesh_Resource(HamayeshName, startDate, endDate), (src, dst) => { dst.ParentID = dst.ParentID == null ? "R0" : dst.ParentID; });

            // One extra slot holds the root node. It is present even when the filter matches
            // nothing, so an empty search returns just the root.
            System.Array.Resize<Garratix.Web.API.DTO.Cmn.JsonTreeNode>(ref nodes, nodes.Length + 1);
            nodes[nodes.GetUpperBound(0)] = new Garratix.Web.API.DTO.Cmn.JsonTreeNode() { ParentID = null, EntityID = "R0", FullText = "همایش", Text = "همایش" };
            save.Data = nodes;
            save.HasPermission = true;

            save.Success = true;
            return save;
        }

        /// <summary>
        /// Creates a DoreMaly from a name and two integer date bounds, returning the new id in
        /// Data.
        /// </summary>
        [System.Web.Http.HttpPost]
        public Garratix.Web.API.DTO.JsonResponse<int> CreateDoreMaly([System.Web.Http.FromBody] JObject args)
        {

            string DoreMalyName = args["DoreMalyName"].ToObject<string>();
            int AzTarikh = args["AzTarikh"].ToObject<int>();
            int TaTarikh = args["TaTarikh"].ToObject<int>();
            var save = new Garratix.Web.API.DTO.JsonResponse<int>();
            
            // The permission check runs before the service is called and uses a fixed URL string
            // for this action. It reads the current user from GarratixContext.
            if (IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/CreateDoremaly") == false)
            {
                // A denied call still reports Success true. Clients have to test HasPermission to
                // tell a refusal apart from a completed create.
                save.Success = true;
                save.HasPermission = false;
                return save;
            }
            try
            {
                int rt = IoC.Resolve<ICmnService>().CreateDoreMaly(DoreMalyName, AzTarikh, TaTarikh);
                save.Success = true;
                save.HasPermission = true;
                save.Data = rt;
            }
            catch (Exception ex)
            {
                // Service failures are reported with Success false. HasPermission is not set on
                // this path.
                save.Message = (ex.InnerException ?? ex).Message;
                save.Success = false;
            }

            return save;
        }


        /// <summary>
        /// Deletes a DoreMaly by id after the same URL-based permission check, using the delete URL
        /// string.
        /// </summary>
        [System.Web.Http.HttpPost]
        public Garratix.Web.API.DTO.JsonResponse<int> DeleteDoreMaly([System.Web.Http.FromBody] JObject args)
        {

            int DoreMalyID = args["DoreMalyID"].ToObject<int>();
            var save = new Garratix.Web.API.DTO.JsonResponse<int>();
            // On refusal the method returns before any service call, with Success true and
            // HasPermission false.
            if (IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/DeleteDoremaly") == false)            {
                save.Success = true;
                save.HasPermission = false;
                return save;
            }
            try
            {
                IoC.Resolve<ICmnService>().DeleteDoreMaly(DoreMalyID);

                save.Success = true;
                save.HasPermission = true;
            }
            catch (Exception ex)
            {
                // Unlike CreateDoreMaly and UpdateDoreMaly, this catch sets HasPermission to true.
                // A failed delete by a permitted user is reported that way.
                save.Message = (ex.InnerException ?? ex).Message;
                save.Success = false;
                save.HasPermission = true;
            }
            return save;
        }

        /// <summary>
        /// Updates name and date bounds of an existing DoreMaly. It is guarded by the update URL
        /// permission.
        /// </summary>
        [System.Web.Http.HttpPost]
        public Garratix.Web.API.DTO.JsonResponse UpdateDoreMaly([System.Web.Http.FromBody] JObject args)
        {

            int DoreMalyID = args["DoreMalyID"].ToObject<int>();
            string DoreMalyName = args["DoreMalyName"].ToObject<string>();
            int AzTarikh = args["AzTarikh"].ToObject<int>();
            int TaTarikh = args["TaTarikh"].ToObject<int>();

            var save = new Garratix.Web.API.DTO.JsonResponse();
            // A user without this permission gets Success true and HasPermission false, and no
            // update is attempted.
            if (IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/UpdateDoremaly") == false)

            {
                save.Success = true;
                save.HasPermission = false;
                return save;
            }
            try
           {

                // HasPermission and Success are set only after the service returns. An exception
                // skips both and is reported in the catch.
                IoC.Resolve<ICmnService>().UpdateDoreMaly(DoreMalyID, DoreMalyName, AzTarikh, TaTarikh);
                save.HasPermission = true;
                save.Success = true;
            }
            catch (Exception ex)
            {
                save.Message = (ex.InnerException ?? ex).Message;
                save.Success = false;
            }

            return save;
        }



        /// <summary>
        /// Returns all province locations from IDoctorService. There is no input and no error
        /// handling.
        /// </summary>
        [System.Web.Http.HttpPost]
        public Garratix.Web.API.DTO.JsonResponse<Garratix.Web.API.DTO.Doctors.JsonLocation[]> GetAllProvinceLocations()
        {

            var nodes = Models.GarratixMapper.Map<Garratix.BusinessLogic.Doctors.Location, Garratix.Web.API.DTO.Doctors.JsonLocation>(IoC.Resolve<IDoctorService>().GetAllProvinceLocations());


            return new Garratix.Web.API.DTO.JsonResponse<Garratix.Web.API.DTO.Doctors.JsonLocation[]> { Data = nodes, Success = true };

        }


        /// <summary>
        /// Searches locations by "name". The name is preprocessed with BaseStatic.ReplaceFunction
        /// before the search.
        /// </summary>
        [System.Web.Http.HttpPost]
        public Garratix.Web.API.DTO.JsonResponse<Garratix.Web.API.DTO.Doctors.JsonLocation[]> GetAllLocationsByName([System.Web.Http.FromBody] JObject args)
        {

            string name = args["name"].ToObject<string>();
         
            var save = new Garratix.Web.API.DTO.JsonResponse<Garratix.Web.API.DTO.Doctors.JsonLocation[]>();
            var nodes = Models.GarratixMapper.Map<Garratix.BusinessLogic.Doctors.Location, Garratix.Web.API.DTO.Doctors.JsonLocation>(IoC.Resolve<IDoctorService>().GetAllLocationsByName(BaseStatic.ReplaceFunction(name)));


            save.Data = nodes;
            save.Success = true;
            return save;

        }


        /// <summary>
        /// Returns all VLocation rows mapped to JsonVLocation. This is a different entity and DTO
        /// from the Location endpoints above.
        /// </summary>
        [System.Web.Http.HttpPost]
        public Garratix.Web.API.DTO.JsonResponse<Garratix.Web.API.DTO.Doctors.JsonVLocation[]> GetAllVLocations()
        {

            var save = new Garratix.Web.API.DTO.JsonResponse<Garratix.Web.API.DTO.Doctors.JsonVLocation[]>();
            var nodes = Models.GarratixMapper.Map<Garratix.BusinessLogic.Doctors.VLocation, Garratix.Web.API.DTO.Doctors.JsonVLocation>(IoC.Resolve<IDoctorService>().GetAllVLocations());
            save.Data = nodes;

            save.Success = true;
            return save;

        }

        /// <summary>
        /// Returns the VLocation rows that IDoctorService.GetAllProvinceCityVLocations selects,
        /// using the same mapping as GetAllVLocations.
        /// </summary>
        [System.Web.Http.HttpPost]
        public Garratix.Web.API.DTO.JsonResponse<Garratix.Web.API.DTO.Doctors.JsonVLocation[]> GetAllProvinceCityVLocations()
        {

            var nodes = Models.GarratixMapper.Map<Garratix.BusinessLogic.Doctors.VLocation, Garratix.Web.API.DTO.Doctors.JsonVLocation>(IoC.Resolve<IDoctorService>().GetAllProvinceCityVLocations());


            return new Garratix.Web.API.DTO.JsonResponse<Garratix.Web.API.DTO.Doctors.JsonVLocation[]> { Data = nodes, Success = true };

        }


        /// <summary>
        /// Passes the raw "Codes" string straight to ICmnService.GetLocationByCode, without
        /// ReplaceFunction. The result is mapped to JsonLocationCode, a DTO type separate from
        /// JsonLocation.
        /// </summary>
        [System.Web.Http.HttpPost]
        public Garratix.Web.API.DTO.JsonResponse<Garratix.API.DTO.Doctors.JsonLocationCode[]> GetLocationByCode([System.Web.Http.FromBody] JObject args)
        {
            string Codes = args["Codes"].ToObject<string>();
            var nodes = Models.GarratixMapper.Map<Garratix.BusinessLogic.Doctors.LocationCode, Garratix.API.DTO.Doctors.JsonLocationCode>(IoC.Resolve<ICmnService>().GetLocationByCode(Codes));
            return new Garratix.Web.API.DTO.JsonResponse<Garratix.API.DTO.Doctors.JsonLocationCode[]> { Data = nodes, Success = true };

        }


        /// <summary>
        /// Returns every Hamayesh from IDoctorService as a flat JsonHamayesh array, not as a tree.
        /// </summary>
        [System.Web.Http.HttpPost]
        public Garratix.Web.API.DTO.JsonResponse<Garratix.Web.API.DTO.Doctors.JsonHamayesh[]> GetAllHamayeshs()
        {

            var save = new Garratix.Web.API.DTO.JsonResponse<Garratix.Web.API.DTO.Doctors.JsonHamayesh[]>();
            var nodes = Models.GarratixMapper.Map<Garratix.BusinessLogic.Doctors.Hamayesh, Garratix.Web.API.DTO.Doctors.JsonHamayesh>(IoC.Resolve<IDoctorService>().GetAllHamayeshs());

            save.Data = nodes;

            save.Success = true;
            return save;

        }


        /// <summary>
        /// Looks up Hamayesh records by an id string that is first passed through
        /// BaseStatic.ReplaceFunction, as in GetLocationsByIds.
        /// </summary>
        [System.Web.Http.HttpPost]
        public Garratix.Web.API.DTO.JsonResponse<Garratix.Web.API.DTO.Doctors.JsonHamayesh[]> GetAllHamayeshsByIds([System.Web.Http.FromBody] JObject args)
        {
            string hamayeshsIds = args["hamayeshsIds"].ToObject<string>();
            var nodes = Models.GarratixMapper.Map<Garratix.BusinessLogic.Doctors.Hamayesh, Garratix.Web.API.DTO.Doctors.JsonHamayesh>(IoC.Resolve<IDoctorService>().GetAllHamayeshsByIds(BaseStatic.ReplaceFunction(hamayeshsIds)));
            return new Garratix.Web.API.DTO.JsonResponse<Garratix.Web.API.DTO.Doctors.JsonHamayesh[]> { Data = nodes, Message = "", Success = true };
        }

        /// <summary>
        /// Searches Hamayesh records by "name" after ReplaceFunction preprocessing. This differs
        /// from GetHamayesh_Resource, which passes its name through unchanged.
        /// </summary>
        [System.Web.Http.HttpPost]
        public Garratix.Web.API.DTO.JsonResponse<Garratix.Web.API.DTO.Doctors.JsonHamayesh[]> GetAllHamayeshsByName([System.Web.Http.FromBody] JObject args)
        {

            string name = args["name"].ToObject<string>();
            var nodes = Models.GarratixMapper.Map<Garratix.BusinessLogic.Doctors.Hamayesh, Garratix.Web.API.DTO.Doctors.JsonHamayesh>(IoC.Resolve<IDoctorService>().GetAllHamayeshsByName(BaseStatic.ReplaceFunction(name)));
            return new Garratix.Web.API.DTO.JsonResponse<Garratix.Web.API.DTO.Doctors.JsonHamayesh[]> { Data = nodes, Success = true };
        }



    }
}
