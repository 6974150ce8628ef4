/*
 * Flat read model of one product in a doctor visit: DoctorVisitID ties it to VDoctorVisit. It adds
 * company, product, brand and group names, pack and level numbers, tour keys, audit dates in ID,
 * text and DateTime forms, and a status with its parent status and a value in text or number form.
 */
using System;

namespace Garratix.BusinessLogic.Doctors
{
    public class VDoctorVisitProduct
    {
        /// <summary>
        /// ID is a nullable int, separate from the non-nullable DoctorVisitProductID.
        /// </summary>
        public Nullable<int> ID { get; set; }
        public int DoctorVisitProductID { get; set; }
        public int DoctorVisitID { get; set; }
        public Nullable<int> DoctorVisitProductStatusID { get; set; }
        public short CompanyID { get; set; }
        public string CompanyName { get; set; }
        public int ProductID { get; set; }
        public Nullable<int> BrandID { get; set; }
        public string ProductName { get; set; }
        public int ProductGroupID { get; set; }
        public string ProductGroupName { get; set; } 
        public string ProductGroup_TreeCode { get; set; }
        /// <summary>
        /// TourVisitPackNum and VisitLevelID are bytes, so each fits 0 to 255, whereas VDoctorVisit
        /// stores TourVisitPackNum as a string.
        /// </summary>
        public byte TourVisitPackNum { get; set; }
        public byte VisitLevelID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        public Nullable<int> TourID { get; set; }
        public Nullable<int> TourVisitSubTourID { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public string InsertDateP { get; set; }
        public Nullable<System.DateTime> InsertDateE { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public string EditDateP { get; set; }
        public Nullable<System.DateTime> EditDateE { get; set; }

        /// <summary>
        /// The status comes with PName and EName text, and the parent status with its own pair, so
        /// both levels can be shown without a lookup.
        /// </summary>
        public Nullable<int> ProductStatus_DfnID { get; set; }
        public string ProductStatus_DfnID_PName { get; set; }
        public string ProductStatus_DfnID_EName { get; set; }
        /// <summary>
        /// ValTxt and ValNum hold a value in text or numeric form; either may be empty, since one
        /// is a string and the other nullable.
        /// </summary>
        public string ValTxt { get; set; }
        public Nullable<double> ValNum { get; set; }
        public Nullable<int> ProductStatus_ParentDfnID { get; set; }
        public string ProductStatus_ParentDfnID_PName { get; set; }
        public string ProductStatus_ParentDfnID_EName { get; set; }
        public string CommonName { get; set; }
        public string BrandName { get; set; }
        public string Description { get; set; }
    }
}
