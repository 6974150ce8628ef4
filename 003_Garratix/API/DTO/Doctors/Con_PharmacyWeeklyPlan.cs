/*
 * Weekly plan entry for one pharmacy; EntityID starts at 1 unless set, and ActionPlans stays null
 * until assigned.
 */
using System.Collections.Generic;

namespace Garratix.API.DTO.Doctors
{
    public class JsonPharmacyWeeklyPlan
    {
        public int EntityID { get; set; } = 1;
        public int EntityObjectID { get; set; }
        public string DisplayName { get; set; }
        public int AddressCount { get; set; }
        public string Grade { get; set; }
        public List<JsonActionPlanInfo> ActionPlans { get; set; }
    }
}
