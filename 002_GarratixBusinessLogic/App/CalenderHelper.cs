using System;
using System.Globalization;

namespace Garratix.BusinessLogic.App
{
    public static class CalenderHelper
    {
        /// <summary>
        /// Converts a Tehran local time to GMT (UTC).
        /// </summary>
        public static DateTime ConvertTehranTimeToGMT(DateTime tehranTime)
        {
            // Tries the Windows zone id first, then the IANA id for hosts that only know that one.
            TimeZoneInfo tehran;
            try
            {
                tehran = TimeZoneInfo.FindSystemTimeZoneById("Iran Standard Time");
            }
            catch (TimeZoneNotFoundException)
            {
                tehran = TimeZoneInfo.FindSystemTimeZoneById("Asia/Tehran");
            }
            // Kind is reset to Unspecified because ConvertTimeToUtc throws ArgumentException for a
            // Local or Utc Kind paired with another source zone.
            return TimeZoneInfo.ConvertTimeToUtc(DateTime.SpecifyKind(tehranTime, DateTimeKind.Unspecified), tehran);
        }

        /// <summary>
        /// Gets the shamsi date id of a date (yyyyMMdd of the Persian calendar, e.g. 14020115).
        /// </summary>
        public static int GetShamsiGarratixFormat(DateTime date)
        {
            var pc = new PersianCalendar();
            // Month and day each take two digits, so ids sort in date order as plain ints:
            // 1401/12/29 gives 14011229.
            return pc.GetYear(date) * 10000 + pc.GetMonth(date) * 100 + pc.GetDayOfMonth(date);
        }
    }
}
