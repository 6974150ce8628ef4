/*
 * Exposes HTTP POST endpoints on the partial ApiBaseController for skill groups, Kardex records
 * and tours. Each endpoint follows the same path: it reads fields from the posted JSON (a JObject
 * read dynamically, or a typed token model for the tablet calls), resolves a service from IoC,
 * calls it, and maps the business objects to JSON DTOs with Models.GarratixMapper. The result is
 * wrapped in a JsonResponse. Paged searches also return TotalCount, delete endpoints first check a
 * per-URL web-service permission for the current user, and write endpoints turn exceptions into
 * Success=false with a message. No state is kept between calls; each action resolves its services
 * afresh.
 */
using CaptchaMvc.HtmlHelpers;
using Garratix.API.DTO.Cmn;
using Garratix.API.DTO.Doctors;
using Garratix.API.DTO.Tablet;
using Garratix.API.DTO.Tours;
using Garratix.BusinessLogic;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.BusinessLogic.Profile;
using Garratix.BusinessLogic.Tours;
using Garratix.Common;
using Garratix.Controllers.Filters;
using Garratix.Web.API.DTO;
using Garratix.Web.API.DTO.Tours;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Routing;
using System.Web.Http;
using Newtonsoft.Json.Linq;
using System.Web.Http.ModelBinding;
using System.Drawing.Imaging;
using Garratix.Web.API.DTO.Doctors;
using Garratix.BusinessLogic.Doctors;
using System.Security.Cryptography;
using Garratix.BusinessLogic.Tours;
using System.Web.UI;



namespace Garratix.Controllers
{
    public partial class ApiBaseController : ApiController
    {
        #region SkillGroup
        /// <summary>
        /// متد قبض گروه تخصص بر اساس شناسه
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonSkillGroup> GetSkillGroupByID([FromBody]JObject args)
        {
            // The key read here is "ID", while the other skill-group endpoints read
            // "skillgroupID", so clients must send a different key to this action. A body without
            // the key fails in the dynamic ToObject call before any service is reached.
            int SkillGroupID = ((dynamic)args).ID.ToObject<int>();

            // Services are resolved from the IoC container on every request rather than held in
            // fields, so the partial class carries no shared service state between actions.
            ICmnService _CmnService = IoC.Resolve<ICmnService>();
            SkillGroup dbSkillGroup = _CmnService.GetSkillGroupByID(SkillGroupID);
            // The mapper takes a second argument for a per-item callback. Passing null here means
            // the DTO gets only the mapper's default field copy, with no extra fields filled in.
            JsonSkillGroup jsonSkillGroup = Models.GarratixMapper.Map<Garratix.BusinessLogic.Doctors.SkillGroup, Garratix.API.DTO.Doctors.JsonSkillGroup>(dbSkillGroup, null);
            return new JsonResponse<JsonSkillGroup>()
            {
                Data = jsonSkillGroup,
                Message = "",
                Success = true
            };
        }
        /// <summary>
        /// متد دریافت لیست مهارت های یک گروه مهارت
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonSkill[]> GetSkillsBySkillGroup([FromBody]JObject args)
        {
            // Reads "skillgroupID" and returns every skill in that group as an array. This
            // endpoint sets no TotalCount, so the whole list is returned unpaged.
            int SkillGroupID = ((dynamic)args).skillgroupID.ToObject<int>();

            ICmnService _CmnService = IoC.Resolve<ICmnService>();
            Skill[] dbSkill = _CmnService.GetSkillsBySkillGroup(SkillGroupID).ToArray();
            JsonSkill[] jsonSkill = Models.GarratixMapper.Map<Garratix.BusinessLogic.Doctors.Skill, Garratix.Web.API.DTO.Doctors.JsonSkill>(dbSkill, null);
            return new JsonResponse<JsonSkill[]>()
            {
                Data = jsonSkill,
                Message = "",
                Success = true
            };
        }
        /// <summary>
        /// Paged search over skill groups. SkillIds is passed through as one string, and IsActive
        /// as a short, both unchanged to the service. StartIndex and RecordNum select the page, and
        /// TotalCount in the response carries the size of the full result so a client can size its
        /// pager.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonSkillGroupSearch[]> SearchSkillGroups([FromBody]JObject args)
        {
            string Name = ((dynamic)args).Name.ToObject<string>();
            string SkillIds = ((dynamic)args).SkillIds.ToObject<string>();
            short IsActive = ((dynamic)args).IsActive.ToObject<short>();
            int StartIndex = ((dynamic)args).StartIndex.ToObject<int>();
            int RecordNum = ((dynamic)args).RecordNum.ToObject<int>();


            PagedList<SkillGroupSearch> _SkillGroupSearch = IoC.Resolve<ICmnService>().SearchSkillGroups(Name, SkillIds, IsActive, StartIndex, RecordNum);
            // The PagedList is mapped straight to the DTO array. TotalCount is read from the same
            // PagedList object when the response is built below.
            JsonSkillGroupSearch[] _JsonSkillGroupSearch = Models.GarratixMapper.Map<Garratix.BusinessLogic.Doctors.SkillGroupSearch, Garratix.API.DTO.Doctors.JsonSkillGroupSearch>(_SkillGroupSearch, null);
            JsonResponse<JsonSkillGroupSearch[]> response = new JsonResponse<JsonSkillGroupSearch[]>()
            {
                TotalCount = _SkillGroupSearch.TotalCount,
                Data = _JsonSkillGroupSearch,
                Message = "",
                Success = true
            };

            return response;
        }
        /// <summary>
        /// متد حذف گروه تخصص
        /// </summary>
        [HttpPost]
        public JsonResponse DeleteSkillGroupByID([FromBody]JObject args)
        {
            // Deletes one skill group. The permission check comes before the delete, so an
            // unauthorised call never reaches the service.
            int skillgroupID = ((dynamic)args).skillgroupID.ToObject<int>();

            JsonResponse response = new JsonResponse();

            // Permission is keyed by this endpoint's own URL string for the current user's UserID.
            // Renaming the route or action without updating this string would change which
            // permission grants access.
            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/DeleteSkillGroupByID"))
            {
                // A refused call still reports Success=true. Clients must test HasPermission, not
                // Success alone, to tell a refusal from a completed delete.
                response.Success = true;
                response.HasPermission = false;
                return response;
            }

            ICmnService _CmnService = IoC.Resolve<ICmnService>();

            // Unlike the Kardex deletes below, no try/catch surrounds this call, so a service
            // exception leaves the action instead of being returned as Success=false.
            _CmnService.DeleteSkillGroupByID(skillgroupID);

            response.HasPermission = true;
            response.Message = "";
            response.Success = true;

            return response;

        }
        /// <summary>
        /// Takes no arguments and returns all skill-group/skill pairs from GetSkillGroups as one
        /// unpaged array.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonSkillGroupSkill[]> GetSkillGroups()
        {

            ICmnService _CmnService = IoC.Resolve<ICmnService>();
            SkillGroupSkill[] dbSkillGroupSkill = _CmnService.GetSkillGroups().ToArray();
            JsonSkillGroupSkill[] jsonSkillGroupSkill = Models.GarratixMapper.Map<Garratix.BusinessLogic.Doctors.SkillGroupSkill, Garratix.API.DTO.Doctors.JsonSkillGroupSkill>(dbSkillGroupSkill, null);
            JsonResponse<JsonSkillGroupSkill[]> response = new JsonResponse<JsonSkillGroupSkill[]>()
            {
                Data = jsonSkillGroupSkill,
                Message = "",
                Success = true
            };

            return response;
        }
        [HttpPost]
        public JsonResponse<JsonSkillGroup[]> SearchSkillGroupsByName([FromBody]JObject args)
        {
            string Name = ((dynamic)args).Name.ToObject<string>();


            // Name lookup with no paging. Every matching group is materialised with ToArray before
            // mapping.
            SkillGroup[] _SkillGroup = IoC.Resolve<ICmnService>().SearchSkillGroupsByName(Name).ToArray();
            JsonSkillGroup[] _JsonSkillGroup = Models.GarratixMapper.Map<Garratix.BusinessLogic.Doctors.SkillGroup, Garratix.API.DTO.Doctors.JsonSkillGroup>(_SkillGroup, null);
            JsonResponse<JsonSkillGroup[]> response = new JsonResponse<JsonSkillGroup[]>()
            {
                Data = _JsonSkillGroup,
                Message = "",
                Success = true
            };

            return response;
        }
        #endregion

        #region Kardex
        /// <summary>
        /// Paged Kardex search. Every listed field is read from the body, so a client must send all
        /// of them, even when a filter is unused.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonKardex_Search[]> KardexSearch([FromBody]JObject args)
        {
            string CodeNoeForm = ((dynamic)args).CodeNoeForm.ToObject<string>();
            int DorehMalyID = ((dynamic)args).DorehMalyID.ToObject<int>();
            int ShomarehFormID = ((dynamic)args).ShomarehFormID.ToObject<int>();
            string TarikhFormAz = ((dynamic)args).TarikhFormAz.ToObject<string>();
            string TarikhFormTa = ((dynamic)args).TarikhFormTa.ToObject<string>();
            int PakhshID = ((dynamic)args).PakhshID.ToObject<int>();
            int PakhshMarkazID = ((dynamic)args).PakhshMarkazID.ToObject<int>();
            int AnbarID = ((dynamic)args).AnbarID.ToObject<int>();
            int AnbarGhesmatID = ((dynamic)args).AnbarGhesmatID.ToObject<int>();
            int TourID = ((dynamic)args).TourID.ToObject<int>();
            string TahvilGirandehID = ((dynamic)args).TahvilGirandehID.ToObject<string>();

            int RecordNum = ((dynamic)args).RecordNum.ToObject<int>();
            int StartIndex = ((dynamic)args).StartIndex.ToObject<int>();

            // Each date bound defaults to 0 when its string is empty. The service then receives 0
            // for that side of the range.
            int TarikhFormAzNum = 0;
            int TarikhFormTaNum = 0;
            if (TarikhFormAz != "")
            {
                // A slash-separated date is turned into a number by removing the slashes: for
                // example "1402/07/09" splits into "1402", "07" and "09", joins to "14020709", and
                // converts to 14020709. Any other non-digit character makes Convert.ToInt32 throw.
                TarikhFormAzNum = System.Convert.ToInt32(string.Join("", TarikhFormAz.Split('/')));
            }
            if (TarikhFormTa != "")
            {
                TarikhFormTaNum = System.Convert.ToInt32(string.Join("", TarikhFormTa.Split('/')));
            }

            // StartIndex and RecordNum are read from the body in the opposite order from the other
            // fields, but they are passed here in the order StartIndex, RecordNum.
            PagedList<Kardex_Search> _Kardex_Search = IoC.Resolve<ICmnService>().KardexSearch(CodeNoeForm, DorehMalyID, ShomarehFormID, TarikhFormAzNum, TarikhFormTaNum, PakhshID, PakhshMarkazID, AnbarID, AnbarGhesmatID, TourID, TahvilGirandehID
                , StartIndex, RecordNum);
            JsonKardex_Search[] _JsonKardex_Search = Models.GarratixMapper.Map<Kardex_Search, JsonKardex_Search>(_Kardex_Search, null);


            JsonResponse<JsonKardex_Search[]> response = new JsonResponse<JsonKardex_Search[]>()
            {
                Data = _JsonKardex_Search,
                TotalCount = _Kardex_Search.TotalCount,
                Success = true
            };

            return response;
        }
        [HttpPost]
        public JsonResponse DeleteKardexByKardexID([FromBody]JObject args)
        {
            // Deletes a whole Kardex record. The same permission-then-try pattern is used by
            // DeleteKardexPubProductByKardexID.
            int _KardexID = ((dynamic)args).KardexID.ToObject<int>();

            JsonResponse response = new JsonResponse();

            // The permission is looked up under the DeleteTourKardex URL, not this action's own
            // name. The product-level delete below checks the same URL, so granting it enables
            // both deletes.
            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/DeleteTourKardex"))
            {
                response.Success = true;
                response.HasPermission = false;
                return response;
            }

            try
            {
                IoC.Resolve<ICmnService>().DeleteKardexByKardexID(_KardexID);
                response.HasPermission = true;
                response.Success = true;
            }
            catch (Exception ex)
            {
                // Only one level of InnerException is unwrapped. If an inner exception exists, its
                // message is used; otherwise the outer message is returned. HasPermission stays
                // true because the check already passed.
                response.Message = ex.InnerException != null ? ex.InnerException.Message : ex.Message;
                response.HasPermission = true;
                response.Success = false;
            }
            return response;

        }
        [HttpPost]
        public JsonResponse DeleteKardexPubProductByKardexID([FromBody]JObject args)
        {
            // Removes one product line from a Kardex. Both KardexID and pubProductID are required
            // and passed to the service as a pair.
            int _KardexID = ((dynamic)args).KardexID.ToObject<int>();
            int _pubProductID = ((dynamic)args).pubProductID.ToObject<int>();

            JsonResponse response = new JsonResponse();

            // Same permission URL as DeleteKardexByKardexID, so both Kardex deletes share one
            // grant.
            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/DeleteTourKardex"))
            {
                response.Success = true;
                response.HasPermission = false;
                return response;
            }

            try
            {
                IoC.Resolve<ICmnService>().DeleteKardexPubProductByKardexID(_KardexID, _pubProductID);
                response.HasPermission = true;
                response.Success = true;
            }
            catch (Exception ex)
            {
                response.Message = ex.InnerException != null ? ex.InnerException.Message : ex.Message;
                response.HasPermission = true;
                response.Success = false;
            }
            return response;

        }

        /// <summary>
        /// Returns the detail rows of one Kardex, paged by StartIndex and RecordNum.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonKardex_Detail_Search[]> GetKardexDetailByKardexID([FromBody] JObject args)
        {
            int KardexID = ((dynamic)args).KardexID.ToObject<int>();

            int StartIndex = ((dynamic)args).StartIndex.ToObject<int>();
            int RecordNum = ((dynamic)args).RecordNum.ToObject<int>();

            // The service result is mapped directly to the DTO array without being kept. As a
            // result, no TotalCount is set on this response, unlike KardexSearch.
            JsonKardex_Detail_Search[] _JsonKardex_Detail_Search = Models.GarratixMapper.Map<Kardex_Detail_Search, JsonKardex_Detail_Search>(IoC.Resolve<ICmnService>().GetKardexDetailByKardexID(KardexID, StartIndex, RecordNum), null);

            JsonResponse<JsonKardex_Detail_Search[]> response = new JsonResponse<JsonKardex_Detail_Search[]>()
            {
                Data = _JsonKardex_Detail_Search,
                Success = true
            };

            return response;
        }

        #endregion

        #region Tour
        /// <summary>
        /// Fetches one tour by TourID and maps it with the default mapping only. No permission
        /// check is made for these read endpoints.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonTour> GetTourByID([FromBody]JObject args)
        {
            int TourID = ((dynamic)args).TourID.ToObject<int>();
            JsonResponse<JsonTour> response = new JsonResponse<JsonTour>();


            JsonTour _JsonTour = Models.GarratixMapper.Map<Tour, JsonTour>(IoC.Resolve<ITourService>().GetTourByID(TourID), null);

            response.Data = _JsonTour;
            response.Success = true;

            return response;
        }
        [HttpPost]
        public JsonResponse<JsonTourVisitSubTour> GetTourVisitSubTourByTourID([FromBody]JObject args)
        {
            // Both TourID and TourTypeID are required. Together they select a single
            // TourVisitSubTour, which is returned as one object, not an array.
            int TourID = ((dynamic)args).TourID.ToObject<int>();
            int TourTypeID = ((dynamic)args).TourTypeID.ToObject<int>();
            JsonResponse<JsonTourVisitSubTour> response = new JsonResponse<JsonTourVisitSubTour>();


            JsonTourVisitSubTour _JsonTourVisitSubTour = Models.GarratixMapper.Map<TourVisitSubTour, JsonTourVisitSubTour>(IoC.Resolve<ITourService>().GetTourVisitSubTourByTourID(TourID, TourTypeID), null);

            response.Data = _JsonTourVisitSubTour;
            response.Success = true;

            return response;
        }
        [HttpPost]
        public JsonResponse<JsonTourPackInfo[]> GetTourPackInfo([FromBody]JObject args)
        {
            // Returns pack information for a tour and sub-tour type pair. Here the second key is
            // "SubTourTypeID", not "TourTypeID" as in the previous action.
            int TourID = ((dynamic)args).TourID.ToObject<int>();
            int SubTourTypeID = ((dynamic)args).SubTourTypeID.ToObject<int>();
            JsonResponse<JsonTourPackInfo[]> response = new JsonResponse<JsonTourPackInfo[]>();


            JsonTourPackInfo[] _JsonTourPackInfo = Models.GarratixMapper.Map<TourPackInfo, JsonTourPackInfo>(IoC.Resolve<ITourService>().GetTourPackInfo(TourID, SubTourTypeID), null);

            response.Data = _JsonTourPackInfo;
            response.Success = true;

            return response;
        }
        [HttpPost]
        public JsonResponse<JsonSubTourType[]> GetSubTourByTourID([FromBody]JObject args)
        {
            // The key is lower camel case "tourId", unlike the "TourID" key read by the
            // neighbouring tour endpoints.
            int tourId = ((dynamic)args).tourId.ToObject<int>();
            JsonResponse<JsonSubTourType[]> response = new JsonResponse<JsonSubTourType[]>();


            JsonSubTourType[] _JsonSubTourType = Models.GarratixMapper.Map<SubTourType, JsonSubTourType>(IoC.Resolve<ITourService>().GetSubTourByTourID(tourId), null);

            response.Data = _JsonSubTourType;
            response.Success = true;

            return response;
        }
        [HttpPost]
        public JsonResponse<JsonTourDate[]> GetAllTourPYears()
        {
            // The callback runs per mapped item with the source and the DTO. It is used here only
            // to add a display label that the mapper does not produce.
            JsonTourDate[] _JsonTourDate = Models.GarratixMapper.Map<TourDate, JsonTourDate>(IoC.Resolve<ITourService>().GetAllTourPYears(), (src, dst) =>
            {
                // Builds the label by prefixing the year number. For example, a PYear of 1402
                // yields "سال 1402".
                dst.PYearName = "سال " + src.PYear;
            });

            return new JsonResponse<JsonTourDate[]>()
            {
                Data = _JsonTourDate,
                Success = true
            };
        }
        [HttpPost]
        public JsonResponse UpdatePackageChanges([FromBody]JObject args)
        {
            // The JSON keys differ from the local names: TourVisitSubTourID, TourVisitPackNum and
            // TourVisitPackName feed the TourView_ variables, TourPackUserID feeds
            // TourPackUser_UserID, and SetPercentageForAllUsers feeds
            // IsSetDarsadForUsersWhoHadPercent.
            int SubTourTypeID = ((dynamic)args).SubTourTypeID.ToObject<int>();
            int TourView_SubTourID = ((dynamic)args).TourVisitSubTourID.ToObject<int>();
            int TourView_PackNum = ((dynamic)args).TourVisitPackNum.ToObject<int>();
            string TourView_PackName = ((dynamic)args).TourVisitPackName.ToObject<string>();
            // تبدیل مقدار درصد به عدد صحیح
            byte VisitPackDarsad = Convert.ToByte(Convert.ToString(((dynamic)args).VisitPackDarsad).Replace("%", ""));
            // The VisitPackDarsad conversion just above strips "%" and converts the rest to a
            // byte, so "25%" becomes 25. That parsing, like all the reads here, happens before the
            // try block, so a non-numeric value or one above 255 throws out of the action instead
            // of producing a Success=false response.
            bool VisitPackActive = ((dynamic)args).VisitPackActive.ToObject<bool>();
            int TourPackUser_UserID = ((dynamic)args).TourPackUserID.ToObject<int>();
            bool IsSetDarsadForUsersWhoHadPercent = ((dynamic)args).SetPercentageForAllUsers.ToObject<bool>();

            // No permission lookup is made in this action. HasPermission is set to true after the
            // try/catch whatever the outcome.
            JsonResponse response = new JsonResponse();
            try
            {
                // All eight values are handed to UpdatePackageChanges in one call. On success only
                // Success is set; Message is left at its default.
                IoC.Resolve<ITourService>().UpdatePackageChanges(SubTourTypeID, TourView_SubTourID, TourView_PackNum, TourView_PackName, VisitPackDarsad,
                    VisitPackActive, TourPackUser_UserID, IsSetDarsadForUsersWhoHadPercent);
                response.Success = true;
            }
            catch (Exception ex)
            {
                response.Success = false;
                if (ex.InnerException != null)
                {
                    response.Message = ex.InnerException.Message;
                }
                else
                {
                    response.Message = ex.Message;
                }
            }

            response.HasPermission = true;

            return response;
        }
        [HttpPost]
        public JsonResponse ExistsCustomizedUserPercentages([FromBody]JObject args)
        {
            int TourID = ((dynamic)args).TourID.ToObject<int>();
            int TourVisitSubTourID = ((dynamic)args).TourVisitSubTourID.ToObject<int>();
            // TourVisitPackNum is read as a byte here, while UpdatePackageChanges reads the same
            // key as an int. A value must therefore fit in a byte for this call to succeed.
            byte TourVisitPackNum = ((dynamic)args).TourVisitPackNum.ToObject<byte>();

            JsonResponse response = new JsonResponse();
            try
            {
                bool exist = IoC.Resolve<ITourService>().ExistsCustomizedUserPercentages(TourID, TourVisitSubTourID, TourVisitPackNum);
                // The boolean result is sent back as text in Data, so clients receive the strings
                // "True" or "False" and must compare against those.
                response.Data = Convert.ToString(exist);
                response.Success = true;
            }
            catch (Exception ex)
            {
                response.Success = false;
                if (ex.InnerException != null)
                {
                    response.Message = ex.InnerException.Message;
                }
                else
                {
                    response.Message = ex.Message;
                }
            }

            response.HasPermission = true;
            return response;
        }
        [HttpPost]
        public JsonResponse<JsonTourDate[]> GetAllTourPYearMonths()
        {
            // The list is mapped one item at a time instead of through the array overload, so the
            // month name can be filled in for each DTO right after it is mapped.
            List<TourDate> dbTourDate = IoC.Resolve<ITourService>().GetAllTourPYearMonths();
            JsonTourDate[] jsonTourDate = new JsonTourDate[dbTourDate.Count];
            for (int i = 0; i < dbTourDate.Count; i++)
            {
                jsonTourDate[i] = Models.GarratixMapper.Map<TourDate, JsonTourDate>(dbTourDate[i], null);
                // Month numbers 1 to 12 are given their Persian calendar names. Any other PMonthID
                // matches no case and leaves PMonthName as the mapper set it.
                switch (jsonTourDate[i].PMonthID)
                {
                    case 1: jsonTourDate[i].PMonthName = "فروردین";
                        break;
                    case 2: jsonTourDate[i].PMonthName = "اردیبهشت";
                        break;
                    case 3: jsonTourDate[i].PMonthName = "خرداد";
                        break;
                    case 4: jsonTourDate[i].PMonthName = "تیر";
                        break;
                    case 5: jsonTourDate[i].PMonthName = "مرداد";
                        break;
                    case 6: jsonTourDate[i].PMonthName = "شهریور";
                        break;
                    case 7: jsonTourDate[i].PMonthName = "مهر";
                        break;
                    case 8: jsonTourDate[i].PMonthName = "آبان";
                        break;
                    case 9: jsonTourDate[i].PMonthName = "آذر";
                        break;
                    case 10: jsonTourDate[i].PMonthName = "دی";
                        break;
                    case 11: jsonTourDate[i].PMonthName = "بهمن";
                        break;
                    case 12: jsonTourDate[i].PMonthName = "اسفند";
                        break;
                }
            }

            return new JsonResponse<JsonTourDate[]>()
            {
                Data = jsonTourDate,
                Success = true
            };
        }
        [HttpPost]
        public JsonResponse<JsonTour[]> GetAllToursForTree()
        {
            // The tree view needs the year and month of each tour's start. The callback looks
            // these up per tour, so a list of N tours makes N GetDateById calls.
            JsonTour[] jsonTours = Models.GarratixMapper.Map<Tour, JsonTour>(IoC.Resolve<ITourService>().GetAllTours(), (src, dst) =>
            {
                // The callback reads dst.StartDateID, so it relies on the mapper having copied
                // that field into the DTO before invoking the callback.
                Date _Date = IoC.Resolve<IDoctorService>().GetDateById(dst.StartDateID);
                dst.PYear = _Date.PYear;
                dst.PMonthID = _Date.PMonthID;
            });

            return new JsonResponse<JsonTour[]>()
            {
                Data = jsonTours,
                Success = true
            };
        }

        [HttpPost]
        public JsonResponse<JsonTour[]> GetAllTours()
        {
            // Same service call as GetAllToursForTree, but without the date lookup, so PYear and
            // PMonthID are left as the default mapping gives them.
            JsonTour[] jsonTours = Models.GarratixMapper.Map<Tour, JsonTour>(IoC.Resolve<ITourService>().GetAllTours(), null);

            return new JsonResponse<JsonTour[]>()
            {
                Data = jsonTours,
                Success = true
            };
        }

        [HttpPost]
        public JsonResponse<JsonTourSubTour[]> GetAllToursForTree_Kardex()
        {
            // Uses the Kardex-specific tour list, which is mapped to TourSubTour DTOs rather than
            // plain tours.
            JsonTourSubTour[] jsonTours = Models.GarratixMapper.Map<TourSubTour, JsonTourSubTour>(IoC.Resolve<ITourService>().GetAllTours_Kardex(), null);

            return new JsonResponse<JsonTourSubTour[]>()
            {
                Data = jsonTours,
                Success = true
            };
        }


        [HttpPost]
        public JsonResponse<JsonTour[]> GetAllToursByName([FromBody]JObject args)
        {
            string name = ((dynamic)args).name.ToObject<string>();
            // The name from the body is passed through BaseStatic.ReplaceFunction before it
            // reaches the search, so the service never sees the raw string.
            JsonTour[] jsonTours = Models.GarratixMapper.Map<Tour, JsonTour>(IoC.Resolve<ITourService>().GetAllToursByName(BaseStatic.ReplaceFunction(name)), null);

            return new JsonResponse<JsonTour[]>()
            {
                Data = jsonTours,
                Success = true
            };
        }
        [HttpPost]
        public JsonResponse<JsonTourPackUser[]> GetAllTourPakcUserForUser_Tab([FromBody]JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            // Binds the typed JsonEntityIdsDeviceToken model instead of a JObject. The device
            // token and the TourIDs string, after ReplaceFunction, select the pack-user rows for a
            // tablet user.
            JsonTourPackUser[] jsonTourPackUser = Models.GarratixMapper.Map<TourPackUser, JsonTourPackUser>(IoC.Resolve<ITourService>().GetAllTourPakcUserForUser_Tab(jsonEntityIdsModel.DeviceTockenID, BaseStatic.ReplaceFunction(jsonEntityIdsModel.TourIDs)), null);
            return new JsonResponse<JsonTourPackUser[]>()
            {
                Data = jsonTourPackUser,
                Success = true
            };
        }
        [HttpPost]
        public JsonResponse<JsonTour[]> GetAllUserTour_Tab([FromBody]JsonEntityIdsDeviceToken jsonEntityIdsDeviceToken)
        {
            // The device token and the start and end date IDs come from the same typed model. They
            // are passed unchanged to select the tours of the user behind that token.
            string DeviceTockenID = jsonEntityIdsDeviceToken.DeviceTockenID;
            int StartDateId = jsonEntityIdsDeviceToken.StartDateId;
            int EndDateId = jsonEntityIdsDeviceToken.EndDateId;

            JsonTour[] jsonTours = Models.GarratixMapper.Map<UserTour, JsonTour>(IoC.Resolve<ITourService>().GetAllUserTour_Tab(DeviceTockenID, StartDateId, EndDateId), null);

            return new JsonResponse<JsonTour[]>()
            {
                Data = jsonTours,
                Success = true
            };
        }

        [HttpPost]
        public JsonResponse<JsonTourPackUser[]> GetAllTourPakcUserForTour([FromBody]JObject args)
        {
            // Returns the users in one tour for one sub-tour type.
            // GetAllTourPackUserForTourWithoutType below does the same without the type filter.
            int tourID = ((dynamic)args).TourID.ToObject<int>();
            int subTourTypeID = ((dynamic)args).SubTourTypeID.ToObject<int>();
            JsonTourPackUser[] jsonTourPackUsers = Models.GarratixMapper.Map<TourPackUser, JsonTourPackUser>(IoC.Resolve<ITourService>().GetUserInTourTourType(tourID, subTourTypeID), (src, dst) =>
            {
                // UserName is taken from the related NpUser's DisplayName. It is null when the row
                // has no NpUser, so clients must handle a missing name.
                dst.UserName = src.NpUser != null ? src.NpUser.DisplayName : null;
            });

            return new JsonResponse<JsonTourPackUser[]>()
            {
                Data = jsonTourPackUsers,
                Success = true
            };
        }

        [HttpPost]
        public JsonResponse<JsonTourPackUser[]> GetAllTourPackUserForTourWithoutType([FromBody]JObject args)
        {
            int tourID = ((dynamic)args).TourID.ToObject<int>();
            // Calls GetUserInTour with only the tour ID, so users from every sub-tour type of that
            // tour are returned. The UserName rule is the same as in the typed variant above.
            JsonTourPackUser[] jsonTourPackUsers = Models.GarratixMapper.Map<TourPackUser, JsonTourPackUser>(IoC.Resolve<ITourService>().GetUserInTour(tourID), (src, dst) =>
            {
                dst.UserName = src.NpUser != null ? src.NpUser.DisplayName : null;
            });

            return new JsonResponse<JsonTourPackUser[]>()
            {
                Data = jsonTourPackUsers,
                Success = true
            };
        }
        #endregion
    }
}
