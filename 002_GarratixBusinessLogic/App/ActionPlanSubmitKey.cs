/*
 * Identifies a temporary action plan by four nullable parts, all compared together when excluding
 * plans.
 */
namespace Garratix.BusinessLogic.App
{
    public class ActionPlanSubmitKey
    {
        public byte? EntityID { get; set; }
        public int? EntityObjectID { get; set; }
        public int? StartDateID { get; set; }
        public byte? ActionPlanClockSetID { get; set; }
    }
}
