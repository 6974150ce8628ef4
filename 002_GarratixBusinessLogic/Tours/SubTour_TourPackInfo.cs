/*
 * Plain row for one visit pack of a sub-tour, with its name, number, active flag, VisitPackDarsad
 * and an int HasVisit.
 */
using System;

namespace Garratix.BusinessLogic.Tours
{
    public class SubTour_TourPackInfo
    {
        public Nullable<bool> IsPackActive { get; set; }
        public string TourVisitPackName { get; set; }
        public Nullable<byte> TourVisitPackNum { get; set; }
        public Nullable<byte> VisitPackDarsad { get; set; }
        public int HasVisit { get; set; }
    }
}
