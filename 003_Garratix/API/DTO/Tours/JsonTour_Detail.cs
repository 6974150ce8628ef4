/*
 * Flattened tour detail row that joins a tour's dates, flags, names and description with one of
 * its sub-tours and its status. Start and end dates come both as integer date IDs and as Persian
 * strings.
 */
namespace Garratix.API.DTO.Tours
{

    public class JsonTour_Detail
    {
        public int StartDateID { get; set; }
        public int EndDateID { get; set; }
        public bool IsActive { get; set; }
        public bool IsOverDraftEnabled { get; set; }
        public string TourDesc { get; set; }
        public string SubTourName { get; set; }
        public string Name { get; set; }
        public string StartDateID_Persian { get; set; }
        public string EndDateID_Persian { get; set; }
        public int TourID { get; set; }
        public string WorkDayNum { get; set; }
        /// <summary>
        /// The sub-tour fields are nullable, so a row may carry no sub-tour values.
        /// </summary>
        public int? TourVisitSubTourID { get; set; }
        public byte? SubTourTypeID { get; set; }
        public string KhataDarsad { get; set; }
        public string PackNum_Count { get; set; }
        public string User_Count { get; set; }
        public int? TourStatusDfnID { get; set; }
        public string TourStatusDfnName { get; set; }

    }
}
