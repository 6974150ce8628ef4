/*
 * DTOs for a weekly plan of doctors. The online shape lists a doctor's identity, counts, grade,
 * skills and action plans. The offline shape repeats those fields and adds hospitals, addresses,
 * locations and one frequency calculation. None of the list properties is initialized, so each is
 * null until assigned.
 */
using System.Collections.Generic;
using System.Web;

namespace Garratix.API.DTO.Doctors
{
    public class JsonDoctorWeeklyPlan
    {

        /// <summary>
        /// EntityID is an int here, while JsonActionPlanInfo.EntityID is byte?, so a value above
        /// 255 such as 300 does not fit when copied across.
        /// </summary>
        public int EntityID { get; set; }
        public int EntityObjectID { get; set; }
        public string DisplayName { get; set; }
        public int AddressCount { get; set; }
        public int SkillCount { get; set; }
        public string Grade { get; set; }
        public string Info { get; set; }
        public List<int> DoctorSkills { get; set; }
        public string DoctorNezam { get; set; }

        public List<JsonActionPlanInfo> ActionPlans { get; set; }

    }

    /// <summary>
    /// Offline variant: its first nine fields match JsonDoctorWeeklyPlan, followed by the place
    /// lists and frequency data.
    /// </summary>
    public class JsonDoctorWeeklyPlanOffline
    {
        public int EntityID { get; set; }
        public int EntityObjectID { get; set; }
        public string DisplayName { get; set; }
        public int AddressCount { get; set; }
        public int SkillCount { get; set; }
        public string Grade { get; set; }
        public string Info { get; set; }
        public List<int> DoctorSkills { get; set; }
        public string DoctorNezam { get; set; }

        public List<JsonHospitalInfo> Hospitals { get; set; }
        public List<JsonAddressInfo> Addresses { get; set; }
        public List<JsonLocationInfo> Location { get; set; }

        public List<JsonActionPlanInfo> ActionPlans { get; set; }

        public JsonFrequencyCalcInfo FrequencyCalcs { get; set; }


    }

    public class JsonHospitalInfo
    {
        public int HospitalID { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public string TreeCode { get; set; }
    }

    /// <summary>
    /// JsonAddressInfo and JsonLocationInfo have the same two fields, Address and TreeCode.
    /// </summary>
    public class JsonAddressInfo
    {

        public string Address { get; set; }
        public string TreeCode { get; set; }
    }

    public class JsonLocationInfo
    {
        public string Address { get; set; }
        public string TreeCode { get; set; }
    }

    /// <summary>
    /// Holds a result ID and four nullable last-date IDs. JsonPharmacyFrequencyCalcInfo below has
    /// the same shape under its own key name.
    /// </summary>
    public class JsonFrequencyCalcInfo
    {
        public int DoctorVisitFrequencyCalcID { get; set; }

        public int ResultDfnID { get; set; }

        public int? Ok_LastDate { get; set; }

        public int? Warning_LastDate { get; set; }

        public int? Error_LastDate { get; set; }

        public int? Lost_LastDate { get; set; }

    }
    public class JsonPharmacyFrequencyCalcInfo
    {
        public int DarokhaneVisitFrequencyCalcID { get; set; }

        public int ResultDfnID { get; set; }

        public int? Ok_LastDate { get; set; }

        public int? Warning_LastDate { get; set; }

        public int? Error_LastDate { get; set; }

        public int? Lost_LastDate { get; set; }

    }

    /// <summary>
    /// Every field is nullable, so a plan entry may carry any subset of values. EntityID and
    /// ActionPlanClockSetID are byte?, which limits them to 0 to 255.
    /// </summary>
    public class JsonActionPlanInfo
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
