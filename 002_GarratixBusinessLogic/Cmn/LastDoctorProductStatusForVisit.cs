/*
 * Holds one product row of a Doctor visit with its status slots, in the same flat layout as
 * LastDarokhaneProductStatusForVisit but with fewer slots: seven Drp nullable int slots, three Txt
 * string slots and four Num nullable int slots, each followed by ParentEName and ParentPName
 * strings. It also carries DoctorPrescriptionNum, which the Darokhane row lacks.
 */
using System;


namespace Garratix.BusinessLogic.Cmn
{
    public class LastDoctorProductStatusForVisit
    {

        /// <summary>
        /// DoctorVisitProductID and DoctorVisitID are required ints; CompanyID, BrandID and
        /// ProductID are nullable, as on the Darokhane row.
        /// </summary>
        public int DoctorVisitProductID { get; set; }
        public int DoctorVisitID { get; set; }
        public Nullable<short> CompanyID { get; set; }
        public Nullable<int> BrandID { get; set; }
        public Nullable<int> ProductID { get; set; }
        public Nullable<byte> TourVisitPackNum { get; set; }
        public byte VisitLevelID { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        /// <summary>
        /// InsertUserID is nullable here, unlike in LastDarokhaneProductStatusForVisit, so code
        /// shared by the two must handle a missing value.
        /// </summary>
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        /// <summary>
        /// Drp slots run 1 to 7 here against 10 on the Darokhane row, so code copying slots between
        /// the two has to stop at 7.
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
        /// <summary>
        /// The Txt slots come before the Num slots in this class, the reverse of the Darokhane row,
        /// which matters to any code that relies on declaration order.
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
        /// <summary>
        /// Num slots run 1 to 4 here against 6 on the Darokhane row.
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
        /// <summary>
        /// DoctorPrescriptionNum is a nullable int with no counterpart on the Darokhane row.
        /// </summary>
        public Nullable<int> DoctorPrescriptionNum { get; set; }
    }
}
