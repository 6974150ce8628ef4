/*
 * A sub-tour of a tour: its type, AccLevel, total visit number, KhataDarsad string, audit stamps
 * and an optional tour status definition.
 */
using System;

namespace Garratix.API.DTO.Tours
{

    public class JsonTourVisitSubTour
    {
        public int TourVisitSubTourID { get; set; }
        public byte SubTourTypeID { get; set; }
        public int TourID { get; set; }
        public byte AccLevel { get; set; }
        public int TotalVisitNum { get; set; }
        /// <summary>
        /// Held as a string, not a number.
        /// </summary>
        public string KhataDarsad { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        public Nullable<int> TourStatusDfnID { get; set; }



    }
}
