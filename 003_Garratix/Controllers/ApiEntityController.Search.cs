/*
 * Web API POST actions that read search filters out of a JSON body, clean up comma-separated id
 * lists, call a service resolved from the IoC container, map the returned records to Json DTOs,
 * and wrap them in a JsonResponse with Success set to true. The paged searches take startIndex
 * from the client, always ask the service for 15 rows, and copy the service's TotalCount so the
 * client can page. GetAllPointsDoctor runs the doctor search unpaged and passes the matching
 * DoctorIDs to a second lookup. The doctor and Darokhane mappings turn stored date ids into
 * display strings through IDoctorService.GetDateById, or "---" when there is no date.
 */
using Garratix.API.DTO.Doctors;
using Garratix.API.DTO.Hospitals;
using Garratix.BusinessLogic;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Hospitals;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.Common;
using Garratix.Controllers.Filters;
using Garratix.Models;
using Garratix.Web.API.DTO;
using Garratix.Web.API.DTO.Darokhanes;
using Garratix.Web.API.DTO.Doctors;
using Garratix.Web.API.DTO.Hospitals;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Http;


namespace Garratix.Controllers
{
    public partial class ApiEntityController : ApiController
    {
        /// <summary>
        /// Autocomplete lookup for hospitals: reads one name from the body, passes it to
        /// IHospitalService, and maps the AutoComplete results into a JsonAutoComplete array.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonAutoComplete[]> HospitalAutoCompleteSearch([FromBody]JObject args)
        {
            // The JObject indexer matches keys case-sensitively, so the body must contain "Name"
            // with a capital N, unlike the lower-case "name" used by the search actions below. A
            // missing key makes the indexer return null, and calling ToObject on that throws
            // before any service call.
            string name = args["Name"].ToObject<string>();

            // The name is passed to the service as received, without the
            // BaseStatic.ReplaceFunction step that the other searches apply.
            var data = GarratixMapper.Map<AutoComplete, JsonAutoComplete>(
                IoC.Resolve<IHospitalService>().HospitalAutoCompleteSearch(name));

            return new JsonResponse<JsonAutoComplete[]> { Data = data, Success = true };
        }
        #region Doctor

        /// <summary>
        /// Paged doctor search: collects every filter from the body, trims one trailing comma from
        /// each id list, rebuilds the where list, calls IDoctorService.SearchDoctors for one page
        /// of 15 rows, and fills the two date display strings on each mapped row.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDoctorSearch[]> SearchDoctors([FromBody]JObject args)
        {
            // Every key read below must be present in the body, because ToObject is called on the
            // indexer result. Value-type targets such as int also fail on a JSON null, while
            // string targets accept null.
            string doctorName = args["name"].ToObject<string>();
            // Read as a nullable int, so a JSON null reaches the service as null and not as 0.
            int? doctorID = args["doctorID"].ToObject<int?>();
            string doctorNezamPZKCode = args["nezam"].ToObject<string>();
            int gradeID = args["gradeID"].ToObject<int>();
            int actionTypeID = args["actionTypeID"].ToObject<int>();
            string doctorAddress = args["address"].ToObject<string>();
            string postcode = args["postcode"].ToObject<string>();
            string doctorTel = args["tel"].ToObject<string>();
            string doctorTel2 = args["mobile"].ToObject<string>();
            string whereStr = args["whereStr"].ToObject<string>();
            string locationIds = args["locationIds"].ToObject<string>();
            string skillIds = args["skillIds"].ToObject<string>();
            string darokhaneDoctorIds = args["darokhaneDoctorIds"].ToObject<string>();
            string doctorHospitalIds = args["doctorHospitalIds"].ToObject<string>();
            string doctorHamayeshIds = args["doctorHamayeshIds"].ToObject<string>();
            string favoriteUserIDs = args["favoriteUserIDs"].ToObject<string>();
            // Sent as a string and parsed with bool.Parse when the service is called. Only "true"
            // or "false" (case-insensitive) is accepted; any other text or null throws.
            string isMoreThanOneUserFavorite = args["isMoreThanOneUserFavorite"].ToObject<string>();
            int doctorProductGradeProduct = args["doctorProductGradeProduct"].ToObject<int>();
            int doctorProductAdoptionProductId = args["doctorProductAdoptionProductId"].ToObject<int>();
            int doctorProductAdoptionProductAdoptionId = args["doctorProductAdoptionProductAdoptionId"].ToObject<int>();
            string doctorDepartmentGradeDepartmentUserID = args["doctorDepartmentGradeDepartmentUserID"].ToObject<string>();
            int doctorDepartmentGradeCode = args["doctorDepartmentGradeCode"].ToObject<int>();
            int doctorProductGradeCode = args["doctorProductGradeCode"].ToObject<int>();

            // Zero-based offset of the requested page. The page size is fixed at 15 in the service
            // call.
            int startIndex = args["startIndex"].ToObject<int>();
            string DayOfWeeksIds = args["DayOfWeeksIds"].ToObject<string>();
            string RouteIds = args["RouteIds"].ToObject<string>();
            string docDescStr = args["docDescStr"].ToObject<string>();
            int frequencyResult = args["frequencyResult"].ToObject<int>();
            byte docIsActive = args["docIsActive"].ToObject<byte>();
            int hasDoctorAddressRoute = args["hasDoctorAddressRoute"].ToObject<int>();
            string doctorBirthdateFrom = args["doctorBirthdateFrom"].ToObject<string>();
            string doctorBirthdateTo = args["doctorBirthdateTo"].ToObject<string>();

            var response = new JsonResponse<JsonDoctorSearch[]>();

            // Each list drops at most one trailing comma, so "12,7," becomes "12,7" but "12,7,,"
            // becomes "12,7,". The test runs on the ReplaceFunction output while Substring cuts
            // the raw string, so the two must agree on the last character for the cut to be
            // correct.
            if (BaseStatic.ReplaceFunction(skillIds).EndsWith(","))
                skillIds = skillIds.Substring(0, skillIds.Length - 1);

            if (BaseStatic.ReplaceFunction(locationIds).EndsWith(","))
                locationIds = locationIds.Substring(0, locationIds.Length - 1);

            if (BaseStatic.ReplaceFunction(darokhaneDoctorIds).EndsWith(","))
                darokhaneDoctorIds = darokhaneDoctorIds.Substring(0, darokhaneDoctorIds.Length - 1);

            if (BaseStatic.ReplaceFunction(doctorHospitalIds).EndsWith(","))
                doctorHospitalIds = doctorHospitalIds.Substring(0, doctorHospitalIds.Length - 1);

            if (BaseStatic.ReplaceFunction(doctorHamayeshIds).EndsWith(","))
                doctorHamayeshIds = doctorHamayeshIds.Substring(0, doctorHamayeshIds.Length - 1);

            if (BaseStatic.ReplaceFunction(DayOfWeeksIds).EndsWith(","))
                DayOfWeeksIds = DayOfWeeksIds.Substring(0, DayOfWeeksIds.Length - 1);

            if (BaseStatic.ReplaceFunction(RouteIds).EndsWith(","))
                RouteIds = RouteIds.Substring(0, RouteIds.Length - 1);

            // whereIds stays "" when whereStr is null or empty, and that empty value still goes
            // through ReplaceFunction into the service call.
            string whereIds = "";
            if (!string.IsNullOrEmpty(whereStr))
            {
                if (BaseStatic.ReplaceFunction(whereStr).EndsWith(","))
                    whereStr = whereStr.Substring(0, whereStr.Length - 1);


                // Splitting and re-joining gives back the same text: "4,9," is trimmed to "4,9",
                // split into "4" and "9", rebuilt as "4,9," and trimmed again to "4,9". Empty
                // segments survive, so "4,,9" stays "4,,9".
                foreach (var i in whereStr.Split(','))
                {
                    whereIds = whereIds + i + ",";
                }
                if (whereIds.EndsWith(","))
                    whereIds = whereIds.Substring(0, whereIds.Length - 1);
            }
            // The arguments are positional and their order differs from the order they were read
            // in, so any change must follow the service signature exactly. Free-text fields go
            // through ReplaceFunction, but most id lists (locationIds, skillIds, DayOfWeeksIds,
            // RouteIds) are passed raw. The favorite flag becomes 1 or 0, and 15 is the page size.
            var dataResult = IoC.Resolve<IDoctorService>().SearchDoctors
                (BaseStatic.ReplaceFunction(doctorName), doctorID, BaseStatic.ReplaceFunction(doctorNezamPZKCode), gradeID, actionTypeID, BaseStatic.ReplaceFunction(doctorAddress), BaseStatic.ReplaceFunction(postcode), BaseStatic.ReplaceFunction(doctorTel), BaseStatic.ReplaceFunction(doctorTel2), BaseStatic.ReplaceFunction(whereIds), locationIds, skillIds, darokhaneDoctorIds, doctorHospitalIds, doctorHamayeshIds, favoriteUserIDs, (bool.Parse(isMoreThanOneUserFavorite) == true) ? 1 : 0, doctorProductGradeProduct, doctorProductGradeCode, doctorProductAdoptionProductId, doctorProductAdoptionProductAdoptionId, BaseStatic.ReplaceFunction(doctorDepartmentGradeDepartmentUserID), doctorDepartmentGradeCode, DayOfWeeksIds, RouteIds, BaseStatic.ReplaceFunction(docDescStr), frequencyResult, docIsActive, startIndex, 15, hasDoctorAddressRoute, doctorBirthdateFrom, doctorBirthdateTo);

            // The callback runs for each mapped row. It may resolve IDoctorService and call
            // GetDateById up to twice per row, so a page of 15 rows can make up to 30 date
            // lookups.
            var st = GarratixMapper.Map<DoctorSearch, JsonDoctorSearch>(dataResult, (src, dst) =>
            {
                // A null or zero LastVisitDateID gives "---". For example, an ID of 0 skips the
                // lookup, and an ID of 812 shows the PFullDate of the date record with that id.
                dst.LastVisitDateStr = src.LastVisitDateID != null && src.LastVisitDateID != 0 ? IoC.Resolve<IDoctorService>().GetDateById(src.LastVisitDateID).PFullDate : "---";
                dst.LastActionPlanDateStr = src.LastActionPlanDateID != null && src.LastActionPlanDateID != 0 ? IoC.Resolve<IDoctorService>().GetDateById(src.LastActionPlanDateID).PFullDate : "---";
            });
            response.Data = st;
            response.Success = true;
            // TotalCount comes from the service result and describes all matches, not just the 15
            // rows in Data.
            response.TotalCount = dataResult.TotalCount;
            return response;
        }

        /// <summary>
        /// Returns point data for every doctor that matches the same filters as SearchDoctors. It
        /// runs the doctor search with no paging, joins the resulting DoctorIDs, and asks
        /// IDoctorService.GetAllPointsDoctor for those ids.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDoctorPointsSearch[]> GetAllPointsDoctor([FromBody]JObject args)
        {
            // The keys match SearchDoctors except that whereStr and startIndex are not read. Any
            // other key that is missing from the body still throws.
            string doctorName = args["name"].ToObject<string>();
            int? doctorID = args["doctorID"].ToObject<int?>();
            string doctorNezamPZKCode = args["nezam"].ToObject<string>();
            int gradeID = args["gradeID"].ToObject<int>();
            int actionTypeID = args["actionTypeID"].ToObject<int>();
            string doctorAddress = args["address"].ToObject<string>();
            string postcode = args["postcode"].ToObject<string>();
            string doctorTel = args["tel"].ToObject<string>();
            string doctorTel2 = args["mobile"].ToObject<string>();
            string locationIds = args["locationIds"].ToObject<string>();
            string skillIds = args["skillIds"].ToObject<string>();
            string darokhaneDoctorIds = args["darokhaneDoctorIds"].ToObject<string>();
            string doctorHospitalIds = args["doctorHospitalIds"].ToObject<string>();
            args["doctorBuildingIds"].ToObject<string>();
            string doctorHamayeshIds = args["doctorHamayeshIds"].ToObject<string>();
            string favoriteUserIDs = args["favoriteUserIDs"].ToObject<string>();
            string isMoreThanOneUserFavorite = args["isMoreThanOneUserFavorite"].ToObject<string>();
            int doctorProductGradeProduct = args["doctorProductGradeProduct"].ToObject<int>();
            int doctorProductAdoptionProductId = args["doctorProductAdoptionProductId"].ToObject<int>();
            int doctorProductAdoptionProductAdoptionId = args["doctorProductAdoptionProductAdoptionId"].ToObject<int>();
            string doctorDepartmentGradeDepartmentUserID = args["doctorDepartmentGradeDepartmentUserID"].ToObject<string>();
            int doctorDepartmentGradeCode = args["doctorDepartmentGradeCode"].ToObject<int>();
            int doctorProductGradeCode = args["doctorProductGradeCode"].ToObject<int>();

            string DayOfWeeksIds = args["DayOfWeeksIds"].ToObject<string>();
            string RouteIds = args["RouteIds"].ToObject<string>();
            string docDescStr = args["docDescStr"].ToObject<string>();
            int frequencyResult = args["frequencyResult"].ToObject<int>();
            byte docIsActive = args["docIsActive"].ToObject<byte>();
            int hasDoctorAddressRoute = args["hasDoctorAddressRoute"].ToObject<int>();
            string doctorBirthdateFrom = args["doctorBirthdateFrom"].ToObject<string>();
            string doctorBirthdateTo = args["doctorBirthdateTo"].ToObject<string>();

            // Same single-trailing-comma trimming as in SearchDoctors. The two actions must stay
            // in step so they filter the same doctors.
            if (BaseStatic.ReplaceFunction(skillIds).EndsWith(","))
                skillIds = skillIds.Substring(0, skillIds.Length - 1);

            if (BaseStatic.ReplaceFunction(locationIds).EndsWith(","))
                locationIds = locationIds.Substring(0, locationIds.Length - 1);

            if (BaseStatic.ReplaceFunction(darokhaneDoctorIds).EndsWith(","))
                darokhaneDoctorIds = darokhaneDoctorIds.Substring(0, darokhaneDoctorIds.Length - 1);

            if (BaseStatic.ReplaceFunction(doctorHospitalIds).EndsWith(","))
                doctorHospitalIds = doctorHospitalIds.Substring(0, doctorHospitalIds.Length - 1);

            if (BaseStatic.ReplaceFunction(doctorHamayeshIds).EndsWith(","))
                doctorHamayeshIds = doctorHamayeshIds.Substring(0, doctorHamayeshIds.Length - 1);

            if (BaseStatic.ReplaceFunction(DayOfWeeksIds).EndsWith(","))
                DayOfWeeksIds = DayOfWeeksIds.Substring(0, DayOfWeeksIds.Length - 1);

            if (BaseStatic.ReplaceFunction(RouteIds).EndsWith(","))
                RouteIds = RouteIds.Substring(0, RouteIds.Length - 1);

            // The where list is passed as "", and offset 0 with count int.MaxValue asks for all
            // matches in one call, so a broad filter loads every matching doctor.
            var doctors = IoC.Resolve<IDoctorService>().SearchDoctors(BaseStatic.ReplaceFunction(doctorName), doctorID, BaseStatic.ReplaceFunction(doctorNezamPZKCode), gradeID, actionTypeID, BaseStatic.ReplaceFunction(doctorAddress), BaseStatic.ReplaceFunction(postcode), BaseStatic.ReplaceFunction(doctorTel), BaseStatic.ReplaceFunction(doctorTel2), "", locationIds, skillIds, darokhaneDoctorIds, doctorHospitalIds, doctorHamayeshIds, favoriteUserIDs, (bool.Parse(isMoreThanOneUserFavorite) == true) ? 1 : 0, doctorProductGradeProduct, doctorProductGradeCode, doctorProductAdoptionProductId, doctorProductAdoptionProductAdoptionId, BaseStatic.ReplaceFunction(doctorDepartmentGradeDepartmentUserID), doctorDepartmentGradeCode, DayOfWeeksIds, RouteIds, BaseStatic.ReplaceFunction(docDescStr), frequencyResult, docIsActive, 0, int.MaxValue, hasDoctorAddressRoute, doctorBirthdateFrom, doctorBirthdateTo);

            // Builds a plain id list such as "3,8,21". When nothing matches, the list is the empty
            // string and that is what GetAllPointsDoctor receives.
            var doctorIds = string.Join(",", doctors.Select(d => d.DoctorID.ToString()).ToArray());

            // Points are fetched in one call for the whole id list, and the results are mapped
            // without a callback, so no date strings are filled in here.
            var data = GarratixMapper.Map<DoctorPointsSearch, JsonDoctorPointsSearch>(IoC.Resolve<IDoctorService>().GetAllPointsDoctor(doctorIds));

            return new JsonResponse<JsonDoctorPointsSearch[]> { Success = true, Data = data };
        }



        #endregion

        #region Hospital

        /// <summary>
        /// Paged hospital search: reads filters from the body, trims trailing commas, calls
        /// IHospitalService.SearchHospitals for 15 rows starting at startIndex, and returns them
        /// with the overall TotalCount.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonHospitalSearch[]> SearchHospitals([FromBody]JObject args)
        {
            string hospitalName = args["name"].ToObject<string>();
            int actionTypeID = args["actionTypeID"].ToObject<int>();
            string hospitalAddress = args["address"].ToObject<string>();
            string hospitalTel = args["tel"].ToObject<string>();
            string vabastebe = args["vabastebe"].ToObject<string>();
            string chief = args["chief"].ToObject<string>();
            string modiredakheli = args["modiredakheli"].ToObject<string>();
            string modiremali = args["modiremali"].ToObject<string>();
            string modiredari = args["modiredari"].ToObject<string>();
            string modirposhtibani = args["modirposhtibani"].ToObject<string>();
            string modiramoozeshi = args["modiramoozeshi"].ToObject<string>();
            string whereStr = args["whereStr"].ToObject<string>();

            string doctorIds = args["doctorIds"].ToObject<string>();
            string hospitalDarokhaneIds = args["hospitalDarokhaneIds"].ToObject<string>();
            string locationIds = args["locationIds"].ToObject<string>();
            // A single int user id, unlike the comma-separated favoriteUserIDs string used by the
            // doctor and Darokhane searches.
            int favoriteUserID = args["favoriteUserID"].ToObject<int>();
            string isMoreThanOneUserFavorite = args["isMoreThanOneUserFavorite"].ToObject<string>();

            int startIndex = args["startIndex"].ToObject<int>();
            string hosDescStr = args["hosDescStr"].ToObject<string>();

            byte hosIsActive = args["hosIsActive"].ToObject<byte>();
            string RouteIds = args["RouteIds"].ToObject<string>();


            int hasHospitalRoute = args["hasHospitalRoute"].ToObject<int>();

            var response = new JsonResponse<JsonHospitalSearch[]>();

            // These trims call EndsWith on the raw strings, so locationIds, hospitalDarokhaneIds,
            // doctorIds, RouteIds and whereStr must arrive as strings. A JSON null fails here
            // rather than reaching the service.
            if (locationIds.EndsWith(","))
                locationIds = locationIds.Substring(0, locationIds.Length - 1);

            if (hospitalDarokhaneIds.EndsWith(","))
                hospitalDarokhaneIds = hospitalDarokhaneIds.Substring(0, hospitalDarokhaneIds.Length - 1);

            if (doctorIds.EndsWith(","))
                doctorIds = doctorIds.Substring(0, doctorIds.Length - 1);

            if (RouteIds.EndsWith(","))
                RouteIds = RouteIds.Substring(0, RouteIds.Length - 1);

            // whereStr is only trimmed here; it is not split and rebuilt as in the doctor and
            // Darokhane searches.
            if (whereStr.EndsWith(","))
            {
                whereStr = whereStr.Substring(0, whereStr.Length - 1);
            }

            // The manager fields are passed in a different order from the one they were read in
            // (modiredakheli, modiredari, modirposhtibani, chief, modiramoozeshi, modiremali), so
            // the positions must match the service signature. Every string goes through
            // ReplaceFunction, the favorite flag becomes 1 or 0, and 15 is the page size.
            var dataResult = IoC.Resolve<IHospitalService>().SearchHospitals(
                BaseStatic.ReplaceFunction(hospitalName), BaseStatic.ReplaceFunction(hospitalAddress), actionTypeID, BaseStatic.ReplaceFunction(hospitalTel), BaseStatic.ReplaceFunction(whereStr), BaseStatic.ReplaceFunction(locationIds), BaseStatic.ReplaceFunction(hospitalDarokhaneIds), favoriteUserID, BaseStatic.ReplaceFunction(doctorIds), BaseStatic.ReplaceFunction(modiredakheli), BaseStatic.ReplaceFunction(modiredari), BaseStatic.ReplaceFunction(modirposhtibani), BaseStatic.ReplaceFunction(chief), BaseStatic.ReplaceFunction(modiramoozeshi), BaseStatic.ReplaceFunction(modiremali), (bool.Parse(isMoreThanOneUserFavorite) == true) ? 1 : 0, BaseStatic.ReplaceFunction(vabastebe), BaseStatic.ReplaceFunction(hosDescStr), hosIsActive, BaseStatic.ReplaceFunction(RouteIds), startIndex, 15, hasHospitalRoute);

            // Mapped without a callback, so the hospital rows carry only what the mapper copies.
            var data = GarratixMapper.Map<HospitalSearch, JsonHospitalSearch>(dataResult);

            response.Data = data;
            response.Success = true;
            response.TotalCount = dataResult.TotalCount;
            return response;
        }

        /// <summary>
        /// Report search over hospitals by name, location tree code and address. It has no paging
        /// and no TotalCount.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonRpt_HospitalSearch[]> RptSearchHospitals([FromBody]JObject args)
        {
            // These keys are named differently from the ones SearchHospitals reads
            // ("hospitalName", not "name").
            string hospitalName = args["hospitalName"].ToObject<string>();
            string locationTreeCode = args["locationTreeCode"].ToObject<string>();
            string hospitalAddress = args["hospitalAddress"].ToObject<string>();



            // The three strings go to the service unchanged, with no ReplaceFunction or comma
            // trimming.
            var data = GarratixMapper.Map<Rpt_HospitalSearch, JsonRpt_HospitalSearch>(
                IoC.Resolve<IHospitalService>().RptSearchHospitals(hospitalName, locationTreeCode, hospitalAddress));

            return new JsonResponse<JsonRpt_HospitalSearch[]> { Data = data, Success = true };
        }


        #endregion

        #region Darokhane


        /// <summary>
        /// Paged Darokhane search: reads the filters, trims one trailing comma from each id list,
        /// rebuilds the where list, asks IDarokhaneService for 15 rows, and fills in the date
        /// display strings on each row.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDarokhaneSearch[]> SearchDarokhanes([FromBody]JObject args)
        {
            string darokhaneName = args["name"].ToObject<string>();
            int? darokhaneID = args["darokhaneID"].ToObject<int?>();
            string moases = args["moases"].ToObject<string>();
            int gradeID = args["gradeID"].ToObject<int>();
            int actionTypeID = args["actionTypeID"].ToObject<int>();
            string darokhaneAddress = args["address"].ToObject<string>();
            string darokhaneTel = args["tel"].ToObject<string>();
            string whereStr = args["whereStr"].ToObject<string>();
            string locationIds = args["locationIds"].ToObject<string>();
            string doctorIds = args["doctorIds"].ToObject<string>();
            string darokhaneDoctorIds = args["darokhaneDoctorIds"].ToObject<string>();
            string darokhaneHospitalIds = args["darokhaneHospitalIds"].ToObject<string>();
            string darokhaneHamayeshIds = args["darokhaneHamayeshIds"].ToObject<string>();
            string favoriteUserIDs = args["favoriteUserIDs"].ToObject<string>();
            string isMoreThanOneUserFavorite = args["isMoreThanOneUserFavorite"].ToObject<string>();
            int darokhaneProductAdoptionProductID = args["darokhaneProductAdoptionProductID"].ToObject<int>();
            int darokhaneProductAdoptionProductAdoptionID = args["darokhaneProductAdoptionProductAdoptionID"].ToObject<int>();
            string darokhaneDepartmentGradeDepartmentUserID = args["darokhaneDepartmentGradeDepartmentUserID"].ToObject<string>();
            int darokhaneDepartmentGradeCode = args["darokhaneDepartmentGradeCode"].ToObject<int>();
            int darokhaneTypeDfnID = args["darokhaneTypeDfnID"].ToObject<int>();

            int startIndex = args["startIndex"].ToObject<int>();
            string DayOfWeeksIds = args["DayOfWeeksIds"].ToObject<string>();
            string DarDescStr = args["DarDescStr"].ToObject<string>();
            int frequencyResult = args["frequencyResult"].ToObject<int>();
            // The pakhsh code, owner, post code and PakhshMarkazStr are free-text filters that are
            // sent through ReplaceFunction below. PakhshMarkazStr is also trimmed like an id list.
            string pakhshCode = args["pakhshCode"].ToObject<string>();
            string PakhshMarkazStr = args["PakhshMarkazStr"].ToObject<string>();
            string EconomicCodeEn = args["EconomicCodeEn"].ToObject<string>();
            string Malek = args["Malek"].ToObject<string>();
            string PostCode = args["PostCode"].ToObject<string>();
            int PakhshCodeIsActive = args["PakhshCodeIsActive"].ToObject<int>();
            int DarokhanehIsActive = args["DarokhanehIsActive"].ToObject<int>();
            string RouteIds = args["RouteIds"].ToObject<string>();
            int hasDarokhaneRoute = args["hasDarokhaneRoute"].ToObject<int>();

            var response = new JsonResponse<JsonDarokhaneSearch[]>();

            // The test checks the ReplaceFunction output, but Substring shortens the raw value,
            // exactly as in SearchDoctors.
            if (BaseStatic.ReplaceFunction(locationIds).EndsWith(","))
                locationIds = locationIds.Substring(0, locationIds.Length - 1);

            if (BaseStatic.ReplaceFunction(darokhaneDoctorIds).EndsWith(","))
                darokhaneDoctorIds = darokhaneDoctorIds.Substring(0, darokhaneDoctorIds.Length - 1);

            if (BaseStatic.ReplaceFunction(darokhaneHospitalIds).EndsWith(","))
                darokhaneHospitalIds = darokhaneHospitalIds.Substring(0, darokhaneHospitalIds.Length - 1);

            if (BaseStatic.ReplaceFunction(darokhaneHamayeshIds).EndsWith(","))
                darokhaneHamayeshIds = darokhaneHamayeshIds.Substring(0, darokhaneHamayeshIds.Length - 1);

            if (BaseStatic.ReplaceFunction(doctorIds).EndsWith(","))
                doctorIds = doctorIds.Substring(0, doctorIds.Length - 1);

            if (BaseStatic.ReplaceFunction(DayOfWeeksIds).EndsWith(","))
                DayOfWeeksIds = DayOfWeeksIds.Substring(0, DayOfWeeksIds.Length - 1);

            if (BaseStatic.ReplaceFunction(PakhshMarkazStr).EndsWith(","))
                PakhshMarkazStr = PakhshMarkazStr.Substring(0, PakhshMarkazStr.Length - 1);

            if (BaseStatic.ReplaceFunction(RouteIds).EndsWith(","))
                RouteIds = RouteIds.Substring(0, RouteIds.Length - 1);

            // Same rebuild as in SearchDoctors: "4,9," ends up as "4,9", and a null or empty
            // whereStr leaves "".
            string whereIds = "";
            if (!string.IsNullOrEmpty(whereStr))
            {
                if (BaseStatic.ReplaceFunction(whereStr).EndsWith(","))
                    whereStr = whereStr.Substring(0, whereStr.Length - 1);


                foreach (var i in whereStr.Split(','))
                {
                    whereIds = whereIds + i + ",";
                }
                if (whereIds.EndsWith(","))
                    whereIds = whereIds.Substring(0, whereIds.Length - 1);
            }

            // Here startIndex and the page size 15 come before DayOfWeeksIds, unlike in the doctor
            // call. EconomicCodeEn, DayOfWeeksIds and favoriteUserIDs are passed raw, while the
            // other strings go through ReplaceFunction.
            var dataResult = IoC.Resolve<IDarokhaneService>().SearchDarokhanes
                (BaseStatic.ReplaceFunction(darokhaneName), darokhaneID, BaseStatic.ReplaceFunction(moases), gradeID, actionTypeID, BaseStatic.ReplaceFunction(darokhaneAddress), BaseStatic.ReplaceFunction(darokhaneTel), BaseStatic.ReplaceFunction(whereIds), BaseStatic.ReplaceFunction(locationIds), BaseStatic.ReplaceFunction(doctorIds), BaseStatic.ReplaceFunction(darokhaneDoctorIds), BaseStatic.ReplaceFunction(darokhaneHospitalIds), BaseStatic.ReplaceFunction(darokhaneHamayeshIds), darokhaneTypeDfnID, favoriteUserIDs, (bool.Parse(isMoreThanOneUserFavorite) == true) ? 1 : 0, darokhaneProductAdoptionProductID, darokhaneProductAdoptionProductAdoptionID, BaseStatic.ReplaceFunction(darokhaneDepartmentGradeDepartmentUserID), darokhaneDepartmentGradeCode, startIndex, 15, DayOfWeeksIds, BaseStatic.ReplaceFunction(DarDescStr), frequencyResult, BaseStatic.ReplaceFunction(pakhshCode), BaseStatic.ReplaceFunction(PakhshMarkazStr), EconomicCodeEn, BaseStatic.ReplaceFunction(Malek), BaseStatic.ReplaceFunction(PostCode), PakhshCodeIsActive, DarokhanehIsActive, BaseStatic.ReplaceFunction(RouteIds), hasDarokhaneRoute);

            // Date ids on Darokhane rows are resolved through IDoctorService.GetDateById. A null
            // or zero id shows "---", and each row can cost up to two lookups.
            var st = GarratixMapper.Map<DarokhaneSearch, JsonDarokhaneSearch>(dataResult, (src, dst) =>
            {
                dst.LastVisitDateStr = src.LastVisitDateID != null && src.LastVisitDateID != 0 ? IoC.Resolve<IDoctorService>().GetDateById(src.LastVisitDateID).PFullDate : "---";
                dst.LastActionPlanDateStr = src.LastActionPlanDateID != null && src.LastActionPlanDateID != 0 ? IoC.Resolve<IDoctorService>().GetDateById(src.LastActionPlanDateID).PFullDate : "---";
            });
            response.Data = st;
            response.Success = true;
            // TotalCount counts every match the service found, which lets the client work out how
            // many 15-row pages exist.
            response.TotalCount = dataResult.TotalCount;
            return response;
        }
        #endregion
    }
}
