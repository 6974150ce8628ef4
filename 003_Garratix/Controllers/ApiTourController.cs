/*
 * Exposes tour administration as POST-only Web API actions. Most actions read their arguments from
 * a JSON body by key, resolve ITourService through IoC (DeleteTour also uses IUserService, and
 * CreateTourVisitSubTour uses ICmnService), and wrap the result in a JsonResponse envelope with
 * Success, HasPermission, Data and sometimes Message or TotalCount. Read actions map business
 * entities to Json DTO arrays through GarratixMapper, some with a callback that fills display
 * fields the plain mapping does not. Write actions pass scalar values and client-built data
 * strings straight to the service, and several echo TourVisitSubTourID back as a string in Data.
 * The using aliases bind JsonTourVisitPubProduct, JsonTourPackUser and JsonTreeNode to the Web.API
 * DTO namespaces so those short names resolve to those types.
 */
using Garratix.API.DTO.Cmn;
using Garratix.API.DTO.Profile;
using Garratix.API.DTO.Tours;
using Garratix.BusinessLogic;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.BusinessLogic.Tours;
using Garratix.BusinessLogic.Profile;
using Garratix.Controllers.Filters;
using Garratix.Models;
using Garratix.Web.API.DTO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;
using JsonTourVisitPubProduct = Garratix.Web.API.DTO.Tours.JsonTourVisitPubProduct;
using JsonTourPackUser = Garratix.Web.API.DTO.Tours.JsonTourPackUser;
using JsonTreeNode = Garratix.Web.API.DTO.Cmn.JsonTreeNode;

namespace Garratix.Controllers
{
    /// <summary>
    /// The SessionTimeout filter on the class applies to every action below. Bodies are read with
    /// args[key].ToObject, and JObject's indexer yields null for an absent key, so a missing
    /// required key raises a NullReferenceException before any service call. Only keys read with ?.
    /// fall back to a default.
    /// </summary>
    [SessionTimeout]
    public class ApiTourController : ApiController
    {
        #region Read
        /// <summary>
        /// Takes no body and lists every sub-tour type the service returns, mapped one-to-one into
        /// JsonSubTourType. HasPermission is set to true without a permission check, as in most
        /// actions here.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonSubTourType[]> GetAllSubTourType()
        {
            JsonResponse<JsonSubTourType[]> response = new JsonResponse<JsonSubTourType[]>();
            var query = IoC.Resolve<ITourService>().GetAllSubTour();
            JsonSubTourType[] data = GarratixMapper.Map<SubTourType, JsonSubTourType>(query);
            response.Data = data;
            response.HasPermission = true;
            response.Success = true;
            return response;
        }

        /// <summary>
        /// Returns the pack info rows for one sub-tour as JsonAllTourPackInfo. Service exceptions
        /// are not caught here, so they leave through the Web API pipeline instead of coming back
        /// as a JsonResponse with Success false.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonAllTourPackInfo[]> GetAllTourPackInfoByTourVisitSubTourID([FromBody] JObject args)
        {
            int TourVisitSubTourID = args["TourVisitSubTourID"].ToObject<Int32>();
            JsonResponse<JsonAllTourPackInfo[]> response = new JsonResponse<JsonAllTourPackInfo[]>();
            var query = IoC.Resolve<ITourService>().GetAllTourPackInfoByTourVisitSubTourID(TourVisitSubTourID);
            JsonAllTourPackInfo[] data = GarratixMapper.Map<AllTourPackInfo, JsonAllTourPackInfo>(query);
            response.Data = data;
            response.HasPermission = true;
            response.Success = true;
            return response;    
        }

        /// <summary>
        /// Reads the lower-camel key "tourID", as DeleteTour does, while other actions use
        /// "TourID". The JObject indexer lookup is case-sensitive, so clients must send the exact
        /// casing each action reads.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonTour_Detail[]> GetTourDetail([FromBody] JObject args)
        {
            int tourID = args["tourID"].ToObject<Int32>();
            JsonResponse<JsonTour_Detail[]> response = new JsonResponse<JsonTour_Detail[]>();
            var query = IoC.Resolve<ITourService>().GetTourDetail(tourID);
            JsonTour_Detail[] data = GarratixMapper.Map<Tour_Detail, JsonTour_Detail>(query);
            response.Data = data;
            response.HasPermission = true;
            response.Success = true;
            return response;    
        }

        /// <summary>
        /// Returns the CheckSubTour_AllPacks rows for a sub-tour, using the same read, map and wrap
        /// steps as GetAllTourPackInfoByTourVisitSubTourID.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonCheckSubTour_AllPacks[]> CheckSubTour_AllPacks([FromBody] JObject args)
        {
            int TourVisitSubTourID = args["TourVisitSubTourID"].ToObject<Int32>();
            JsonResponse<JsonCheckSubTour_AllPacks[]> response = new JsonResponse<JsonCheckSubTour_AllPacks[]>();
            var query = IoC.Resolve<ITourService>().CheckSubTour_AllPacks(TourVisitSubTourID);
            JsonCheckSubTour_AllPacks[] data = GarratixMapper.Map<CheckSubTour_AllPacks, JsonCheckSubTour_AllPacks>(query);
            response.Data = data;
            response.HasPermission = true;
            response.Success = true;
            return response; 
        }
        #endregion Read

        #region Delete

        /// <summary>
        /// Deletes one tour after checking the current user's permission for the hard-coded URL
        /// "/WebAPI/ApiTour/DeleteTour". The check is keyed by that literal string, so renaming the
        /// route does not change which permission is tested.
        /// </summary>
        [HttpPost]
        public JsonResponse DeleteTour([FromBody] JObject args)
        {
            int tourID = args["tourID"].ToObject<Int32>();
            JsonResponse response = new JsonResponse();

            // A denied user gets Success true with HasPermission false and nothing is deleted.
            // Callers must therefore test HasPermission, not Success alone, to tell a refusal
            // apart from a completed delete.
            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiTour/DeleteTour"))
            {
                response.Success = true;
                response.HasPermission = false;
                return response;
            }
            // Only the service call is guarded. A failed delete yields Success false with
            // HasPermission true, while a bad tourID in the body fails before this try is reached.
            try
            {
                // Runs only after the permission check has passed. A failure here is reported in
                // the response below rather than being thrown to the client.
                IoC.Resolve<ITourService>().DeleteTour(tourID);
                response.Success = true;
                response.HasPermission = true;
            }
            catch (Exception ex)
            {
                response.Success = false;
                response.HasPermission = true;
                // Uses the inner exception's message when there is one, looking only one level
                // deep, and otherwise the outer message. For example, a wrapper exception whose
                // inner message is "X" gives Message "X".
                response.Message = ex.InnerException?.Message ?? ex.Message;
            }          
            return response;
        }
        #endregion Delete

        #region Create
        /// <summary>
        /// Searches tours page by page. The Str_ filter values are passed as strings exactly as
        /// received, and the result object also carries TotalCount, which is copied so the client
        /// can page. HasPermission is not set here, so it keeps its JsonResponse default.
        /// </summary>
        [HttpPost()]
        public JsonResponse<JsonTourSearch[]> TourSearch([FromBody] JObject args)
        {
            string Str_UserID = args["Str_UserID"].ToObject<String>();
            string Str_PubProductID = args["Str_PubProductID"].ToObject<String>();
            string Str_ProductID = args["Str_ProductID"].ToObject<String>();
            string Str_SkillID = args["Str_SkillID"].ToObject<String>();
            string Str_SubTourTypeID = args["Str_SubTourTypeID"].ToObject<String>();
            string Str_InsertUserID = args["Str_InsertUserID"].ToObject<String>();
            string Tour_Name = args["Tour_Name"].ToObject<String>();
            byte TourIsActive = args["TourIsActive"].ToObject<byte>();
            int StartDateID = args["StartDateID"].ToObject<Int32>();
            int EndDateID = args["EndDateID"].ToObject<Int32>();
            // The service call passes StartIndex before RecordNum, the reverse of the order they
            // are read here. Keep the argument positions, not this read order, in step with
            // TourSearch's signature.
            int RecordNum = args["RecordNum"].ToObject<Int32>();
            int StartIndex = args["StartIndex"].ToObject<Int32>();

            var query = IoC.Resolve<ITourService>().TourSearch(Str_UserID, Str_PubProductID, Str_ProductID, Str_SkillID, Str_SubTourTypeID, Str_InsertUserID, Tour_Name, TourIsActive, StartDateID, EndDateID, StartIndex, RecordNum);
            var data = GarratixMapper.Map<TourSearch, JsonTourSearch>(query);
            JsonResponse<JsonTourSearch[]> response = new JsonResponse<JsonTourSearch[]>();
            response.Data = data;
            response.TotalCount = query.TotalCount;
            response.Success = true;
            return response;
        }

        /// <summary>
        /// Creates a tour and returns the service's int result in Data. The dates and WorkDayNum
        /// travel as strings that the controller does not parse.
        /// </summary>
        [HttpPost]
        public JsonResponse<int> CreateTour([FromBody] JObject args)
        {
            string Name = args["Name"].ToObject<String>();
            string StartDateID = args["StartDateID"].ToObject<String>();
            string EndDateID = args["EndDateID"].ToObject<String>();
            string WorkDayNum = args["WorkDayNum"].ToObject<String>();
            bool IsActive = args["IsActive"].ToObject<Boolean>();
            // An absent IsOverDraftEnabled key defaults to true here. UpdateTour instead requires
            // the key, and UpdateTourVisitPubProduct defaults it to false.
            bool IsOverDraftEnabled = args["IsOverDraftEnabled"]?.ToObject<Boolean>() ?? true;
            string TourDesc = args["TourDesc"].ToObject<String>();

            JsonResponse<int> response = new JsonResponse<int>();
            var data = IoC.Resolve<ITourService>().CreateTour(Name, StartDateID, EndDateID, WorkDayNum, IsActive, IsOverDraftEnabled, TourDesc);
            response.Data = data;
            response.HasPermission = true;
            response.Success = true;
            return response;
        }

        /// <summary>
        /// Assigns the users listed in UserIDs to a tour. Any exception becomes Success false with
        /// no Message, so the client only learns that the call failed.
        /// </summary>
        [HttpPost]
        public JsonResponse CreateTourUserPubProduct([FromBody] JObject args)
        {
            string UserIDs = args["UserIDs"].ToObject<String>();
            int TourID = args["TourID"].ToObject<Int32>();

            JsonResponse response = new JsonResponse();

            try
            {
                // UserIDs is a single string passed through unparsed, so its format is whatever
                // CreateTourUserPubProduct accepts.
                IoC.Resolve<ITourService>().CreateTourUserPubProduct(UserIDs, TourID);
                response.Success = true;

            }
            catch (Exception)
            {
                response.Success = false;
            }
            response.HasPermission = true;
            return response;
        }

        /// <summary>
        /// Returns a tour's user and public product rows filtered by TourSubTourTypeID, mapped to
        /// JsonGetTourUserPubProduct.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonGetTourUserPubProduct[]> GetTourUserPubProduct([FromBody] JObject args)
        {
            int TourID = args["TourID"].ToObject<Int32>();
            int TourSubTourTypeID = args["TourSubTourTypeID"].ToObject<Int32>();
            JsonResponse<JsonGetTourUserPubProduct[]> response = new JsonResponse<JsonGetTourUserPubProduct[]>();
            var query = IoC.Resolve<ITourService>().GetTourUserPubProduct(TourID, TourSubTourTypeID);
            JsonGetTourUserPubProduct[] data = GarratixMapper.Map<GetTourUserPubProduct, JsonGetTourUserPubProduct>(query);
            response.Data = data;
            response.HasPermission = true;
            response.Success = true;
            return response;
        }

        /// <summary>
        /// GetTourPackDetail_Doctor and GetTourPackDetail_Darokhane read the same two keys and map
        /// to the same JsonTourPack_Detail shape. They differ only in which service method produces
        /// the rows.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonTourPack_Detail[]> GetTourPackDetail_Doctor([FromBody] JObject args)
        {
            int TourVisitSubTourID = args["TourVisitSubTourID"].ToObject<Int32>();
            int TourVisitPackNum = args["TourVisitPackNum"].ToObject<Int32>();
            JsonResponse<JsonTourPack_Detail[]> response = new JsonResponse<JsonTourPack_Detail[]>();
            var query = IoC.Resolve<ITourService>().GetTourPackDetail_Doctor(TourVisitSubTourID, TourVisitPackNum);
            JsonTourPack_Detail[] data = GarratixMapper.Map<TourPack_Detail, JsonTourPack_Detail>(query);
            response.Data = data;
            response.HasPermission = true;
            response.Success = true;
            return response;
        }

        /// <summary>
        /// Same steps as GetTourPackDetail_Doctor, but the rows come from
        /// GetTourPackDetail_Darokhane.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonTourPack_Detail[]> GetTourPackDetail_Darokhane([FromBody] JObject args)
        {
            int TourVisitSubTourID = args["TourVisitSubTourID"].ToObject<Int32>();
            int TourVisitPackNum = args["TourVisitPackNum"].ToObject<Int32>();
            JsonResponse<JsonTourPack_Detail[]> response = new JsonResponse<JsonTourPack_Detail[]>();
            var query = IoC.Resolve<ITourService>().GetTourPackDetail_Darokhane(TourVisitSubTourID, TourVisitPackNum);
            JsonTourPack_Detail[] data = GarratixMapper.Map<TourPack_Detail, JsonTourPack_Detail>(query);
            response.Data = data;
            response.HasPermission = true;
            response.Success = true;
            return response;
        }

        /// <summary>
        /// Sets a sub-tour's status to StatusValue. Errors come back as Success false with the
        /// inner-or-outer exception message, and HasPermission is true in both branches.
        /// </summary>
        [HttpPost]
        public JsonResponse UpdateTourStatus([FromBody] JObject args)
        {
            int TourVisitSubTourID = args["TourVisitSubTourID"].ToObject<Int32>();
            byte StatusValue = args["StatusValue"].ToObject<Byte>();

            JsonResponse response = new JsonResponse();


            try
            {
                IoC.Resolve<ITourService>().UpdateTourStatus(TourVisitSubTourID, StatusValue);
                response.HasPermission = true;
                response.Success = true;
            }
            catch (Exception ex)
            {

                response.Success = false;
                response.Message = ex.InnerException?.Message ?? ex.Message;
                response.HasPermission = true;
            }
            return response;
        }

        /// <summary>
        /// Returns the service's GetTourStatusByTourVisitSubTourID object directly as Data with no
        /// mapper step, so the client receives whatever that business type serializes to. Unlike
        /// the catch blocks that prefer the inner message, this one reports only ex.Message.
        /// </summary>
        [HttpPost]
        public JsonResponse<GetTourStatusByTourVisitSubTourID> GetTourStatus([FromBody] JObject args)
        {
            int TourVisitSubTourID = args["TourVisitSubTourID"].ToObject<Int32>();
            JsonResponse<GetTourStatusByTourVisitSubTourID> response = new JsonResponse<GetTourStatusByTourVisitSubTourID>();
            try
            {
                var query = IoC.Resolve<ITourService>().GetTourStatus(TourVisitSubTourID);
                response.HasPermission = true;
                response.Success = true;
                response.Data = query;
            }
            catch (Exception ex)
            {

                response.Success = false;
                response.Message = ex.Message;
                response.HasPermission = true;
            }

            return response;
        }

        /// <summary>
        /// Maps every status row of a tour into JsonGetTourStatusByTourID.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonGetTourStatusByTourID[]> GetTourStatusByTourID([FromBody] JObject args)
        {
            int TourID = args["TourID"].ToObject<Int32>();
            JsonResponse<JsonGetTourStatusByTourID[]> response = new JsonResponse<JsonGetTourStatusByTourID[]>();
            var query = IoC.Resolve<ITourService>().GetTourStatusByTourID(TourID);
            JsonGetTourStatusByTourID[] data = GarratixMapper.Map<GetTourStatusByTourID, JsonGetTourStatusByTourID>(query);
            response.Data = data;
            response.HasPermission = true;
            response.Success = true;
            return response;
        }

        /// <summary>
        /// Returns a pack's public products for one grade. The mapper callback builds a display
        /// name that the plain field mapping does not provide.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonTourVisitPubProduct[]> GetTourVisitPubProductPerGrade([FromBody] JObject args)
        {
            int TourVisitSubTourID = args["TourVisitSubTourID"].ToObject<Int32>();
            int TourVisitPackNum = args["TourVisitPackNum"].ToObject<Int32>();
            int GradeID = args["GradeID"].ToObject<Int32>();
            JsonResponse<JsonTourVisitPubProduct[]> response = new JsonResponse<JsonTourVisitPubProduct[]>();
            var query = IoC.Resolve<ITourService>().GetTourVisitPubProduct(TourVisitSubTourID, TourVisitPackNum, GradeID);
            JsonTourVisitPubProduct[] data = GarratixMapper.Map<TourVisitPubProduct, JsonTourVisitPubProduct>(query, (src, dst) =>
             {
                 // Joins the product type's PubProductTypeFullText and the product Name with " -
                 // ", so type text "A" and name "B" give "A - B". A row without NpPubProduct gets
                 // null instead.
                 dst.PubProductName = src.NpPubProduct == null ? null : src.NpPubProduct.NpPubProductType.PubProductTypeFullText + " - " + src.NpPubProduct.Name;
             });
            response.Data = data;
            response.HasPermission = true;
            response.Success = true;
            return response;
        }


        /// <summary>
        /// Updates a tour's fields in one call. IsOverDraftEnabled is required here, so a body that
        /// omits it throws while being read, and service errors are not caught.
        /// </summary>
        [HttpPost]
        public JsonResponse UpdateTour([FromBody] JObject args)
        {
            int TourID = args["TourID"].ToObject<Int32>();
            string Name = args["Name"].ToObject<String>();
            string StartDateID = args["StartDateID"].ToObject<String>();
            string EndDateID = args["EndDateID"].ToObject<String>();
            string WorkDayNum = args["WorkDayNum"].ToObject<String>();
            bool IsActive = args["IsActive"].ToObject<Boolean>();
            bool IsOverDraftEnabled = args["IsOverDraftEnabled"].ToObject<Boolean>();
            string TourDesc = args["TourDesc"].ToObject<String>();

            JsonResponse response = new JsonResponse();
            IoC.Resolve<ITourService>().UpdateTour(TourID, Name, StartDateID, EndDateID, WorkDayNum, IsActive, IsOverDraftEnabled, TourDesc);
            response.HasPermission = true;
            response.Success = true;
            return response;
        }

        /// <summary>
        /// Creates a sub-tour under TourID and returns the service result as a string in Data.
        /// </summary>
        [HttpPost]
        public JsonResponse CreateTourVisitSubTour([FromBody] JObject args)
        {
            int SubTourTypeID = args["SubTourTypeID"].ToObject<Int32>();
            short AccLevel = args["AccLevel"].ToObject<Int16>();
            int TotalVisitNum = args["TotalVisitNum"].ToObject<Int32>();
            int TourID = args["TourID"].ToObject<Int32>();
            string KhataDarsad = args["KhataDarsad"].ToObject<String>();
            byte StatusTypeDfnID = args["StatusTypeDfnID"].ToObject<Byte>();

            JsonResponse response = new JsonResponse();
            // StatusTypeDfnID is used as the value number of the lookup. The definition at path
            // "Dfn\TourStatus" supplies a DfnID, Convert.ToInt32 turns it into an int, and
            // GetTourStatusTypeByValNum maps the pair to the id passed to CreateTourVisitSubTour.
            int SubTourIDStatusTypeDfnID = IoC.Resolve<ICmnService>().GetTourStatusTypeByValNum(StatusTypeDfnID, Convert.ToInt32(IoC.Resolve<ICmnService>().GetDefinitionByPath("Dfn\\TourStatus").DfnID));
            response.Data = IoC.Resolve<ITourService>().CreateTourVisitSubTour(SubTourTypeID, AccLevel, TotalVisitNum, KhataDarsad, TourID, SubTourIDStatusTypeDfnID).ToString();
            response.HasPermission = true;
            response.Success = true;
            return response;
        }

        /// <summary>
        /// Saves pack-user assignments for a sub-tour from the client-built strDataTblPackUser
        /// string, forwarding setDefaultValuesForTourPackUsers as received. Data echoes
        /// TourVisitSubTourID.
        /// </summary>
        [HttpPost]
        public JsonResponse CreateTourPackUser([FromBody] JObject args)
        {
            string strDataTblPackUser = args["strDataTblPackUser"].ToObject<String>();
            int SubTourTypeID = args["SubTourTypeID"].ToObject<Int32>();
            int TourID = args["TourID"].ToObject<Int32>();
            int TourVisitSubTourID = args["TourVisitSubTourID"].ToObject<Int32>();
            bool setDefaultValuesForTourPackUsers = args["setDefaultValuesForTourPackUsers"].ToObject<Boolean>();

            JsonResponse response = new JsonResponse();
            IoC.Resolve<ITourService>().CreateTourPackUser(TourVisitSubTourID, TourID, SubTourTypeID, strDataTblPackUser,setDefaultValuesForTourPackUsers);
            response.Data = TourVisitSubTourID.ToString();
            response.HasPermission = true;
            response.Success = true;
            return response;
        }

        /// <summary>
        /// Reads the same keys as CreateTourPackUser, so one body can be sent to both. This action
        /// only asks the service for a yes or no answer, and Data is "1" for true and "0" for
        /// false.
        /// </summary>
        [HttpPost]
        public JsonResponse HasTourPackUserManuallyChanged([FromBody] JObject args)
        {
            string strDataTblPackUser = args["strDataTblPackUser"].ToObject<String>();
            int SubTourTypeID = args["SubTourTypeID"].ToObject<Int32>();
            int TourID = args["TourID"].ToObject<Int32>();
            int TourVisitSubTourID = args["TourVisitSubTourID"].ToObject<Int32>();
            bool setDefaultValuesForTourPackUsers = args["setDefaultValuesForTourPackUsers"].ToObject<Boolean>();

            JsonResponse response = new JsonResponse();
            var result = IoC.Resolve<ITourService>().HasTourPackUserManuallyChanged(TourVisitSubTourID, TourID, SubTourTypeID, strDataTblPackUser, setDefaultValuesForTourPackUsers);
            response.Data = result? "1" : "0";
            response.HasPermission = true;
            response.Success = true;
            return response;
        }

        /// <summary>
        /// Passes the client's CurrentPacksInfo string, with the sub-tour and type ids, to the
        /// service and returns its result as text through Convert.ToString.
        /// </summary>
        [HttpPost]
        public JsonResponse CheckPacksPercentageChange([FromBody] JObject args)
        {
            string CurrentPacksInfo = args["CurrentPacksInfo"].ToObject<String>();
            int TourVisitSubTourID = args["TourVisitSubTourID"].ToObject<Int32>();
            int SubTourTypeID = args["SubTourTypeID"].ToObject<Int32>();

            JsonResponse response = new JsonResponse();
            var result = IoC.Resolve<ITourService>().CheckPacksPercentageChange(TourVisitSubTourID, SubTourTypeID, CurrentPacksInfo);
            response.Data = Convert.ToString(result);
            response.HasPermission = true;
            response.Success = true;
            return response;
        }

        /// <summary>
        /// Removes the pack-user entry for UserID within the sub-tour and echoes TourVisitSubTourID
        /// in Data. Service errors are not caught.
        /// </summary>
        [HttpPost]
        public JsonResponse DeleteTourPackUser([FromBody] JObject args)
        {
            int UserID = args["UserID"].ToObject<Int32>();
            int TourVisitSubTourID = args["TourVisitSubTourID"].ToObject<Int32>();
            
            JsonResponse response = new JsonResponse();
            IoC.Resolve<ITourService>().DeleteTourPackUser(UserID, TourVisitSubTourID);
            response.Data = TourVisitSubTourID.ToString();
            response.HasPermission = true;
            response.Success = true;
            return response;
        }

        /// <summary>
        /// Returns a sub-tour's pack users. The mapper callback copies NpUser.DisplayName into
        /// UserDisplayName, or sets null when NpUser is absent. A failure is returned with Success
        /// false and ex.Message.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonTourPackUser[]> GetTourPackUser([FromBody] JObject args)
        {
            int TourVisitSubTourID = args["TourVisitSubTourID"].ToObject<Int32>();

            JsonResponse<JsonTourPackUser[]> response = new JsonResponse<JsonTourPackUser[]>();
            try
            {
                var query = IoC.Resolve<ITourService>().GetAllTourPackUser(TourVisitSubTourID);
                JsonTourPackUser[] data = GarratixMapper.Map<TourPackUser, JsonTourPackUser>(query, (src, dst) =>
                 {
                     dst.UserDisplayName = src.NpUser == null ? null : src.NpUser.DisplayName;
                 });
                response.Data = data;
                response.HasPermission = true;
                response.Success = true;
            }
            catch (Exception ex)
            {
                response.Success = false;
                response.Message = ex.Message;
                return response;
            }
            
            return response;
        }

        /// <summary>
        /// Adds public products to a pack from strDataPubProduct, together with pack name, number,
        /// VisitPackDarsad and active flag. VisitPackDarsad is a nullable short, so a JSON null is
        /// accepted and forwarded as null.
        /// </summary>
        [HttpPost]
        public JsonResponse CreateTourVisitPubProduct([FromBody] JObject args)
        {
            string strDataPubProduct = args["strDataPubProduct"].ToObject<String>();
            string TourVisitPackName = args["TourVisitPackName"].ToObject<String>();
            short SubTourTypeID = args["SubTourTypeID"].ToObject<Int16>();
            short TourVisitPackNum = args["TourVisitPackNum"].ToObject<Int16>();
            short? VisitPackDarsad = args["VisitPackDarsad"].ToObject<Int16?>();
            int TourVisitSubTourID = args["TourVisitSubTourID"].ToObject<Int32>();
            bool IsPackActive = args["IsPackActive"].ToObject<Boolean>();
            JsonResponse response = new JsonResponse();
            IoC.Resolve<ITourService>().CreateTourVisitPubProduct(strDataPubProduct, TourVisitPackName, SubTourTypeID, TourVisitPackNum, VisitPackDarsad, TourVisitSubTourID, IsPackActive);
            response.Data = TourVisitSubTourID.ToString();
            response.HasPermission = true;
            response.Success = true;
            return response;
        }

        /// <summary>
        /// Follows the same pattern as CreateTourVisitPubProduct for brand products, with an extra
        /// required VisitLevel. The rows come from strDataTblBrandProduct.
        /// </summary>
        [HttpPost]
        public JsonResponse CreateTourVisitProduct([FromBody] JObject args)
        {
            string strDataTblBrandProduct = args["strDataTblBrandProduct"].ToObject<String>();
            string TourVisitPackName = args["TourVisitPackName"].ToObject<String>();
            short SubTourTypeID = args["SubTourTypeID"].ToObject<Int16>();
            short TourVisitPackNum = args["TourVisitPackNum"].ToObject<Int16>();
            short VisitLevel = args["VisitLevel"].ToObject<Int16>();
            short? VisitPackDarsad = args["VisitPackDarsad"].ToObject<Int16?>();
            int TourVisitSubTourID = args["TourVisitSubTourID"].ToObject<Int32>();
            bool IsPackActive = args["IsPackActive"].ToObject<Boolean>();
            JsonResponse response = new JsonResponse();
            IoC.Resolve<ITourService>().CreateTourVisitProduct(strDataTblBrandProduct, TourVisitPackName, SubTourTypeID, TourVisitPackNum, VisitLevel, VisitPackDarsad, TourVisitSubTourID, IsPackActive);
            response.Data = TourVisitSubTourID.ToString();
            response.HasPermission = true;
            response.Success = true;
            return response;
        }

        /// <summary>
        /// Updates one public-product row of a pack and passes pack-level values (name, number,
        /// VisitPackDarsad, IsPackActive) in the same call. IsOverDraftEnabled defaults to false
        /// when the key is absent.
        /// </summary>
        [HttpPost]
        public JsonResponse UpdateTourVisitPubProduct([FromBody] JObject args)
        {
            int TourVisitPubProductID = args["TourVisitPubProductID"].ToObject<Int32>();
            int SubTourTypeID = args["SubTourTypeID"].ToObject<Int32>();
            int TourVisitSubTourID = args["TourVisitSubTourID"].ToObject<Int32>();
            int GradeID = args["GradeID"].ToObject<Int32>();
            int? GradeDarsad = args["GradeDarsad"].ToObject<Int32?>();
            bool IsForced = args["IsForced"].ToObject<Boolean>();
            int PubProductID = args["PubProductID"].ToObject<Int32>();
            int PubProductDarsad = args["PubProductDarsad"].ToObject<Int32>();
            int MaxNum = args["MaxNum"].ToObject<Int32>();
            bool IsActive = args["IsActive"].ToObject<Boolean>();
            bool IsPubActive = args["IsPubActive"].ToObject<Boolean>();
            bool IsOverDraftEnabled = args["IsOverDraftEnabled"]?.ToObject<Boolean>() ?? false;
            string TourVisitPackName = args["TourVisitPackName"].ToObject<String>();
            int TourVisitPackNum = args["TourVisitPackNum"].ToObject<Int32>();
            short? VisitPackDarsad = args["VisitPackDarsad"].ToObject<Int16?>();
            bool IsPackActive = args["IsPackActive"].ToObject<Boolean>();
            JsonResponse response = new JsonResponse();
            List<string> sideEffects = new List<string>();
            // The side-effect check runs before the update and fills sideEffects. When it returns
            // true, the entries become an HTML list fragment in Message. The update still runs
            // afterwards and Success stays true, so Message is a notice, not a failure.
            if (IoC.Resolve<ITourService>().CheckForOverdraftSideEffect(sideEffects, TourVisitSubTourID, PubProductID, TourVisitPackNum, GradeID, IsOverDraftEnabled))
            {
                // Joining with "</li><li>" and wrapping the result yields one item per entry. For
                // example, entries "a" and "b" give "<li>a</li><li>b</li>", and a true result with
                // an empty list gives "<li></li>".
                var result = string.Join("</li><li>", sideEffects);
                response.Message = "<li>" + result + "</li>";
            }
            // All sixteen values read above go in one call, so the pack-level fields travel
            // together with the row's own values.
            IoC.Resolve<ITourService>().UpdateTourVisitPubProduct(TourVisitPubProductID, SubTourTypeID, TourVisitSubTourID, GradeID, GradeDarsad, IsForced, PubProductID, PubProductDarsad, MaxNum, IsActive, IsPubActive, IsOverDraftEnabled,
                TourVisitPackName, TourVisitPackNum, VisitPackDarsad, IsPackActive);
            response.HasPermission = true;
            response.Success = true;
            return response;
        }

        /// <summary>
        /// Inserts or updates a pack's grade percentages and public products from the StrData
        /// string. VisitPackDarsad is a non-nullable byte here, unlike the nullable short in the
        /// sibling actions, so a JSON null or a value above 255 fails while the body is being read.
        /// </summary>
        [HttpPost]
        public JsonResponse UpsertTourGradeGradeDarsadPubProduct([FromBody] JObject args)
        {
            int TourVisitSubTourID = args["TourVisitSubTourID"].ToObject<Int32>();
            string StrData = args["StrData"].ToObject<String>();
            int TourVisitPackNum = args["TourVisitPackNum"].ToObject<Int32>();
            string TourVisitPackName = args["TourVisitPackName"].ToObject<String>();
            byte VisitPackDarsad = args["VisitPackDarsad"].ToObject<Byte>();
            bool IsPackActive = args["IsPackActive"].ToObject<Boolean>();

            JsonResponse response = new JsonResponse();
            IoC.Resolve<ITourService>().UpsertTourGradeGradeDarsadPubProduct(TourVisitSubTourID, StrData, TourVisitPackNum, TourVisitPackName, VisitPackDarsad, IsPackActive);
            response.HasPermission = true;
            response.Success = true;
            return response;
        }

        /// <summary>
        /// Updates one brand-product row and its pack-level values. Unlike
        /// UpdateTourVisitPubProduct, there is no overdraft check here.
        /// </summary>
        [HttpPost]
        public JsonResponse UpdateTourVisitProduct([FromBody] JObject args)
        {
            int TourVisitProductID = args["TourVisitProductID"].ToObject<Int32>();
            string TourVisitPackName = args["TourVisitPackName"].ToObject<String>();
            bool IsForced = args["IsForced"].ToObject<Boolean>();
            bool IsActive = args["IsActive"].ToObject<Boolean>();
            short TourVisitPackNum = args["TourVisitPackNum"].ToObject<Int16>();
            short VisitLevel = args["VisitLevel"].ToObject<Int16>();
            short? VisitPackDarsad = args["VisitPackDarsad"].ToObject<Int16?>();
            bool IsPackActive = args["IsPackActive"].ToObject<Boolean>();
            JsonResponse response = new JsonResponse();
            IoC.Resolve<ITourService>().UpdateTourVisitProduct(TourVisitProductID, IsForced, IsActive, TourVisitPackName, TourVisitPackNum, VisitLevel, VisitPackDarsad, IsPackActive);
            response.HasPermission = true;
            response.Success = true;
            return response;
        }

        /// <summary>
        /// Adds skills to a pack from strDataSkill. VisitPackDarsad is a nullable byte here and
        /// comes first in the service argument list.
        /// </summary>
        [HttpPost]
        public JsonResponse CreateTourVisitSkill([FromBody] JObject args)
        {
            string strDataSkill = args["strDataSkill"].ToObject<String>();
            string TourVisitPackName = args["TourVisitPackName"].ToObject<String>();
            short SubTourTypeID = args["SubTourTypeID"].ToObject<Int16>();
            short TourVisitPackNum = args["TourVisitPackNum"].ToObject<Int16>();
            byte? VisitPackDarsad = args["VisitPackDarsad"].ToObject<Byte?>();
            int TourVisitSubTourID = args["TourVisitSubTourID"].ToObject<Int32>();
            bool IsPackActive = args["IsPackActive"].ToObject<Boolean>();

            JsonResponse response = new JsonResponse();
            IoC.Resolve<ITourService>().CreateTourVisitSkill(VisitPackDarsad, strDataSkill, TourVisitPackName, SubTourTypeID, TourVisitPackNum, TourVisitSubTourID, IsPackActive);
            response.HasPermission = true;
            response.Success = true;
            return response;
        }

        /// <summary>
        /// Updates one skill row plus its pack-level values. The keys "SKillID" and "IsSKillActive"
        /// use that exact casing, which clients must match because the JObject lookup is
        /// case-sensitive.
        /// </summary>
        [HttpPost]
        public JsonResponse UpdateTourVisitSkill([FromBody] JObject args)
        {
            int TourVisitSkillID = args["TourVisitSkillID"].ToObject<Int32>();
            int SubTourTypeID = args["SubTourTypeID"].ToObject<Int32>();
            int TourVisitSubTourID = args["TourVisitSubTourID"].ToObject<Int32>();
            int SKillID = args["SKillID"].ToObject<Int32>();
            string TourVisitPackName = args["TourVisitPackName"].ToObject<String>();
            bool IsSKillActive = args["IsSKillActive"].ToObject<Boolean>();
            short TourVisitPackNum = args["TourVisitPackNum"].ToObject<Int16>();
            byte? SkillDarsad = args["SkillDarsad"].ToObject<Byte?>();
            bool IsPackActive = args["IsPackActive"].ToObject<Boolean>();
            byte? VisitPackDarsad = args["VisitPackDarsad"].ToObject<Byte?>();
            JsonResponse response = new JsonResponse();
            IoC.Resolve<ITourService>().UpdateTourVisitSkill(VisitPackDarsad, TourVisitSkillID, IsSKillActive, TourVisitPackName, TourVisitPackNum, SKillID, SkillDarsad, IsPackActive, SubTourTypeID, TourVisitSubTourID);
            response.HasPermission = true;
            response.Success = true;
            return response;
        }

        /// <summary>
        /// Deletes one brand-product row by TourVisitProductID. Errors are not caught.
        /// </summary>
        [HttpPost]
        public JsonResponse DeleteTourVisitProduct([FromBody] JObject args)
        {
            int TourVisitProductID = args["TourVisitProductID"].ToObject<Int32>();

            JsonResponse response = new JsonResponse();
            IoC.Resolve<ITourService>().DeleteTourVisitProduct(TourVisitProductID);
            response.HasPermission = true;
            response.Success = true;
            return response;
        }

        /// <summary>
        /// Deletes one public-product row by TourVisitPubProductID. Errors are not caught.
        /// </summary>
        [HttpPost]
        public JsonResponse DeleteTourVisitPubProduct([FromBody] JObject args)
        {
            int TourVisitPubProductID = args["TourVisitPubProductID"].ToObject<Int32>();

            JsonResponse response = new JsonResponse();
            IoC.Resolve<ITourService>().DeleteTourVisitPubProduct(TourVisitPubProductID);
            response.HasPermission = true;
            response.Success = true;
            return response;
        }

        /// <summary>
        /// Passes sub-tour, grade and pack number together to DeleteTourVisitPubProductGrade, and
        /// all three keys are required.
        /// </summary>
        [HttpPost]
        public JsonResponse DeleteTourVisitPubProductGrade([FromBody] JObject args)
        {
            int TourVisitSubTourID = args["TourVisitSubTourID"].ToObject<Int32>();
            int GradeID = args["GradeID"].ToObject<Int32>();
            int TourVisitPackNum = args["TourVisitPackNum"].ToObject<Int32>();

            JsonResponse response = new JsonResponse();
            IoC.Resolve<ITourService>().DeleteTourVisitPubProductGrade(TourVisitSubTourID, GradeID, TourVisitPackNum);
            response.HasPermission = true;
            response.Success = true;
            return response;
        }
        [HttpPost]
        public JsonResponse GetPubProductGradeByGradePacknum([FromBody] JObject args)
        {
            int TourVisitSubTourID = args["TourVisitSubTourID"].ToObject<Int32>();
            string Grade = args["Grade"].ToObject<String>();
            int TourVisitPackNum = args["TourVisitPackNum"].ToObject<Int32>();

            JsonResponse response = new JsonResponse();
            response.HasPermission = true;
            response.Success = true;
            return response;
        }

        /// <summary>
        /// Deletes one skill row by TourVisitSkillID.
        /// </summary>
        [HttpPost]
        public JsonResponse DeleteTourVisitSkill([FromBody] JObject args)
        {
            int TourVisitSkillID = args["TourVisitSkillID"].ToObject<Int32>();

            JsonResponse response = new JsonResponse();
            IoC.Resolve<ITourService>().DeleteTourVisitSkill(TourVisitSkillID);
            response.HasPermission = true;
            response.Success = true;
            return response;
        }

        /// <summary>
        /// Returns per-pack info for a sub-tour, mapped to JsonSubTour_TourPackInfo.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonSubTour_TourPackInfo[]> GetTourPackInfo([FromBody] JObject args)
        {
            int TourVisitSubTourID = args["TourVisitSubTourID"].ToObject<Int32>();
            JsonResponse<JsonSubTour_TourPackInfo[]> response = new JsonResponse<JsonSubTour_TourPackInfo[]>();
            var query = IoC.Resolve<ITourService>().GetTourPackInfo(TourVisitSubTourID);
            JsonSubTour_TourPackInfo[] data = GarratixMapper.Map<SubTour_TourPackInfo, JsonSubTour_TourPackInfo>(query);
            response.Data = data;
            response.HasPermission = true;
            response.Success = true;
            return response;
        }

        /// <summary>
        /// Places the service's pack number result in the non-generic JsonResponse's Data as
        /// returned, with no ToString call.
        /// </summary>
        [HttpPost]
        public JsonResponse GetTourPackNumberByTourVisitSubTourID([FromBody] JObject args)
        {
            int TourVisitSubTourID = args["TourVisitSubTourID"].ToObject<Int32>();
            var data = IoC.Resolve<ITourService>().GetTourPackNumberByTourVisitSubTourID(TourVisitSubTourID);
            return new JsonResponse()
            {
                Data = data,
                HasPermission = true,
                Success = true
            };
        }

        /// <summary>
        /// TourID and SubTourTypeID accept a JSON null and are forwarded as null, while UserID and
        /// PubProductID are required. The count comes back as text in Data.
        /// </summary>
        [HttpPost]
        public JsonResponse GetVisitmojodiNum([FromBody] JObject args)
        {
            int? TourID = args["TourID"].ToObject<int?>();
            int? SubTourTypeID = args["SubTourTypeID"].ToObject<int?>();
            int UserID = args["UserID"].ToObject<int>();
            int PubProductID = args["PubProductID"].ToObject<int>();
            var data = IoC.Resolve<ITourService>().GetTourVisitmojodiNum(TourID, SubTourTypeID, UserID, PubProductID);
            return new JsonResponse()
            {
                Data = data.ToString(),
                HasPermission = true,
                Success = true
            };
        }

        /// <summary>
        /// Returns two counts in one response: the tour count in Data and the count for
        /// AnbarGhesmatID in Message.
        /// </summary>
        [HttpPost]
        public JsonResponse GetTourMojodiNum([FromBody] JObject args)
        {
            int TourID = args["TourID"].ToObject<int>();
            int? SubTourTypeID = args["SubTourTypeID"].ToObject<int?>();
            int UserID = args["UserID"].ToObject<int>();
            int PubProductID = args["PubProductID"].ToObject<int>();
            int AnbarGhesmatID = args["AnbarGhesmatID"].ToObject<int>();
            JsonResponse response = new JsonResponse();
            // A TourID of 0 skips the tour query and leaves Data unset, while the Message query
            // always runs. For example, TourID 0 with AnbarGhesmatID 5 returns only the
            // GetAnbarMojodiNum result.
            if (TourID != 0)
            {
                response.Data = IoC.Resolve<ITourService>().GetTourMojodiNum(TourID, SubTourTypeID, UserID, PubProductID).ToString();
            }
            response.Message = IoC.Resolve<ITourService>().GetAnbarMojodiNum(AnbarGhesmatID, PubProductID).ToString();
            response.HasPermission = true;
            response.Success = true;
            return response;
        }

        /// <summary>
        /// Applies the client's UserPackDarsadStr to a sub-tour through the service method
        /// TourPackDarsadUpdate, which is named differently from this action. Failures report the
        /// inner-or-outer exception message.
        /// </summary>
        [HttpPost]
        public JsonResponse TourPackUserDarsadUpdate([FromBody] JObject args)
        {
            int TourVisitSubTourID = args["TourVisitSubTourID"].ToObject<Int32>();
            string UserPackDarsadStr = args["UserPackDarsadStr"].ToObject<String>();
            JsonResponse response = new JsonResponse();
            try
            {
                IoC.Resolve<ITourService>().TourPackDarsadUpdate(TourVisitSubTourID, UserPackDarsadStr);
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
        /// Rewrites a sub-tour's packs from PackStr. Any exception is reduced to Success false with
        /// no Message.
        /// </summary>
        [HttpPost]
        public JsonResponse TourPackUpdate([FromBody] JObject args)
        {
            int TourVisitSubTourID = args["TourVisitSubTourID"].ToObject<Int32>();
            string PackStr = args["PackStr"].ToObject<String>();

            JsonResponse response = new JsonResponse();
            try
            {
                IoC.Resolve<ITourService>().TourPackUpdate(TourVisitSubTourID, PackStr);
                response.Success = true;
            }
            catch (Exception)
            {

                response.Success = false;
            }
            response.HasPermission = true;
            return response;
        }

        /// <summary>
        /// Deletes one pack by number from a sub-tour. As in TourPackUpdate, a failure gives only
        /// Success false.
        /// </summary>
        [HttpPost]
        public JsonResponse TourPackDelete([FromBody] JObject args)
        {
            int TourVisitSubTourID = args["TourVisitSubTourID"].ToObject<Int32>();
            int TourVisitPackNum = args["TourVisitPackNum"].ToObject<Int32>();
            JsonResponse response = new JsonResponse();
            try
            {
                IoC.Resolve<ITourService>().TourPackDelete(TourVisitSubTourID, TourVisitPackNum);
                response.Success = true;
            }
            catch (Exception)
            {

                response.Success = false;
            }
            response.HasPermission = true;
            return response;
        }
        
        /// <summary>
        /// Returns the nodes from GetTourDepartmentUserTree for a tour, optionally narrowed by a
        /// nullable SubTourTypeID. Tour_PackUserTreeNode rows are mapped into the Cmn JsonTreeNode
        /// shape.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonTreeNode[]> GetTourDepartmentUserTree([FromBody] JObject args)
        {
            int TourID = args["TourID"].ToObject<Int32>();
            int? SubTourTypeID = args["SubTourTypeID"].ToObject<Int32?>();
            JsonResponse<JsonTreeNode[]> response = new JsonResponse<JsonTreeNode[]>();
            var query = IoC.Resolve<ITourService>().GetTourDepartmentUserTree(TourID, SubTourTypeID);
            var data = GarratixMapper.Map<Tour_PackUserTreeNode, JsonTreeNode>(query);
            response.Data = data;
            response.HasPermission = true;
            response.Success = true;
            return response;
        }
        #endregion Create
    }
}
