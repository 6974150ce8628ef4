/*
 * One row joining a user to an action plan range and one of its details: range name, type, Range
 * and Limit values, active flag and day number.
 */
using Garratix.Web.API.DTO;
using System;

namespace Garratix.API.DTO.Profile
{
    public class JsonUserActionPlanRangeDetail  : BaseJsonObject
    {
        public int UserID { get; set; }
        public string DisplayName { get; set; }
        public Nullable<int> ActionPlanRangeID { get; set; }
        public string ActionPlanRangeName { get; set; }
        public Nullable<short> ActionPlanRangeType { get; set; }
        public Nullable<int> Range { get; set; }
        public Nullable<int> Limit { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public Nullable<int> ActionPlanRangeDetailID { get; set; }
        public Nullable<short> DayNum { get; set; }
    }
}
