/*
 * Decides whether maintenance mode is on, and what message to show, from the dbo.Tbl_Configuraion
 * row whose ConfigKey is MaintenanceMode. Get serves a shared cached MaintenanceModeState and
 * calls Read only once the cache has expired; Read builds the state from that row and returns Off
 * when there is no row or anything throws.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Garratix.BusinessLogic.Configuration;

namespace Garratix.BusinessLogic.Cmn
{
    /// <summary>
    /// حالت در دست تعمیرات / نگهداری — از جدول <c>Tbl_Configuraion</c> خوانده می‌شود.
    /// </summary>
    public sealed class MaintenanceModeState
    {
        public MaintenanceModeState(bool isEnabled, string message)
        {
            IsEnabled = isEnabled;
            // Null becomes an empty string, so Message is never null.
            Message = message ?? "";
        }

        public bool IsEnabled { get; private set; }
        public string Message { get; private set; }

        public static readonly MaintenanceModeState Off = new MaintenanceModeState(false, "");
    }

    public static class MaintenanceMode
    {
        public const string ConfigKeyName = "MaintenanceMode";
        public const string AppLoginErrorData = "9";
        public const string AppLoginErrorKey = "LoginError9";
        public const string DefaultMessage = "سامانه در حال به\u200Cروزرسانی است. لطفاً کمی بعد دوباره تلاش کنید.";

        private static readonly object Sync = new object();
        private static MaintenanceModeState _cached = MaintenanceModeState.Off;
        /// <summary>
        /// MinValue forces the first Get to query.
        /// </summary>
        private static DateTime _cachedUntilUtc = DateTime.MinValue;

        /// <summary>
        /// خواندن با کش کوتاه (۱۵ ثانیه).
        /// </summary>
        public static MaintenanceModeState Get()
        {
            var now = DateTime.UtcNow;
            if (now < _cachedUntilUtc)
                return _cached;

            lock (Sync)
            {
                // Rechecking inside the lock lets threads that waited on another thread's refresh
                // return its result rather than query again.
                now = DateTime.UtcNow;
                if (now < _cachedUntilUtc)
                    return _cached;

                _cached = Read();
                // Expiry counts from the time taken before Read ran, so with now at 100 s and a 3
                // s query the value expires at 115 s; an Off from a failed Read is cached just as
                // long.
                _cachedUntilUtc = now.AddSeconds(15);
                return _cached;
            }
        }

        private static MaintenanceModeState Read()
        {
            try
            {
                using (var cn = new SqlConnection(GarratixConfig.ConnectionString))
                using (var cmd = new SqlCommand(
                    "SELECT ConfigValue, Message FROM dbo.Tbl_Configuraion WHERE ConfigKey = @ConfigKey", cn))
                {
                    cmd.Parameters.Add("@ConfigKey", SqlDbType.NVarChar, 128).Value = ConfigKeyName;
                    cn.Open();
                    using (var reader = cmd.ExecuteReader())
                    {
                        if (!reader.Read())
                            return MaintenanceModeState.Off;

                        var val = reader["ConfigValue"] as string;
                        // Only "1" after trimming enables it, so " 1 " turns it on while "true" or
                        // "01" leave it off.
                        var enabled = string.Equals((val ?? "").Trim(), "1", StringComparison.Ordinal);
                        var msg = reader["Message"] as string;
                        if (string.IsNullOrWhiteSpace(msg))
                            msg = DefaultMessage;

                        return new MaintenanceModeState(enabled, msg);
                    }
                }
            }
            catch
            {
                return MaintenanceModeState.Off;
            }
        }
    }
}
