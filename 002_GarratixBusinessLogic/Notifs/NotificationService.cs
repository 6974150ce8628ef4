/*
 * Defines the notification entities and the row type of the schedule stored procedure, plus a
 * service that reads and inserts notification schedules through the Entity Framework model.
 * NotificationService builds its entity connection string once in the constructor. Each method
 * then opens its own GarratixObjectContext, calls a stored procedure function and disposes the
 * context before returning. Insertion stamps the schedule with the user taken from
 * GarratixContext.Current.
 */
using Garratix.BusinessLogic.Data;
using System.Collections.Generic;
using System.Data.EntityClient;
using System.Linq;
using Garratix.BusinessLogic.Configuration;

namespace Garratix.BusinessLogic.Notifs
{
    /// <summary>
    /// Row shape returned by SP_MW_GetNotificationSchedules. Unlike NotificationSchedule, it
    /// carries its dates and send time as strings and has a non-nullable NotificationSegmentDfnID.
    /// </summary>
    public class GetNotificationSchedulesResult
    {
        public int? DayOfMonthID { get; set; }

        public int? DayOfWeekDfnID { get; set; }

        public string EndDate { get; set; }

        public int? InsertDateID { get; set; }

        public int? InsertUserID { get; set; }

        public long NotificationSegmentDfnID { get; set; }

        public int ScheduleID { get; set; }

        public string SendTime { get; set; }

        public string StartDate { get; set; }

        public string TargetUserIDs { get; set; }

        public short? Recurrence { get; set; }
    }
    public class Notification : BaseEntity
    {
        public int NotificationID { get; set; }
        public string NotificationBody { get; set; }
        public int? NotificationTypeDfnID { get; set; }
        public int? ScheduleID { get; set; }
        public bool? IsSent { get; set; }
        public bool? IsRead { get; set; }
        public int? InsertDateID { get; set; }
        public int? InsertUserID { get; set; }

        /// <summary>
        /// Navigation collection of the schedules related to this notification.
        /// </summary>
        public virtual ICollection<NotificationSchedule> NpNotificationSchedules { get; set; }
    }
    public class NotificationSchedule : BaseEntity
    {
        public int ScheduleID { get; set; }
        public int? StartDateID { get; set; }
        public int? EndDateID { get; set; }
        public System.TimeSpan SendTime { get; set; }
        public int? DayOfWeekDfnID { get; set; }
        public int? DayOfMonthID { get; set; }
        public long? NotificationSegmentDfnID { get; set; }
        public string TargetUserIDs { get; set; }
        public short Recurrence { get; set; }
        public int? InsertUserID { get; set; }
        public int? InsertDateID { get; set; }

        public virtual ICollection<Cmn.Definition> NpDefinitions { get; set; }
        /// <summary>
        /// Navigation collection of the notifications related to this schedule; together with
        /// NpNotificationSchedules it links the two entities both ways.
        /// </summary>
        public virtual ICollection<Notification> NpNotifications { get; set; }
    }
    public class NotificationService : INotificationService
    {

        /// <summary>
        /// Entity connection string built from GarratixConfig.ConnectionString and the
        /// GarratixModel metadata; both methods create their context from it.
        /// </summary>
        private readonly string _connectionString;
        public NotificationService()
        {
            var entityBuilder = new EntityConnectionStringBuilder
            {
                Provider = "System.Data.SqlClient",
                ProviderConnectionString = GarratixConfig.ConnectionString,
                Metadata = "res://*/Data.GarratixModel.csdl|res://*/Data.GarratixModel.ssdl|res://*/Data.GarratixModel.msl"
            };


            _connectionString = entityBuilder.ToString();


        }
        /// <summary>
        /// Returns the schedules the procedure yields for one segment. ToList is called before the
        /// context is disposed, so the rows are read while the connection is still open.
        /// </summary>
        public List<GetNotificationSchedulesResult> GetNotificationSchedules(int notificationSegmentDfnID)
        {
            using (var db = new GarratixObjectContext(_connectionString))
            {
                var reader = db.SP_MW_GetNotificationSchedules(notificationSegmentDfnID);
                return reader.ToList();
            }
        }

        /// <summary>
        /// Inserts a schedule through SP_MW_InsertNotificationSchedule and returns that function's
        /// integer result. The days of week and month arrive as strings and are passed on
        /// unchanged.
        /// </summary>
        public int InsertNotificationSchedule(int? startDateID, int? endDateID, string sendTime, int? recurrence, string daysOfWeekDfnID, string daysOfMonthID, int? notificationSegmentDfnID, string targetUserIDs)
        {
            using (var db = new GarratixObjectContext(_connectionString))
            {
                // The inserting user comes from GarratixContext.Current.User and is passed just
                // before targetUserIDs, so this call needs a current user set in GarratixContext.
                return db.SP_MW_InsertNotificationSchedule(startDateID, endDateID, sendTime, recurrence, daysOfWeekDfnID, daysOfMonthID, notificationSegmentDfnID, GarratixContext.Current.User.UserID, targetUserIDs);
            }
        }
    }
}
