/*
 * Plain row pairing a tour's ID and name with one sub-tour name and its optional SubTourTypeID.
 */
using System;

namespace Garratix.BusinessLogic.Tours
{
   public class TourSubTour
    {
       public string SubTourName { get; set; }
       public Nullable<byte> SubTourTypeID { get; set; }
       public int TourID { get; set; }
       public string TourName { get; set; }

    }// end class TourSubTour
}// end namespace
