/*
 * Plain row for one entity inside a visit pack of a sub-tour. It holds company, brand and entity
 * IDs with their names, Grade and GradeID, and the EntityDarsad and GradeDarsad bytes. It also
 * carries IsActive, IsForced and IsOverDraftEnabled flags, MaxNum and VisitLevel.
 */
using System;

namespace Garratix.BusinessLogic.Tours
{
    public class TourPack_Detail
    {
        public Nullable<int> BrandID { get; set; }
        public Nullable<short> CompanyID { get; set; }
        public Nullable<byte> EntityDarsad { get; set; }
        public Nullable<int> EntityID { get; set; }
        public string EntityType { get; set; }
        public string Grade { get; set; }
        public Nullable<byte> GradeDarsad { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public Nullable<bool> IsForced { get; set; }
        public Nullable<bool> IsOverDraftEnabled { get; set; }
        public Nullable<short> MaxNum { get; set; }
        public byte TourVisitPackNum { get; set; }
        public int TourVisitSubTourID { get; set; }
        public Nullable<byte> VisitLevel { get; set; }
        public string Company_Name { get; set; }
        public string Brand_Name { get; set; }
        public string Entity_Name { get; set; }

        /// <summary>
        /// TourVisitEntityID, TourVisitPackNum and TourVisitSubTourID are the only non-nullable
        /// keys; HasVisit is a nullable int here but non-nullable in SubTour_TourPackInfo.
        /// </summary>
        public int TourVisitEntityID { get; set; }
        public string TourVisitPackName { get; set; }
        public Nullable<bool> IsPackActive { get; set; }
        public Nullable<int> GradeID { get; set; }
        public Nullable<int> HasVisit { get; set; }
    }
}
