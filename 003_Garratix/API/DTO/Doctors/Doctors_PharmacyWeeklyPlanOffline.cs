/*
 * Offline pharmacy weekly plan with the same header fields and EntityID defaulting to 1, plus five
 * lists for action plans, hospitals, addresses, locations and frequency calculations, each null
 * until assigned.
 */
using System.Collections.Generic;
using Garratix.Web.API.DTO.Doctors;

namespace Garratix.API.DTO.Doctors
{
    public class PharmacyWeeklyPlanOffline
    {
        public int EntityID { get; set; } = 1;
        public int EntityObjectID { get; set; }
        public string DisplayName { get; set; }
        public int AddressCount { get; set; }
        public string Grade { get; set; }

        public List<JsonActionPlan> ActionPlans { get; set; }
        public List<JsonHospitalInfo> Hospitals { get; set; }
        public List<JsonAddressInfo> Addresses { get; set; }
        public List<JsonLocationInfo> Location { get; set; }
        public List<JsonFrequencyCalcInfo> FrequencyCalcs { get; set; }
    }
}
