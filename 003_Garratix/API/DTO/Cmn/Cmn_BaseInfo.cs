/*
 * Plain data carriers with no behaviour: map points for doctors, hospitals and Darokhane,
 * per-entity visit summaries with counters, single visit rows, visit path steps, and two sets of
 * per-item product status display settings. Values pass through unchanged between whatever fills
 * and reads them; nothing here validates, computes or links one class to another. Nullable members
 * let a reader tell an unset value from zero or false, while plain int members read 0 when never
 * set.
 */
using System;
using Garratix.Web.API.DTO;

namespace Garratix.API.DTO.Cmn
{
    #region 1399033
    /// <summary>
    /// Same shape as the hospital and Darokhane points, plus AddressType, a nullable int that the
    /// other two lack.
    /// </summary>
    public class JsonPointDoctor : BaseJsonObject
    {
        public Nullable<int> DoctorID { get; set; }

        public Nullable<int> AddressType { get; set; }

        /// <summary>
        /// IsNullable = true makes XmlSerializer write a null Address as an element marked xsi:nil
        /// instead of leaving it out, so XML readers still see the field; the attribute only
        /// affects XmlSerializer.
        /// </summary>
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string Address { get; set; }
        /// <summary>
        /// LAT and LANG are nullable, so a point without coordinates holds null rather than 0,0,
        /// which is a real position; anything drawing these must skip nulls itself.
        /// </summary>
        public Nullable<double> LAT { get; set; }
        public Nullable<double> LANG { get; set; }

        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string DisplayName { get; set; }
    }
    /// <summary>
    /// Keyed by HospitalID and otherwise the doctor point without AddressType, including the
    /// nil-marked Address and DisplayName.
    /// </summary>
    public class JsonPointHospital : BaseJsonObject
    {
        public Nullable<int> HospitalID { get; set; }

        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string Address { get; set; }
        public Nullable<double> LAT { get; set; }
        public Nullable<double> LANG { get; set; }

        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string DisplayName { get; set; }
    }
    /// <summary>
    /// Keyed by DarokhaneID, field for field the same as the hospital point.
    /// </summary>
    public class JsonPointDarokhane : BaseJsonObject
    {
        public Nullable<int> DarokhaneID { get; set; }

        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string Address { get; set; }
        public Nullable<double> LAT { get; set; }
        public Nullable<double> LANG { get; set; }

        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string DisplayName { get; set; }
    }
    /// <summary>
    /// One row per entity for the combined doctor and Darokhane map, holding identity, position,
    /// visit data in strings and independent nullable counters. Nothing here keeps a Sum equal to
    /// its parts or keeps the in and out action plan counts consistent, so any such rule lives
    /// where the row is filled.
    /// </summary>
    public class JsonGetAllDoctorDarokhanePoints : BaseJsonObject
    {
        public Nullable<int> Action_Type { get; set; }
        public string ActionPlanClockSet_Name { get; set; }
        
        /// <summary>
        /// Address has no XmlElement attribute here, unlike the point classes, so XmlSerializer
        /// leaves a null Address out entirely.
        /// </summary>
        public string Address { get; set; }

        public string CallType_Name { get; set; }

        /// <summary>
        /// EntityObjectID is nullable, so code that keys rows by it must handle null.
        /// </summary>
        public Nullable<int> EntityObjectID { get; set; }

        public Nullable<double> LAT { get; set; }
        public Nullable<double> LANG { get; set; }

        public Nullable<int> EntityVisitID { get; set; }

        public string EntityObject_Name { get; set; }

        /// <summary>
        /// VisitIDs and LatLang_Visits each hold their data in one string rather than a list, so
        /// any splitting is up to the reader, and nothing here keeps the two aligned.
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
        /// <summary>
        /// ShowOnMap and VisitInActionPlan are nullable ints, not bools, so they can hold any int
        /// or null.
        /// </summary>
        public Nullable<int> ShowOnMap { get; set; }
        public Nullable<int> VisitInActionPlan { get; set; }

        /// <summary>
        /// These eight counters split visits by doctor or Darokhane, in or out of the action plan,
        /// and missed call or not; the same eight names recur in the visit point and map help
        /// classes, so renaming one here leaves it out of step with those.
        /// </summary>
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
        /// Times are strings, so no parsing or format check happens here, and sorting them compares
        /// text, not time.
        /// </summary>
        public string ClientEndTime { get; set; }
        public string VisitTime { get; set; }
    }

    /// <summary>
    /// One visit row carrying visit details, entity data and counters. Action_Type, EntityObjectID,
    /// VisitID and VisitInActionPlan are plain ints here, so they read 0 when never set instead of
    /// null as in the per-entity class.
    /// </summary>
    public class JsonGetAllDoctorDarokhaneVisitPoints : BaseJsonObject
    {
        public int Action_Type { get; set; }
        public string Clockset_per { get; set; }
        public int EntityObjectID { get; set; }
        /// <summary>
        /// Lat_Visit and Lang_Visit form a second coordinate pair beside LAT and LANG further down;
        /// all four are nullable on their own, so one pair can be set while the other is null.
        /// </summary>
        public Nullable<double> Lat_Visit { get; set; }
        public Nullable<double> Lang_Visit { get; set; }
        public int VisitID { get; set; }
        /// <summary>
        /// VisitDate is a nullable int, not a DateTime, so it can be absent even though VisitID is
        /// required.
        /// </summary>
        public Nullable<int> VisitDate { get; set; }
        public string NemaiandeDisplayName { get; set; }
        public string VisitTime { get; set; }
        public string CallType_Per { get; set; }
        public string EntityObject_Name { get; set; }
        public string ClientEndTime { get; set; }
        public string Comment { get; set; }
        public string Entity_Grade { get; set; }
        public string Doctor_Nezam { get; set; }
        public string DoctorSkill { get; set; }
        public string VisitAddress { get; set; }
        public string LocationText { get; set; }
        public string txtMasirLevel { get; set; }
        public string Address { get; set; }
        public Nullable<double> LAT { get; set; }
        public Nullable<double> LANG { get; set; }
        public Nullable<int> Count_DoctorVisit_Sum { get; set; }
        public Nullable<int> Count_DoctorVisit_IsMissedCall { get; set; }
        public Nullable<int> Count_DoctorVisit { get; set; }
        public Nullable<int> Count_DarokhaneVisit_Sum { get; set; }
        public Nullable<int> Count_DarokhaneVisit_IsMissedCall { get; set; }
        public Nullable<int> Count_DarokhaneVisit { get; set; }
        public int VisitInActionPlan { get; set; }
        public string Visit_Products { get; set; }
        public string Visit_PubProducts { get; set; }
        public Nullable<int> Count_DarokhaneVisit_InActionPlan { get; set; }
        public Nullable<int> Count_DarokhaneVisit_InActionPlan_IsMissedCall { get; set; }
        public Nullable<int> Count_DarokhaneVisit_OutActionPlan { get; set; }
        public Nullable<int> Count_DarokhaneVisit_OutActionPlan_IsMissedCall { get; set; }
        public Nullable<int> Count_DoctorVisit_InActionPlan { get; set; }
        public Nullable<int> Count_DoctorVisit_InActionPlan_IsMissedCall { get; set; }
        public Nullable<int> Count_DoctorVisit_OutActionPlan { get; set; }
        public Nullable<int> Count_DoctorVisit_OutActionPlan_IsMissedCall { get; set; }
    }
    /// <summary>
    /// The visit point's details without coordinates or counters, plus Visit_Brands and
    /// txtAccLevelStatus; shared fields keep the same names and types, so one source row can fill
    /// either class.
    /// </summary>
    public class JsonGetAllDoctorDarokhaneVisitItem : BaseJsonObject
    {
        public int Action_Type { get; set; }
        public string Clockset_per { get; set; }
        public int EntityObjectID { get; set; }
        public int VisitID { get; set; }
        public Nullable<int> VisitDate { get; set; }
        public string NemaiandeDisplayName { get; set; }
        public string VisitTime { get; set; }
        public string CallType_Per { get; set; }
        public string EntityObject_Name { get; set; }
        public string ClientEndTime { get; set; }
        public string Comment { get; set; }
        public string Entity_Grade { get; set; }
        public string Doctor_Nezam { get; set; }
        public string DoctorSkill { get; set; }
        public string VisitAddress { get; set; }
        public string LocationText { get; set; }
        public string txtMasirLevel { get; set; }
        public string Visit_Products { get; set; }
        public string Visit_PubProducts { get; set; }
        public string Visit_Brands { get; set; }
        public string txtAccLevelStatus { get; set; }
    }
    /// <summary>
    /// The int? and double? used here are the same types as Nullable&lt;int&gt; and
    /// Nullable&lt;double&gt; elsewhere, so every id and coordinate may be null. Dates are int ids
    /// and times are strings, so nothing here orders path steps; the caller must order them from
    /// these values.
    /// </summary>
    public class JsonVisitPathInfo : BaseJsonObject
    {
        public int? VisitID { get; set; }
        public int? EntityObjectID { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public int? ClientDateID { get; set; }
        public int? InsertDateID { get; set; }
        public string ClientStartTime { get; set; }
        public string ClientEndTime { get; set; }
        public double? LAT { get; set; }
        public double? LANG { get; set; }
        public string Description { get; set; }
        public string CallType_Per { get; set; }
        public string ClockSet { get; set; }
    }
    #endregion

        #region 1400023


       /// <summary>
       /// Display settings for five items, Awareness, Use, Trial, Interest and DoctorOrder, each
       /// with the same six properties: EName and PName strings, a nullable Width, and Visible,
       /// IsForce and History flags. The flags are Nullable&lt;bool&gt;, so null differs from false
       /// and readers must pick how to treat it.
       /// </summary>
       public class JsonProductStatusInfoDoctor
        {
            public string AwarenessEName { get; set; }
            public string AwarenessPName { get; set; }
            public Nullable<int> AwarenessWidth { get; set; }
            public Nullable<bool> AwarenessVisible { get; set; }
            public Nullable<bool> AwarenessIsForce { get; set; }
            public Nullable<bool> AwarenessHistory { get; set; }
            public string UseEName { get; set; }
            public string UsePName { get; set; }
            public Nullable<int> UseWidth { get; set; }
            public Nullable<bool> UseVisible { get; set; }
            public Nullable<bool> UseIsForce { get; set; }
            public Nullable<bool> UseHistory { get; set; }
            public string TrialEName { get; set; }
            public string TrialPName { get; set; }
            public Nullable<int> TrialWidth { get; set; }
            public Nullable<bool> TrialVisible { get; set; }
            public Nullable<bool> TrialIsForce { get; set; }
            public Nullable<bool> TrialHistory { get; set; }
            public string InterestEName { get; set; }
            public string InterestPName { get; set; }
            public Nullable<int> InterestWidth { get; set; }
            public Nullable<bool> InterestVisible { get; set; }
            public Nullable<bool> InterestIsForce { get; set; }
            public Nullable<bool> InterestHistory { get; set; }
            public string DoctorOrderEName { get; set; }
            public string DoctorOrderPName { get; set; }
            public Nullable<int> DoctorOrderWidth { get; set; }
            public Nullable<bool> DoctorOrderVisible { get; set; }
            public Nullable<bool> DoctorOrderIsForce { get; set; }
            public Nullable<bool> DoctorOrderHistory { get; set; }
        }
        /// <summary>
        /// The Darokhane counterpart with eleven items, Availibility through Alpha, in the same
        /// six-property pattern. Adding an item means adding all six properties with a matching
        /// prefix, since nothing groups them into a shared type.
        /// </summary>
        public class JsonProductStatusInfoDarokhane
        {
            public string AvailibilityEName { get; set; }
            public string AvailibilityPName { get; set; }
            public Nullable<int> AvailibilityWidth { get; set; }
            public Nullable<bool> AvailibilityVisible { get; set; }
            public Nullable<bool> AvailibilityIsForce { get; set; }
            public Nullable<bool> AvailibilityHistory { get; set; }
            public string SalesEName { get; set; }
            public string SalesPName { get; set; }
            public Nullable<int> SalesWidth { get; set; }
            public Nullable<bool> SalesVisible { get; set; }
            public Nullable<bool> SalesIsForce { get; set; }
            public Nullable<bool> SalesHistory { get; set; }
            public string OTCEName { get; set; }
            public string OTCPName { get; set; }
            public Nullable<int> OTCWidth { get; set; }
            public Nullable<bool> OTCVisible { get; set; }
            public Nullable<bool> OTCIsForce { get; set; }
            public Nullable<bool> OTCHistory { get; set; }
            public string RXEName { get; set; }
            public string RXPName { get; set; }
            public Nullable<int> RXWidth { get; set; }
            public Nullable<bool> RXVisible { get; set; }
            public Nullable<bool> RXIsForce { get; set; }
            public Nullable<bool> RXHistory { get; set; }

            public string StockEName { get; set; }
            public string StockPName { get; set; }
            public Nullable<int> StockWidth { get; set; }
            public Nullable<bool> StockVisible { get; set; }
            public Nullable<bool> StockIsForce { get; set; }
            public Nullable<bool> StockHistory { get; set; }

            public string DarokhaneOrderEName { get; set; }
            public string DarokhaneOrderPName { get; set; }
            public Nullable<int> DarokhaneOrderWidth { get; set; }
            public Nullable<bool> DarokhaneOrderVisible { get; set; }
            public Nullable<bool> DarokhaneOrderIsForce { get; set; }
            public Nullable<bool> DarokhaneOrderHistory { get; set; }
            public string CommentEName { get; set; }
            public string CommentPName { get; set; }
            public Nullable<int> CommentWidth { get; set; }
            public Nullable<bool> CommentVisible { get; set; }
            public Nullable<bool> CommentIsForce { get; set; }
            public Nullable<bool> CommentHistory { get; set; }

            /// <summary>
            /// Interest also appears in the doctor class under the same names, but the two classes
            /// share no base, so one's settings are not seen by the other.
            /// </summary>
            public string InterestEName { get; set; }
            public string InterestPName { get; set; }
            public Nullable<int> InterestWidth { get; set; }
            public Nullable<bool> InterestVisible { get; set; }
            public Nullable<bool> InterestIsForce { get; set; }
            public Nullable<bool> InterestHistory { get; set; }
            public string ShelfEName { get; set; }
            public string ShelfPName { get; set; }
            public Nullable<int> ShelfWidth { get; set; }
            public Nullable<bool> ShelfVisible { get; set; }
            public Nullable<bool> ShelfIsForce { get; set; }
            public Nullable<bool> ShelfHistory { get; set; }
            public string ActivityEName { get; set; }
            public string ActivityPName { get; set; }
            public Nullable<int> ActivityWidth { get; set; }
            public Nullable<bool> ActivityVisible { get; set; }
            public Nullable<bool> ActivityIsForce { get; set; }
            public Nullable<bool> ActivityHistory { get; set; }            
            public string AlphaEName { get; set; }
            public string AlphaPName { get; set; }
            public Nullable<int> AlphaWidth { get; set; }
            public Nullable<bool> AlphaVisible { get; set; }
            public Nullable<bool> AlphaIsForce { get; set; }
            public Nullable<bool> AlphaHistory { get; set; }
        }
      
        #endregion

}
