namespace Garratix.Common.Utils
{
    public static class DateTimeUtils
    {
        /// <summary>
        /// Puts the given time in place of the time of a date and time text ("date time"); a text that is only a time becomes the given time.
        /// </summary>
        public static string ReplaceTimeInDateTimeString(string dateTime, string time)
        {
            // Examples with time "12:30": "2020-01-01 10:00" gives "2020-01-01 12:30", "10:00"
            // gives "12:30", and "2020-01-01" gives "2020-01-01 12:30".
            if (string.IsNullOrEmpty(dateTime))
                return time;

            // The text up to the first space or 'T' is kept, including that separator.
            var separator = dateTime.IndexOfAny(new[] { ' ', 'T' });
            if (separator >= 0)
                return dateTime.Substring(0, separator + 1) + time;

            return dateTime.Contains(":") ? time : dateTime + " " + time;
        }
    }
}
