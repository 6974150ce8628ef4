/*
 * Records one product entry within a Darokhane visit. It holds an optional company, brand and
 * product, a required VisitLevelID byte, availability and sales definition IDs, OTC, RX, order and
 * stock counts, and a comment.
 */
using System;

namespace Garratix.BusinessLogic.Darokhanes
{
    public partial class DarokhaneVisitProductByUserTourDarokhane
    {

        public int DarokhaneVisitProductID { get; set; }
        public int DarokhaneVisitID { get; set; }
        public Nullable<short> CompanyID { get; set; }
        public Nullable<int> BrandID { get; set; }
        public Nullable<int> ProductID { get; set; }
        public Nullable<byte> TourVisitPackNum { get; set; }
        public byte VisitLevelID { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        /// <summary>
        /// InsertUserID is required here, while InsertDateID, EditDateID and EditUserID may be
        /// null.
        /// </summary>
        public int InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        public Nullable<int> AvailibilityDfnID { get; set; }
        public Nullable<int> SalesDfnID { get; set; }
        /// <summary>
        /// Each count is nullable, so a missing count stays distinct from a count of 0.
        /// </summary>
        public Nullable<int> OTCCount { get; set; }
        public Nullable<int> RXCount { get; set; }
        public Nullable<int> OrderCount { get; set; }
        public Nullable<int> StockCount { get; set; }
        public string Comment { get; set; }
    
    }
}
