/*
 * Holds one product row of a Darokhane visit with its status slots as a flat set of properties.
 * The slots come in three families: ten Drp slots holding nullable int IDs, six Num slots holding
 * nullable ints and four Txt slots holding strings, and each slot is followed by its ParentEName
 * and ParentPName strings. A caller reaches a slot only by its numbered property name, since there
 * is no collection or indexer, so adding a slot means adding three properties.
 */
using System;


namespace Garratix.BusinessLogic.Cmn
{
    public class LastDarokhaneProductStatusForVisit
    {

        /// <summary>
        /// DarokhaneVisitProductID and DarokhaneVisitID are required ints, while CompanyID is a
        /// nullable short and BrandID and ProductID are nullable ints, so a row may name a company,
        /// a brand, a product or none of them.
        /// </summary>
        public int DarokhaneVisitProductID { get; set; }
        public int DarokhaneVisitID { get; set; }
        public Nullable<short> CompanyID { get; set; }
        public Nullable<int> BrandID { get; set; }
        public Nullable<int> ProductID { get; set; }
        /// <summary>
        /// TourVisitPackNum is a nullable byte, 0 to 255 when set, and VisitLevelID is a required
        /// byte.
        /// </summary>
        public Nullable<byte> TourVisitPackNum { get; set; }
        public byte VisitLevelID { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        /// <summary>
        /// InsertUserID is a required int here, whereas LastDoctorProductStatusForVisit makes it
        /// nullable; the edit fields stay nullable so they can be empty.
        /// </summary>
        public int InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        /// <summary>
        /// Drp slots 1 to 10 each hold a nullable int; a null slot carries no value, and its two
        /// name strings can then be null as well.
        /// </summary>
        public Nullable<int> DrpProductStatusDfnID1 { get; set; }
        public string DrpProductStatusDfnID1_ParentEName { get; set; }
        public string DrpProductStatusDfnID1_ParentPName { get; set; }
        public Nullable<int> DrpProductStatusDfnID2 { get; set; }
        public string DrpProductStatusDfnID2_ParentEName { get; set; }
        public string DrpProductStatusDfnID2_ParentPName { get; set; }
        public Nullable<int> DrpProductStatusDfnID3 { get; set; }
        public string DrpProductStatusDfnID3_ParentEName { get; set; }
        public string DrpProductStatusDfnID3_ParentPName { get; set; }
        public Nullable<int> DrpProductStatusDfnID4 { get; set; }
        public string DrpProductStatusDfnID4_ParentEName { get; set; }
        public string DrpProductStatusDfnID4_ParentPName { get; set; }
        public Nullable<int> DrpProductStatusDfnID5 { get; set; }
        public string DrpProductStatusDfnID5_ParentEName { get; set; }
        public string DrpProductStatusDfnID5_ParentPName { get; set; }
        public Nullable<int> DrpProductStatusDfnID6 { get; set; }
        public string DrpProductStatusDfnID6_ParentEName { get; set; }
        public string DrpProductStatusDfnID6_ParentPName { get; set; }
        public Nullable<int> DrpProductStatusDfnID7 { get; set; }
        public string DrpProductStatusDfnID7_ParentEName { get; set; }
        public string DrpProductStatusDfnID7_ParentPName { get; set; }
        public Nullable<int> DrpProductStatusDfnID8 { get; set; }
        public string DrpProductStatusDfnID8_ParentEName { get; set; }
        public string DrpProductStatusDfnID8_ParentPName { get; set; }
        public Nullable<int> DrpProductStatusDfnID9 { get; set; }
        public string DrpProductStatusDfnID9_ParentEName { get; set; }
        public string DrpProductStatusDfnID9_ParentPName { get; set; }
        public Nullable<int> DrpProductStatusDfnID10 { get; set; }
        public string DrpProductStatusDfnID10_ParentEName { get; set; }
        public string DrpProductStatusDfnID10_ParentPName { get; set; }
        /// <summary>
        /// Num slots run only from 1 to 6 and hold nullable ints, each with its own ParentEName and
        /// ParentPName.
        /// </summary>
        public Nullable<int> NumProductStatusDfnID1 { get; set; }
        public string NumProductStatusDfnID1_ParentEName { get; set; }
        public string NumProductStatusDfnID1_ParentPName { get; set; }
        public Nullable<int> NumProductStatusDfnID2 { get; set; }
        public string NumProductStatusDfnID2_ParentEName { get; set; }
        public string NumProductStatusDfnID2_ParentPName { get; set; }
        public Nullable<int> NumProductStatusDfnID3 { get; set; }
        public string NumProductStatusDfnID3_ParentEName { get; set; }
        public string NumProductStatusDfnID3_ParentPName { get; set; }
        public Nullable<int> NumProductStatusDfnID4 { get; set; }
        public string NumProductStatusDfnID4_ParentEName { get; set; }
        public string NumProductStatusDfnID4_ParentPName { get; set; }
        public Nullable<int> NumProductStatusDfnID5 { get; set; }
        public string NumProductStatusDfnID5_ParentEName { get; set; }
        public string NumProductStatusDfnID5_ParentPName { get; set; }
        public Nullable<int> NumProductStatusDfnID6 { get; set; }
        public string NumProductStatusDfnID6_ParentEName { get; set; }
        public string NumProductStatusDfnID6_ParentPName { get; set; }
        /// <summary>
        /// Txt slots 1 to 4 hold the value itself as a string instead of an int, so an empty slot
        /// can be either null or an empty string.
        /// </summary>
        public string TxtProductStatusDfnID1 { get; set; }
        public string TxtProductStatusDfnID1_ParentEName { get; set; }
        public string TxtProductStatusDfnID1_ParentPName { get; set; }
        public string TxtProductStatusDfnID2 { get; set; }
        public string TxtProductStatusDfnID2_ParentEName { get; set; }
        public string TxtProductStatusDfnID2_ParentPName { get; set; }
        public string TxtProductStatusDfnID3 { get; set; }
        public string TxtProductStatusDfnID3_ParentEName { get; set; }
        public string TxtProductStatusDfnID3_ParentPName { get; set; }
        public string TxtProductStatusDfnID4 { get; set; }
        public string TxtProductStatusDfnID4_ParentEName { get; set; }
        public string TxtProductStatusDfnID4_ParentPName { get; set; }

    }
   
}
