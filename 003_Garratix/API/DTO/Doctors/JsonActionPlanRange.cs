/*
 * Data carrier for an action plan range, deriving from BaseJsonObject. Range and Limit are
 * non-nullable ints, so an omitted value reads as 0 rather than null.
 */
using Garratix.Web.API.DTO;

namespace Garratix.API.DTO.Doctors
{
    public class JsonActionPlanRange : BaseJsonObject
    {
        public int ActionPlanRangeID { get; set; }

        public string ActionPlanRangeName { get; set; }

        public short ActionPlanRangeType { get; set; }

        public int Range { get; set; }

        public int Limit { get; set; }

        public int? EditDateID { get; set; }

        public int? EditUserID { get; set; }

        public int? InsertDateID { get; set; }

        public int? InsertUserID { get; set; }

        public bool IsActive { get; set; }
    }
}
