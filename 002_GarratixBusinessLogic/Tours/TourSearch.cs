/*
 * Plain row carrying the tour columns together with a nullable RowID and three string companions,
 * InsertUserID_Persion, StartDateID_Persian and EndDateID_Persian, which sit beside the matching
 * ID fields.
 */
using System;

namespace Garratix.BusinessLogic.Tours
{
    // This Class Is For Search In Tour Table

    public class TourSearch
    {
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        public Nullable<int> EndDateID { get; set; }
        public bool HaveDaroElmiVisit { get; set; }
        public bool HaveDaroPubVisit { get; set; }
        public bool HaveDocElmiVisit { get; set; }
        public bool HaveDocPubVisit { get; set; }
        public bool IsActive { get; set; }
        public string Name { get; set; }
        public string TourDesc { get; set; }
        public string WorkDayNum { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> StartDateID { get; set; }
        /// <summary>
        /// RowID is a nullable long and has no counterpart in TourData or UserTour.
        /// </summary>
        public Nullable<long> RowID { get; set; }
        public int TourID { get; set; }
        public string InsertUserID_Persion { get; set; }
        public string StartDateID_Persian { get; set; }
        public string EndDateID_Persian { get; set; }

    }// end class TourSearch
}// end namespace
