/*
 * Same fields as GetTourStatusByTourID, except that DfnID is a non-nullable long here.
 */
namespace Garratix.BusinessLogic.Tours
{
    public class TourStatusDefinition
    {
        public long DfnID { get; set; }
        public string EName { get; set; }
        public string PName { get; set; }
        public string Path { get; set; }
        public int TourVisitSubTourID { get; set; }
        public byte SubTourTypeID { get; set; }
    }
}
