/*
 * Flat data shape for an action plan record, with no base class and no logic. Dates and users are
 * integer IDs. Nullable fields that are never set stay null, while the non-nullable ones default
 * to 0 or false.
 */
namespace Garratix.API.DTO.Doctors
{
    public class JsonActionPlanPlural
    {
        public int? ActionPlanTypeID { get; set; }
        public byte? ActionPlanClockSetID { get; set; }
        public int? CallTypeID { get; set; }
        public int? StartDateID { get; set; }
        public int? ToDateID { get; set; }
        public bool IsConfirmed { get; set; }
        public byte? EntityID { get; set; }
        public int? EntityObjectID { get; set; }
        public short? Pri { get; set; }
        public int NemaiandeID { get; set; }
        public int RecommendUserID { get; set; }
        public bool IsActive { get; set; }
        public int? InsertDateID { get; set; }
        public int? InsertUserID { get; set; }
        public int? ActionPlanStatusDfnID { get; set; }

    }
}
