/*
 * One notification schedule with dates and send time as strings, an optional day of month or day
 * of week, a recurrence value and target users.
 */
using System;

namespace Garratix.API.DTO.Notifs
{

    public class JsonGetNotificationSchedulesResult
    {
        public Nullable<int> DayOfMonthID { get; set; }
        public Nullable<int> DayOfWeekDfnID { get; set; }
        public string EndDate { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public long NotificationSegmentDfnID { get; set; }
        public int ScheduleID { get; set; }
        public string SendTime { get; set; }
        public string StartDate { get; set; }
        /// <summary>
        /// A single string, not a list; the class does not split it.
        /// </summary>
        public string TargetUserIDs { get; set; }
        public Nullable<short> Recurrence { get; set; }
    }
}
