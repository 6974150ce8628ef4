/*
 * Holds one map point row for an entity object: its name, address, LAT/LANG position, a ShowOnMap
 * value and many visit and action-plan counters. The counters are split by doctor versus
 * darokhane, by in versus out of action plan, and by an IsMissedCall variant. Every number is
 * nullable, so a missing count arrives as null rather than 0 and needs a default before
 * arithmetic.
 */
using System;

namespace Garratix.BusinessLogic.Cmn
{
    public class GetAllDoctorDarokhanePoints : BaseEntity
    {
        public Nullable<int> Action_Type { get; set; }
        public string ActionPlanClockSet_Name { get; set; }
        public string Address { get; set; }
        public string CallType_Name { get; set; }
        public Nullable<int> EntityObjectID { get; set; }
        /// <summary>
        /// A null coordinate means no position, which differs from a real value of 0.
        /// </summary>
        public Nullable<double> LAT { get; set; }
        public Nullable<double> LANG { get; set; }
        public Nullable<int> EntityVisitID { get; set; }
        public string EntityObject_Name { get; set; }
        /// <summary>
        /// VisitIDs and LatLang_Visits are plain strings, and this type does no parsing of them.
        /// </summary>
        public string VisitIDs { get; set; }
        public string LatLang_Visits { get; set; }
        public string Description { get; set; }
        public Nullable<int> Count_DarokhaneVisit_IsMissedCall { get; set; }
        public Nullable<int> Count_DarokhaneVisit_Sum { get; set; }
        public Nullable<int> Count_DoctorVisit { get; set; }
        public Nullable<int> Count_DoctorVisit_IsMissedCall { get; set; }
        public Nullable<int> Count_DoctorVisit_Sum { get; set; }
        public Nullable<int> Count_DarokhaneVisit { get; set; }
        public Nullable<int> Count_DarokhaneActionPlan { get; set; }
        public Nullable<int> Count_DoctorActionPlan { get; set; }
        public Nullable<int> ShowOnMap { get; set; }
        public Nullable<int> VisitInActionPlan { get; set; }
        public Nullable<int> Count_DarokhaneVisit_InActionPlan { get; set; }
        public Nullable<int> Count_DarokhaneVisit_InActionPlan_IsMissedCall { get; set; }
        public Nullable<int> Count_DarokhaneVisit_OutActionPlan { get; set; }
        public Nullable<int> Count_DarokhaneVisit_OutActionPlan_IsMissedCall { get; set; }
        public Nullable<int> Count_DoctorVisit_InActionPlan { get; set; }
        public Nullable<int> Count_DoctorVisit_InActionPlan_IsMissedCall { get; set; }
        public Nullable<int> Count_DoctorVisit_OutActionPlan { get; set; }
        public Nullable<int> Count_DoctorVisit_OutActionPlan_IsMissedCall { get; set; }
        public Nullable<int> Count_ActionPlan_NoDarokhaneVisit { get; set; }
        public Nullable<int> Count_ActionPlan_NoDoctorVisit { get; set; }
        /// <summary>
        /// Times are kept as strings, not DateTime, so comparing them means parsing first.
        /// </summary>
        public string ClientEndTime { get; set; }
        public string VisitTime { get; set; }
    }
}
