/*
 * Data carrier for one day entry of an action plan range. ActionPlanRangeID links it to its range,
 * and DayNum is a short.
 */
using Garratix.Web.API.DTO;

namespace Garratix.API.DTO.Doctors
{
    public class JsonActionPlanRangeDetail : BaseJsonObject
    {
        public int ActionPlanRangeDetailID { get; set; }

        public int ActionPlanRangeID { get; set; }

        public short DayNum { get; set; }

        public int? EditDateID { get; set; }

        public int? EditUserID { get; set; }

        public int? InsertDateID { get; set; }

        public int? InsertUserID { get; set; }
    }
}
