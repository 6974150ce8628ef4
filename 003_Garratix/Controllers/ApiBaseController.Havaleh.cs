/*
 * Exposes POST endpoints of the partial API controller for doctor routes, warehouse transfer
 * slips, fiscal-period checks and Shamsi calendar lookups. Each action reads named fields from a
 * raw JObject body and passes them to a service resolved through IoC. Where entities come back, it
 * maps them to Json DTOs with GarratixMapper and wraps them in a JsonResponse with Success set.
 * The slip-creating actions follow the same sequence: look up the distribution center from
 * PakhshID, replace the form date with today's Shamsi date ID, create the kardex, then return its
 * form number. Dates travel as integers built by stripping the slashes from slash-separated date
 * strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;
using System.Web.Http;
using Garratix.API.DTO.Cmn;
using Garratix.API.DTO.Doctors;
using Garratix.API.DTO.Tours;
using Garratix.BusinessLogic;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.BusinessLogic.Profile;
using Garratix.BusinessLogic.Tours;
using Garratix.Controllers.Filters;
using Garratix.Models;
using Garratix.Web.API.DTO;
using Garratix.Web.API.DTO.Cmn;
using Garratix.Web.API.DTO.Doctors;
using Newtonsoft.Json.Linq;

namespace Garratix.Controllers
{
    public partial class ApiBaseController : ApiController
    {
        #region مسیرهای ارسال پزشک

        [HttpPost]
        public JsonResponse<JsonRoutSearch[]> SearchRoute([FromBody] JObject args)
        {
            // Every key read here must be present in the body. A missing key yields a null token,
            // and calling ToObject on it throws before the service runs.
            var name = args["Name"].ToObject<string>();
            var DoctorIDs = args["DoctorIDs"].ToObject<string>();
            var DarokhaneIDs = args["DarokhaneIDs"].ToObject<string>();
            var IsActive = args["IsActive"].ToObject<int>();
            var startIndex = args["StartIndex"].ToObject<int>();
            var recordNum = args["RecordNum"].ToObject<int>();
            // StartIndex and RecordNum page the search. The service result also carries
            // TotalCount, which is copied into the response alongside the mapped page.
            var routes = IoC.Resolve<ICmnService>().SearchRoute(name, DoctorIDs, DarokhaneIDs, IsActive, startIndex, recordNum);
            var result = new JsonResponse<JsonRoutSearch[]>();
            var data = GarratixMapper.Map<RouteSearch, JsonRoutSearch>(routes);
            result.TotalCount = routes.TotalCount;
            result.Data = data;
            result.Success = true;
            return result;
        }

        [HttpPost]
        public JsonResponse<JsonUserRouteSearch[]> SearchRouteAsign([FromBody] JObject args)
        {
            var RouteIDs = args["RouteIDs"].ToObject<string>();
            var UserIDs = args["UserIDs"].ToObject<string>();
            var AccessType = args["AccessType"].ToObject<int>();
            var WeekOfMonthDfnIDs = args["WeekOfMonthDfnIDs"].ToObject<string>();
            var DayOfWeekDfnIDs = args["DayOfWeekDfnIDs"].ToObject<string>();
            var DayOfMonths = args["DayOfMonths"].ToObject<string>();
            var startIndex = args["StartIndex"].ToObject<int>();
            var recordNum = args["RecordNum"].ToObject<int>();
            // Uses the same paging pattern as SearchRoute, filtering assignments by route, user,
            // access type, week-of-month, day-of-week and day-of-month selections passed as
            // strings.
            var routes = IoC.Resolve<ICmnService>().SearchRouteAsign(RouteIDs, UserIDs, AccessType, WeekOfMonthDfnIDs, DayOfWeekDfnIDs, DayOfMonths, startIndex, recordNum);
            var result = new JsonResponse<JsonUserRouteSearch[]>();
            var data = GarratixMapper.Map<UserRouteSearch, JsonUserRouteSearch>(routes);
            result.TotalCount = routes.TotalCount;
            result.Data = data;
            result.Success = true;
            return result;
        }

        [HttpPost]
        public JsonResponse<JsonRoute[]> GetAllRouts([FromBody] JObject args)
        {
            // Takes no filters: the args body is accepted but not read, and no TotalCount is set
            // on the response.
            var routs = IoC.Resolve<ICmnService>().GetAllRouts();
            var result = new JsonResponse<JsonRoute[]>();
            var data = GarratixMapper.Map<Route, JsonRoute>(routs);
            result.Data = data;
            result.Success = true;
            return result;
        }

        public JsonResponse<int> CreateUserRouteDetails([FromBody] JObject args)
        {
            var UserRouteID = args["UserRouteID"].ToObject<int>();
            var UserRouteStr = args["UserRouteStr"].ToObject<string>();

            JsonResponse<int> result = new JsonResponse<int>();
            try
            {
                // The service takes the detail string first and the route ID second, the reverse
                // of the order they are read above.
                result.Data = IoC.Resolve<ICmnService>().CreateUserRouteDetails(UserRouteStr, UserRouteID);
                result.Success = true;
                result.HasPermission = true;
            }
            catch (Exception ex)
            {
                // The log text joins the outer and inner messages. With no inner exception, the ?.
                // yields null, which string concatenation treats as empty.
                var message = ex.Message + ex.InnerException?.Message;
                // Logging goes through IDoctorService even though the work was done by
                // ICmnService, and it reads the user from GarratixContext.Current.
                IoC.Resolve<IDoctorService>().CreateExeptionLog(new ExceptionLog { FunctionName = "CreateUserRouteDetails", UserID = GarratixContext.Current.User.UserID, ErrorMessage = message });

                result.Success = false;
                result.HasPermission = true;
                // The client sees the inner message when there is one, otherwise the outer one.
                // HasPermission stays true in both branches, so a failure is reported as an error
                // rather than as a denied permission.
                result.Message = ex.InnerException?.Message ?? ex.Message;
            }

            return result;

        }
        #endregion


        #region حواله

        [HttpPost]
        public JsonResponse<int> GetMojodiCanBackInResid([FromBody] JObject args)
        {
            var AnbarGhesmatID = args["AnbarGhesmatID"].ToObject<int>();
            var TarikhFormIDStr = args["TarikhFormIDStr"].ToObject<string>();
            var PupProductID = args["PupProductID"].ToObject<int>();
            // The date string becomes an integer by removing its slashes: "1402/05/07" is joined
            // to "14020507" and converted to 14020507. Any other non-digit character makes
            // Convert.ToInt32 throw.
            var TarikhFormIDInt = Convert.ToInt32(string.Join("", TarikhFormIDStr.Split('/')));

            // GetValueOrDefault turns a null result from GetMojodiCanBack into 0, so the client
            // never receives null here.
            var result = new JsonResponse<int>
            {
                Data = IoC.Resolve<ICmnService>().GetMojodiCanBack(AnbarGhesmatID, TarikhFormIDInt, PupProductID).GetValueOrDefault(),
                Success = true
            };


            return result;
        }

        [HttpPost]
        public JsonResponse<int> GetMojodiCanBackInNemaideHavale([FromBody] JObject args)
        {
            var TourID = args["TourID"].ToObject<int>();
            var SubTourTypeID = args["SubTourTypeID"].ToObject<int>();
            var PubProductID = args["PubProductID"].ToObject<int>();
            var UserID = args["UserID"].ToObject<int>();

            // Unlike the receipt variant, this service call returns a plain int for the given
            // tour, sub-tour type, product and user, so no null handling is needed.
            var result = new JsonResponse<int>
            {
                Data = IoC.Resolve<ICmnService>().GetMojodiCanBackInNemaideHaval(TourID, SubTourTypeID, PubProductID, UserID),
                Success = true
            };


            return result;
        }

        [HttpPost]
        public JsonResponse<JsonAnbarGhesmatPubProduct[]> GetgetAnbarGhesmat([FromBody] JObject args)
        {
            var AnbarID = args["AnbarID"].ToObject<int>();
            var PubProductID = args["PubProductID"].ToObject<int>();

            // Note the argument order: GetAnbarGhesmatByAnbarPubProductID takes PubProductID
            // before AnbarID.
            var data = GarratixMapper.Map<AnbarGhesmatPubProduct, JsonAnbarGhesmatPubProduct>(IoC.Resolve<ICmnService>().GetAnbarGhesmatByAnbarPubProductID(PubProductID, AnbarID));

            var result = new JsonResponse<JsonAnbarGhesmatPubProduct[]>
            {
                Data = data,
                Success = true
            };


            return result;
        }

        [HttpPost]
        public JsonResponse<int> CreatehavalehOutTour([FromBody] JObject args)
        {
            var AnbarID = args["AnbarID"].ToObject<int>();
            var PakhshMarkazID = args["PakhshMarkazID"].ToObject<int>();
            var PakhshID = args["PakhshID"].ToObject<int>();
            var TahvilGirandeID = args["TahvilGirandeID"].ToObject<int>();
            // The PakhshMarkazID read from the body is overwritten by the center returned for
            // PakhshID, so the client's value has no effect. The lookup result is dereferenced
            // directly and must not be null.
            PakhshMarkazID = IoC.Resolve<ICmnService>().GetPakhshMarkazByPakhshID(PakhshID).PakhshMarkazID;


            DateTime date = DateTime.Today;
            // The slip is always dated today. The date ID is stringified and parsed back, and the
            // slash stripping below only changes it if the string contains slashes.
            var TarikhFormIDStr = IoC.Resolve<ICmnService>().GetShamsiDateIDFromDateTime(date).ToString();
            var kardexSatrDetailsStr = args["kardexSatrDetailsStr"].ToObject<string>();
            var TarikhFormIDInt = Convert.ToInt32(string.Join("", TarikhFormIDStr.Split('/')));

            // The out-of-tour slip passes -1 for both the tour and the sub-tour type. The service
            // returns the new kardex ID, which the next call exchanges for its form number.
            var kardexID = IoC.Resolve<ICmnService>().CreatehavalehOutTour(AnbarID, PakhshMarkazID, PakhshID, TarikhFormIDInt, -1, -1, TahvilGirandeID, kardexSatrDetailsStr);

            // The response carries the form number of the created kardex rather than its internal
            // ID.
            var _shomare_form = IoC.Resolve<ICmnService>().GetShomareFormByKardexID(kardexID);

            var result = new JsonResponse<int>
            {
                Data = _shomare_form,
                Success = true
            };


            return result;
        }

        [HttpPost]
        public JsonResponse<int> Createhavaleh([FromBody] JObject args)
        {
            var AnbarID = args["AnbarID"].ToObject<int>();
            var PakhshMarkazID = args["PakhshMarkazID"].ToObject<int>();
            var PakhshID = args["PakhshID"].ToObject<int>();
            // TarikhFormIDStr is read from the body but replaced below by today's date, so a date
            // sent by the client is not used.
            var TarikhFormIDStr = args["TarikhFormIDStr"].ToObject<string>();
            var TourID = args["TourID"].ToObject<int>();
            // SubTourTypeID is read as a nullable int here, whereas the two return variants read
            // it as a plain int.
            var SubTourTypeID = args["SubTourTypeID"].ToObject<int?>();
            var TahvilGirandeID = args["TahvilGirandeID"].ToObject<int>();
            PakhshMarkazID = IoC.Resolve<ICmnService>().GetPakhshMarkazByPakhshID(PakhshID).PakhshMarkazID;


            DateTime date = DateTime.Today;
            TarikhFormIDStr = IoC.Resolve<ICmnService>().GetShamsiDateIDFromDateTime(date).ToString();
            var kardexSatrDetailsStr = args["kardexSatrDetailsStr"].ToObject<string>();
            var TarikhFormIDInt = Convert.ToInt32(string.Join("", TarikhFormIDStr.Split('/')));

            // Receives the tour and sub-tour type from the body, unlike CreatehavalehOutTour,
            // which sends -1 for both.
            var kardexID = IoC.Resolve<ICmnService>().Createhavaleh(AnbarID, PakhshMarkazID, PakhshID, TarikhFormIDInt, TourID, SubTourTypeID, TahvilGirandeID, kardexSatrDetailsStr);

            var _shomare_form = IoC.Resolve<ICmnService>().GetShomareFormByKardexID(kardexID);

            var result = new JsonResponse<int>
            {
                Data = _shomare_form,
                Success = true
            };


            return result;
        }



        [HttpPost]
        public JsonResponse<int> CreateHavalehNemaiandeBack([FromBody] JObject args)
        {
            var AnbarID = args["AnbarID"].ToObject<int>();
            var PakhshMarkazID = args["PakhshMarkazID"].ToObject<int>();
            var PakhshID = args["PakhshID"].ToObject<int>();
            var TarikhFormIDStr = args["TarikhFormIDStr"].ToObject<string>();
            var TourID = args["TourID"].ToObject<int>();
            var SubTourTypeID = args["SubTourTypeID"].ToObject<int>();
            var TahvilGirandeID = args["TahvilGirandeID"].ToObject<int>();
            PakhshMarkazID = IoC.Resolve<ICmnService>().GetPakhshMarkazByPakhshID(PakhshID).PakhshMarkazID;


            DateTime date = DateTime.Today;
            TarikhFormIDStr = IoC.Resolve<ICmnService>().GetShamsiDateIDFromDateTime(date).ToString();
            var kardexSatrDetailsStr = args["kardexSatrDetailsStr"].ToObject<string>();
            var TarikhFormIDInt = Convert.ToInt32(string.Join("", TarikhFormIDStr.Split('/')));

            // Follows the same sequence as Createhavaleh but calls CreatehavalehNemaindeBack, with
            // a non-nullable sub-tour type.
            var kardexID = IoC.Resolve<ICmnService>().CreatehavalehNemaindeBack(AnbarID, PakhshMarkazID, PakhshID, TarikhFormIDInt, TourID, SubTourTypeID, TahvilGirandeID, kardexSatrDetailsStr);

            var _shomare_form = IoC.Resolve<ICmnService>().GetShomareFormByKardexID(kardexID);

            var result = new JsonResponse<int>
            {
                Data = _shomare_form,
                Success = true
            };
            return result;
        }

        [HttpPost]
        public JsonResponse<int> CreateHavalehOutTourBack([FromBody] JObject args)
        {
            var AnbarID = args["AnbarID"].ToObject<int>();
            var PakhshMarkazID = args["PakhshMarkazID"].ToObject<int>();
            var PakhshID = args["PakhshID"].ToObject<int>();
            var TarikhFormIDStr = args["TarikhFormIDStr"].ToObject<string>();
            var TourID = args["TourID"].ToObject<int>();
            var SubTourTypeID = args["SubTourTypeID"].ToObject<int>();
            var TahvilGirandeID = args["TahvilGirandeID"].ToObject<int>();
            PakhshMarkazID = IoC.Resolve<ICmnService>().GetPakhshMarkazByPakhshID(PakhshID).PakhshMarkazID;


            DateTime date = DateTime.Today;
            TarikhFormIDStr = IoC.Resolve<ICmnService>().GetShamsiDateIDFromDateTime(date).ToString();
            var kardexSatrDetailsStr = args["kardexSatrDetailsStr"].ToObject<string>();
            var TarikhFormIDInt = Convert.ToInt32(string.Join("", TarikhFormIDStr.Split('/')));

            // CreateHavalehOutTourBack receives the body's TourID and SubTourTypeID, whereas
            // CreatehavalehOutTour always sends -1 for both.
            var kardexID = IoC.Resolve<ICmnService>().CreateHavalehOutTourBack(AnbarID, PakhshMarkazID, PakhshID, TarikhFormIDInt, TourID, SubTourTypeID, TahvilGirandeID, kardexSatrDetailsStr);

            var _shomare_form = IoC.Resolve<ICmnService>().GetShomareFormByKardexID(kardexID);

            var result = new JsonResponse<int>
            {
                Data = _shomare_form,
                Success = true
            };


            return result;
        }


        [HttpPost]
        public JsonResponse<JsonTourUserPubProduct[]> GetTourByUserID([FromBody] JObject args)
        {

            var userID = args["UserID"].ToObject<int>();
            // The mapping callback fills TourName from the NpTour navigation property, falling
            // back to an empty string when it is null.
            var data = GarratixMapper.Map<TourUserPubProduct, JsonTourUserPubProduct>(IoC.Resolve<ICmnService>().GetTourByUserID(userID), (src, dst) =>
            {
                dst.TourName = src.NpTour != null ? src.NpTour.Name : "";
            });

            var result = new JsonResponse<JsonTourUserPubProduct[]>
            {
                Data = data,
                Success = true
            };

            return result;
        }

        [HttpPost]
        public JsonResponse CheckBulkCopyHavaleh([FromBody] JObject args)
        {

            // Checks a bulk slip before it is created. kardexDetailsStr holds rows separated by
            // '|' whose comma-separated fields are the product ID, the requested quantity, and a
            // label echoed back in messages.
            var AnbarID = args["AnbarID"].ToObject<int>();

            var AnbarGhesmatID = args["AnbarGhesmatID"].ToObject<int>();
            var AnbarGhesmatName = args["AnbarGhesmatName"].ToObject<string>();
            var PakhshMarkazID = args["PakhshMarkazID"].ToObject<int>();
            var PakhshID = args["PakhshID"].ToObject<int>();
            var TourID = args["TourID"].ToObject<int?>();
            var SubTourTypeID = args["SubTourTypeID"].ToObject<int?>();
            // TahvilGirandeIDs is a comma-separated list of user IDs, and each one is checked
            // against every product row.
            var TahvilGirandeIDs = args["TahvilGirandeIDs"].ToObject<string>();
            var kardexDetailsStr = args["kardexDetailsStr"].ToObject<string>();

            var strPubProduct = "";
            var strTourPubProduct = "";
            // TrimEnd drops a trailing '|' so the split yields no empty last row. An entirely
            // empty kardexDetailsStr still yields one empty row, and Convert.ToInt32 throws on it.
            var colspliter = kardexDetailsStr.TrimEnd('|').Split('|');
            for (int i = 0; i < colspliter.Length; i++)
            {
                // Warehouse-section stock is looked up once per product row, using AnbarGhesmatID.
                var PubProductMojodi = IoC.Resolve<ITourService>().GetMojodiForHavaleh(Convert.ToInt32(colspliter[i].Split(',')[0]), Convert.ToInt32(AnbarGhesmatID));

                // Example: the row "12,5,Pen" with stock 3 appends "Pen,5,<section name>|" to
                // strPubProduct, because the requested 5 exceeds 3.
                if (Convert.ToInt32(colspliter[i].Split(',')[1]) > PubProductMojodi)
                {
                    strPubProduct = strPubProduct + colspliter[i].Split(',')[2] + "," + Convert.ToInt32(colspliter[i].Split(',')[1]).ToString() + "," + AnbarGhesmatName + "|";
                }
            }

            for (int i = 0; i < TahvilGirandeIDs.Split(',').Length; i++)
            {
                for (int j = 0; j < colspliter.Length; j++)
                {
                    // Tour stock is looked up for every pair of recipient and product, making
                    // recipients × rows service calls, plus one user lookup for each shortfall.
                    int TourProductMogodi = IoC.Resolve<ITourService>().GetTourMojodiForHavaleh(Convert.ToInt32(colspliter[j].Split(',')[0]), Convert.ToInt32(TahvilGirandeIDs.Split(',')[i]), TourID, SubTourTypeID);

                    if (Convert.ToInt32(colspliter[j].Split(',')[1]) > TourProductMogodi)
                    {
                        // Each tour shortfall records the recipient ID, their display name, the
                        // product label and the tour stock returned by the service, not the
                        // requested quantity.
                        strTourPubProduct = strTourPubProduct + TahvilGirandeIDs.Split(',')[i] + "," + IoC.Resolve<IUserService>().GetUserById(Convert.ToInt32(TahvilGirandeIDs.Split(',')[i])).DisplayName + "," + colspliter[j].Split(',')[2] + "," + TourProductMogodi.ToString() + "|";
                    }
                }
            }
            // Trailing separators are trimmed only after both loops, so each list ends as plain
            // '|'-joined entries.
            strPubProduct = strPubProduct.TrimEnd('|');
            strTourPubProduct = strTourPubProduct.TrimEnd('|');
            // A TourID and SubTourTypeID of -1 mark a slip outside any tour, so tour shortfalls
            // are discarded. A null in either field does not equal -1, so the tour shortfalls are
            // kept.
            if (TourID == -1 && SubTourTypeID == -1)
            {
                strTourPubProduct = "";
            }
            // Message always has the form "<warehouse shortfalls>#<tour shortfalls>", so it can be
            // split on '#'. Success is true only when both halves are empty, and then the message
            // is just "#".
            if (strPubProduct == "" && strTourPubProduct == "")
            {
                return new JsonResponse { Success = true, Message = strPubProduct + '#' + strTourPubProduct };
            }
            else
            {
                return new JsonResponse { Success = false, Message = strPubProduct + '#' + strTourPubProduct };
            }
        }

        [HttpPost]
        public JsonResponse CheckDoreMaly([FromBody] JObject args)
        {
            var ResidDateID = args["ResidDateID"].ToObject<int>();

            DateTime date = DateTime.Today;
            // The receipt date ID is checked against today's Shamsi date ID. The service's boolean
            // becomes Success directly, with no message attached.
            var curDateID = IoC.Resolve<ICmnService>().GetShamsiDateIDFromDateTime(date);


            var result = IoC.Resolve<ICmnService>().CheckDoreMaly(ResidDateID, curDateID);

            return new JsonResponse { Success = result };
        }

        [HttpPost]
        public JsonResponse<JsonDoreMaly[]> GetAllDoreMaly()
        {
            // Returns every fiscal period unfiltered, with no TotalCount set.
            var data = GarratixMapper.Map<DorehMaly, JsonDoreMaly>(IoC.Resolve<ICmnService>().GetAllDoreMaly());
            return new JsonResponse<JsonDoreMaly[]> { Data = data, Success = true };
        }
        #endregion 

        [HttpPost]
        public JsonResponse<JsonDayOfWeek[]> GetAllDayOfWeeks()
        {
            var data = GarratixMapper.Map<Garratix.BusinessLogic.Doctors.DayOfWeeek, JsonDayOfWeek>(IoC.Resolve<IDoctorService>().GetAllDayOfWeeks());
            return new JsonResponse<JsonDayOfWeek[]> { Data = data, Success = true };
        }
        [HttpPost]
        public JsonResponse<JsonDayOfWeek[]> GetAllDayOfWeeksByName([FromBody] JObject args)
        {
            string name = args["name"].ToObject<string>();
            // The search text is passed through BaseStatic.ReplaceFunction first, the same step
            // GetDiffBetween2Dates applies to its dates.
            var data = GarratixMapper.Map<Garratix.BusinessLogic.Doctors.DayOfWeeek, JsonDayOfWeek>(IoC.Resolve<IDoctorService>().GetAllDayOfWeeksByName(BaseStatic.ReplaceFunction(name)));
            return new JsonResponse<JsonDayOfWeek[]> { Data = data, Success = true };
        }

        #region ofogh

        // روزهای هفته یک فاصله ای
        [HttpPost]
        public JsonResponse<JsonWeekDate> GetWeekDates([FromBody] JObject args)
        {
            int weekType = args["weekType"].ToObject<int>();
            // weekType is passed straight to GetWeekDate, and a single mapped WeekDate is
            // returned, not an array.
            var data = GarratixMapper.Map<WeekDate, JsonWeekDate>(IoC.Resolve<IDoctorService>().GetWeekDate(weekType));
            return new JsonResponse<JsonWeekDate> { Success = true, Data = data };
        }


        [HttpPost]
        public JsonResponse GetCurrShamsiDate()
        {
            // The current Shamsi date is returned as text in Message rather than in Data.
            return new JsonResponse { Message = IoC.Resolve<IDoctorService>().GetCurrShamsiDate(), Success = true };
        }
        /// <summary>
        /// محاسبه تفاضل تاریخ
        /// </summary>
        /// <param name="args">تاریخ اول و تاریخ دوم</param>
        [HttpPost]
        public JsonResponse GetDiffBetween2Dates([FromBody] JObject args)
        {
            string date1 = args["date1"].ToObject<string>();
            string date2 = args["date2"].ToObject<string>();
            var result = new JsonResponse();

            // Each date goes through ReplaceFunction, loses its slashes and is parsed, so
            // "1402/05/07" becomes 14020507. int.Parse throws if any non-digit remains.
            var myPersianDate1 = int.Parse(BaseStatic.ReplaceFunction(date1).Replace("/", ""));
            var myPersianDate2 = int.Parse(BaseStatic.ReplaceFunction(date2).Replace("/", ""));
            // Math.Abs makes the result independent of the order of the two dates. The difference
            // is returned as text in Message.
            var diff = Math.Abs(IoC.Resolve<ICmnService>().GetDiffBetween2Dates(myPersianDate1, myPersianDate2));

            result.Message = diff.ToString();
            result.Success = true;

            return result;
        }
        [HttpPost]
        public int? GetShamsiDateID([FromBody] JObject args)
        {
            string visitDate = args["visitDate"].ToObject<string>();
            // Returns the bare nullable ID instead of a JsonResponse, so a null from the service
            // reaches the client unchanged.
            return IoC.Resolve<IDoctorService>().GetShamsiDateID(visitDate);
        }
        #endregion

        #region فیلم 
        [HttpPost]
        public JsonResponse<JsonCmnList[]> GetAllYear()
        {
            var data = GarratixMapper.Map<CmnList, JsonCmnList>(IoC.Resolve<ICmnService>().GetAllYear());
            return new JsonResponse<JsonCmnList[]> { Data = data, Success = true };
        }
        [HttpPost]
        public JsonResponse<JsonCmnList[]> GetAllPMonth()
        {
            var data = GarratixMapper.Map<CmnList, JsonCmnList>(IoC.Resolve<ICmnService>().GetAllPMonth());
            return new JsonResponse<JsonCmnList[]> { Data = data, Success = true };
        }

        [HttpPost]
        public JsonResponse GetCurrentYear()
        {
            var shamsidateID = IoC.Resolve<IDoctorService>().GetCurrShamsiDateID();
            // The current date ID is resolved to its calendar row. A null row produces a message
            // asking for the new year to be added to the calendar.
            var shamsiDate = IoC.Resolve<IDoctorService>().GetDateById(shamsidateID);

            var result = new JsonResponse();
            // Success stays true even when the row is missing, so clients must treat an empty Data
            // as the failure case and read Message.
            if (shamsiDate == null)
            {
                result.Message = "لطفا سال جدید را به تقویم ماریس اضافه نمایید";
                result.Data = "";
            }
            else
                result.Data = shamsiDate.PYear.ToString();
            result.Success = true;
            return result;
        }
        [HttpPost]
        public JsonResponse GetCurrentPMonth()
        {
            var shamsidateID = IoC.Resolve<IDoctorService>().GetCurrShamsiDateID();
            // Uses the same lookup as GetCurrentYear but returns the row's PMonthID instead of
            // PYear.
            var shamsiDate = IoC.Resolve<IDoctorService>().GetDateById(shamsidateID);

            var result = new JsonResponse();
            if (shamsiDate == null)
            {
                result.Message = "لطفا ماه جدید را به تقویم ماریس اضافه نمایید";
                result.Data = "";
            }
            else
                result.Data = shamsiDate.PMonthID.ToString();
            result.Success = true;
            return result;
        }
        [HttpPost]
        public JsonResponse<JsonHolidaysMonth[]> GetCurrentMonthHolidays()
        {
            var shamsidateID = IoC.Resolve<IDoctorService>().GetCurrShamsiDateID();
            // The date ID is split arithmetically: 14020507 / 10000 gives year 1402, and (14020507
            // / 100) % 100 gives month 5.
            var year = shamsidateID / 10000;
            var month = (shamsidateID / 100) % 100;
            JsonResponse<JsonHolidaysMonth[]> result = new JsonResponse<JsonHolidaysMonth[]>();
            var data = IoC.Resolve<ICmnService>().GetMonthHolidays(year, month);
            JsonHolidaysMonth[] jData = GarratixMapper.Map<HolidaysMonth, JsonHolidaysMonth>(data);
            result.Data = jData;
            // Message carries the raw current date ID alongside the holidays, and TotalCount is
            // the count of the service's list before mapping.
            result.Message = shamsidateID.ToString();
            result.Success = true;
            result.TotalCount = data.Count;
            return result;

        }
        #endregion
    }


}
