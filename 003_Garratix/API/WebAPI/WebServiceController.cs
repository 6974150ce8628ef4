/*
 * Serves read-only dataset exports over ASP.NET Web API, with one GET action per dataset key and a
 * Schema action that describes the catalog. Each dataset action hands its key to Run, which
 * validates the query string. Run then calls the export repository with a row limit and command
 * timeout from configuration, and returns JSON with the rows, a hasMore flag and the next cursor.
 * Every response, success or failure, is recorded through LogCall, which reads client, timing and
 * IP details stored on the request.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.Http;
using Garratix.BusinessLogic.WebService;
using Newtonsoft.Json;

namespace Garratix.API.WebAPI
{
    /// <summary>
    /// Direct read-only data point for external systems.
    /// Every call returns up to MaxRows rows (default 50000).
    /// Call an endpoint repeatedly with the nextCursor of the previous response until hasMore is false.
    /// </summary>
    [WebServiceApiKeyAuthorize]
    public class WebServiceController : ApiController
    {
        /// <summary>
        /// Requires exactly eight digits; range checks on year, month and day happen in
        /// TryParseShamsiDate.
        /// </summary>
        private static readonly Regex DateRegex = new Regex(@"^\d{8}$", RegexOptions.Compiled);
        /// <summary>
        /// Accepts "all" in any case, or one to 50 comma-separated numbers of up to four digits
        /// each, such as "1,6"; spaces are not allowed.
        /// </summary>
        private static readonly Regex TypesRegex = new Regex(@"^(all|\d{1,4}(,\d{1,4}){0,49})$",
            RegexOptions.Compiled | RegexOptions.IgnoreCase);

        private const int DefaultMaxRows = 50000;
        /// <summary>
        /// Upper bound applied to the configured row limit, whatever the setting says.
        /// </summary>
        private const int AbsoluteMaxRows = 200000;
        private const int DefaultCommandTimeoutSeconds = 120;

        [HttpGet]
        public HttpResponseMessage Tours()
        {
            return Run("Tours");
        }

        [HttpGet]
        public HttpResponseMessage TourBrandProducts()
        {
            return Run("TourBrandProducts");
        }

        [HttpGet]
        public HttpResponseMessage TourGifts()
        {
            return Run("TourGifts");
        }

        [HttpGet]
        public HttpResponseMessage TourSkills()
        {
            return Run("TourSkills");
        }

        [HttpGet]
        public HttpResponseMessage Users()
        {
            return Run("Users");
        }

        [HttpGet]
        public HttpResponseMessage Routes()
        {
            return Run("Routes");
        }

        [HttpGet]
        public HttpResponseMessage Visits()
        {
            return Run("Visits");
        }

        [HttpGet]
        public HttpResponseMessage ActionPlans()
        {
            return Run("ActionPlans");
        }

        [HttpGet]
        public HttpResponseMessage WarehouseReceipts()
        {
            return Run("WarehouseReceipts");
        }

        [HttpGet]
        public HttpResponseMessage WarehouseTransfers()
        {
            return Run("WarehouseTransfers");
        }

        [HttpGet]
        public HttpResponseMessage WarehouseRepReturns()
        {
            return Run("WarehouseRepReturns");
        }

        [HttpGet]
        public HttpResponseMessage WarehouseReceiptReturns()
        {
            return Run("WarehouseReceiptReturns");
        }

        [HttpGet]
        public HttpResponseMessage Schema()
        {
            // The reported maxRows comes from the same GetMaxRows clamp that Run uses, so clients
            // see the effective limit.
            var body = new
            {
                success = true,
                maxRows = GetMaxRows(),
                datasets = WebServiceDatasetCatalog.All.Select(d => new
                {
                    key = d.Key,
                    url = "/WebAPI/WebService/" + d.Key,
                    title = d.Title,
                    isDated = d.IsDated,
                    supportsTypes = d.SupportsTypes,
                    fields = d.Fields.Select(f => new { name = f.Name, label = f.Label })
                })
            };

            var response = JsonResponse(HttpStatusCode.OK, body);
            // Logged with zero rows and no hasMore value, since no dataset is queried.
            LogCall("Schema", 0, null, 200, null);
            return response;
        }

        private HttpResponseMessage Run(string datasetKey)
        {
            var dataset = WebServiceDatasetCatalog.Find(datasetKey);

            // Query keys are matched case-insensitively, and only the first value of a repeated
            // key is used.
            var query = Request.GetQueryNameValuePairs()
                .ToLookup(p => p.Key, p => p.Value, StringComparer.OrdinalIgnoreCase);

            var dateText = query["date"].FirstOrDefault();
            var cursorText = query["cursor"].FirstOrDefault();
            var typesText = query["types"].FirstOrDefault();

            int? date = null;
            long? cursor = null;

            // Date, cursor and types are checked only for dated datasets. For other datasets, date
            // and cursor stay null and reach the repository that way.
            if (dataset.IsDated)
            {
                if (string.IsNullOrWhiteSpace(dateText))
                    return Fail(datasetKey, HttpStatusCode.BadRequest,
                        "Parameter 'date' (Shamsi, yyyyMMdd) is required.");

                int parsedDate;
                if (!TryParseShamsiDate(dateText.Trim(), out parsedDate))
                    return Fail(datasetKey, HttpStatusCode.BadRequest,
                        "Parameter 'date' must be a valid Shamsi date like 14050727.");

                date = parsedDate;

                if (!string.IsNullOrWhiteSpace(cursorText))
                {
                    long parsedCursor;
                    // The cursor must parse as a non-negative long; a missing cursor stays null.
                    if (!long.TryParse(cursorText.Trim(), out parsedCursor) || parsedCursor < 0)
                        return Fail(datasetKey, HttpStatusCode.BadRequest,
                            "Parameter 'cursor' must be the nextCursor value of the previous response.");
                    cursor = parsedCursor;
                }

                if (dataset.SupportsTypes && !string.IsNullOrWhiteSpace(typesText) &&
                    !TypesRegex.IsMatch(typesText.Trim()))
                    return Fail(datasetKey, HttpStatusCode.BadRequest,
                        "Parameter 'types' must be 'all' or comma separated numbers like 1,6.");
            }

            var maxRows = GetMaxRows();

            try
            {
                var repository = new WebServiceExportRepository();
                // Types text is trimmed and passed only when the dataset supports types; otherwise
                // null is sent even if the caller supplied a value.
                var result = repository.Query(
                    dataset,
                    date,
                    cursor,
                    dataset.SupportsTypes ? typesText?.Trim() : null,
                    maxRows,
                    GetCommandTimeout());

                // Each row is expected to be a string-keyed dictionary; Cast throws if one is not,
                // and that lands in the catch below.
                var rows = result.Rows.Cast<Dictionary<string, object>>().ToList();

                var body = new
                {
                    success = true,
                    datasetKey = datasetKey,
                    fromDate = date,
                    count = rows.Count,
                    hasMore = result.HasMore,
                    nextCursor = result.NextCursor,
                    rows = rows
                };

                var response = JsonResponse(HttpStatusCode.OK, body);
                LogCall(datasetKey, rows.Count, result.HasMore, 200, null);
                return response;
            }
            catch (Exception ex)
            {
                // Any failure during the query or row handling becomes a 500 whose message
                // includes the exception text, and it is logged through Fail.
                return Fail(datasetKey, HttpStatusCode.InternalServerError,
                    "Data export failed: " + ex.Message);
            }
        }

        /// <summary>
        /// Splits the eight digits by integer division: 14050727 gives year 1405, month 7 and day
        /// 27. Only ranges are checked (years 1300 to 1500, months 1 to 12, days 1 to 31), not
        /// month length, so 14051231 passes. int.Parse cannot overflow because eight digits stay
        /// below int.MaxValue.
        /// </summary>
        private static bool TryParseShamsiDate(string text, out int dateId)
        {
            dateId = 0;
            if (!DateRegex.IsMatch(text))
                return false;

            var value = int.Parse(text);
            var year = value / 10000;
            var month = (value / 100) % 100;
            var day = value % 100;

            if (year < 1300 || year > 1500 || month < 1 || month > 12 || day < 1 || day > 31)
                return false;

            dateId = value;
            return true;
        }

        private static int GetMaxRows()
        {
            int configured;
            if (!int.TryParse(ConfigurationManager.AppSettings["WebService.MaxRows"], out configured))
                configured = DefaultMaxRows;

            // Clamps the setting into 1 to 200000: a missing or non-numeric value gives 50000, 0
            // gives 1, and 500000 gives 200000.
            return Math.Max(1, Math.Min(configured, AbsoluteMaxRows));
        }

        private static int GetCommandTimeout()
        {
            int configured;
            // A missing, non-numeric, zero or negative setting falls back to 120 seconds.
            if (!int.TryParse(ConfigurationManager.AppSettings["WebService.CommandTimeoutSeconds"], out configured) ||
                configured <= 0)
                configured = DefaultCommandTimeoutSeconds;

            return configured;
        }

        private static HttpResponseMessage JsonResponse(HttpStatusCode status, object body)
        {
            return new HttpResponseMessage(status)
            {
                Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json")
            };
        }

        private HttpResponseMessage Fail(string endpoint, HttpStatusCode status, string message)
        {
            // Fail logs before building its response, with no row count and no hasMore value.
            LogCall(endpoint, null, null, (int)status, message);

            return JsonResponse(status, new
            {
                success = false,
                message = message
            });
        }

        /// <summary>
        /// Writes one call-log row per response through a new repository instance.
        /// </summary>
        private void LogCall(string endpoint, int? rows, bool? hasMore, int status, string error)
        {
            object clientObject;
            // These values are read from request properties under fixed keys. When one is absent
            // or of another type, the client ID and name log as null, the IP as null and the
            // elapsed time as 0.
            Request.Properties.TryGetValue("WebService.Client", out clientObject);
            var client = clientObject as WebServiceApiClientInfo;

            object stopwatchObject;
            Request.Properties.TryGetValue("WebService.Stopwatch", out stopwatchObject);
            // The stopwatch is read, not stopped, so the logged time is the time elapsed at the
            // moment of logging.
            var stopwatch = stopwatchObject as System.Diagnostics.Stopwatch;

            object clientIpObject;
            Request.Properties.TryGetValue("WebService.ClientIp", out clientIpObject);

            var repository = new WebServiceExportRepository();
            repository.InsertCallLog(
                client?.WsApiClientID,
                client?.ClientName,
                endpoint,
                Request.RequestUri.Query,
                clientIpObject as string,
                rows,
                hasMore,
                status,
                error,
                stopwatch != null ? (int)stopwatch.ElapsedMilliseconds : 0);
        }
    }
}
