/*
 * Plain row linking a user, by UserID and DisplayName, to a tour and its sub-tour, with names
 * beside IDs; SubTourTypeID is an int here rather than the byte used in SubTourType.
 */
namespace Garratix.BusinessLogic.Tours
{
    public class TourPackUserVirtual
    {
        public int TourID { get; set; }
        public string TourName { get; set; }
        public int SubTourTypeID { get; set; }
        public string SubTourName { get; set; }
        public int TourVisitSubTourID { get; set; }
        public int UserID { get; set; }
        public string DisplayName { get; set; }

    }// end class TourPackUserVirtual
}// end namespace Garratix.BusinessLogic.Tours
