/*
 * Exposes POST endpoints that read search filters from a JSON body, pass them to darokhane,
 * hospital and doctor services resolved through IoC, and return the mapped results in a
 * JsonResponse with Success set to true. Each action reads named keys from the JObject, trims one
 * trailing comma from comma-separated ID lists, passes most strings through ReplaceFunction, calls
 * one service method and maps the result with GarratixMapper. The two points endpoints first run
 * the full search with no paging, then join the matching IDs into a comma list and pass that list
 * to a second service call that returns point records. The actions use only locals and resolve
 * their services on each call.
 */
#region

namespace Garratix.Controllers
{
    using System.Linq;
    using System.Web.Http;
    using Garratix.BusinessLogic.Cmn;
    using Garratix.BusinessLogic.Infrastructure;
    using Garratix.Controllers.Filters;
    using Garratix.Models;
    using Garratix.Web.API.DTO;
    using Garratix.Web.API.DTO.Darokhanes;
    using Garratix.Web.API.DTO.Reports;
    using Newtonsoft.Json.Linq;
    using BusinessLogic.Darokhanes;
    using BusinessLogic.Doctors;
    using BusinessLogic.Hospitals;
    using Web.API.DTO.Doctors;
    using Web.API.DTO.Hospitals;
    using API.DTO.Darokhanes;
    using API.DTO.Doctors;
    using API.DTO.Hospitals;

    #endregion

    public partial class ApiEntityController : ApiController
    {
        /// <summary>
        /// Paged darokhane search: reads every filter from the body, trims the list filters, calls
        /// SearchDarokhanes with the caller's startIndex and pageSize, and maps each row with its
        /// two date fields formatted for display. Every key read below must be present in the body,
        /// because the JObject indexer returns null for a missing key and ToObject is then called
        /// on null.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDarokhaneSearch[]> SearchBalkRouteAssginAll([FromBody] JObject args)
        {
            var name = args["name"].ToObject<string>();
            // Read as a nullable int, so the request may send null for this filter and it reaches
            // the service unchanged.
            var darokhaneId = args["darokhaneID"].ToObject<int?>();
            var moases = args["moases"].ToObject<string>();
            var gradeID = args["gradeID"].ToObject<int>();
            var actionTypeID = args["actionTypeID"].ToObject<int>();
            var address = args["address"].ToObject<string>();
            var tel = args["tel"].ToObject<string>();
            var whereStr = args["whereStr"].ToObject<string>();
            var locationIds = args["locationIds"].ToObject<string>();
            var doctorIds = args["doctorIds"].ToObject<string>();
            var darokhaneDoctorIds = args["darokhaneDoctorIds"].ToObject<string>();
            var darokhaneHospitalIds = args["darokhaneHospitalIds"].ToObject<string>();
            var darokhaneHamayeshIds = args["darokhaneHamayeshIds"].ToObject<string>();
            var favoriteUserIDs = args["favoriteUserIDs"].ToObject<string>();
            // Kept as a string here; the service call turns it into 1 or 0 with bool.Parse, so it
            // must be "true" or "false" in any letter case.
            var isMoreThanOneUserFavorite = args["isMoreThanOneUserFavorite"].ToObject<string>();
            var darokhaneProductAdoptionProductID = args["darokhaneProductAdoptionProductID"].ToObject<int>();
            var darokhaneProductAdoptionProductAdoptionID =
                args["darokhaneProductAdoptionProductAdoptionID"].ToObject<int>();
            var darokhaneDepartmentGradeDepartmentUserId =
                args["darokhaneDepartmentGradeDepartmentUserID"].ToObject<string>();
            var darokhaneDepartmentGradeCode = args["darokhaneDepartmentGradeCode"].ToObject<int>();
            var darokhaneTypeDfnID = args["darokhaneTypeDfnID"].ToObject<int>();
            // Together with pageSize this selects the page that SearchDarokhanes returns; the
            // points endpoint passes 0 and int.MaxValue in these two positions instead.
            var startIndex = args["startIndex"].ToObject<int>();
            var dayOfWeeksIds = args["DayOfWeeksIds"].ToObject<string>();
            var darDescStr = args["DarDescStr"].ToObject<string>();
            var frequencyResult = args["frequencyResult"].ToObject<int>();
            var pakhshCode = args["pakhshCode"].ToObject<string>();
            var pakhshMarkazStr = args["PakhshMarkazStr"].ToObject<string>();
            var economicCodeEn = args["EconomicCodeEn"].ToObject<string>();
            var malek = args["Malek"].ToObject<string>();
            var postCode = args["PostCode"].ToObject<string>();
            var pakhshCodeIsActive = args["PakhshCodeIsActive"].ToObject<int>();
            var darokhanehIsActive = args["DarokhanehIsActive"].ToObject<int>();
            var routeIds = args["RouteIds"].ToObject<string>();
            var hasDarokhaneRoute = args["hasDarokhaneRoute"].ToObject<int>();
            var pageSize = args["pageSize"].ToObject<int>();

            var jsonResult = new JsonResponse<JsonDarokhaneSearch[]>();

            // The check runs on the ReplaceFunction result, but the cut is made on the raw string,
            // which goes through ReplaceFunction again in the service call. Only one comma is
            // removed: "3,7," becomes "3,7", while "3,7,," becomes "3,7,". The seven blocks that
            // follow apply the same rule to the other lists.
            if (locationIds.ReplaceFunction().EndsWith(","))
                locationIds = locationIds.Substring(0, locationIds.Length - 1);

            if (darokhaneDoctorIds.ReplaceFunction().EndsWith(","))
                darokhaneDoctorIds = darokhaneDoctorIds.Substring(0, darokhaneDoctorIds.Length - 1);

            if (darokhaneHospitalIds.ReplaceFunction().EndsWith(","))
                darokhaneHospitalIds = darokhaneHospitalIds.Substring(0, darokhaneHospitalIds.Length - 1);

            if (darokhaneHamayeshIds.ReplaceFunction().EndsWith(","))
                darokhaneHamayeshIds = darokhaneHamayeshIds.Substring(0, darokhaneHamayeshIds.Length - 1);

            if (doctorIds.ReplaceFunction().EndsWith(","))
                doctorIds = doctorIds.Substring(0, doctorIds.Length - 1);

            if (dayOfWeeksIds.ReplaceFunction().EndsWith(","))
                dayOfWeeksIds = dayOfWeeksIds.Substring(0, dayOfWeeksIds.Length - 1);

            if (pakhshMarkazStr.ReplaceFunction().EndsWith(","))
                pakhshMarkazStr = pakhshMarkazStr.Substring(0, pakhshMarkazStr.Length - 1);

            if (routeIds.ReplaceFunction().EndsWith(","))
                routeIds = routeIds.Substring(0, routeIds.Length - 1);

            // Rebuilds the where list by splitting on commas and joining the pieces again. After
            // the trailing comma is removed, "a,,b," becomes "a,,b"; that splits into "a", "" and
            // "b", which collect as "a,,b," and end as "a,,b". The result matches the trimmed
            // input, except that a null whereStr ends as an empty string.
            var whereArr = "";
            if (whereStr.ReplaceFunction().EndsWith(","))
                whereStr = whereStr.Substring(0, whereStr.Length - 1);
            // With null input the ?? gives one empty piece, so whereArr becomes "," and the trim
            // below leaves "".
            foreach (var str in (whereStr ?? "").Split(','))
                whereArr += str + ",";

            if (whereArr.EndsWith(","))
                whereArr = whereArr.Substring(0, whereArr.Length - 1);

            // The arguments are positional and must stay in the order SearchDarokhanes declares;
            // moving one would silently feed a value to the wrong filter. favoriteUserIDs,
            // dayOfWeeksIds and economicCodeEn are passed as read, without ReplaceFunction.
            // bool.Parse throws FormatException for any text other than true or false.
            var data = IoC.Resolve<IDarokhaneService>().SearchDarokhanes(name.ReplaceFunction(), darokhaneId,
                moases.ReplaceFunction(), gradeID,
                actionTypeID, address.ReplaceFunction(), tel.ReplaceFunction(), whereArr.ReplaceFunction(),
                locationIds.ReplaceFunction(),
                doctorIds.ReplaceFunction(), darokhaneDoctorIds.ReplaceFunction(), darokhaneHospitalIds.ReplaceFunction(),
                darokhaneHamayeshIds.ReplaceFunction(), darokhaneTypeDfnID, favoriteUserIDs,
                bool.Parse(isMoreThanOneUserFavorite) ? 1 : 0, darokhaneProductAdoptionProductID,
                darokhaneProductAdoptionProductAdoptionID, darokhaneDepartmentGradeDepartmentUserId.ReplaceFunction(),
                darokhaneDepartmentGradeCode, startIndex, pageSize, dayOfWeeksIds,
                darDescStr.ReplaceFunction(), frequencyResult, pakhshCode.ReplaceFunction(),
                pakhshMarkazStr.ReplaceFunction(), economicCodeEn, malek.ReplaceFunction(), postCode.ReplaceFunction(),
                pakhshCodeIsActive, darokhanehIsActive, routeIds.ReplaceFunction(),
                hasDarokhaneRoute);
            // The delegate runs once for each mapped row and fills two display strings that the
            // default mapping leaves to it.
            var retVal = GarratixMapper.Map(data,
                delegate(DarokhaneSearch src, JsonDarokhaneSearch dst)
                {
                    // A null or zero date ID shows as "---". Any other ID resolves IDoctorService
                    // and calls GetDateById, so a page of 20 rows with both dates set makes 40
                    // lookups.
                    dst.LastVisitDateStr = src.LastVisitDateID == null || src.LastVisitDateID == 0
                        ? "---"
                        : IoC.Resolve<IDoctorService>().GetDateById(src.LastVisitDateID).PFullDate;

                    dst.LastActionPlanDateStr = src.LastActionPlanDateID == null || src.LastActionPlanDateID == 0
                        ? "---"
                        : IoC.Resolve<IDoctorService>().GetDateById(src.LastActionPlanDateID).PFullDate;
                });

            jsonResult.Data = retVal;
            jsonResult.Success = true;
            // Taken from the search result rather than from the mapped array, so the client
            // receives the count the service reports, not just the length of this page.
            jsonResult.TotalCount = data.TotalCount;
            return jsonResult;
        }

        /// <summary>
        /// Runs the hospital search with no paging, then loads point records for every hospital it
        /// found. Unlike the darokhane searches, the list checks below call EndsWith on the raw
        /// strings, so locationIds, hospitalDarokhaneIds, doctorIds and RouteIds must arrive as
        /// strings and not as null.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonHospitalPointsSearch[]> GetAllPointsHospital([FromBody] JObject args)
        {
            var name = args["name"].ToObject<string>();
            var actionTypeID = args["actionTypeID"].ToObject<int>();
            var address = args["address"].ToObject<string>();
            var tel = args["tel"].ToObject<string>();
            var vabastebe = args["vabastebe"].ToObject<string>();
            var chief = args["chief"].ToObject<string>();
            var modiredakheli = args["modiredakheli"].ToObject<string>();
            var modiremali = args["modiremali"].ToObject<string>();
            var modiredari = args["modiredari"].ToObject<string>();
            var modirposhtibani = args["modirposhtibani"].ToObject<string>();
            var modiramoozeshi = args["modiramoozeshi"].ToObject<string>();
            var doctorIds = args["doctorIds"].ToObject<string>();
            var hospitalDarokhaneIds = args["hospitalDarokhaneIds"].ToObject<string>();
            var locationIds = args["locationIds"].ToObject<string>();
            // Read as an int here, while the report endpoints read favoriteUserID as a string.
            var favoriteUserId = args["favoriteUserID"].ToObject<int>();
            var isMoreThanOneUserFavorite = args["isMoreThanOneUserFavorite"].ToObject<string>();
            var hosDescStr = args["hosDescStr"].ToObject<string>();
            // Read as a byte, so the value sent must fit in 0 to 255.
            var hosIsActive = args["hosIsActive"].ToObject<byte>();
            var routeIds = args["RouteIds"].ToObject<string>();
            var hasHospitalRoute = args["hasHospitalRoute"].ToObject<int>();

            // Removes at most one trailing comma; "5,8," becomes "5,8".
            if (locationIds.EndsWith(","))
                locationIds = locationIds.Substring(0, locationIds.Length - 1);

            if (hospitalDarokhaneIds.EndsWith(","))
                hospitalDarokhaneIds = hospitalDarokhaneIds.Substring(0, hospitalDarokhaneIds.Length - 1);

            if (doctorIds.EndsWith(","))
                doctorIds = doctorIds.Substring(0, doctorIds.Length - 1);

            if (routeIds.EndsWith(","))
                routeIds = routeIds.Substring(0, routeIds.Length - 1);

            // A fixed empty string fills the fifth position. 0 and int.MaxValue as start and size
            // return every match, so the points call below covers all results rather than one
            // page.
            var data = IoC.Resolve<IHospitalService>().SearchHospitals(name.ReplaceFunction(),
                address.ReplaceFunction(), actionTypeID, tel.ReplaceFunction(), "", locationIds.ReplaceFunction(),
                hospitalDarokhaneIds.ReplaceFunction(), favoriteUserId, doctorIds.ReplaceFunction(),
                modiredakheli.ReplaceFunction(), modiredari.ReplaceFunction(), modirposhtibani.ReplaceFunction(),
                chief.ReplaceFunction(), modiramoozeshi.ReplaceFunction(), modiremali.ReplaceFunction(),
                bool.Parse(isMoreThanOneUserFavorite) ? 1 : 0, vabastebe.ReplaceFunction(), hosDescStr.ReplaceFunction(),
                hosIsActive, routeIds.ReplaceFunction(), 0, int.MaxValue, hasHospitalRoute);

            // Joins the found IDs with commas: hospitals 4, 9 and 12 give "4,9,12". With no
            // matches the string is empty, and it is still passed to GetAllPointsHospitals.
            var str = string.Join(",", data.Select(h => h.HospitalID.ToString()).ToArray());
            // A second service call turns the ID list into point records. TotalCount is not set on
            // this response.
            var result = GarratixMapper.Map(IoC.Resolve<IHospitalService>().GetAllPointsHospitals(str));
            return new JsonResponse<JsonHospitalPointsSearch[]>
            {
                Success = true,
                Data = result
            };
        }

        /// <summary>
        /// Report search for doctors using four filters. favoriteUserID is passed as sent,
        /// including "-1", and address is passed without ReplaceFunction; locationIds must be a
        /// non-null string for the EndsWith check.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonRptDoctorSearch[]> SearchRptDoctor([FromBody] JObject args)
        {
            var name = args["name"].ToObject<string>();
            var favoriteUserId = args["favoriteUserID"].ToObject<string>();
            var locationIds = args["locationIds"].ToObject<string>();
            var address = args["address"].ToObject<string>();

            if (locationIds.EndsWith(","))
                locationIds = locationIds.Substring(0, locationIds.Length - 1);

            var data = IoC.Resolve<IDoctorService>().SearchRptDoctor(name.ReplaceFunction(), favoriteUserId,
                locationIds.ReplaceFunction(), address);
            var retVal = GarratixMapper.Map(data);

            return new JsonResponse<JsonRptDoctorSearch[]>
            {
                Data = retVal,
                Success = true
            };
        }

        /// <summary>
        /// The name is passed to the service as read, without ReplaceFunction.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDoctor[]> GetAllDoctorsByName([FromBody] JObject args)
        {
            var name = args["name"].ToObject<string>();
            var data = IoC.Resolve<IDoctorService>().GetAllDoctorsByName(name);
            var retVal = GarratixMapper.Map(data);
            return new JsonResponse<JsonDoctor[]>
            {
                Data = retVal,
                Success = true
            };
        }

        /// <summary>
        /// Unlike the doctor lookup above, the name goes through ReplaceFunction before the search.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDarokhane[]> GetAllDarokhanesByName([FromBody] JObject args)
        {
            var name = args["name"].ToObject<string>();
            var data = IoC.Resolve<IDarokhaneService>().GetAllDarokhanesByName(name.ReplaceFunction());
            var retVal = GarratixMapper.Map(data);
            return new JsonResponse<JsonDarokhane[]>
            {
                Data = retVal,
                Success = true
            };
        }

        /// <summary>
        /// The hospital lookup by name is resolved from IDoctorService, not from IHospitalService.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonHospital[]> GetAllHospitalsByName([FromBody] JObject args)
        {
            var name = args["name"].ToObject<string>();
            var data = IoC.Resolve<IDoctorService>().GetAllHospitalsByName(name.ReplaceFunction());
            var retVal = GarratixMapper.Map(data);
            return new JsonResponse<JsonHospital[]>
            {
                Data = retVal,
                Success = true
            };
        }

        /// <summary>
        /// Looks up doctor buildings by a name passed through ReplaceFunction and maps them to
        /// JsonDoctorBuilding.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDoctorBuilding[]> GetAllDoctorBuildingsByName([FromBody] JObject args)
        {
            var name = args["name"].ToObject<string>();
            var data = IoC.Resolve<IDoctorService>().GetAllDoctorBuildingsByName(name.ReplaceFunction());
            var retVal = GarratixMapper.Map(data);
            return new JsonResponse<JsonDoctorBuilding[]>
            {
                Data = retVal,
                Success = true
            };
        }

        /// <summary>
        /// Report search for darokhanes using the same four filters as SearchRptDoctor; address is
        /// again passed without ReplaceFunction.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonRptDarokhaneSearch[]> RptSearchDarokhanes([FromBody] JObject args)
        {
            var name = args["name"].ToObject<string>();
            var favoriteUserId = args["favoriteUserID"].ToObject<string>();
            var locationIds = args["locationIds"].ToObject<string>();
            var address = args["address"].ToObject<string>();

            // "-1" is turned into null before the call, so the service receives null for that
            // value; any other value, including an empty string, is passed as a string.
            if (favoriteUserId == "-1")
                favoriteUserId = null;

            if (locationIds.EndsWith(","))
                locationIds = locationIds.Substring(0, locationIds.Length - 1);

            var data = IoC.Resolve<IDarokhaneService>().RptSearchDarokhanes(name.ReplaceFunction(), favoriteUserId,
                locationIds.ReplaceFunction(), address);
            var retVal = GarratixMapper.Map(data);

            return new JsonResponse<JsonRptDarokhaneSearch[]>
            {
                Data = retVal,
                Success = true
            };
        }

        /// <summary>
        /// Takes the same filters as SearchBalkRouteAssginAll except the where list, startIndex and
        /// pageSize. It runs the darokhane search over all matches, then loads point records for
        /// the IDs found.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDarokhanePointsSearch[]> GetAllPointsDarokhane([FromBody] JObject args)
        {
            var name = args["name"].ToObject<string>();
            var darokhaneID = args["darokhaneID"].ToObject<int?>();
            var moases = args["moases"].ToObject<string>();
            var gradeID = args["gradeID"].ToObject<int>();
            var actionTypeID = args["actionTypeID"].ToObject<int>();
            var address = args["address"].ToObject<string>();
            var tel = args["tel"].ToObject<string>();
            var locationIds = args["locationIds"].ToObject<string>();
            var doctorIds = args["doctorIds"].ToObject<string>();
            var darokhaneDoctorIds = args["darokhaneDoctorIds"].ToObject<string>();
            var darokhaneHospitalIds = args["darokhaneHospitalIds"].ToObject<string>();
            var darokhaneHamayeshIds = args["darokhaneHamayeshIds"].ToObject<string>();
            var favoriteUserIDs = args["favoriteUserIDs"].ToObject<string>();
            var darokhaneTypeDfnID = args["darokhaneTypeDfnID"].ToObject<int>();
            var isMoreThanOneUserFavorite = args["isMoreThanOneUserFavorite"].ToObject<string>();
            var darokhaneProductAdoptionProductID = args["darokhaneProductAdoptionProductID"].ToObject<int>();
            var darokhaneProductAdoptionProductAdoptionID =
                args["darokhaneProductAdoptionProductAdoptionID"].ToObject<int>();
            var darokhaneDepartmentGradeDepartmentUserId =
                args["darokhaneDepartmentGradeDepartmentUserID"].ToObject<string>();
            var darokhaneDepartmentGradeCode = args["darokhaneDepartmentGradeCode"].ToObject<int>();
            var dayOfWeeksIds = args["DayOfWeeksIds"].ToObject<string>();
            var darDescStr = args["DarDescStr"].ToObject<string>();
            var frequencyResult = args["frequencyResult"].ToObject<int>();
            var pakhshCode = args["pakhshCode"].ToObject<string>();
            var pakhshMarkazStr = args["PakhshMarkazStr"].ToObject<string>();
            var economicCodeEn = args["EconomicCodeEn"].ToObject<string>();
            var malek = args["Malek"].ToObject<string>();
            var postCode = args["PostCode"].ToObject<string>();
            var pakhshCodeIsActive = args["PakhshCodeIsActive"].ToObject<int>();
            var darokhanehIsActive = args["DarokhanehIsActive"].ToObject<int>();
            var routeIds = args["RouteIds"].ToObject<string>();
            var hasDarokhaneRoute = args["hasDarokhaneRoute"].ToObject<int>();

            // Same single-comma trimming as in the paged search: the check uses the
            // ReplaceFunction result and the cut is made on the raw string.
            if (locationIds.ReplaceFunction().EndsWith(","))
                locationIds = locationIds.Substring(0, locationIds.Length - 1);

            if (darokhaneDoctorIds.ReplaceFunction().EndsWith(","))
                darokhaneDoctorIds = darokhaneDoctorIds.Substring(0, darokhaneDoctorIds.Length - 1);

            if (darokhaneHospitalIds.ReplaceFunction().EndsWith(","))
                darokhaneHospitalIds = darokhaneHospitalIds.Substring(0, darokhaneHospitalIds.Length - 1);

            if (darokhaneHamayeshIds.ReplaceFunction().EndsWith(","))
                darokhaneHamayeshIds = darokhaneHamayeshIds.Substring(0, darokhaneHamayeshIds.Length - 1);

            if (doctorIds.ReplaceFunction().EndsWith(","))
                doctorIds = doctorIds.Substring(0, doctorIds.Length - 1);

            if (dayOfWeeksIds.ReplaceFunction().EndsWith(","))
                dayOfWeeksIds = dayOfWeeksIds.Substring(0, dayOfWeeksIds.Length - 1);

            if (pakhshMarkazStr.ReplaceFunction().EndsWith(","))
                pakhshMarkazStr = pakhshMarkazStr.Substring(0, pakhshMarkazStr.Length - 1);

            if (routeIds.ReplaceFunction().EndsWith(","))
                routeIds = routeIds.Substring(0, routeIds.Length - 1);

            // An empty string takes the place of the where list, and 0 with int.MaxValue replaces
            // startIndex and pageSize, so every matching darokhane is returned in one call.
            var data = IoC.Resolve<IDarokhaneService>().SearchDarokhanes(name.ReplaceFunction(), darokhaneID,
                moases.ReplaceFunction(), gradeID, actionTypeID,
                address.ReplaceFunction(), tel.ReplaceFunction(),
                "", locationIds.ReplaceFunction(), doctorIds.ReplaceFunction(),
                darokhaneDoctorIds.ReplaceFunction(), darokhaneHospitalIds.ReplaceFunction(),
                darokhaneHamayeshIds.ReplaceFunction(), darokhaneTypeDfnID,
                favoriteUserIDs, bool.Parse(isMoreThanOneUserFavorite) ? 1 : 0,
                darokhaneProductAdoptionProductID, darokhaneProductAdoptionProductAdoptionID,
                darokhaneDepartmentGradeDepartmentUserId.ReplaceFunction(), darokhaneDepartmentGradeCode, 0,
                int.MaxValue, dayOfWeeksIds,
                darDescStr.ReplaceFunction(), frequencyResult, pakhshCode.ReplaceFunction(),
                pakhshMarkazStr.ReplaceFunction(), economicCodeEn, malek.ReplaceFunction(),
                postCode.ReplaceFunction(),
                pakhshCodeIsActive, darokhanehIsActive, routeIds.ReplaceFunction(), hasDarokhaneRoute);
            // Builds the comma list of found IDs, for example "2,15,31", or an empty string when
            // nothing matched, and passes it to GetAllPointsDarokhane.
            var str = string.Join(",", data.Select(d => d.DarokhaneID.ToString()).ToArray());
            var result = GarratixMapper.Map(IoC.Resolve<IDarokhaneService>().GetAllPointsDarokhane(str));
            return new JsonResponse<JsonDarokhanePointsSearch[]>
            {
                Success = true,
                Data = result
            };
        }

        /// <summary>
        /// Autocomplete lookup; the name is passed as read, without ReplaceFunction, unlike
        /// GetAllDarokhanesByName.
        /// </summary>
        [HttpPost]
        public JsonResponse<API.DTO.Doctors.JsonAutoComplete[]> GetAllDarokhanesByNameLow([FromBody] JObject args)
        {
            var name = args["name"].ToObject<string>();
            var data =
                GarratixMapper.Map(IoC.Resolve<IDarokhaneService>().GetAllDarokhanesByNameLow(name));
            return new JsonResponse<API.DTO.Doctors.JsonAutoComplete[]>
            {
                Data = data,
                Success = true
            };
        }

        /// <summary>
        /// ID_Str goes to the service unchanged, with no trailing-comma trim and no
        /// ReplaceFunction, unlike GetAllDoctorsByID below.
        /// </summary>
        [HttpPost]
        public JsonResponse<API.DTO.Doctors.JsonAutoComplete[]> GetAllDarokhanesByIds([FromBody] JObject args)
        {
            var id_Str = args["ID_Str"].ToObject<string>();
            var data =
                GarratixMapper.Map(IoC.Resolve<IDarokhaneService>().GetAllDarokhanesByIds(id_Str));
            return new JsonResponse<API.DTO.Doctors.JsonAutoComplete[]>
            {
                Data = data,
                Success = true
            };
        }

        /// <summary>
        /// Loads doctors for a comma-separated ID list. It removes one trailing comma, passes the
        /// list through ReplaceFunction, and returns the mapped doctors with an empty Message.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDoctor[]> GetAllDoctorsByID([FromBody] JObject args)
        {
            var id_Str = args["ID_Str"].ToObject<string>();

            var jsonResult = new JsonResponse<JsonDoctor[]>();

            // ID_Str must be a non-null string, since EndsWith is called on it directly; "3,9,"
            // becomes "3,9".
            if (id_Str.EndsWith(","))
                id_Str = id_Str.Substring(0, id_Str.Length - 1);

            var data = IoC.Resolve<IDoctorService>().GetAllDoctorsByID(id_Str.ReplaceFunction());
            var retVal = GarratixMapper.Map(data);
            jsonResult.Data = retVal;
            jsonResult.Success = true;
            jsonResult.Message = "";
            return jsonResult;
        }
    }
}
