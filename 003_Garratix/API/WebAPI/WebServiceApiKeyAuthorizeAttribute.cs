/*
 * Web API authorization filter that either attaches an authenticated client record to the request
 * or answers the request itself with a JSON error. OnAuthorization first stores a stopwatch and
 * the resolved client IP in request.Properties, so Reject can log them on any failure. It then
 * runs its checks in a fixed order: transport, key format, repository lookup, name match, active
 * flag, expiry, and IP list. The first failing check sets actionContext.Response, which stops the
 * action from running. App settings are re-read from configuration on every call.
 */
using Garratix.BusinessLogic.WebService;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Web;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Filters;

namespace Garratix.API.WebAPI
{
    /// <summary>
    /// Authorization filter for WebService consumers.
    ///
    /// Each client is identified by its API key. The client sends its key in an
    /// "X-Api-Key" header, or as the Basic-auth password (a username, if given,
    /// must match the client's name).
    ///
    /// Clients/keys are read via WebServiceExportRepository and checked against
    /// IsActive / ExpireDateID / AllowedIPs; rejected calls are logged.
    /// HTTPS enforced via the WebService.RequireHttps app setting (default on).
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method)]
    public class WebServiceApiKeyAuthorizeAttribute : AuthorizationFilterAttribute
    {
        /// <summary>
        /// Key under which a successful OnAuthorization stores the WebServiceApiClientInfo; action
        /// code reads the authenticated client from request.Properties with this key.
        /// </summary>
        public const string ClientProperty = "WebService.Client";
        /// <summary>
        /// Key for the Stopwatch started at the top of OnAuthorization; Reject reads it to log how
        /// many milliseconds passed before the rejection.
        /// </summary>
        public const string StopwatchProperty = "WebService.Stopwatch";
        /// <summary>
        /// Key for the address returned by GetClientIp, stored before any check so it is set on
        /// rejected requests too.
        /// </summary>
        public const string ClientIpProperty = "WebService.ClientIp";
        
        public override void OnAuthorization(HttpActionContext actionContext)
        {
            HttpRequestMessage request = actionContext.Request;
            // Must happen before the first possible Reject call, which looks this stopwatch up.
            request.Properties[StopwatchProperty] = Stopwatch.StartNew();
            var clientIp = GetClientIp(request);
            request.Properties[ClientIpProperty] = clientIp;
            var endpoint = request.RequestUri.AbsolutePath;
            var query = request.RequestUri.Query;
            
            // The transport check comes before the key is read, so a plain-HTTP call is refused
            // without any repository lookup.
            if (RequireHttps() && !IsHttps(request))
            {
                Reject(actionContext, null, endpoint, query, clientIp, HttpStatusCode.Forbidden, "HTTPS is required.");
                return;
            }
            
            string clientName;
            string key = ReadApiKey(request, out clientName);
            // IsAscii rejects a key with any character at or above 128 before it reaches the
            // repository.
            if (string.IsNullOrEmpty(key) || !IsAscii(key))
            {
                Reject(actionContext, null, endpoint, query, clientIp, HttpStatusCode.Unauthorized, "API key is missing or invalid.");
                return;
            }
            
            var WebServiceExport = new WebServiceExportRepository();
            WebServiceApiClientInfo client;
            try
            {
                client = WebServiceExport.FindClientByKey(key);
            }
            catch (Exception ex)
            {
                // A lookup failure becomes a 500, and the exception message goes into both the
                // response body and the call log.
                Reject(actionContext, null, endpoint, query, clientIp, HttpStatusCode.InternalServerError, "Authentication service error: " + ex.Message);
                return;
            }
            
            // The name check applies only when Basic auth supplied a non-empty user name; the
            // X-Api-Key path leaves clientName null. An unknown key and a name mismatch return the
            // same 401 text, and both are logged without a client.
            if (client == null || !string.IsNullOrEmpty(clientName) && !string.Equals(clientName, client.ClientName, StringComparison.OrdinalIgnoreCase))
            {
                Reject(actionContext, null, endpoint, query, clientIp, HttpStatusCode.Unauthorized, "API key is missing or invalid.");
                return;
            }
            // From here on the client is known, so Reject is given it and the log entry carries
            // the client's ID and name.
            if (!client.IsActive)
            {
                Reject(actionContext, client, endpoint, query, clientIp, HttpStatusCode.Forbidden, "Client is disabled.");
                return;
            }
            // Compares yyyymmdd integers. With ExpireDateID 14030115, a call on day 14030115
            // passes because the test is strictly less-than; on 14030116 it is refused.
            if (client.ExpireDateID.HasValue && client.ExpireDateID.Value < TodayShamsiDateId())
            {
                Reject(actionContext, client, endpoint, query, clientIp, HttpStatusCode.Forbidden, "API key has expired.");
                return;
            }
            if (!IsIpAllowed(client.AllowedIPs, clientIp))
            {
                Reject(actionContext, client, endpoint, query, clientIp, HttpStatusCode.Forbidden, "Client address is not allowed.");
                return;
            }
            // Reached only when every check passed; leaving Response null lets the action run.
            request.Properties[ClientProperty] = client;
        }

        private static string Setting(string name)
        {
            return ConfigurationManager.AppSettings[name];
        }
        /// <summary>
        /// A missing or unparsable setting falls back to defaultValue. bool.TryParse accepts only
        /// "true"/"false" in any case, so "yes" or "1" gives the default.
        /// </summary>
        private static bool BoolSetting(string name, bool defaultValue)
        {
            bool value;
            return bool.TryParse(Setting(name), out value) ? value : defaultValue;
        }
        /// <summary>
        /// Public so code outside the filter can read the same setting; it is on unless the setting
        /// is explicitly "false".
        /// </summary>
        public static bool RequireHttps()
        {
            return BoolSetting("WebService.RequireHttps", true);
        }
        /// <summary>
        /// Off by default; it decides whether IsHttps honours X-Forwarded-Proto and whether
        /// GetClientIp honours X-Forwarded-For.
        /// </summary>
        private static bool TrustForwardedHeaders()
        {
            return BoolSetting("WebService.TrustForwardedHeaders", false);
        }
        /// <summary>
        /// A request counts as HTTPS if its own scheme is https or, only when forwarded headers are
        /// trusted, if any X-Forwarded-Proto value equals "https" ignoring case.
        /// </summary>
        private static bool IsHttps(HttpRequestMessage request)
        {
            if (request.RequestUri.Scheme == Uri.UriSchemeHttps)
                return true;
            if (!TrustForwardedHeaders())
                return false;
            IEnumerable<string> values;
            return request.Headers.TryGetValues("X-Forwarded-Proto", out values)
                && values.Any(p => string.Equals(p, "https", StringComparison.OrdinalIgnoreCase));
        }
        /// <summary>
        /// With trusted forwarded headers, takes the last X-Forwarded-For value and then its last
        /// comma-separated entry: "client, proxy" yields "proxy". Otherwise it uses
        /// HttpContext.Current's UserHostAddress, or null when there is no current HttpContext.
        /// </summary>
        public static string GetClientIp(HttpRequestMessage request)
        {
            IEnumerable<string> forwarded;
            if (TrustForwardedHeaders() && request.Headers.TryGetValues("X-Forwarded-For", out forwarded))
            {
                var value = forwarded.LastOrDefault();
                if (!string.IsNullOrWhiteSpace(value))
                    return value.Split(',').Last().Trim();
            }
            return HttpContext.Current == null ? null : HttpContext.Current.Request.UserHostAddress;
        }
        /// <summary>
        /// A non-blank first X-Api-Key value wins and leaves clientName null. If it is missing or
        /// blank, a Basic credential is base64-decoded as UTF-8 and split at the first colon:
        /// "name:key" gives clientName "name" and key "key", both trimmed. A decoded value with no
        /// colon, or invalid base64 (the swallowed FormatException), returns null, which the caller
        /// turns into a 401.
        /// </summary>
        private static string ReadApiKey(HttpRequestMessage request, out string clientName)
        {
            clientName = null;
            IEnumerable<string> headerValues;
            if (request.Headers.TryGetValues("X-Api-Key", out headerValues))
            {
                var key = headerValues.FirstOrDefault();
                if (!string.IsNullOrWhiteSpace(key))
                    return key.Trim();
            }
            var authorization = request.Headers.Authorization;
            if (authorization != null && string.Equals(authorization.Scheme, "Basic", StringComparison.OrdinalIgnoreCase) && !string.IsNullOrEmpty(authorization.Parameter))
            {
                try
                {
                    var decoded = Encoding.UTF8.GetString(Convert.FromBase64String(authorization.Parameter));
                    int separator = decoded.IndexOf(':');
                    if (separator >= 0)
                    {
                        clientName = decoded.Substring(0, separator).Trim();
                        return decoded.Substring(separator + 1).Trim();
                    }
                }
                catch (FormatException)
                {
                }
            }
            return null;
        }
        /// <summary>
        /// Returns true for an empty string, but the caller has already rejected empty keys.
        /// </summary>
        private static bool IsAscii(string value)
        {
            return value.All(c => c < 128);
        }
        /// <summary>
        /// Builds today's date in the Persian calendar from server local time as year*10000 +
        /// month*100 + day; year 1403, month 1, day 15 gives 14030115.
        /// </summary>
        private static int TodayShamsiDateId()
        {
            var persian = new System.Globalization.PersianCalendar();
            var now = DateTime.Now;
            return persian.GetYear(now) * 10000 + persian.GetMonth(now) * 100 + persian.GetDayOfMonth(now);
        }
        /// <summary>
        /// An empty or blank list allows every address. Otherwise the client IP must be non-blank
        /// and must equal, after trimming and ignoring case, one entry split on comma, semicolon or
        /// space. Entries are compared as exact strings, not as ranges.
        /// </summary>
        private static bool IsIpAllowed(string allowedIps, string clientIp)
        {
            if (string.IsNullOrWhiteSpace(allowedIps))
                return true;
            if (string.IsNullOrWhiteSpace(clientIp))
                return false;
            return allowedIps.Split(new[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries)
                .Any(ip => string.Equals(ip.Trim(), clientIp.Trim(), StringComparison.OrdinalIgnoreCase));
        }
        /// <summary>
        /// Writes a call-log row with the status, message and elapsed milliseconds (0 if no
        /// stopwatch was stored), then sets a JSON body {Success:false, Message}. A 401 also gets a
        /// Basic WWW-Authenticate challenge so HTTP clients know to send credentials.
        /// </summary>
        private static void Reject(HttpActionContext actionContext, WebServiceApiClientInfo client, string endpoint, string query, string clientIp, HttpStatusCode status, string message)
        {
            var watch = actionContext.Request.Properties[StopwatchProperty] as Stopwatch;
            var WebServiceExport = new WebServiceExportRepository();
            WebServiceExport.InsertCallLog(client == null ? (int?)null : client.WsApiClientID, client == null ? null : client.ClientName, endpoint, query, clientIp, (int?)null, (bool?)null, (int)status, message, watch == null ? 0 : (int)watch.ElapsedMilliseconds);
            var body = JsonConvert.SerializeObject(new { Success = false, Message = message });
            var response = new HttpResponseMessage(status) { Content = new StringContent(body, Encoding.UTF8, "application/json") };
            if (status == HttpStatusCode.Unauthorized)
                response.Headers.WwwAuthenticate.Add(new AuthenticationHeaderValue("Basic", "realm=\"Garratix WebService\""));
            actionContext.Response = response;
        }
    }
}
