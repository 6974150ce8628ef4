/*
 * A flat, read-side shape of one product line in a Darokhane visit. It adds company, brand,
 * product and product group names, plus the product status definition and its parent. The status
 * value is carried both as text in ValTxt and as a number in ValNum, and each date appears as an
 * ID, a P string and an E DateTime.
 */
using System;

namespace Garratix.BusinessLogic.Darokhanes
{
    public class VDarokhaneVisitProduct : BaseEntity
    {

        public int DarokhaneVisitProductID { get; set; }
        public int DarokhaneVisitID { get; set; }
        public Nullable<int> DarokhaneVisitProductStatusID { get; set; }
        public Nullable<int> ID { get; set; }
        /// <summary>
        /// CompanyID is a non-nullable Int16 here, while DarokhaneVisitProduct keeps it as a
        /// nullable short.
        /// </summary>
        public System.Int16 CompanyID { get; set; }
        public string CompanyName { get; set; }
        public int ProductID { get; set; }
        public Nullable<int> BrandID { get; set; }
        public string ProductName { get; set; }
        public int ProductGroupID { get; set; }
        public string ProductGroupName { get; set; }
        public string ProductGroup_TreeCode { get; set; }
        /// <summary>
        /// TourVisitPackNum is a byte, 0 through 255, and is never null here.
        /// </summary>
        public byte TourVisitPackNum { get; set; }
        public Nullable<int> EditUserID { get; set; }
        public byte VisitLevelID { get; set; }
        public int InsertUserID { get; set; }
        public Nullable<int> TourVisitSubTourID { get; set; }
        public Nullable<int> TourID { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public string InsertDateP { get; set; }
        public Nullable<DateTime> InsertDateE { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public string EditDateP { get; set; }
        public Nullable<DateTime> EditDateE { get; set; }
        public Nullable<int> ProductStatus_DfnID { get; set; }
        public string ProductStatus_DfnID_PName { get; set; }
        public string ProductStatus_DfnID_EName { get; set; }
        public string ValTxt { get; set; }
		/// <summary>
		/// ValNum is a nullable double, unlike the int Num fields of DarokhaneVisitProduct.
		/// </summary>
		public Nullable<double> ValNum { get; set; }
		public Nullable<int> ProductStatus_ParentDfnID { get; set; }
		public string ProductStatus_ParentDfnID_PName { get; set; }
		public string ProductStatus_ParentDfnID_EName { get; set; }
        public string CommonName { get; set; }
        public string BrandName { get; set; }
        public string Description { get; set; }
    }
}
