/*
 * Plain result row for one PubProduct line of a tour, with product, sub-tour type, optional MaxNum
 * and PubVisitMojodi figures, including OverDraft fields.
 */
namespace Garratix.BusinessLogic.Tours
{
    public class GetAllTourVisitPubProductsForTour
    {
        public short? MaxNum { get; set; }
        public string ProductName { get; set; }
        public int? PubProductID { get; set; }
        /// <summary>
        /// PubVisitMojodiNum is a double here, while PubVisitMojodiForOverDraft is an int.
        /// </summary>
        public double PubVisitMojodiNum { get; set; }
        public byte SubTourTypeID { get; set; }
        public int? TourVisitPubProductID { get; set; }
        public int? TourVisitSubTourID { get; set; }
        public int PubVisitMojodiForOverDraft { get; set; }
        public int OverDraftSubTourID { get; set; }
    }
}
