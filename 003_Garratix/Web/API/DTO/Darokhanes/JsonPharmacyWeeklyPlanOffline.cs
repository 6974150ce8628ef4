/*
 * Bundles one entity object for an offline weekly plan with its display name, address count and
 * grade, plus lists of action plans, hospitals, addresses, locations and frequency calculations.
 */
using System.Collections.Generic;

using Garratix.API.DTO.Doctors;
using Garratix.Web.API.DTO.Doctors;

namespace Garratix.Web.API.DTO.Darokhanes
{
    public class JsonPharmacyWeeklyPlanOffline
    {
        /// <summary>
        /// The initializer sets EntityID to 1 on every new instance, so a deserializer that finds
        /// no value leaves it at 1, not 0.
        /// </summary>
        public int EntityID { get; set; } = 1;
        public int EntityObjectID { get; set; }
        public string DisplayName { get; set; }
        public int AddressCount { get; set; }
        public string Grade { get; set; }

        /// <summary>
        /// None of the lists is created here, so each stays null until it is assigned and must be
        /// set before items are added.
        /// </summary>
        public List<JsonActionPlanInfo> ActionPlans { get; set; }
        public List<JsonHospitalInfo> Hospitals { get; set; }
        public List<JsonAddressInfo> Addresses { get; set; }
        public List<JsonLocationInfo> Location { get; set; }
        public List<JsonPharmacyFrequencyCalcInfo> FrequencyCalcs { get; set; }
    }
}
