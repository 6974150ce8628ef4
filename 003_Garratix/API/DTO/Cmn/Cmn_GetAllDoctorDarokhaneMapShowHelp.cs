/*
 * Summary counts for the doctor and Darokhane map: nullable visit and action plan counters,
 * followed by plain int counts of entities with no point.
 */
using Garratix.Web.API.DTO;
using System;

namespace Garratix.API.DTO.Cmn
{
    public class JsonGetAllDoctorDarokhaneMapShowHelp : BaseJsonObject
    {
        public Nullable<int> Count_DoctorVisit_InActionPlan { get; set; }
        public Nullable<int> Count_DoctorVisit_InActionPlan_IsMissedCall { get; set; }
        public Nullable<int> Count_DoctorActionPlan { get; set; }
        public Nullable<int> Count_DoctorVisit_OutActionPlan { get; set; }
        public Nullable<int> Count_DoctorVisit_OutActionPlan_IsMissedCall { get; set; }
        public Nullable<int> Count_DarokhaneVisit_InActionPlan { get; set; }
        public Nullable<int> Count_DarokhaneVisit_InActionPlan_IsMissedCall { get; set; }
        public Nullable<int> Count_DarokhaneActionPlan { get; set; }
        public Nullable<int> Count_DarokhaneVisit_OutActionPlan { get; set; }
        public Nullable<int> Count_DarokhaneVisit_OutActionPlan_IsMissedCall { get; set; }

        /// <summary>
        /// The NoPoint counts are non-nullable ints, so unlike the counters above they read 0 when
        /// never set and cannot signal absence.
        /// </summary>
        public int Count_Doctor_InActionPlan_NoPoint { get; set; }
        public int Count_Doctor_OutActionPlan_NoPoint { get; set; }
        public int Count_Doctor_NoPoint { get; set; }

        public int Count_Darokhane_InActionPlan_NoPoint { get; set; }
        public int Count_Darokhane_OutActionPlan_NoPoint { get; set; }
        public int Count_Darokhane_NoPoint { get; set; }
    }
}
