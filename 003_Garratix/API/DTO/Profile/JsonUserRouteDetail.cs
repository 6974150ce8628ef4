/*
 * Detail of a user route with optional week-of-month and day-of-week definition IDs, a
 * day-of-month byte and audit stamps; UserRouteID ties it to its route.
 */
using System;

namespace Garratix.API.DTO.Profile
{
    public class JsonUserRouteDetail
    {
        public int UserRouteDetailID { get; set; }
        public int UserRouteID { get; set; }
        public Nullable<long> WeekOfMonthDfnID { get; set; }
        public Nullable<long> DayOfWeekDfnID { get; set; }
        public Nullable<byte> DayOfMonth { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }

    }
}
