/*
 * Defines VwTourVisitPubProduct, one PubProduct line of a visit sub-tour with optional MaxNum and
 * PubVisitMojodiNum; unlike GetAllTourVisitPubProductsForTour, it makes TourVisitPubProductID
 * required and types PubVisitMojodiNum as a nullable int.
 */
using System;

namespace Garratix.BusinessLogic.Tours
{
    public class VwTourVisitPubProduct
    {
        public int TourVisitPubProductID { get; set; }
        public byte SubTourTypeID { get; set; }
        public Nullable<int> PubProductID { get; set; }
        public int TourVisitSubTourID { get; set; }
        public Nullable<short> MaxNum { get; set; }
        public string ProductName { get; set; }
        public Nullable<int> PubVisitMojodiNum { get; set; }

    }// end class VwTourVisitPubProduct
}// end namespace Garratix.BusinessLogic.Tours
