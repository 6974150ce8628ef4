/*
 * Defines SubTourType, keyed by a byte SubTourTypeID, with a name, audit IDs and six virtual
 * collections of TourPackUser, TourVisitSubTour, TourTradeZone, TourVisitProduct,
 * TourVisitPubProduct and TourVisitSkill objects.
 */
using Garratix.BusinessLogic.Foroshes;
using System;
using System.Collections.Generic;

namespace Garratix.BusinessLogic.Tours
{
    public class SubTourType
    {
        public byte SubTourTypeID { get; set; }
        public string SubTourName { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        /// <summary>
        /// The collections are not initialised here, so they stay null until something assigns
        /// them.
        /// </summary>
        public virtual ICollection<TourPackUser> NpTourPackUsers { get; set; }
        public virtual ICollection<TourVisitSubTour> NpTourVisitSubTours { get; set; }
        public virtual ICollection<TourTradeZone> NpTourTradeZones { get; set; }
        public virtual ICollection<TourVisitProduct> NpTourVisitProducts { get; set; }
        public virtual ICollection<TourVisitPubProduct> NpTourVisitPubProducts { get; set; }
        public virtual ICollection<TourVisitSkill> NpTourVisitSkills { get; set; }
    }
}
