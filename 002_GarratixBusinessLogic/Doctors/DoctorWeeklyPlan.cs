/*
 * These classes form a nested result for a weekly plan view: DoctorWeeklyPlan describes one entity
 * with counts, grade and info text, and holds lists of HospitalInfo, AddressInfo, LocationInfo and
 * ActionPlanInfo plus a single FrequencyCalcInfo. PharmacyFrequencyCalcInfo mirrors
 * FrequencyCalcInfo but is keyed by DarokhaneVisitFrequencyCalcID. None of them derive from
 * BaseEntity, and all are plain get/set holders.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

namespace Garratix.BusinessLogic.Doctors
{
    public class DoctorWeeklyPlan
    {
        public int EntityID { get; set; }
        public int EntityObjectID { get; set; }
        public string DisplayName { get; set; }
        public int AddressCount { get; set; }
        public int SkillCount { get; set; }
        public string Grade { get; set; }
        public string Info { get; set; }
        /// <summary>
        /// List properties are not initialized here, so they are null until assigned; code adding
        /// items must create the list first.
        /// </summary>
        public List<int> DoctorSkills { get; set; }
        public string DoctorNezam { get; set; }
        public List<HospitalInfo> Hospitals { get; set; }
        public List<AddressInfo> Addresses { get; set; }
        /// <summary>
        /// Named Location in the singular although it holds a list of LocationInfo.
        /// </summary>
        public List<LocationInfo> Location { get; set; }
        public List<ActionPlanInfo> ActionPlans { get; set; }
        public FrequencyCalcInfo FrequencyCalcs { get; set; }
    }

    public class HospitalInfo
    {
        public int HospitalID { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public string TreeCode { get; set; }
    }

    /// <summary>
    /// AddressInfo and LocationInfo have the same two fields, Address and TreeCode, but are
    /// separate types, so values cannot be passed between them without copying.
    /// </summary>
    public class AddressInfo
    {
        public string Address { get; set; }
        public string TreeCode { get; set; }
    }

    public class LocationInfo
    {
        public string Address { get; set; }
        public string TreeCode { get; set; }
    }

    public class FrequencyCalcInfo
    {
        public int DoctorVisitFrequencyCalcID { get; set; }
        public int ResultDfnID { get; set; }
        /// <summary>
        /// All four LastDate values are nullable, so any of them can be absent.
        /// </summary>
        public int? Ok_LastDate { get; set; }
        public int? Warning_LastDate { get; set; }
        public int? Error_LastDate { get; set; }
        public int? Lost_LastDate { get; set; }
    }

    public class PharmacyFrequencyCalcInfo
    {
        public int DarokhaneVisitFrequencyCalcID { get; set; }
        public int ResultDfnID { get; set; }
        public int? Ok_LastDate { get; set; }
        public int? Warning_LastDate { get; set; }
        public int? Error_LastDate { get; set; }
        public int? Lost_LastDate { get; set; }
    }

    public class ActionPlanInfo
    {
        public int? ActionPlanID { get; set; }
        public int? ActionPlanTypeID { get; set; }
        public byte? ActionPlanClockSetID { get; set; }
        public byte? EntityID { get; set; }
        public int? EntityObjectID { get; set; }
        public int? StartDateID { get; set; }
        public string Description { get; set; }
        public int? CallTypeID { get; set; }
    }
}
