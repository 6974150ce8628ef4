/*
 * Serves the visit endpoints of a Web API controller for doctor and darokhane visits: searches,
 * product and sample lookups, insert checks, create, edit and delete. Each action takes its
 * arguments from the query string, a typed body or a loose JObject. It tidies comma- or
 * slash-separated id strings, resolves a service through IoC, maps the entities to Json DTOs with
 * GarratixMapper and wraps them in a JsonResponse. The controller holds no state; the current user
 * comes from GarratixContext, by device token for the _Tab actions and from the session user for
 * create and delete. The id-prefix parsing and separator trimming are copied into several actions,
 * so a change to the id format must be made in each copy.
 */
using AutoMapper;
using CaptchaMvc.HtmlHelpers;
using Garratix.API.DTO.Cmn;
using Garratix.API.DTO.Darokhanes;
using Garratix.API.DTO.Doctors;
using Garratix.API.DTO.Tablet;
using Garratix.API.DTO.Tours;
using Garratix.BusinessLogic;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Doctors.Entities;
using Garratix.BusinessLogic.Doctors.Requests;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.BusinessLogic.Profile;
using Garratix.BusinessLogic.Tours;
using Garratix.Common;
using Garratix.Common.Utils;
using Garratix.Controllers.Filters;
using Garratix.Models;
using Garratix.Web.API.DTO;
using Garratix.Web.API.DTO.Darokhanes;
using Garratix.Web.API.DTO.Doctors;
using Garratix.Web.API.DTO.Tours;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Http;
using System.Web.Script.Serialization;
using System.Web.Security;



namespace Garratix.Controllers
{
    /// <summary>
    /// An attribute on the class applies to every action below. Services are resolved per call
    /// through IoC.Resolve rather than injected, which is why the class has no fields.
    /// </summary>
    [SessionTimeout]
    public class ApiVisitController : ApiController
    {

        /// <summary>
        /// GET form of the darokhane frequency lookup. The ids arrive in the query string as one
        /// comma-separated string and pass through BaseStatic.ReplaceFunction before reaching the
        /// service. A POST overload with the same name follows further down, and Web API chooses
        /// between the two by HTTP verb.
        /// </summary>
        [HttpGet]
        public JsonResponse<JsonDarokhaneVisitFrequencyCalc[]> GetAllDarokhaneVisitFrequencyCalcByIds_Tab(string darokhaneIds, string deviceToken)
        {
            // The frequency rows are computed for the user that the device token resolves to, not
            // for any user id the client could send.
            int userid = GarratixContext.Current.GetUser(deviceToken).UserID;

            // ToArray turns the service result into an array before it is handed to the mapper.
            DarokhaneVisitFrequencyCalc[] darokhaneVisitFrequencyCalcs = IoC.Resolve<IDarokhaneService>().GetAllDarokhaneVisitFrequencyCalcByIds_Tab(BaseStatic.ReplaceFunction(darokhaneIds), userid).ToArray();
            var list = Models.GarratixMapper.Map<DarokhaneVisitFrequencyCalc, JsonDarokhaneVisitFrequencyCalc>(darokhaneVisitFrequencyCalcs);
            JsonResponse<JsonDarokhaneVisitFrequencyCalc[]> jsonResponse = new JsonResponse<JsonDarokhaneVisitFrequencyCalc[]> { Data = list, Success = true };
            return jsonResponse;
        }


        /// <summary>
        /// Body-based doctor frequency lookup. The user comes from the DeviceTockenID field and the
        /// doctor ids from DoctorIDs, cleaned with ReplaceFunction the same way as the GET
        /// darokhane variant.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDoctorVisitFrequencyCalc[]> GetAllDoctorVisitFrequencyCalcByIds_Tab([FromBody] JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            int userid = GarratixContext.Current.GetUser(jsonEntityIdsModel.DeviceTockenID).UserID;

            DoctorVisitFrequencyCalc[] doctorVisitFrequencyCalcs = IoC.Resolve<IDoctorService>().GetAllDoctorVisitFrequencyCalcByIds_Tab(BaseStatic.ReplaceFunction(jsonEntityIdsModel.DoctorIDs), userid).ToArray();
            var list = Models.GarratixMapper.Map<DoctorVisitFrequencyCalc, JsonDoctorVisitFrequencyCalc>(doctorVisitFrequencyCalcs);
            // Message is set to an empty string here, while the darokhane variants leave it at
            // JsonResponse's default, so clients see either "" or that default depending on the
            // action.
            JsonResponse<JsonDoctorVisitFrequencyCalc[]> jsonResponse = new JsonResponse<JsonDoctorVisitFrequencyCalc[]> { Data = list, Message = "", Success = true };
            return jsonResponse;
        }


        /// <summary>
        /// POST overload of GetAllDarokhaneVisitFrequencyCalcByIds_Tab. It reads DarokhaneIDs and
        /// the token from the body instead of the query string and otherwise runs the same three
        /// steps as the GET version.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDarokhaneVisitFrequencyCalc[]> GetAllDarokhaneVisitFrequencyCalcByIds_Tab([FromBody] JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            int userid = GarratixContext.Current.GetUser(jsonEntityIdsModel.DeviceTockenID).UserID;

            DarokhaneVisitFrequencyCalc[] darokhaneVisitFrequencyCalcs = IoC.Resolve<IDarokhaneService>().GetAllDarokhaneVisitFrequencyCalcByIds_Tab(BaseStatic.ReplaceFunction(jsonEntityIdsModel.DarokhaneIDs), userid).ToArray();
            var list = Models.GarratixMapper.Map<DarokhaneVisitFrequencyCalc, JsonDarokhaneVisitFrequencyCalc>(darokhaneVisitFrequencyCalcs);
            JsonResponse<JsonDarokhaneVisitFrequencyCalc[]> jsonResponse = new JsonResponse<JsonDarokhaneVisitFrequencyCalc[]> { Data = list, Success = true };
            return jsonResponse;
        }

        /// <summary>
        /// Paged doctor visit search driven by a typed parameter object. The mapper copies the
        /// matching fields, then the callback rebuilds the four product filters from the two
        /// prefixed id lists the client sends.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDoctorVisitSearch[]> SearchDoctorVisits([FromBody] JsonDoctorVisitSearchParameters arg)
        {
            var dtParams = Models.GarratixMapper.Map<JsonDoctorVisitSearchParameters, DoctorVisitSearchParameters>(arg, (src, dst) =>
            {
                // pubProductIds mixes two kinds of id in one comma list, each tagged by its first
                // letter. Entries starting with "p" become pubProductIds and entries starting with
                // "t" become pubProductTypeIds, with the letter removed. Example: "p12,t5,p7,"
                // splits into p12, t5 and p7, because the trailing empty piece is dropped, and
                // yields "12,7" and "5". Entries with any other first letter are discarded.
                dst.pubProductIds = string.Join(",", src.pubProductIds.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Where(s => s.Substring(0, 1) == "p").Select(s => s.Substring(1)));
                // Splits the same source list a second time. Both lines read only src, so they do
                // not depend on each other or on their order.
                dst.pubProductTypeIds = string.Join(",", src.pubProductIds.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Where(s => s.Substring(0, 1) == "t").Select(s => s.Substring(1)));

                // productIds uses "p" for product ids and "g" for product group ids, so "g3,p40"
                // gives productIds "40" and productGroupIds "3". RemoveEmptyEntries keeps a
                // trailing or doubled comma from handing an empty piece to Substring(0, 1).
                dst.productIds = string.Join(",", src.productIds.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Where(s => s.Substring(0, 1) == "p").Select(s => s.Substring(1)));
                dst.productGroupIds = string.Join(",", src.productIds.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Where(s => s.Substring(0, 1) == "g").Select(s => s.Substring(1)));
            });
            // The result is used both as the mapping source and, below, for TotalCount, so the
            // service type must carry a total alongside the rows.
            var searchResult = IoC.Resolve<IDoctorService>().SearchDoctorVisits(dtParams);
            // The after-map callback fills DisplayName for each row. Only rows whose CallTypeID is
            // 6 and that have a DoubleNemaiandeID get that user's DisplayName, looked up with
            // GetUserByIdAll. Every other row, and any lookup that returns null, gets an empty
            // string, so this step never leaves DisplayName null. Each qualifying row makes its
            // own user-service call.
            var visitDataList = Models.GarratixMapper.Map<DoctorVisitSearch, JsonDoctorVisitSearch>(searchResult, (src, dst) =>
            {
                if (dst.CallTypeID == 6)
                {
                    if (dst.DoubleNemaiandeID != null)
                    {
                        var DoubleNemaiande = IoC.Resolve<IUserService>().GetUserByIdAll(dst.DoubleNemaiandeID.Value);
                        if (DoubleNemaiande != null)
                            dst.DisplayName = DoubleNemaiande.DisplayName;
                        else dst.DisplayName = "";                       
                    }
                    else dst.DisplayName = "";
                }
                else dst.DisplayName = "";
            });
            // TotalCount is read from searchResult, not from the mapped array. It therefore
            // carries the total the service reports rather than the number of rows returned in
            // Data.
            return new JsonResponse<JsonDoctorVisitSearch[]> { Data = visitDataList, TotalCount = searchResult.TotalCount, Success = true };
        }



        /// <summary>
        /// Returns map points for doctor visits filtered by a long list of values sent as a loose
        /// JObject. Every key read below with the indexer must be present: JObject returns null for
        /// a missing key, and calling ToObject on that null throws. A client that omits any one
        /// filter therefore gets an error instead of a default value.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDoctorVisitPointSearch[]> SearchDoctorVisitPoints([FromBody] JObject args)
        {

            string visitDateFrom = args["visitDateFrom"].ToObject<string>();
            string visitDateTo = args["visitDateTo"].ToObject<string>();
            string visitInsertDateFrom = args["visitInsertDateFrom"].ToObject<string>();
            string visitInsertDateTo = args["visitInsertDateTo"].ToObject<string>();
            string visitAddress = args["visitAddress"].ToObject<string>();
            int visitInsertUser = args["visitInsertUser"].ToObject<int>();
            string doctorNezam = args["doctorNezam"].ToObject<string>();
            string doctorDisplayName = args["doctorDisplayName"].ToObject<string>();
            int doctorGrade = args["doctorGrade"].ToObject<int>();
            int doctorActionType = args["doctorActionType"].ToObject<int>();
            bool isElmiVisit = args["isElmiVisit"].ToObject<bool>();
            bool isPubVisit = args["isPubVisit"].ToObject<bool>();
            bool isMoreThanOneVisitInDay = args["isMoreThanOneVisitInDay"].ToObject<bool>();
            string locationIds = args["locationIds"].ToObject<string>();
            string skillIds = args["skillIds"].ToObject<string>();
            string nemaiandeIds = args["nemaiandeIds"].ToObject<string>();
            string tourIds = args["tourIds"].ToObject<string>();
            string productIds = args["productIds"].ToObject<string>();
            string pubProductIds = args["pubProductIds"].ToObject<string>();
            int IsMissedCall = args["IsMissedCall"].ToObject<int>();
            int visitActionPlanClockSet = args["visitActionPlanClockSet"].ToObject<int>();
            int VisitImportanceDfnID = args["VisitImportanceDfnID"].ToObject<int>();
            int callTypeID = args["callTypeID"].ToObject<int>();
            string DoubleNemaiandeID = args["DoubleNemaiandeID"].ToObject<string>();
            string RouteIds = args["RouteIds"].ToObject<string>();
            string visitDescription = args["visitDescription"].ToObject<string>();
            string hospitalsIds = args["hospitalsIds"].ToObject<string>();
            bool visitPointType = args["visitPointType"].ToObject<bool>();
            // In this action only RouteIds has a trailing comma removed. The other id lists reach
            // the service unchanged apart from ReplaceFunction.
            if (RouteIds.EndsWith(","))
            {
                RouteIds = RouteIds.Substring(0, RouteIds.Length - 1);
            }
            string _pubProductIds = "";
            string _pubProductTypeIds = "";

            // The Length > 1 guard skips an empty string and a lone character, neither of which
            // can hold a prefix plus an id; in that case both outputs stay "". Example:
            // "p12,t5,p7" gives _pubProductIds "12,7" and _pubProductTypeIds "5" once the loop and
            // the trims below have run.
            if (pubProductIds.Length > 1)
            {
                // RemoveEmptyEntries keeps Substring(0, 1) from receiving an empty piece when the
                // client sends doubled or trailing commas.
                string[] _pubProductIdsStr = pubProductIds.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (var productItem in _pubProductIdsStr)
                {
                    if (productItem.Substring(0, 1) == "p")
                    {
                        // Each id is appended with a comma after it, so a non-empty result always
                        // ends in exactly one separator, which the check after the loop removes.
                        _pubProductIds = _pubProductIds + productItem.Substring(1, productItem.Length - 1) + ",";
                    }
                    else if (productItem.Substring(0, 1) == "t")
                    {
                        _pubProductTypeIds = _pubProductTypeIds + productItem.Substring(1, productItem.Length - 1) + ",";
                    }
                }
                // Removes the single trailing comma left by the loop. When no "p" entry was seen
                // the string is still "" and the check leaves it alone.
                if (_pubProductIds.EndsWith(","))
                {
                    _pubProductIds = _pubProductIds.Substring(0, _pubProductIds.Length - 1);
                }
                if (_pubProductTypeIds.EndsWith(","))
                {
                    _pubProductTypeIds = _pubProductTypeIds.Substring(0, _pubProductTypeIds.Length - 1);
                }

            }

            string _productIds = "";
            string _productGroupIds = "";

            // Same prefix split for the product filter, with "p" for products and "g" for product
            // groups; "t" entries are ignored here. Example: "g3,p40,p41" yields _productIds
            // "40,41" and _productGroupIds "3".
            if (productIds.Length > 1)
            {
                string[] _productIdsStr = productIds.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (var productItem in _productIdsStr)
                {
                    if (productItem.Substring(0, 1) == "p")
                    {
                        _productIds = _productIds + productItem.Substring(1, productItem.Length - 1) + ",";
                    }
                    else if (productItem.Substring(0, 1) == "g")
                    {
                        _productGroupIds = _productGroupIds + productItem.Substring(1, productItem.Length - 1) + ",";
                    }
                }
                if (_productIds.EndsWith(","))
                {
                    _productIds = _productIds.Substring(0, _productIds.Length - 1);
                }
                if (_productGroupIds.EndsWith(","))
                {
                    _productGroupIds = _productGroupIds.Substring(0, _productGroupIds.Length - 1);
                }

            }

            // These string filters pass through BaseStatic.ReplaceFunction before the call.
            // doctorDisplayName, DoubleNemaiandeID, RouteIds, visitDescription, hospitalsIds and
            // the rebuilt product lists go to the service as they are.
            visitDateFrom = BaseStatic.ReplaceFunction(visitDateFrom);
            visitDateTo = BaseStatic.ReplaceFunction(visitDateTo);
            visitInsertDateFrom = BaseStatic.ReplaceFunction(visitInsertDateFrom);
            visitInsertDateTo = BaseStatic.ReplaceFunction(visitInsertDateTo);
            doctorNezam = BaseStatic.ReplaceFunction(doctorNezam);
            visitDateFrom = BaseStatic.ReplaceFunction(visitDateFrom);
            visitAddress = BaseStatic.ReplaceFunction(visitAddress);
            locationIds = BaseStatic.ReplaceFunction(locationIds);
            skillIds = BaseStatic.ReplaceFunction(skillIds);
            nemaiandeIds = BaseStatic.ReplaceFunction(nemaiandeIds);
            tourIds = BaseStatic.ReplaceFunction(tourIds);
            // The arguments are positional and many neighbours share a type, so swapping two of
            // them still compiles but changes which filter each value feeds. The rebuilt lists go
            // in the order products, product groups, pub products, pub product types.
            // VisitImportanceDfnID precedes callTypeID here.
            var list = Models.GarratixMapper.Map<DoctorVisitPointSearch, JsonDoctorVisitPointSearch>(IoC.Resolve<IDoctorService>().SearchDoctorVisitPoints(visitDateFrom, visitDateTo, visitInsertDateFrom, visitInsertDateTo, visitAddress, visitInsertUser, doctorNezam, doctorDisplayName, doctorGrade, doctorActionType, isElmiVisit, isPubVisit, isMoreThanOneVisitInDay, locationIds, skillIds, nemaiandeIds, tourIds, _productIds, _productGroupIds, _pubProductIds, _pubProductTypeIds, IsMissedCall, visitActionPlanClockSet, VisitImportanceDfnID, callTypeID, DoubleNemaiandeID, RouteIds, visitDescription, hospitalsIds, visitPointType));

            JsonResponse<JsonDoctorVisitPointSearch[]> jsonResponse = new JsonResponse<JsonDoctorVisitPointSearch[]> { Data = list, Success = true };
            return jsonResponse;
        }


        /// <summary>
        /// Paged darokhane visit search. Unlike the doctor point search, it trims a trailing comma
        /// from every id list, strips "u" characters from the two nemaiande lists, reads an
        /// optional CityType and fixes the page size at 15 rows starting from startIndex.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDarokhaneVisitSearch[]> SearchDarokhaneVisits([FromBody] JObject args)
        {
            string visitDateFrom = args["visitDateFrom"].ToObject<string>();
            string visitDateTo = args["visitDateTo"].ToObject<string>();
            string visitInsertDateFrom = args["visitInsertDateFrom"].ToObject<string>();
            string visitInsertDateTo = args["visitInsertDateTo"].ToObject<string>();
            string visitAddress = args["visitAddress"].ToObject<string>();
            int visitInsertUser = args["visitInsertUser"].ToObject<int>();
            string darokhaneName = args["darokhaneName"].ToObject<string>();
            int darokhaneGrade = args["darokhaneGrade"].ToObject<int>();
            int darokhaneActionType = args["darokhaneActionType"].ToObject<int>();
            bool isElmiVisit = args["isElmiVisit"].ToObject<bool>();
            bool isPubVisit = args["isPubVisit"].ToObject<bool>();
            bool isMoreThanOneVisitInDay = args["isMoreThanOneVisitInDay"].ToObject<bool>();
            string locationIds = args["locationIds"].ToObject<string>();
            string nemaiandeIds = args["nemaiandeIds"].ToObject<string>();
            string tourIds = args["tourIds"].ToObject<string>();
            string productIds = args["productIds"].ToObject<string>();
            string pubProductIds = args["pubProductIds"].ToObject<string>();
            int startIndex = args["startIndex"].ToObject<int>();
            int IsMissedCall = args["IsMissedCall"].ToObject<int>();
            int visitActionPlanClockSet = args["visitActionPlanClockSet"].ToObject<int>();
            int callTypeID = args["callTypeID"].ToObject<int>();
            int VisitImportanceDfnID = args["VisitImportanceDfnID"].ToObject<int>();
            string DoubleNemaiandeID = args["DoubleNemaiandeID"].ToObject<string>();
            string RouteIds = args["RouteIds"].ToObject<string>();
            string visitDescription = args["visitDescription"].ToObject<string>();
            string hospitalsIds = args["hospitalsIds"].ToObject<string>();
            // CityType is the one optional key. When it is absent the value is null and is passed
            // on as null, while every other key read above must be present.
            int? CityType = args["CityType"] != null ? args["CityType"].ToObject<int?>() : null;
            // The trailing-comma test looks at the ReplaceFunction result, while the trim is
            // applied to the raw value. The cleaned form is produced again when the argument is
            // passed to the service.
            if (BaseStatic.ReplaceFunction(locationIds).EndsWith(","))
            {
                locationIds = locationIds.Substring(0, locationIds.Length - 1);
            }
            if (BaseStatic.ReplaceFunction(nemaiandeIds).EndsWith(","))
            {
                nemaiandeIds = nemaiandeIds.Substring(0, nemaiandeIds.Length - 1);
            }
            // Every "u" character is removed from the list. For example, "u4,u9," becomes "u4,u9"
            // after the trim above and "4,9" here.
            if (BaseStatic.ReplaceFunction(nemaiandeIds).Contains("u"))
            {
                nemaiandeIds = nemaiandeIds.Replace("u", "");
            }
            // DoubleNemaiandeID gets the same trailing-comma trim and "u" removal as nemaiandeIds
            // before it is cleaned and passed to the service.
            if (BaseStatic.ReplaceFunction(DoubleNemaiandeID).EndsWith(","))
            {
                DoubleNemaiandeID = DoubleNemaiandeID.Substring(0, DoubleNemaiandeID.Length - 1);
            }
            if (BaseStatic.ReplaceFunction(DoubleNemaiandeID).Contains("u"))
            {
                DoubleNemaiandeID = DoubleNemaiandeID.Replace("u", "");
            }
            if (BaseStatic.ReplaceFunction(tourIds).EndsWith(","))
            {
                tourIds = tourIds.Substring(0, tourIds.Length - 1);
            }
            if (BaseStatic.ReplaceFunction(productIds).EndsWith(","))
            {
                productIds = productIds.Substring(0, productIds.Length - 1);
            }
            if (BaseStatic.ReplaceFunction(pubProductIds).EndsWith(","))
            {
                pubProductIds = pubProductIds.Substring(0, pubProductIds.Length - 1);
            }
            if (BaseStatic.ReplaceFunction(RouteIds).EndsWith(","))
            {
                RouteIds = RouteIds.Substring(0, RouteIds.Length - 1);
            }


            string _pubProductIds = "";
            string _pubProductTypeIds = "";

            // This split keeps empty pieces, so the trailing-comma trim above is what removes the
            // empty last piece before Substring(0, 1) reads each entry. The Length > 1 guard is
            // tested on the cleaned string.
            if (BaseStatic.ReplaceFunction(pubProductIds).Length > 1)
            {
                string[] _pubProductIdsStr = BaseStatic.ReplaceFunction(pubProductIds).Split(',');
                foreach (var productItem in _pubProductIdsStr)
                {
                    if (productItem.Substring(0, 1) == "p")
                    {
                        _pubProductIds = _pubProductIds + productItem.Substring(1, productItem.Length - 1) + ",";
                    }
                    else if (productItem.Substring(0, 1) == "t")
                    {
                        _pubProductTypeIds = _pubProductTypeIds + productItem.Substring(1, productItem.Length - 1) + ",";
                    }
                }
                // Drops the one comma appended after the last "p" id; an empty accumulator is left
                // as "".
                if (BaseStatic.ReplaceFunction(_pubProductIds).EndsWith(","))
                {
                    _pubProductIds = _pubProductIds.Substring(0, _pubProductIds.Length - 1);
                }
                if (BaseStatic.ReplaceFunction(_pubProductTypeIds).EndsWith(","))
                {
                    _pubProductTypeIds = _pubProductTypeIds.Substring(0, _pubProductTypeIds.Length - 1);
                }

            }

            string _productIds = "";
            string _productGroupIds = "";

            // Same "p"/"g" split as in the point search, so "p40,g3" gives _productIds "40" and
            // _productGroupIds "3".
            if (BaseStatic.ReplaceFunction(productIds).Length > 1)
            {
                string[] _productIdsStr = BaseStatic.ReplaceFunction(productIds).Split(',');
                foreach (var productItem in _productIdsStr)
                {
                    if (productItem.Substring(0, 1) == "p")
                    {
                        _productIds = _productIds + productItem.Substring(1, productItem.Length - 1) + ",";
                    }
                    else if (productItem.Substring(0, 1) == "g")
                    {
                        _productGroupIds = _productGroupIds + productItem.Substring(1, productItem.Length - 1) + ",";
                    }
                }
                if (BaseStatic.ReplaceFunction(_productIds).EndsWith(","))
                {
                    _productIds = _productIds.Substring(0, _productIds.Length - 1);
                }
                if (BaseStatic.ReplaceFunction(_productGroupIds).EndsWith(","))
                {
                    _productGroupIds = _productGroupIds.Substring(0, _productGroupIds.Length - 1);
                }

            }

            // startIndex and the fixed page size select one page. The thirty positional arguments
            // must match the service signature, where pageSize sits between IsMissedCall and
            // visitActionPlanClockSet, and callTypeID comes before VisitImportanceDfnID, the
            // reverse of both point searches. visitDescription and hospitalsIds are passed without
            // ReplaceFunction.
            PagedList<DarokhaneVisitSearch> searchResult = IoC.Resolve<IDarokhaneService>().SearchDarokhaneVisits
                (BaseStatic.ReplaceFunction(visitDateFrom),
                BaseStatic.ReplaceFunction(visitDateTo),
                BaseStatic.ReplaceFunction(visitInsertDateFrom),
                BaseStatic.ReplaceFunction(visitInsertDateTo),
                BaseStatic.ReplaceFunction(visitAddress),
                visitInsertUser,
                BaseStatic.ReplaceFunction(darokhaneName),
                darokhaneGrade,
                darokhaneActionType,
                isElmiVisit,
                isPubVisit,
                isMoreThanOneVisitInDay,
                BaseStatic.ReplaceFunction(locationIds),
                BaseStatic.ReplaceFunction(nemaiandeIds),
                BaseStatic.ReplaceFunction(tourIds),
                _productIds,
                _productGroupIds,
                _pubProductIds,
                _pubProductTypeIds,
                startIndex,
                IsMissedCall,
                15, //pageSize
                visitActionPlanClockSet,
                callTypeID,
                VisitImportanceDfnID,
                BaseStatic.ReplaceFunction(DoubleNemaiandeID),
                BaseStatic.ReplaceFunction(RouteIds),
                visitDescription,
                hospitalsIds,
                CityType);

            // Applies the same DisplayName rule as the doctor search, but looks the user up with
            // GetUserById and reads the id from src. When the user exists, the service is called a
            // second time to read DisplayName, so each qualifying row costs two lookups.
            var list = Models.GarratixMapper.Map<DarokhaneVisitSearch, JsonDarokhaneVisitSearch>(searchResult, (src, dst) =>
            {
                if (dst.CallTypeID == 6)
                {
                    if (dst.DoubleNemaiandeID != null)
                    {
                        var DoubleNemaiande = IoC.Resolve<IUserService>().GetUserById(src.DoubleNemaiandeID.Value);
                        if (DoubleNemaiande != null)
                            dst.DisplayName = IoC.Resolve<IUserService>().GetUserById(src.DoubleNemaiandeID.Value).DisplayName;
                        else dst.DisplayName = "";
                    }
                    else dst.DisplayName = "";
                }
                else dst.DisplayName = "";
            });

            // Data is the mapped page, while TotalCount comes from the PagedList so the client can
            // work out how many pages of 15 exist.
            return new JsonResponse<JsonDarokhaneVisitSearch[]> { Data = list, TotalCount = searchResult.TotalCount, Success = true };
        }


        /// <summary>
        /// Doctor lookup for visit entry, filtered by name, nezam, location and skill lists, a
        /// doctor id and a NemaiandeID. It returns up to 10 rows starting at startIndex.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonVisitDoctorSearch[]> VisitSearchDoctors([FromBody] JObject args)
        {
            string name = args["name"].ToObject<string>();
            string nezam = args["nezam"].ToObject<string>();
            string locationIds = args["locationIds"].ToObject<string>();
            string skillIds = args["skillIds"].ToObject<string>();
            int doctorId = args["doctorId"].ToObject<int>();
            int NemaiandeID = args["NemaiandeID"].ToObject<int>();
            int startIndex = args["startIndex"].ToObject<int>();

            JsonResponse<JsonVisitDoctorSearch[]> jsonResult = new JsonResponse<JsonVisitDoctorSearch[]>();

            // Only skillIds and locationIds lose a trailing comma, so "4,7," becomes "4,7"; name
            // and nezam are only cleaned by ReplaceFunction in the call below.
            if (skillIds.EndsWith(","))
            {
                skillIds = skillIds.Substring(0, skillIds.Length - 1);
            }
            if (locationIds.EndsWith(","))
            {
                locationIds = locationIds.Substring(0, locationIds.Length - 1);
            }
            // The last argument fixes the page size at 10 for this lookup.
            var searchResult = IoC.Resolve<IDoctorService>().VisitSearchDoctors(BaseStatic.ReplaceFunction(name), BaseStatic.ReplaceFunction(nezam), BaseStatic.ReplaceFunction(locationIds), BaseStatic.ReplaceFunction(skillIds), doctorId, NemaiandeID, startIndex, 10);
            var visitDoctorSearches = Models.GarratixMapper.Map<VisitDoctorSearch, JsonVisitDoctorSearch>(searchResult);
            jsonResult.Data = visitDoctorSearches;
            jsonResult.Success = true;
            return jsonResult;

        }

        /// <summary>
        /// An empty public constructor. Each action resolves its services through IoC when it runs,
        /// so there is nothing to pass in.
        /// </summary>
        public ApiVisitController()
        {
        }

        /// <summary>
        /// Darokhane lookup for visit entry, filtered by name, moases, actionType, a location list,
        /// a darokhane id and a NemaiandeID, again 10 rows from startIndex.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonVisitDarokhaneSearch[]> VisitSearchDarokhanes([FromBody] JObject args)
        {
            string name = args["name"].ToObject<string>();
            string moases = args["moases"].ToObject<string>();
            int actionType = args["actionType"].ToObject<int>();
            string locationIds = args["locationIds"].ToObject<string>();
            int darokhaneId = args["darokhaneId"].ToObject<int>();
            int NemaiandeID = args["NemaiandeID"].ToObject<int>();
            int startIndex = args["startIndex"].ToObject<int>();
            JsonResponse<JsonVisitDarokhaneSearch[]> jsonResult = new JsonResponse<JsonVisitDarokhaneSearch[]>();


            // A trailing comma is removed from locationIds before cleaning, so "3,8," reaches the
            // service as "3,8".
            if (locationIds.EndsWith(","))
            {
                locationIds = locationIds.Substring(0, locationIds.Length - 1);
            }
            var searchResult = IoC.Resolve<IDarokhaneService>().VisitSearchDarokhanes(
                BaseStatic.ReplaceFunction(name),
                BaseStatic.ReplaceFunction(moases),
                actionType,
                BaseStatic.ReplaceFunction(locationIds),
                darokhaneId, NemaiandeID, startIndex, 10);
            var visitDarokhaneSearches = Models.GarratixMapper.Map<VisitDarokhaneSearch, JsonVisitDarokhaneSearch>(searchResult);
            jsonResult.Data = visitDarokhaneSearches;
            jsonResult.Success = true;
            return jsonResult;
        }

        /// <summary>
        /// Returns map points for darokhane visits. It trims and strips "u" the same way as
        /// SearchDarokhaneVisits, but has no paging, applies ReplaceFunction to none of its
        /// arguments and passes a visitPointType flag last.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDarokhaneVisitPointSearch[]> SearchDarokhaneVisitPoints([FromBody] JObject args)
        {
            string visitDateFrom = args["visitDateFrom"].ToObject<string>();
            string visitDateTo = args["visitDateTo"].ToObject<string>();
            string visitInsertDateFrom = args["visitInsertDateFrom"].ToObject<string>();
            string visitInsertDateTo = args["visitInsertDateTo"].ToObject<string>();
            string visitAddress = args["visitAddress"].ToObject<string>();
            int visitInsertUser = args["visitInsertUser"].ToObject<int>();
            string darokhaneName = args["darokhaneName"].ToObject<string>();
            int darokhaneGrade = args["darokhaneGrade"].ToObject<int>();
            int darokhaneActionType = args["darokhaneActionType"].ToObject<int>();
            bool isElmiVisit = args["isElmiVisit"].ToObject<bool>();
            bool isPubVisit = args["isPubVisit"].ToObject<bool>();
            bool isMoreThanOneVisitInDay = args["isMoreThanOneVisitInDay"].ToObject<bool>();
            string locationIds = args["locationIds"].ToObject<string>();
            string nemaiandeIds = args["nemaiandeIds"].ToObject<string>();
            string tourIds = args["tourIds"].ToObject<string>();
            string productIds = args["productIds"].ToObject<string>();
            string pubProductIds = args["pubProductIds"].ToObject<string>();
            int IsMissedCall = args["IsMissedCall"].ToObject<int>();
            int visitActionPlanClockSet = args["visitActionPlanClockSet"].ToObject<int>();
            int VisitImportanceDfnID = args["VisitImportanceDfnID"].ToObject<int>();
            int callTypeID = args["callTypeID"].ToObject<int>();
            string DoubleNemaiandeID = args["DoubleNemaiandeID"].ToObject<string>();
            string RouteIds = args["RouteIds"].ToObject<string>();
            string visitDescription = args["visitDescription"].ToObject<string>();
            string hospitalsIds = args["hospitalsIds"].ToObject<string>();
            bool visitPointType = args["visitPointType"].ToObject<bool>();

            // In this action the trims and "u" removals test and change the raw strings directly;
            // nothing is cleaned first.
            if (locationIds.EndsWith(","))
            {
                locationIds = locationIds.Substring(0, locationIds.Length - 1);
            }
            if (nemaiandeIds.EndsWith(","))
            {
                nemaiandeIds = nemaiandeIds.Substring(0, nemaiandeIds.Length - 1);
            }
            if (nemaiandeIds.Contains("u"))
            {
                nemaiandeIds = nemaiandeIds.Replace("u", "");
            }
            if (DoubleNemaiandeID.EndsWith(","))
            {
                DoubleNemaiandeID = DoubleNemaiandeID.Substring(0, DoubleNemaiandeID.Length - 1);
            }
            if (DoubleNemaiandeID.Contains("u"))
            {
                DoubleNemaiandeID = DoubleNemaiandeID.Replace("u", "");
            }
            if (tourIds.EndsWith(","))
            {
                tourIds = tourIds.Substring(0, tourIds.Length - 1);
            }
            if (productIds.EndsWith(","))
            {
                productIds = productIds.Substring(0, productIds.Length - 1);
            }
            if (pubProductIds.EndsWith(","))
            {
                pubProductIds = pubProductIds.Substring(0, pubProductIds.Length - 1);
            }
            if (RouteIds.EndsWith(","))
            {
                RouteIds = RouteIds.Substring(0, RouteIds.Length - 1);
            }

            string _pubProductIds = "";
            string _pubProductTypeIds = "";

            // The split keeps empty pieces, so it relies on the earlier trailing-comma trim of
            // pubProductIds to remove an empty last entry before Substring(0, 1) reads it.
            if (pubProductIds.Length > 1)
            {
                string[] _pubProductIdsStr = pubProductIds.Split(',');
                foreach (var productItem in _pubProductIdsStr)
                {
                    if (productItem.Substring(0, 1) == "p")
                    {
                        _pubProductIds = _pubProductIds + productItem.Substring(1, productItem.Length - 1) + ",";
                    }
                    else if (productItem.Substring(0, 1) == "t")
                    {
                        _pubProductTypeIds = _pubProductTypeIds + productItem.Substring(1, productItem.Length - 1) + ",";
                    }
                }
                if (_pubProductIds.EndsWith(","))
                {
                    _pubProductIds = _pubProductIds.Substring(0, _pubProductIds.Length - 1);
                }
                if (_pubProductTypeIds.EndsWith(","))
                {
                    _pubProductTypeIds = _pubProductTypeIds.Substring(0, _pubProductTypeIds.Length - 1);
                }

            }

            string _productIds = "";
            string _productGroupIds = "";

            // Product filter split with "p" and "g" prefixes. For example, "p5,g2,p6" gives
            // _productIds "5,6" and _productGroupIds "2".
            if (productIds.Length > 1)
            {
                string[] _productIdsStr = productIds.Split(',');
                foreach (var productItem in _productIdsStr)
                {
                    if (productItem.Substring(0, 1) == "p")
                    {
                        _productIds = _productIds + productItem.Substring(1, productItem.Length - 1) + ",";
                    }
                    else if (productItem.Substring(0, 1) == "g")
                    {
                        _productGroupIds = _productGroupIds + productItem.Substring(1, productItem.Length - 1) + ",";
                    }
                }
                if (_productIds.EndsWith(","))
                {
                    _productIds = _productIds.Substring(0, _productIds.Length - 1);
                }
                if (_productGroupIds.EndsWith(","))
                {
                    _productGroupIds = _productGroupIds.Substring(0, _productGroupIds.Length - 1);
                }

            }


            // The argument order follows the doctor point search, with VisitImportanceDfnID before
            // callTypeID, and the four rebuilt product lists sit between tourIds and IsMissedCall.
            var list = Models.GarratixMapper.Map<DarokhaneVisitPointSearch, JsonDarokhaneVisitPointSearch>(IoC.Resolve<IDarokhaneService>().SearchDarokhaneVisitPoints
                (visitDateFrom, visitDateTo, visitInsertDateFrom, visitInsertDateTo, visitAddress,
                visitInsertUser, darokhaneName, darokhaneGrade, darokhaneActionType, isElmiVisit,
                isPubVisit, isMoreThanOneVisitInDay, locationIds, nemaiandeIds, tourIds,
                _productIds, _productGroupIds, _pubProductIds, _pubProductTypeIds, IsMissedCall,
                visitActionPlanClockSet, VisitImportanceDfnID, callTypeID, DoubleNemaiandeID, RouteIds, visitDescription, hospitalsIds, visitPointType));


            JsonResponse<JsonDarokhaneVisitPointSearch[]> jsonResponse = new JsonResponse<JsonDarokhaneVisitPointSearch[]> { Data = list, Success = true };
            return jsonResponse;
        }

        /// <summary>
        /// Returns the single status object that ICmnService reports for a NemaiandeID, a
        /// darokhane, an optional product and a brand. ProductID is read as int?, so a JSON null is
        /// allowed there, while BrandID must hold an integer.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonLastDarokhaneProductStatusForVisit> GetLastDarokhaneProductStatusForVisit([FromBody] JObject args)
        {
            int nemaiandeID = args["NemaiandeID"].ToObject<int>();
            int darokhaneid = args["DarokhaneID"].ToObject<int>();
            int? productid = args["ProductID"].ToObject<int?>();
            int brandid = args["BrandID"].ToObject<int>();
            JsonLastDarokhaneProductStatusForVisit LastDarokhaneProductStatusForVisit = Models.GarratixMapper.Map<LastDarokhaneProductStatusForVisit, JsonLastDarokhaneProductStatusForVisit>(IoC.Resolve<ICmnService>().GetLastDarokhaneProductStatusForVisit(nemaiandeID, darokhaneid, productid, brandid));

            JsonResponse<JsonLastDarokhaneProductStatusForVisit> jsonResponse = new JsonResponse<JsonLastDarokhaneProductStatusForVisit> { Data = LastDarokhaneProductStatusForVisit, Success = true };
            return jsonResponse;
        }

        /// <summary>
        /// Doctor counterpart of the action above, with the same four inputs and the same nullable
        /// ProductID.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonLastDoctorProductStatusForVisit> GetLastDoctorProductStatusForVisit([FromBody] JObject args)
        {
            int nemaiandeID = args["NemaiandeID"].ToObject<int>();
            int doctorId = args["DoctorID"].ToObject<int>();
            int? productid = args["ProductID"].ToObject<int?>();
            int brandid = args["BrandID"].ToObject<int>();
            JsonLastDoctorProductStatusForVisit LastDoctorProductStatusForVisit = Models.GarratixMapper.Map<LastDoctorProductStatusForVisit, JsonLastDoctorProductStatusForVisit>(IoC.Resolve<ICmnService>().GetLastDoctorProductStatusForVisit(nemaiandeID, doctorId, productid, brandid));

            JsonResponse<JsonLastDoctorProductStatusForVisit> jsonResponse = new JsonResponse<JsonLastDoctorProductStatusForVisit> { Data = LastDoctorProductStatusForVisit, Success = true };
            return jsonResponse;
        }

        /// <summary>
        /// The body keys are case-sensitive and this action expects "nemaiandeID", while the two
        /// actions above read "NemaiandeID". Clients must match the spelling of each action.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonGetLastVisitProductDFN[]> GetAllLastVisitProductDFNByUserID([FromBody] JObject args)
        {
            int nemaiandeID = args["nemaiandeID"].ToObject<int>();
            int DoctorID = args["DoctorID"].ToObject<int>();
            int DarokhaneID = args["DarokhaneID"].ToObject<int>();
            var list = Models.GarratixMapper.Map<GetLastVisitProductDFN, JsonGetLastVisitProductDFN>(IoC.Resolve<ICmnService>().GetLastVisitProductDFNByUserID(nemaiandeID, DoctorID, DarokhaneID));
            JsonResponse<JsonGetLastVisitProductDFN[]> jsonResponse = new JsonResponse<JsonGetLastVisitProductDFN[]> { Data = list, Success = true };
            return jsonResponse;
        }

        /// <summary>
        /// The keys are read in one order but passed to the service as SubTourId, VisitPackNum,
        /// GradeID, SubTourTypeID, NemaiandeId. The callback is empty, so only the configured
        /// mapping applies. Message carries the row count as text, for example "3" for three rows.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonGetAllTourVisitPubProductsForTour[]> GetAllTourVisitPubProductsForTour([FromBody] JObject args)
        {
            int SubTourId = args["tourSubTourId"].ToObject<int>();
            int VisitPackNum = args["tourVisitPackNum"].ToObject<int>();
            int GradeID = args["gradeID"].ToObject<int>();
            int NemaiandeId = args["nemaiandeId"].ToObject<int>();
            int SubTourTypeID = args["subTourTypeID"].ToObject<int>();


            var list = Models.GarratixMapper.Map<GetAllTourVisitPubProductsForTour, JsonGetAllTourVisitPubProductsForTour>(IoC.Resolve<ITourService>().GetAllTourVisitPubProductsForTour(SubTourId, VisitPackNum, GradeID, SubTourTypeID, NemaiandeId), (src, dst) =>
            {
            });

            JsonResponse<JsonGetAllTourVisitPubProductsForTour[]> jsonResponse = new JsonResponse<JsonGetAllTourVisitPubProductsForTour[]> { Success = true, Message = list.Count().ToString(), Data = list };
            return jsonResponse;
        }

        /// <summary>
        /// Product statuses for one doctor visit, selected by the DoctorVisitId key.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDoctorVisitProductsStatus[]> GetDoctorVisitProductsStatus([FromBody] JObject args)
        {
            int DoctorVisitId = args["DoctorVisitId"].ToObject<int>();
            JsonDoctorVisitProductsStatus[] DoctorVisitProductsStatus = Models.GarratixMapper.Map<DoctorVisitProductStatus, JsonDoctorVisitProductsStatus>(IoC.Resolve<IDoctorService>().GetDoctorVisitProductsStatus(DoctorVisitId));
            JsonResponse<JsonDoctorVisitProductsStatus[]> jsonResponse = new JsonResponse<JsonDoctorVisitProductsStatus[]> { Data = DoctorVisitProductsStatus, Success = true };
            return jsonResponse;
        }

        /// <summary>
        /// Product statuses for one darokhane visit, selected by the DarokhaneVisitId key.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDarokhaneVisitProductsStatus[]> GetDarokhaneVisitProductsStatus([FromBody] JObject args)
        {
            int DarokhaneVisitId = args["DarokhaneVisitId"].ToObject<int>();
            JsonDarokhaneVisitProductsStatus[] DarokhaneVisitProductsStatus = Models.GarratixMapper.Map<DarokhaneVisitProductStatus, JsonDarokhaneVisitProductsStatus>(IoC.Resolve<IDarokhaneService>().GetDarokhaneVisitProductsStatus(DarokhaneVisitId));
            JsonResponse<JsonDarokhaneVisitProductsStatus[]> jsonResponse = new JsonResponse<JsonDarokhaneVisitProductsStatus[]> { Data = DarokhaneVisitProductsStatus, Success = true };
            return jsonResponse;
        }

        /// <summary>
        /// SubTourTypeID is read as a byte, so a JSON value outside 0 to 255 fails conversion. The
        /// callback sets ProductName to BrandName when ProductName is null, so a row with no
        /// product name shows its brand name, and stays null only if both are null.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonTourVisitProductsForTour[]> GetAllTourVisitProductsForTour([FromBody] JObject args)
        {
            int tourId = args["TourID"].ToObject<int>();
            byte SubTourTypeID = args["SubTourTypeID"].ToObject<byte>();
            int UserID = args["UserID"].ToObject<int>();
            JsonTourVisitProductsForTour[] tourVisitProductsForTour = Models.GarratixMapper.Map<TourVisitProductsForTour, JsonTourVisitProductsForTour>(IoC.Resolve<ITourService>().GetAllTourVisitProductsForTour(tourId, SubTourTypeID, UserID), (src, dst) =>
            {
                dst.ProductName = src.ProductName ?? src.BrandName;
            });
            JsonResponse<JsonTourVisitProductsForTour[]> jsonResponse = new JsonResponse<JsonTourVisitProductsForTour[]> { Success = true, Data = tourVisitProductsForTour };
            return jsonResponse;
        }

        /// <summary>
        /// Maps DoctorProductGrade_Show rows for one doctor to JsonDoctorProductGrade.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDoctorProductGrade[]> GetDoctorProductGradeByDoctorId([FromBody] JObject args)
        {
            int doctorId = args["doctorId"].ToObject<int>();
            var list = Models.GarratixMapper.Map<DoctorProductGrade_Show, JsonDoctorProductGrade>(IoC.Resolve<IDoctorService>().GetDoctorProductGradeByDoctorId(doctorId));
            JsonResponse<JsonDoctorProductGrade[]> jsonResponse = new JsonResponse<JsonDoctorProductGrade[]> { Data = list, Success = true };
            return jsonResponse;
        }

        /// <summary>
        /// DarokhaneVisitIds goes to the service exactly as received, without ReplaceFunction,
        /// unlike GetAllDarokhaneVisitProducts_Tab below.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDarokhaneVisitSample[]> GetAllDarokhaneVisitSamples_Tab([FromBody] JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            var list = Models.GarratixMapper.Map<DarokhaneVisitSample, JsonDarokhaneVisitSample>(IoC.Resolve<IDarokhaneService>().GetAllDarokhaneVisitSampleById(jsonEntityIdsModel.DarokhaneVisitIds));

            return new JsonResponse<JsonDarokhaneVisitSample[]> { Success = true, Data = list };
        }

        /// <summary>
        /// The raw device token, not a resolved user id, is passed to the service together with the
        /// darokhane and tour id lists.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDarokhaneVisitProduct[]> GetAllDarokhaneVisitProductByUserTourDarokhane_Tab([FromBody] JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            JsonResponse<JsonDarokhaneVisitProduct[]> jsonResponse = new JsonResponse<JsonDarokhaneVisitProduct[]>();
            var list = Models.GarratixMapper.Map<DarokhaneVisitProductByUserTourDarokhane, JsonDarokhaneVisitProduct>(IoC.Resolve<IDarokhaneService>().GetAllDarokhaneVisitProductByUserTourDarokhane(jsonEntityIdsModel.DeviceTockenID, jsonEntityIdsModel.DarokhaneIDs, jsonEntityIdsModel.TourIDs));
            jsonResponse.Data = list;
            jsonResponse.Success = true;

            return jsonResponse;
        }

        /// <summary>
        /// The visit id list is cleaned with ReplaceFunction, and Message is set to "".
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDarokhaneVisitProduct[]> GetAllDarokhaneVisitProducts_Tab([FromBody] JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            var list = Models.GarratixMapper.Map<DarokhaneVisitProduct, JsonDarokhaneVisitProduct>(IoC.Resolve<IDarokhaneService>().GetAllDarokhaneVisitProductById(BaseStatic.ReplaceFunction(jsonEntityIdsModel.DarokhaneVisitIds)));

            return new JsonResponse<JsonDarokhaneVisitProduct[]> { Success = true, Data = list, Message = "" };
        }

        /// <summary>
        /// Doctor counterpart: the device token and the doctor and tour id lists go to the service
        /// unchanged.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDoctorVisitProduct[]> GetAllDoctorVisitProductByUserTourDoctor_Tab([FromBody] JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            JsonResponse<JsonDoctorVisitProduct[]> jsonResponse = new JsonResponse<JsonDoctorVisitProduct[]>();

            var list = Models.GarratixMapper.Map<DoctorVisitProductByUserTourDoctor, JsonDoctorVisitProduct>(IoC.Resolve<IDoctorService>().GetAllDoctorVisitProductByUserTourDoctor(jsonEntityIdsModel.DeviceTockenID, jsonEntityIdsModel.DoctorIDs, jsonEntityIdsModel.TourIDs));
            jsonResponse.Data = list;
            jsonResponse.Success = true;

            return jsonResponse;
        }

        /// <summary>
        /// The doctor visit id list is cleaned before lookup, and the rows are mapped without any
        /// callback.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDoctorVisitProduct[]> GetAllDoctorVisitProducts_Tab([FromBody] JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {

            var list = Models.GarratixMapper.Map<DoctorVisitProduct, JsonDoctorVisitProduct>(IoC.Resolve<IDoctorService>().GetAllDoctorVisitProductById(BaseStatic.ReplaceFunction(jsonEntityIdsModel.DoctorVisitIds)));

            return new JsonResponse<JsonDoctorVisitProduct[]> { Success = true, Data = list, Message = "" };
        }

        /// <summary>
        /// The body key is "darokhanevisitid", all lower case, and its value is what
        /// DarokhaneVisitProductByDarokhaneID receives.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonVDarokhaneVisitProduct[]> DarokhaneVisitProductByDarokhaneID([FromBody] JObject args)
        {
            int darokhanevisitid = args["darokhanevisitid"].ToObject<int>();
            JsonResponse<JsonVDarokhaneVisitProduct[]> jsonResponse = new JsonResponse<JsonVDarokhaneVisitProduct[]>();
            JsonVDarokhaneVisitProduct[] darokhaneVisitProduct = Models.GarratixMapper.Map<VDarokhaneVisitProduct, JsonVDarokhaneVisitProduct>(IoC.Resolve<IDarokhaneService>().DarokhaneVisitProductByDarokhaneID(darokhanevisitid));
            jsonResponse.Data = darokhaneVisitProduct;
            jsonResponse.Success = true;
            return jsonResponse;
        }

        /// <summary>
        /// Samples for one darokhane visit, read from the same lower-case "darokhanevisitid" key.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonVDarokhaneVisitSample[]> DarokhaneVisitSampleByDarokhaneVisitID([FromBody] JObject args)
        {
            int darokhanevisitid = args["darokhanevisitid"].ToObject<int>();
            JsonVDarokhaneVisitSample[] darokhaneVisitSample = Models.GarratixMapper.Map<VDarokhaneVisitSample, JsonVDarokhaneVisitSample>(IoC.Resolve<IDarokhaneService>().DarokhaneVisitSampleByDarokhaneVisitID(darokhanevisitid));
            JsonResponse<JsonVDarokhaneVisitSample[]> jsonResponse = new JsonResponse<JsonVDarokhaneVisitSample[]> { Data = darokhaneVisitSample, Success = true };
            return jsonResponse;
        }

        /// <summary>
        /// Returns the samples of one darokhane visit with rows that share a PubProductID merged
        /// into one row whose Number is their sum.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonVDarokhaneVisitSample[]> GetAllVDarokhaneVisitSamples([FromBody] JObject args)
        {
            var darokhaneVisitId = args["darokhaneVisitId"].ToObject<int>();
            var JsonVDarokhaneVisitSamples = IoC.Resolve<IDarokhaneService>().GetAllVDarokhaneVisitSampleById(darokhaneVisitId);

            // Sorting puts equal PubProductID values next to each other, which the single pass
            // below relies on, since it compares only adjacent items.
            JsonVDarokhaneVisitSamples.Sort((p1, p2) => p1.PubProductID.CompareTo(p2.PubProductID));
            // When two neighbours match, the later one is folded into the earlier one and removed,
            // and i-- keeps the loop on the same slot so a third equal item is compared next.
            // Example: ids 3, 1, 3 with Numbers 2, 5, 4 sort to 1(5), 3(2), 3(4). At i=2 the two
            // 3s match, Number becomes 6, the last row goes, and the result is 1(5), 3(6).
            for (int i = 1; i < JsonVDarokhaneVisitSamples.Count; i++)
                if (JsonVDarokhaneVisitSamples[i - 1].PubProductID == JsonVDarokhaneVisitSamples[i].PubProductID)
                {
                    // The sum is kept on the earlier item, so after the pass exactly one row per
                    // PubProductID remains, holding the total.
                    JsonVDarokhaneVisitSamples[i - 1].Number += JsonVDarokhaneVisitSamples[i].Number;
                    JsonVDarokhaneVisitSamples.RemoveAt(i--);
                }

            // Mapping happens after the merge, so the client receives one row per product.
            var jsonDarokhaneVisitProducts = Models.GarratixMapper.Map<VDarokhaneVisitSample, JsonVDarokhaneVisitSample>(JsonVDarokhaneVisitSamples);
            return new JsonResponse<JsonVDarokhaneVisitSample[]> { Success = true, Data = jsonDarokhaneVisitProducts };
        }

        /// <summary>
        /// Tablet GET form that takes a comma list of visit ids in the query string, cleaned with
        /// ReplaceFunction; the rows are not merged.
        /// </summary>
        [HttpGet]
        public JsonResponse<JsonVDarokhaneVisitProduct[]> GetAllVDarokhaneVisitProducts_Tab(string darokhaneVisitIds)
        {
            var list = Models.GarratixMapper.Map<VDarokhaneVisitProduct, JsonVDarokhaneVisitProduct>(IoC.Resolve<IDarokhaneService>().GetAllVDarokhaneVisitProductById(BaseStatic.ReplaceFunction(darokhaneVisitIds)));

            return new JsonResponse<JsonVDarokhaneVisitProduct[]> { Success = true, Data = list, Message = "" };
        }

        /// <summary>
        /// Single-visit form reading "darokhaneVisitId". Unlike GetAllVDarokhaneVisitSamples,
        /// product rows are returned as the service gives them, without merging.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonVDarokhaneVisitProduct[]> GetAllVDarokhaneVisitProducts([FromBody] JObject args)
        {
            int darokhaneVisitId = args["darokhaneVisitId"].ToObject<int>();
            var list = Models.GarratixMapper.Map<VDarokhaneVisitProduct, JsonVDarokhaneVisitProduct>(IoC.Resolve<IDarokhaneService>().GetAllVDarokhaneVisitProductById(darokhaneVisitId));

            return new JsonResponse<JsonVDarokhaneVisitProduct[]> { Success = true, Data = list };
        }

        /// <summary>
        /// Tablet GET form for samples across several visit ids; here duplicates by PubProductID
        /// are not merged.
        /// </summary>
        [HttpGet]
        public JsonResponse<JsonVDarokhaneVisitSample[]> GetAllVDarokhaneVisitSamples_Tab(string darokhaneVisitIds)
        {
            var list = Models.GarratixMapper.Map<VDarokhaneVisitSample, JsonVDarokhaneVisitSample>(IoC.Resolve<IDarokhaneService>().GetAllVDarokhaneVisitSampleById(BaseStatic.ReplaceFunction(darokhaneVisitIds)));

            return new JsonResponse<JsonVDarokhaneVisitSample[]> { Success = true, Message = "", Data = list };
        }
        //------------------ Doctor Visit Methods

        [HttpPost]
        public JsonResponse<JsonVDoctorVisitProduct[]> DoctorVisitProductByDoctorID([FromBody] JObject args)
        {
            // Products for one doctor visit, read from the lower-case key "doctorvisitid".
            int doctorvisitid = args["doctorvisitid"].ToObject<int>();
            JsonVDoctorVisitProduct[] doctorVisitProduct = Models.GarratixMapper.Map<VDoctorVisitProduct, JsonVDoctorVisitProduct>(IoC.Resolve<IDoctorService>().DoctorVisitProductByDoctorID(doctorvisitid));
            JsonResponse<JsonVDoctorVisitProduct[]> jsonResponse = new JsonResponse<JsonVDoctorVisitProduct[]> { Data = doctorVisitProduct, Success = true };
            return jsonResponse;
        }

        [HttpPost]
        public JsonResponse<JsonVDoctorVisitSample[]> DoctorVisitSampleByDoctorVisitID([FromBody] JObject args)
        {
            // Same lower-case "doctorvisitid" key as the action above.
            int doctorvisitid = args["doctorvisitid"].ToObject<int>();

            JsonVDoctorVisitSample[] doctorVisitSample = Models.GarratixMapper.Map<VDoctorVisitSample, JsonVDoctorVisitSample>(IoC.Resolve<IDoctorService>().DoctorVisitSampleByDoctorVisitID(doctorvisitid));
            JsonResponse<JsonVDoctorVisitSample[]> jsonResponse = new JsonResponse<JsonVDoctorVisitSample[]> { Data = doctorVisitSample, Success = true };
            return jsonResponse;
        }

        /// <summary>
        /// Same sort-and-merge as GetAllVDarokhaneVisitSamples: rows of one doctor visit that share
        /// a PubProductID collapse into one row carrying the summed Number.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonVDoctorVisitSample[]> GetAllVDoctorVisitSamples([FromBody] JObject args)
        {
            var doctorVisitId = args["doctorVisitId"].ToObject<int>();
            var JsonVDoctorVisitSamples = IoC.Resolve<IDoctorService>().GetAllVDoctorVisitSampleById(doctorVisitId);

            JsonVDoctorVisitSamples.Sort((p1, p2) => p1.PubProductID.CompareTo(p2.PubProductID));
            // With i-- after RemoveAt, runs of three or more equal ids all fold into the first row
            // of the run.
            for (int i = 1; i < JsonVDoctorVisitSamples.Count; i++)
                if (JsonVDoctorVisitSamples[i - 1].PubProductID == JsonVDoctorVisitSamples[i].PubProductID)
                {
                    JsonVDoctorVisitSamples[i - 1].Number += JsonVDoctorVisitSamples[i].Number;
                    JsonVDoctorVisitSamples.RemoveAt(i--);
                }

            var JsonVDoctorVisitSamplesResult = Models.GarratixMapper.Map<VDoctorVisitSample, JsonVDoctorVisitSample>(JsonVDoctorVisitSamples);

            return new JsonResponse<JsonVDoctorVisitSample[]> { Success = true, Data = JsonVDoctorVisitSamplesResult };
        }

        [HttpPost]
        public JsonResponse<JsonDoctorVisitSample[]> GetAllDoctorVisitSamples_Tab([FromBody] JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            // The doctor visit id list from the body is cleaned before lookup, and Message is set
            // to "".
            var list = Models.GarratixMapper.Map<DoctorVisitSample, JsonDoctorVisitSample>(IoC.Resolve<IDoctorService>().GetAllDoctorVisitSampleById(BaseStatic.ReplaceFunction(jsonEntityIdsModel.DoctorVisitIds)));

            return new JsonResponse<JsonDoctorVisitSample[]> { Success = true, Message = "", Data = list };
        }



        [HttpGet]
        public JsonResponse<JsonVDoctorVisitSample[]> GetAllVDoctorVisitSamples_Tab(string doctorVisitIds, string deviceToken)
        {
            // Takes the comma list of doctor visit ids from the query string and returns the
            // sample rows unmerged.
            var allVSample = Models.GarratixMapper.Map<VDoctorVisitSample, JsonVDoctorVisitSample>(IoC.Resolve<IDoctorService>().GetAllVDoctorVisitSampleById(BaseStatic.ReplaceFunction(doctorVisitIds)));

            return new JsonResponse<JsonVDoctorVisitSample[]> { Success = true, Message = "", Data = allVSample };
        }

        [HttpPost]
        public JsonResponse<JsonVDoctorVisitProduct[]> GetAllVDoctorVisitProducts([FromBody] JObject args)
        {
            // Product rows for one doctor visit, read from the "doctorVisitId" key.
            var doctorVisitid = args["doctorVisitId"].ToObject<int>();
            var jsonDoctorVisitProducts = Models.GarratixMapper.Map<VDoctorVisitProduct, JsonVDoctorVisitProduct>(IoC.Resolve<IDoctorService>().GetAllVDoctorVisitProductById(doctorVisitid));
            return new JsonResponse<JsonVDoctorVisitProduct[]> { Success = true, Data = jsonDoctorVisitProducts };
        }

        [HttpGet]
        public JsonResponse<JsonVDoctorVisitProduct[]> GetAllVDoctorVisitProducts_Tab(string doctorVisitIds, string deviceToken)
        {
            // GET form for several doctor visit ids given as one comma-separated string.
            var allVDrProd = Models.GarratixMapper.Map<VDoctorVisitProduct, JsonVDoctorVisitProduct>(IoC.Resolve<IDoctorService>().GetAllVDoctorVisitProductById(BaseStatic.ReplaceFunction(doctorVisitIds)));

            return new JsonResponse<JsonVDoctorVisitProduct[]> { Success = true, Data = allVDrProd, Message = "" };

        }


        /// <summary>
        /// Only reads the action plan; it reports its linked visit. Message is EntityVisitID as
        /// text, which is "" when the nullable id has no value, and Success is false in that case.
        /// Example: EntityVisitID 57 gives Message "57" and Success true.
        /// </summary>
        [HttpPost]
        public JsonResponse DeleteVisitWithActionplan([FromBody] JObject args)
        {
            int actionPlanId = args["actionPlanId"].ToObject<int>();
            var actionplan = IoC.Resolve<IDoctorService>().GetActionPlanById(actionPlanId);
            var jsonResponse = new JsonResponse();
            jsonResponse.Message = actionplan.EntityVisitID.ToString();
            if (actionplan.EntityVisitID == null)
            {
                jsonResponse.Success = false;
            }
            else jsonResponse.Success = true;

            return jsonResponse;
        }
        [HttpPost]
        public JsonResponse CheckDoctorVisitForInsert([FromBody] JObject args)
        {
            int id = args["id"].ToObject<int>();
            int nemaiandeId = args["nemaiandeId"].ToObject<int>();
            string fromDate = args["fromDate"].ToObject<string>();
            var jsonResponse = new JsonResponse();
            // VisitDateID starts at 0, and the try block replaces it with the DateID returned for
            // the parsed number.
            int VisitDateID = 0;
            try
            {
                // The date text is cleaned and stripped of slashes, so a value shaped "YYYY/MM/DD"
                // becomes the digits "YYYYMMDD" before parsing. If the text is not an integer,
                // TryParse leaves VisitDateID at 0 and that 0 is still passed to GetDateById.
                int.TryParse(BaseStatic.ReplaceFunction(fromDate).Replace("/", ""), out VisitDateID);
                VisitDateID = IoC.Resolve<IDoctorService>().GetDateById(VisitDateID).DateID;
            }
            catch (Exception)
            {
                // Any exception from the date lookup or from reading DateID ends the request here
                // with Success false and the original fromDate echoed in Message.
                jsonResponse.Success = false;
                jsonResponse.Message = fromDate;
                return jsonResponse;
            }
            // A non-null result from CheckVisitForInsert gives Success false with no message, and
            // null gives Success true.
            var list = IoC.Resolve<IDoctorService>().CheckVisitForInsert(id, nemaiandeId, VisitDateID);
            if (list != null)
            {
                jsonResponse.Success = false;
                return jsonResponse;
            }
            else
                jsonResponse.Success = true;
            return jsonResponse;
        }

        /// <summary>
        /// Darokhane counterpart. The date conversion still goes through
        /// IDoctorService.GetDateById, and only the final check uses IDarokhaneService.
        /// </summary>
        [HttpPost]
        public JsonResponse CheckDarokhaneVisitForInsert([FromBody] JObject args)
        {
            int id = args["id"].ToObject<int>();
            int nemaiandeId = args["nemaiandeId"].ToObject<int>();
            string fromDate = args["fromDate"].ToObject<string>();
            var jsonResponse = new JsonResponse();
            int VisitDateID = 0;

            try
            {
                int.TryParse(BaseStatic.ReplaceFunction(fromDate).Replace("/", ""), out VisitDateID);
                VisitDateID = IoC.Resolve<IDoctorService>().GetDateById(VisitDateID).DateID;
            }
            catch (Exception)
            {
                jsonResponse.Success = false;
                jsonResponse.Message = fromDate;
                return jsonResponse;
            }

            var list = IoC.Resolve<IDarokhaneService>().CheckVisitForInsert(id, nemaiandeId, VisitDateID);

            if (list != null)
            {
                jsonResponse.Success = false;
                return jsonResponse;
            }
            else
                jsonResponse.Success = true;
            return jsonResponse;
        }

        /// <summary>
        /// clockSetId is read as a byte, and visitTime and visitDesc are cleaned before the update.
        /// Success is true whenever the service returns without throwing.
        /// </summary>
        [HttpPost]
        public JsonResponse EditDoctorVisit([FromBody] JObject args)
        {
            byte clockSetId = args["clockSetId"].ToObject<byte>();
            string visitTime = args["visitTime"].ToObject<string>();
            string visitDesc = args["visitDesc"].ToObject<string>();
            int doctorVisitId = args["doctorVisitId"].ToObject<int>();
            var jsonResponse = new JsonResponse();
            IoC.Resolve<IDoctorService>().EditDoctorVisit(clockSetId, BaseStatic.ReplaceFunction(visitTime), BaseStatic.ReplaceFunction(visitDesc), doctorVisitId);
            jsonResponse.Success = true;
            return jsonResponse;
        }

        /// <summary>
        /// Deletes doctor visits listed in one id string, after a permission check on the session
        /// user.
        /// </summary>
        [HttpPost]
        public JsonResponse DeleteDoctorVisits([FromBody] JObject args)
        {
            string doctorVisitIDs = args["doctorVisitIDs"].ToObject<string>();
            var jsonResponse = new JsonResponse();
            // Check Permission
            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiVisit/DeleteDoctorVisit"))
            {
                // A refused request still has Success true. Clients must read HasPermission to
                // tell a refusal apart from a completed delete.
                jsonResponse.Success = true;
                jsonResponse.HasPermission = false;
                return jsonResponse;
            }

            // The id string goes to the service exactly as received, with no trimming or
            // ReplaceFunction, together with the session user's id.
            var deleteDoctorVisitsRequest = new DeleteDoctorVisitsRequest
            {
                DoctorVisitIDs = doctorVisitIDs,
                UserID = GarratixContext.Current.User.UserID
            };

            // This call is not wrapped in try/catch, so a service exception leaves the action
            // instead of becoming Success false as in DeleteDarokhaneVisits.
            IoC.Resolve<IDoctorService>().DeleteDoctorVisits(deleteDoctorVisitsRequest);
            jsonResponse.HasPermission = true;
            jsonResponse.Success = true;
            return jsonResponse;
        }

        [HttpPost]
        public JsonResponse<JsonTour[]> CheckTourForDoctorVisit([FromBody] JObject args)
        {

            string visitDate = args["visitDate"].ToObject<string>(); //shamsi date
            bool isDocElmiVisit = args["isDocElmiVisit"].ToObject<bool>();
            bool isDocPubVisit = args["isDocPubVisit"].ToObject<bool>();
            int nemayandeId = args["nemayandeId"].ToObject<int>();

            // The date string is handed to GetShamsiDateID uncleaned here, while the darokhane
            // version cleans it first.
            var visitDateDateID = IoC.Resolve<IDoctorService>().GetShamsiDateID(visitDate);
            // Only isDocElmiVisit decides the code: true gives 1 and false gives 2. Message in the
            // response is the number of tours found, as text.
            int visitTypeCode = (isDocElmiVisit ? 1 : 2);
            var tours = GarratixMapper.Map<Tour, JsonTour>(IoC.Resolve<ITourService>().CheckTourForDoctorVisit(visitDateDateID, visitTypeCode, nemayandeId));
            return new JsonResponse<JsonTour[]> { Success = true, Message = tours.Count().ToString(), Data = tours };
        }

        /// <summary>
        /// Creates a doctor visit from a JsonDoctorVisit plus many encoded strings for products,
        /// pub products, adoptions, grades, form answers and department grades. It returns the new
        /// id in Data, or Success false with the service's message.
        /// </summary>
        [HttpPost]
        public JsonResponse CreateDoctorVisit([FromBody] JObject args)
        {

            JsonDoctorVisit jsonDoctorVisit = args["jsonDoctorVisit"].ToObject<JsonDoctorVisit>();
            // tourVisitPackNum is optional. The ?. operator turns a missing key into null, a JSON
            // null also gives null, and null is passed on unchanged.
            int? tourVisitPackNum = args["tourVisitPackNum"]?.ToObject<int?>();
            string tourVisitPubProductsStr = args["tourVisitPubProductsStr"].ToObject<string>();
            string tourVisitProductsStr = args["tourVisitProductsStr"].ToObject<string>();
            string VisitFromActionPlanID = args["visitFromActionPlanID"].ToObject<string>();
            int isOutOfTourPubProduct = args["isOutOfTourPubProduct"].ToObject<int>();
            string tourVisitProductIDsStr = args["tourVisitProductIDsStr"].ToObject<string>();
            string tourVisitPubProductIDsStr = args["tourVisitPubProductIDsStr"].ToObject<string>();
            string dotorProductAdoptionsStr = args["dotorProductAdoptionsStr"].ToObject<string>();
            string doctorProductGradesStr = args["doctorProductGradesStr"].ToObject<string>();
            string FormAnswersStr = args["formAnswersStr"].ToObject<string>();
            string doctorDepartmentGradeStr = args["doctorDepartmentGradeStr"].ToObject<string>();
            string InvoiceStr = args["InvoiceStr"].ToObject<string>();
            int tourVersionID = args["tourVersionID"].ToObject<int>();
            // ToString is used instead of ToObject<string>. For a JSON string it yields the text
            // itself, and for an object or array it yields serialized JSON, so this field accepts
            // either shape.
            string pubProductOverDraftStr = args["pubProductOverDraftStr"].ToString();


            var jsonResult = new JsonResponse();

            // Each encoded field loses one trailing separator, "/" or "," depending on the field,
            // so "a/b/" becomes "a/b" and "1,2," becomes "1,2". Only a single final character is
            // removed.
            if (tourVisitPubProductsStr.EndsWith("/"))
                tourVisitPubProductsStr = tourVisitPubProductsStr.Substring(0, tourVisitPubProductsStr.Length - 1);
            if (tourVisitProductsStr.EndsWith(","))
                tourVisitProductsStr = tourVisitProductsStr.Substring(0, tourVisitProductsStr.Length - 1);
            if (tourVisitProductIDsStr.EndsWith("/"))
                tourVisitProductIDsStr = tourVisitProductIDsStr.Substring(0, tourVisitProductIDsStr.Length - 1);
            if (tourVisitPubProductIDsStr.EndsWith(","))
                tourVisitPubProductIDsStr = tourVisitPubProductIDsStr.Substring(0, tourVisitPubProductIDsStr.Length - 1);
            if (doctorDepartmentGradeStr.EndsWith("/"))
                doctorDepartmentGradeStr = doctorDepartmentGradeStr.Substring(0, doctorDepartmentGradeStr.Length - 1);
            if (doctorProductGradesStr.EndsWith("/"))
                doctorProductGradesStr = doctorProductGradesStr.Substring(0, doctorProductGradesStr.Length - 1);
            if (dotorProductAdoptionsStr.EndsWith("/"))
                dotorProductAdoptionsStr = dotorProductAdoptionsStr.Substring(0, dotorProductAdoptionsStr.Length - 1);


            // VisitDateID is always recomputed from VisitDateStr, so any VisitDateID sent in the
            // body is replaced.
            jsonDoctorVisit.VisitDateID = IoC.Resolve<IDoctorService>().GetShamsiDateID(jsonDoctorVisit.VisitDateStr);
            // Gives 2 for a pub visit and 1 otherwise. CheckTourForDoctorVisit derives its 1 or 2
            // from the elmi flag instead, so the two codes agree only when exactly one of the two
            // flags is set.
            int visitType = jsonDoctorVisit.IsPubVisit ? 2 : 1;
            int VisitFromActionPlanIDint = 0;

            // A missing or non-numeric action plan id parses to 0.
            int.TryParse(VisitFromActionPlanID, out VisitFromActionPlanIDint);
            DoctorVisit doctorVisit = GarratixMapper.Map<JsonDoctorVisit, DoctorVisit>(jsonDoctorVisit);
            // ClientEndTime is rewritten through DateTimeUtils.ReplaceTimeInDateTimeString with
            // VisitTime. When VisitTime is null or empty, the mapped ClientEndTime is kept.
            if (!string.IsNullOrEmpty(doctorVisit.VisitTime))
                doctorVisit.ClientEndTime = Common.Utils.DateTimeUtils.ReplaceTimeInDateTimeString(doctorVisit.ClientEndTime, doctorVisit.VisitTime);

            // The device type id is looked up by the definition path for the web device type on
            // every create, then converted to int and stored on the visit.
            int VisitDeviceTypeID = Convert.ToInt32(IoC.Resolve<ICmnService>().GetDefinitionByPath("Dfn\\VisitDeviceType\\Web").DfnID);
            doctorVisit.VisitDeviceTypeID = VisitDeviceTypeID;

            string customMessage;
            // An empty string fills one positional slot, and the creating user is the session
            // user, not a value from the body. The service reports failure by returning -1 and
            // explains it in customMessage.
            var doctorVisitId = IoC.Resolve<IDoctorService>().CreateDoctorVisit(doctorVisit, tourVisitPackNum, visitType, tourVisitProductsStr, tourVisitPubProductsStr, VisitFromActionPlanIDint, isOutOfTourPubProduct, tourVisitProductIDsStr, tourVisitPubProductIDsStr, "", GarratixContext.Current.User.UserID, dotorProductAdoptionsStr, doctorProductGradesStr, FormAnswersStr, doctorDepartmentGradeStr, tourVersionID, pubProductOverDraftStr, out customMessage);
            if (doctorVisitId == -1)
            {
                // On failure the service's message is passed through to the client, and Data stays
                // unset.
                jsonResult.Message = customMessage;
                jsonResult.Success = false;
                return jsonResult;
            }
            // The new id is returned as text in Data.
            jsonResult.Data = doctorVisitId.ToString();
            jsonResult.Success = true;
            return jsonResult;
        }

        [HttpPost]
        public JsonResponse<JsonVDoctorVisit> GetVDoctorVisitById([FromBody] JObject args)
        {
            int doctorVisitId = args["doctorVisitId"].ToObject<int>();
            var jsonResponse = new JsonResponse<JsonVDoctorVisit>();
            // The view row supplies most fields. The visit entity is loaded below with the same id
            // to fill ClockSetID and DisplayName.
            VDoctorVisit doctorVisitS = IoC.Resolve<IDoctorService>().GetVDoctorVisitById(doctorVisitId);
            JsonVDoctorVisit doctorVisit = new JsonVDoctorVisit();
            // The mapper result replaces the empty object created above.
            doctorVisit = GarratixMapper.Map<VDoctorVisit, JsonVDoctorVisit>(doctorVisitS);
            var doc = IoC.Resolve<IDoctorService>().GetDoctorVisitById(doctorVisitId);
            if (doc != null)
            {
                // A null ClockSetID stays null; otherwise it is cast to int. This runs only when
                // the entity was found.
                doctorVisit.ClockSetID = doc.ClockSetID == null ? (int?)null : (int)doc.ClockSetID;
                if (doc.VisitImportanceDfnID != null)
                {
                    var importanceVisit = IoC.Resolve<IDoctorService>().GetVisitImportancebyDFNID(doc.VisitImportanceDfnID.Value);
                }
                // For call type 6 with a DoubleNemaiandeID, DisplayName is that user's name, and a
                // missing user yields "" through the null-conditional chain. All other rows get
                // "". When the entity is not found, DisplayName keeps whatever the mapper set.
                if (doctorVisit.CallTypeID == 6)
                {
                    if (doctorVisit.DoubleNemaiandeID != null)
                        doctorVisit.DisplayName = IoC.Resolve<IUserService>().GetUserById(doctorVisit.DoubleNemaiandeID.Value)?.DisplayName ?? "";
                    else doctorVisit.DisplayName = "";
                }
                else doctorVisit.DisplayName = "";
            }
            jsonResponse.Data = doctorVisit;
            jsonResponse.Success = true;
            return jsonResponse;
        }

        [HttpPost]
        public JsonResponse<int> GetDoctorVisitByTourID([FromBody] JObject args)
        {
            int tourId = args["TourID"].ToObject<int>();
            // Returns the int that the doctor service gives for this tour, with HasPermission set
            // to true.
            var returnValue = IoC.Resolve<IDoctorService>().GetDoctorVisitByTourID(tourId);
            return new JsonResponse<int> { Data = returnValue, HasPermission = true, Success = true };
        }


        /// <summary>
        /// Creates a darokhane visit, including invoice fields. Unlike CreateDoctorVisit, it does
        /// not check the returned id for -1, so Success is true whenever the service returns.
        /// </summary>
        [HttpPost]
        public JsonResponse CreateDarokhaneVisit([FromBody] JObject args)
        {

            var jsonDarokhaneVisit = args["jsonDarokhaneVisit"].ToObject<JsonDarokhaneVisit>();

            int? tourVisitPackNum = args["tourVisitPackNum"]?.ToObject<int?>();
            string tourVisitPubProductsStr = args["tourVisitPubProductsStr"].ToObject<string>();
            string tourVisitProductsStr = args["tourVisitProductsStr"].ToObject<string>();
            string VisitFromActionPlanID = args["visitFromActionPlanID"].ToObject<string>();
            int isOutOfTourPubProduct = args["isOutOfTourPubProduct"].ToObject<int>();

            string tourVisitProductIDsStr = args["tourVisitProductIDsStr"].ToObject<string>();
            string tourVisitPubProductIDsStr = args["tourVisitPubProductIDsStr"].ToObject<string>();
            string darokhaneProductAdoptionsStr = args["darokhaneProductAdoptionStr"].ToObject<string>();
            string FormAnswersStr = args["formAnswersStr"].ToObject<string>();
            string darokhaneDepartmentGradesStr = args["darokhaneDepartmentGradeStr"].ToObject<string>();

            string InvoiceStr = args["InvoiceStr"].ToObject<string>();
            string InvoiceDesc = args["InvoiceDesc"].ToObject<string>();

            // CauseNoInvoiceDfnID must be present and an integer, while PaymentTypeDfnID is
            // optional through ?. and may be null.
            int CauseNoInvoiceDfnID = args["CauseNoInvoiceDfnID"].ToObject<int>();
            int? PaymentTypeDfnID = args["PaymentTypeDfnID"]?.ToObject<int?>();
            string OrdererName = args["OrdererName"].ToObject<string>();
            string DeliveryDays = args["DeliveryDays"].ToObject<string>();
            string DeliveryTime_From = args["DeliveryTime_From"].ToObject<string>();
            string DeliveryTime_To = args["DeliveryTime_To"].ToObject<string>();

            int tourVersionID = args["tourVersionID"].ToObject<int>();
            string pubProductOverDraftStr = args["pubProductOverDraftStr"].ToString();

            var jsonResult = new JsonResponse();

            if (tourVisitPubProductsStr.EndsWith("/"))
                tourVisitPubProductsStr = tourVisitPubProductsStr.Substring(0, tourVisitPubProductsStr.Length - 1);
            if (tourVisitProductsStr.EndsWith(","))
                tourVisitProductsStr = tourVisitProductsStr.Substring(0, tourVisitProductsStr.Length - 1);
            if (tourVisitProductIDsStr.EndsWith("/"))
                tourVisitProductIDsStr = tourVisitProductIDsStr.Substring(0, tourVisitProductIDsStr.Length - 1);
            if (tourVisitPubProductIDsStr.EndsWith(","))
                tourVisitPubProductIDsStr = tourVisitPubProductIDsStr.Substring(0, tourVisitPubProductIDsStr.Length - 1);
            if (darokhaneDepartmentGradesStr.EndsWith("/"))
                darokhaneDepartmentGradesStr = darokhaneDepartmentGradesStr.Substring(0, darokhaneDepartmentGradesStr.Length - 1);
            if (darokhaneProductAdoptionsStr.EndsWith("/"))
                darokhaneProductAdoptionsStr = darokhaneProductAdoptionsStr.Substring(0, darokhaneProductAdoptionsStr.Length - 1);


            // As in the doctor create, VisitDateID is always recomputed from VisitDateStr, here
            // through IDoctorService.
            jsonDarokhaneVisit.VisitDateID = IoC.Resolve<IDoctorService>().GetShamsiDateID(jsonDarokhaneVisit.VisitDateStr);
            // A null IsPubVisit counts as false, giving 3, and a pub visit gives 4.
            int visitType = jsonDarokhaneVisit.IsPubVisit.GetValueOrDefault() ? 4 : 3;
            int VisitFromActionPlanIDint = 0;

            int.TryParse(VisitFromActionPlanID, out VisitFromActionPlanIDint);
            DarokhaneVisit darokhaneVisit = GarratixMapper.Map<JsonDarokhaneVisit, DarokhaneVisit>(jsonDarokhaneVisit);

            // The visit is tagged with the web device type, looked up by definition path on every
            // call.
            int VisitDeviceTypeID = Convert.ToInt32(IoC.Resolve<ICmnService>().GetDefinitionByPath("Dfn\\VisitDeviceType\\Web").DfnID);
            darokhaneVisit.VisitDeviceTypeID = VisitDeviceTypeID;
            // A missing pack number becomes -1 before the call, whereas CreateDoctorVisit passes
            // null through.
            tourVisitPackNum = (tourVisitPackNum == null) ? -1 : tourVisitPackNum;
            // The product strings, adoptions, form answers and department grades are cleaned with
            // ReplaceFunction. The invoice fields, delivery values and overdraft string go raw,
            // and the user is the session user.
            var darokhaneVisitId = IoC.Resolve<IDarokhaneService>().CreateDarokhaneVisit(darokhaneVisit, tourVisitPackNum, visitType, BaseStatic.ReplaceFunction(tourVisitProductsStr), BaseStatic.ReplaceFunction(tourVisitPubProductsStr), VisitFromActionPlanIDint, isOutOfTourPubProduct, BaseStatic.ReplaceFunction(tourVisitProductIDsStr), BaseStatic.ReplaceFunction(tourVisitPubProductIDsStr),
                                                                               InvoiceStr, CauseNoInvoiceDfnID, InvoiceDesc, PaymentTypeDfnID, OrdererName, DeliveryDays, DeliveryTime_From, DeliveryTime_To,

                                                                               GarratixContext.Current.User.UserID, BaseStatic.ReplaceFunction(darokhaneProductAdoptionsStr), BaseStatic.ReplaceFunction(FormAnswersStr), BaseStatic.ReplaceFunction(darokhaneDepartmentGradesStr), tourVersionID, pubProductOverDraftStr);

            jsonResult.Success = true;
            jsonResult.Data = darokhaneVisitId.ToString();
            return jsonResult;
        }


        [HttpPost]
        public JsonResponse UpdateDarokhaneDoctorVisitInvoiceDetails([FromBody] JObject args)
        {
            // The "EntityID" key is read into DoctorDarokhaneID, and the invoice string is passed
            // uncleaned.
            int DoctorDarokhaneID = args["EntityID"].ToObject<int>();
            int DarokhaneDoctorVisitInvoiceID = args["DarokhaneVisitInvoiceID"].ToObject<int>();
            string InvoiceStr = args["InvoiceStr"].ToObject<string>();
            var jsonResult = new JsonResponse();

            IoC.Resolve<IDarokhaneService>().UpdateDarokhaneDoctorVisitInvoiceDetails(DoctorDarokhaneID, DarokhaneDoctorVisitInvoiceID, InvoiceStr);
            jsonResult.Success = true;
            jsonResult.HasPermission = true;
            return jsonResult;
        }


        [HttpPost]
        public JsonResponse UpdateDarokhaneDoctorVisitInvoiceDetailsStatus([FromBody] JObject args)
        {
            int DoctorDarokhaneID = args["EntityID"].ToObject<int>();
            int DarokhaneDoctorVisitInvoiceID = args["DarokhaneVisitInvoiceID"].ToObject<int>();
            // Only the status id changes here; the invoice text is left to the action above.
            int InvoiceStatusDfnID = args["InvoiceStatusDfnID"].ToObject<int>();
            var jsonResult = new JsonResponse();

            IoC.Resolve<IDarokhaneService>().UpdateDarokhaneDoctorVisitInvoiceDetailsStatus(DoctorDarokhaneID, DarokhaneDoctorVisitInvoiceID, InvoiceStatusDfnID);
            jsonResult.Success = true;
            jsonResult.HasPermission = true;
            return jsonResult;
        }
        [HttpPost]
        public JsonResponse<int> GetDarokhaneVisitByTourID([FromBody] JObject args)
        {
            int tourId = args["TourID"].ToObject<int>();
            // The darokhane count for a tour is obtained from IDoctorService, not
            // IDarokhaneService.
            var returnValue = IoC.Resolve<IDoctorService>().GetDarokhaneVisitByTourID(tourId);
            return new JsonResponse<int> { Data = returnValue, HasPermission = true, Success = true };
        }


        [HttpPost]
        public JsonResponse<JsonTour[]> CheckTourForDarokhaneVisit([FromBody] JObject args)
        {

            string visitDate = args["visitDate"].ToObject<string>(); //shamsi date
            bool isDaroElmiVisit = args["isDaroElmiVisit"].ToObject<bool>();
            bool isDaroPubVisit = args["isDaroPubVisit"].ToObject<bool>();
            int nemayandeId = args["nemayandeId"].ToObject<int>();


            // visitDate is cleaned with ReplaceFunction before conversion.
            var visitDateDateID = IoC.Resolve<IDoctorService>().GetShamsiDateID(BaseStatic.ReplaceFunction(visitDate));
            // Elmi gives 3 and anything else gives 4, the same pair of numbers
            // CreateDarokhaneVisit derives from IsPubVisit.
            var visitTypeCode = (isDaroElmiVisit ? 3 : 4);
            var tours = GarratixMapper.Map<Tour, JsonTour>(IoC.Resolve<ITourService>().CheckTourForDarokhaneVisit(visitDateDateID, visitTypeCode, nemayandeId));
            return new JsonResponse<JsonTour[]> { Success = true, Message = tours.Count().ToString(), Data = tours };
        }


        [HttpPost]
        public JsonResponse EditDarokhaneVisit([FromBody] JObject args)
        {

            var clockSetId = args["clockSetId"].ToObject<byte>();
            string visitTime = args["visitTime"].ToObject<string>();
            string visitDesc = args["visitDesc"].ToObject<string>();
            var darokhaneVisitId = args["darokhaneVisitId"].ToObject<int>();
            var jsonResponse = new JsonResponse();


            // Same shape as EditDoctorVisit: a byte clock set, cleaned time and description, and
            // Success true whenever the service returns.
            IoC.Resolve<IDarokhaneService>().EditDarokhaneVisit(clockSetId, BaseStatic.ReplaceFunction(visitTime), BaseStatic.ReplaceFunction(visitDesc), darokhaneVisitId);

            jsonResponse.Success = true;
            return jsonResponse;
        }

        [HttpPost]
        public JsonResponse DeleteDarokhaneVisits([FromBody] JObject args)
        {
            string darokhaneVisitIDs = args["darokhaneVisitIDs"].ToObject<string>();
            //Check Permission
            var jsonResponse = new JsonResponse();
            // The permission is checked against a fixed URL string, so renaming the permission
            // record requires changing this literal.
            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiVisit/DeleteDarokhaneVisit"))
            {
                // A refusal again reports Success true with HasPermission false.
                jsonResponse.Success = true;
                jsonResponse.HasPermission = false;
                return jsonResponse;
            }
            try
            {
                BusinessLogic.Darokhanes.Requests.DeleteDarokhaneVisitsRequest deleteDarokhaneVisitsRequest = new BusinessLogic.Darokhanes.Requests.DeleteDarokhaneVisitsRequest
                {
                    UserID = GarratixContext.Current.User.UserID,
                    DarokhaneVisitIDs = darokhaneVisitIDs
                };

                IoC.Resolve<IDarokhaneService>().DeleteDarokhaneVisits(deleteDarokhaneVisitsRequest);
                jsonResponse.HasPermission = true;
                jsonResponse.Success = true;
            }
            catch (Exception ex)
            {
                // A service exception is caught and its message is returned with Success false and
                // HasPermission true, so the client can tell a failed delete apart from a refusal.
                jsonResponse.Success = false;
                jsonResponse.HasPermission = true;
                jsonResponse.Message = ex.Message;
            }
            return jsonResponse;
        }

        [HttpPost]
        public JsonResponse<JsonVDarokhaneVisit> GetVDarokhaneVisitById([FromBody] JObject args)
        {
            int darokhaneVisitId = args["darokhaneVisitId"].ToObject<int>(); ;
            var jsonResponse = new JsonResponse<JsonVDarokhaneVisit>();
            // Same two-step load as GetVDoctorVisitById: the view row is mapped first, then the
            // entity fills ClockSetID and DisplayName.
            VDarokhaneVisit darokhaneVisitS = IoC.Resolve<IDarokhaneService>().GetVDarokhaneVisitById(darokhaneVisitId);
            JsonVDarokhaneVisit darokhaneVisit = new JsonVDarokhaneVisit();
            darokhaneVisit = GarratixMapper.Map<VDarokhaneVisit, JsonVDarokhaneVisit>(darokhaneVisitS);
            var dar = IoC.Resolve<IDarokhaneService>().GetDarokhaneVisitById(darokhaneVisitId);
            if (dar != null)
            {
                darokhaneVisit.ClockSetID = (dar.ClockSetID == null ? (int?)null : (int)dar.ClockSetID);
                if (dar.VisitImportanceDfnID != null)
                {
                    var importanceVisit = IoC.Resolve<IDarokhaneService>().GetVisitImportancebyDFNID(dar.VisitImportanceDfnID.Value);
                }
                // For call type 6 with a DoubleNemaiandeID, DisplayName is that user's name, or ""
                // if the user is not found; other rows get "".
                if (darokhaneVisit.CallTypeID == 6)
                {
                    if (darokhaneVisit.DoubleNemaiandeID != null)
                        darokhaneVisit.DisplayName = IoC.Resolve<IUserService>().GetUserById(darokhaneVisit.DoubleNemaiandeID.Value)?.DisplayName ?? "";
                    else darokhaneVisit.DisplayName = "";
                }
                else darokhaneVisit.DisplayName = "";
            }
            jsonResponse.Data = darokhaneVisit;
            jsonResponse.Success = true;
            return jsonResponse;
        }

        [HttpPost]
        public JsonResponse<JsonDoctorVisit> GetDoctorVisitByDoctorId([FromBody] JObject args)
        {
            // The body key is "doctorVisitId", and that value is what GetDoctorVisitByDoctorId
            // receives.
            var doctorVisitId = args["doctorVisitId"].ToObject<int>();
            var jsonResponse = new JsonResponse<JsonDoctorVisit>();

            DoctorVisit doctorVisit1 = IoC.Resolve<IDoctorService>().GetDoctorVisitByDoctorId(doctorVisitId);
            JsonDoctorVisit doctorVisit = new JsonDoctorVisit();
            doctorVisit = GarratixMapper.Map<DoctorVisit, JsonDoctorVisit>(doctorVisit1);

            jsonResponse.Data = doctorVisit;
            jsonResponse.Success = true;
            return jsonResponse;
        }

        [HttpPost]
        public JsonResponse<JsonDarokhaneVisit[]> GetDarokhaneVisitByVisitDate_Tab([FromBody] JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            // The raw device token and the date range from the body go straight to the service.
            var list = Models.GarratixMapper.Map<DarokhaneVisit, JsonDarokhaneVisit>(IoC.Resolve<IDarokhaneService>().GetDarokhaneVisitByVisitDate_Tab(jsonEntityIdsModel.DeviceTockenID, jsonEntityIdsModel.selectedDate_From, jsonEntityIdsModel.selectedDate_To));
            return new JsonResponse<JsonDarokhaneVisit[]> { Data = list, Success = true };
        }

        [HttpPost]
        public JsonResponse<JsonDarokhaneVisitDesc[]> GetDarokhaneVisitDescByUserIDAndDarokhaneID([FromBody] JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            // Here the token is resolved to a user id in the controller, and that id is passed
            // with the cleaned darokhane id list.
            int UserID = GarratixContext.Current.GetUser(jsonEntityIdsModel.DeviceTockenID).UserID;
            var list = Models.GarratixMapper.Map<DarokhaneVisitDesc, JsonDarokhaneVisitDesc>(IoC.Resolve<IDarokhaneService>().GetDarokhaneVisitDescByUserIDAndDarokhaneID(UserID, BaseStatic.ReplaceFunction(jsonEntityIdsModel.DarokhaneIDs)));
            return new JsonResponse<JsonDarokhaneVisitDesc[]> { Data = list, Success = true };
        }

        [HttpPost]
        public JsonResponse<JsonDarokhaneVisit[]> GetAllDarokhaneVisitByUserTourDarokhane_Tab([FromBody] JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            JsonResponse<JsonDarokhaneVisit[]> jsonResponse = new JsonResponse<JsonDarokhaneVisit[]>();

            // The token and the unchanged darokhane and tour id lists go to the service.
            var list = Models.GarratixMapper.Map<DarokhaneVisitByUserTourDarokhane, JsonDarokhaneVisit>(IoC.Resolve<IDarokhaneService>().GetAllDarokhaneVisitByUserTourDarokhane(jsonEntityIdsModel.DeviceTockenID, jsonEntityIdsModel.DarokhaneIDs, jsonEntityIdsModel.TourIDs));
            jsonResponse.Data = list;
            jsonResponse.Success = true;

            return jsonResponse;
        }

        [HttpPost]
        public JsonResponse<JsonDoctorVisit[]> GetDoctorVisitByVisitDate_Tab([FromBody] JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            // Doctor counterpart of the date-range query: the token and the From/To dates go to
            // the service unchanged.
            var list = Models.GarratixMapper.Map<DoctorVisit, JsonDoctorVisit>(IoC.Resolve<IDoctorService>().GetDoctorVisitDoctorByVisitDate_Tab(jsonEntityIdsModel.DeviceTockenID, jsonEntityIdsModel.selectedDate_From, jsonEntityIdsModel.selectedDate_To));
            User user = new User();
            return new JsonResponse<JsonDoctorVisit[]> { Data = list, Success = true };
        }

        [HttpPost]
        public JsonResponse<JsonDoctorVisitDesc[]> GetDoctorVisitDescByUserIDAndDoctorID([FromBody] JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            // The user comes from the device token, and the doctor id list is cleaned before the
            // query.
            int UserID = GarratixContext.Current.GetUser(jsonEntityIdsModel.DeviceTockenID).UserID;


            var list = Models.GarratixMapper.Map<DoctorVisitDesc, JsonDoctorVisitDesc>(IoC.Resolve<IDoctorService>().GetDoctorVisitDescByUserIDAndDoctorID(UserID, BaseStatic.ReplaceFunction(jsonEntityIdsModel.DoctorIDs)));
            return new JsonResponse<JsonDoctorVisitDesc[]> { Data = list, Success = true };
        }

        [HttpPost]
        public JsonResponse<JsonDoctorVisit[]> GetAllDoctorVisitByUserTourDoctor_Tab([FromBody] JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            JsonResponse<JsonDoctorVisit[]> jsonResponse = new JsonResponse<JsonDoctorVisit[]>();
            // The token and the doctor and tour id lists are passed on unchanged.
            var list = Models.GarratixMapper.Map<DoctorVisitByUserTourDoctor, JsonDoctorVisit>(IoC.Resolve<IDoctorService>().GetAllDoctorVisitByUserTourDoctor(jsonEntityIdsModel.DeviceTockenID, jsonEntityIdsModel.DoctorIDs, jsonEntityIdsModel.TourIDs));
            jsonResponse.Data = list;
            jsonResponse.Success = true;
            return jsonResponse;
        }


        [HttpPost]
        public JsonResponse<JsonDoctorVisitProductsStatus[]> GetLastDoctorVisitProductByDoctorAndProductID([FromBody] JObject args)
        {
            int DoctorID = args["DoctorID"].ToObject<int>();
            int ProductOrBrandID = args["ProductOrBrandID"].ToObject<int>();
            // UserID is taken from the request body, not from GarratixContext. ProductOrBrandID
            // carries either a product or a brand id in one integer.
            int UserID = args["UserID"].ToObject<int>();
            var jsonResponse = new JsonResponse<JsonDoctorVisitProductsStatus[]>();
            var list = Models.GarratixMapper.Map<DoctorVisitProductStatus, JsonDoctorVisitProductsStatus>(IoC.Resolve<IDoctorService>().GetLastDoctorVisitProductByDoctorAndProductID(DoctorID, ProductOrBrandID, UserID));
            jsonResponse.Data = list;
            jsonResponse.Success = true;

            return jsonResponse;
        }

        [HttpPost]
        public JsonResponse<JsonDarokhaneVisitProductsStatus[]> GetLastDarokhaneVisitProductByDarokhaneAndProductID([FromBody] JObject args)
        {
            int DarokhaneID = args["DarokhaneID"].ToObject<int>();
            int ProductOrBrandID = args["ProductOrBrandID"].ToObject<int>();
            // Darokhane counterpart: the darokhane id, product or brand id and user id all come
            // from the body.
            int UserID = args["UserID"].ToObject<int>();
            var jsonResponse = new JsonResponse<JsonDarokhaneVisitProductsStatus[]>();

            var list = Models.GarratixMapper.Map<DarokhaneVisitProductStatus, JsonDarokhaneVisitProductsStatus>(IoC.Resolve<IDarokhaneService>().GetLastDarokhaneVisitProductByDarokhaneAndProductID(DarokhaneID, ProductOrBrandID, UserID));
            jsonResponse.Data = list;
            jsonResponse.Success = true;

            return jsonResponse;
        }
    }
}
