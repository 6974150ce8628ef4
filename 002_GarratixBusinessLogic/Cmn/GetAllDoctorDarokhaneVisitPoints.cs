/*
 * Holds one visit row together with coordinates and visit counts. It repeats most fields of
 * GetAllDoctorDarokhaneVisitItem, though not Visit_Brands or txtAccLevelStatus, and adds two
 * coordinate pairs, an Address, per-entity visit totals and InActionPlan and OutActionPlan counts.
 * It derives from BaseEntity and has nothing beyond settable properties.
 */
using System;


namespace Garratix.BusinessLogic.Cmn
{
    public class GetAllDoctorDarokhaneVisitPoints : BaseEntity
    {
        public int Action_Type { set; get; }
        public int EntityObjectID { set; get; }
        public string EntityObject_Name { set; get; }
        public int VisitID { set; get; }
        /// <summary>
        /// Lat_Visit and Lang_Visit are a second coordinate pair, separate from LAT and LANG below;
        /// both pairs are nullable, so a row without coordinates reads as null rather than 0.
        /// </summary>
        public Nullable<double> Lat_Visit { set; get; }
        public Nullable<double> Lang_Visit { set; get; }
        public Nullable<int> VisitDate { set; get; }
        public string CallType_Per { set; get; }
        public string NemaiandeDisplayName { set; get; }
        public string Clockset_per { set; get; }
        public string VisitTime { set; get; }
        public string ClientEndTime { set; get; }
        public string Comment { set; get; }
        public string Entity_Grade { set; get; }
        public string Doctor_Nezam { set; get; }
        public string DoctorSkill { set; get; }
        public string VisitAddress { set; get; }
        public string LocationText { set; get; }
        public string txtMasirLevel { set; get; }
        public string Address { set; get; }
        public Nullable<double> LAT { set; get; }
        public Nullable<double> LANG { set; get; }
        /// <summary>
        /// These nullable counts read as null when unset, which a caller must tell apart from a
        /// real count of 0.
        /// </summary>
        public Nullable<int> Count_DoctorVisit_Sum { set; get; }
        public Nullable<int> Count_DoctorVisit_IsMissedCall { set; get; }
        public Nullable<int> Count_DoctorVisit { set; get; }
        public Nullable<int> Count_DarokhaneVisit_Sum { set; get; }
        public Nullable<int> Count_DarokhaneVisit_IsMissedCall { set; get; }
        public Nullable<int> Count_DarokhaneVisit { set; get; }
        /// <summary>
        /// VisitInActionPlan is a plain int, so it defaults to 0 when never assigned, unlike the
        /// nullable counts around it.
        /// </summary>
        public int VisitInActionPlan { set; get; }
        public string Visit_Products { set; get; }
        public string Visit_PubProducts { set; get; }
        public Nullable<int> Count_DarokhaneVisit_InActionPlan { get; set; }
        public Nullable<int> Count_DarokhaneVisit_InActionPlan_IsMissedCall { get; set; }
        public Nullable<int> Count_DarokhaneVisit_OutActionPlan { get; set; }
        public Nullable<int> Count_DarokhaneVisit_OutActionPlan_IsMissedCall { get; set; }
        public Nullable<int> Count_DoctorVisit_InActionPlan { get; set; }
        public Nullable<int> Count_DoctorVisit_InActionPlan_IsMissedCall { get; set; }
        public Nullable<int> Count_DoctorVisit_OutActionPlan { get; set; }
        public Nullable<int> Count_DoctorVisit_OutActionPlan_IsMissedCall { get; set; }

    }

}
