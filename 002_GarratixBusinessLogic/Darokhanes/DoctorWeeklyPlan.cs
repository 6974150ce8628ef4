/*
 * Shapes a weekly plan entry for one entity object. PharmacyWeeklyPlan holds its display name,
 * address count, grade and TempActionPlan list. PharmacyWeeklyPlanOffline holds ActionPlan items
 * plus hospital, address, location and frequency-calc lists in one object.
 */
using System.Collections.Generic;
using Garratix.BusinessLogic.Doctors;
namespace Garratix.BusinessLogic.Darokhanes
{
   
    public partial class PharmacyWeeklyPlan
    {
        /// <summary>
        /// EntityID starts at 1 in both classes unless a caller assigns another value.
        /// </summary>
        public int EntityID { get; set; } = 1;
        public int EntityObjectID { get; set; }
        public string DisplayName { get; set; }
        public int AddressCount { get; set; }
        public string Grade { get; set; }
        public List<TempActionPlan> ActionPlans { get; set; }
    }
    public partial class PharmacyWeeklyPlanOffline
    {
        public int EntityID { get; set; } = 1;
        public int EntityObjectID { get; set; }
        public string DisplayName { get; set; }
        public int AddressCount { get; set; }
        public string Grade { get; set; }
        public List<ActionPlan> ActionPlans { get; set; }
        public List<HospitalInfo> Hospitals { get; set; }
        public List<AddressInfo> Addresses { get; set; }
        public List<LocationInfo> Location { get; set; }
        public List<PharmacyFrequencyCalcInfo> FrequencyCalcs { get; set; }
    }
}
