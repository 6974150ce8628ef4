/*
 * Runs a dataset's stored procedure and turns each returned row into a dictionary. For dated
 * datasets it trims the page to maxRows, derives HasMore and NextCursor from the surplus row and
 * the cursorKey column, then removes that column from every row. It also finds an API client by
 * the SHA-256 hex of its key and writes call-log rows on a best-effort basis. Each method opens
 * and disposes its own SqlConnection from the configured connection string, so no connection is
 * shared between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Dapper;
using Garratix.BusinessLogic.Configuration;

namespace Garratix.BusinessLogic.WebService
{
    /// <summary>
    /// Data access layer of the WebService (read-only) API.
    /// • Runs the dataset's stored procedure.
    /// • Manages the API client registry (Tbl_WsApiClient) and the call log (Tbl_WsApiCallLog).
    /// </summary>
    public class WebServiceExportRepository
    {
        /// <summary>
        /// Paging column returned by the procedure; its value on the last kept row becomes
        /// NextCursor, and it is removed from every row before the result is returned.
        /// </summary>
        private const string CursorColumn = "cursorKey";

        private readonly string _connectionString;

        public WebServiceExportRepository()
        {
            _connectionString = GarratixConfig.ConnectionString;
        }

        // ------------------------------------------------------------------
        // Export execution
        // ------------------------------------------------------------------

        public WebServiceExportResult Query(
            WebServiceDataset dataset,
            int? dateId,
            long? cursor,
            string types,
            int maxRows,
            int commandTimeoutSeconds)
        {
            var p = new DynamicParameters();
            // Non-dated datasets are called with no parameters at all; dated ones always pass
            // InsertDateID and Cursor, so a null dateId or cursor reaches the procedure as SQL
            // NULL.
            if (dataset.IsDated)
            {
                p.Add("InsertDateID", dateId, DbType.Int32);
                p.Add("MaxRows", maxRows, DbType.Int32);
                p.Add("Cursor", cursor, DbType.Int64);
                if (dataset.SupportsTypes)
                    p.Add("Types", string.IsNullOrWhiteSpace(types) ? null : types, DbType.String, size: 200);
            }

            List<Dictionary<string, object>> rows;
            using (var conn = new SqlConnection(_connectionString))
            {
                // Dapper's non-generic Query yields dynamic rows that implement
                // IDictionary<string, object>, which the cast below relies on.
                var raw = conn.Query("[dbo].[" + dataset.StoredProcedure + "]", p,
                    commandType: CommandType.StoredProcedure,
                    commandTimeout: commandTimeoutSeconds);
                // The copy uses an ordinal, case-sensitive comparer, so the cursorKey lookup only
                // matches a column spelled with exactly that casing.
                rows = raw.Select(r => new Dictionary<string, object>((IDictionary<string, object>)r,
                    StringComparer.Ordinal)).ToList();
            }

            var result = new WebServiceExportResult();

            // Dated pages return MaxRows + 1 rows: the extra row signals that more data is left.
            if (dataset.IsDated && rows.Count > maxRows)
            {
                // Example: maxRows 100 and 101 rows returned gives RemoveRange(100, 1), which
                // keeps 100 rows and sets HasMore.
                rows.RemoveRange(maxRows, rows.Count - maxRows);
                result.HasMore = true;
            }

            if (rows.Count > 0)
            {
                // NextCursor comes from the last row kept after trimming, not from the discarded
                // surplus row, so the next request resumes right after what this page returned; on
                // a final page it stays null.
                var lastRow = rows[rows.Count - 1];
                if (lastRow.TryGetValue(CursorColumn, out var cursorValue) && cursorValue != null)
                {
                    if (result.HasMore)
                        result.NextCursor = Convert.ToInt64(cursorValue);
                }
            }
            // Runs for every dataset; removing a key that is absent does nothing.
            foreach (var row in rows)
                row.Remove(CursorColumn);

            result.Rows = rows;
            return result;
        }

        // ------------------------------------------------------------------
        // API client registry
        // ------------------------------------------------------------------

        /// <summary>The API key is never stored: only its SHA-256 hash (stored in Tbl_WsApiClient.KeyHash).</summary>
        public static string HashKey(string apiKey)
        {
            using (var sha = SHA256.Create())
            {
                // Encoding.ASCII turns non-ASCII characters into '?', and BitConverter gives
                // uppercase hex pairs, so the stored hash is 64 uppercase hex characters; a null
                // key throws here.
                byte[] hash = sha.ComputeHash(Encoding.ASCII.GetBytes(apiKey));
                return BitConverter.ToString(hash).Replace("-", "");
            }
        }

        public WebServiceApiClientInfo FindClientByKey(string apiKey)
        {
            // Returns null when no row matches; IsActive, ExpireDateID and AllowedIPs are only
            // loaded here, not checked.
            string keyHash = HashKey(apiKey);
            using (var conn = new SqlConnection(_connectionString))
            {
                return conn.Query<WebServiceApiClientInfo>(
                    @"SELECT WsApiClientID, ClientName, IsActive, ExpireDateID, AllowedIPs
                        FROM dbo.Tbl_WsApiClient
                       WHERE KeyHash = @KeyHash",
                    new { KeyHash = keyHash }).FirstOrDefault();
            }
        }

        // ------------------------------------------------------------------
        // Call log
        // ------------------------------------------------------------------

        public void InsertCallLog(int? clientId, string clientName, string endpoint, string parameters,
            string clientIp, int? rowsReturned, bool? hasMore, int statusCode, string errorMessage,
            int durationMs)
        {
            // Logging is best-effort: a logging failure must never break the response.
            try
            {
                // Any exception, including an open or insert failure, is swallowed by the empty
                // catch below.
                using (var conn = new SqlConnection(_connectionString))
                {
                    conn.Execute(
                        @"INSERT INTO dbo.Tbl_WsApiCallLog
                                (WsApiClientID, ClientName, Endpoint, Parameters, ClientIP, RowsReturned, HasMore, StatusCode, ErrorMessage, DurationMs)
                          VALUES (@ClientID, @ClientName, @Endpoint, @Parameters, @ClientIP, @RowsReturned, @HasMore, @StatusCode, @ErrorMessage, @DurationMs)",
                        new
                        {
                            ClientID = clientId,
                            ClientName = Truncate(clientName, 100),
                            Endpoint = Truncate(endpoint, 100),
                            Parameters = Truncate(parameters, 500),
                            ClientIP = Truncate(clientIp, 50),
                            RowsReturned = rowsReturned,
                            HasMore = hasMore,
                            StatusCode = statusCode,
                            ErrorMessage = Truncate(errorMessage, 500),
                            DurationMs = durationMs
                        });
                }
            }
            catch
            {
            }
        }

        private static string Truncate(string value, int max)
        {
            if (value == null) return null;
            // Null passes through and is stored as NULL; for example, "abcdef" with max 3 gives
            // "abc".
            return value.Length <= max ? value : value.Substring(0, max);
        }
    }

    /// <summary>Result of an export call: the rows plus the pagination info.</summary>
    public class WebServiceExportResult
    {
        /// <summary>
        /// Starts as an empty list, so a new result has no rows rather than null.
        /// </summary>
        public List<Dictionary<string, object>> Rows { get; set; } = new List<Dictionary<string, object>>();
        public bool HasMore { get; set; }
        /// <summary>
        /// Null when HasMore is false or the last kept row has no cursorKey value.
        /// </summary>
        public long? NextCursor { get; set; }
    }

    /// <summary>API client record (table dbo.Tbl_WsApiClient).</summary>
    public class WebServiceApiClientInfo
    {
        public int WsApiClientID { get; set; }
        public string ClientName { get; set; }
        public bool IsActive { get; set; }
        public int? ExpireDateID { get; set; }
        public string AllowedIPs { get; set; }
    }
}
