/*
 * Plain row for one product inside a tour visit pack: product and brand IDs with names, the pack
 * number and name, product and pack active flags, VisitPackDarsad, IsForced and VisitLevel.
 */
using System;

namespace Garratix.BusinessLogic.Tours
{
    /// <summary>
    /// Every field except the two name strings is nullable.
    /// </summary>
    public class TourVisitProductsForTour
    {
        public Nullable<byte> TourVisitPackNum { get; set; }
        public Nullable<int> TourVisitProductID { get; set; }
        public Nullable<int> TourVisitSubTourID { get; set; }
        public Nullable<int> ProductID { get; set; }
        public string ProductName { get; set; }
        public Nullable<int> BrandID { get; set; }
        public string BrandName { get; set; }
        public Nullable<bool> IsProActive { get; set; }
        public Nullable<bool> IsPackActive { get; set; }
        public Nullable<byte> VisitPackDarsad { get; set; }
        public Nullable<bool> IsForced { get; set; }
        public Nullable<byte> VisitLevel { get; set; }
        public string TourVisitPackName { get; set; }
    }
}
