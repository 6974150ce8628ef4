/*
 * Declares notification scheduling: InsertNotificationSchedule takes optional dates, recurrence
 * and segment, passes the day lists and target user IDs as strings, and returns an int.
 */
using System.Collections.Generic;

namespace Garratix.BusinessLogic.Notifs
{
    public interface INotificationService
    {
        int InsertNotificationSchedule(int? startDateID, int? endDateID, string sendTime, int? recurrence, string daysOfWeekDfnID, string daysOfMonthID, int? notificationSegmentDfnID, string targetUserIDs);
        List<GetNotificationSchedulesResult> GetNotificationSchedules(int notificationSegmentDfnID);
    }
}
