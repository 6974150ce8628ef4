/*
 * Search result row for action plan ranges. The type is held both as a nullable short code and as
 * its display name, alongside a nullable long RowID.
 */
using Garratix.Web.API.DTO;

namespace Garratix.API.DTO.Doctors
{
    public class JsonActionPlanRangeSearch : BaseJsonObject
    {
        public int ActionPlanRangeID { get; set; }

        public bool? IsActive { get; set; }

        public string ActionPlanRangeName { get; set; }

        public short? ActionPlanRangeType { get; set; }

        public string ActionPlanRangeType_Name { get; set; }

        public int Range { get; set; }

        public long? RowID { get; set; }
    }
}
