/*
 * Segment entry for one TourID, identified by a long SegmentDfnID, with optional SubTourTypeID,
 * TourVisitPackNum, BrandID, ProductID and SkillID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Garratix.Common.Resource;
using System.Linq.Expressions;
using System.Transactions;
using System.Security.Policy;



namespace Garratix.BusinessLogic.Cmn
{
    public class TourSegmentation
    {
        public Int32 TourSegmentationID { get; set; }
        public Int32 TourID { get; set; }
        public Nullable<Int32> SubTourTypeID { get; set; }
        public Nullable<Int32> TourVisitPackNum { get; set; }
        public Int64 SegmentDfnID { get; set; }
        public Nullable<Int32> BrandID { get; set; }
        public Nullable<Int32> ProductID { get; set; }
        public Nullable<Int32> SkillID { get; set; }
       
        /// <summary>
        /// Both navigation properties are collections, of Definition and of Tours.Tour, though the
        /// record holds a single TourID and a single SegmentDfnID.
        /// </summary>
        public virtual ICollection<Definition> NpDefinition { get; set; }

        public virtual ICollection<Garratix.BusinessLogic.Tours.Tour> NpTour { get; set; }
    }
}
