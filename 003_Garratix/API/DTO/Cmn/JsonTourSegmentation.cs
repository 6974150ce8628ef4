/*
 * Holds one tour segment: a TourID, an optional sub-tour type and visit pack number, a required
 * SegmentDfnID, and an optional brand, product and skill.
 */
using System.Web;

namespace Garratix.API.DTO.Cmn
{
    public class JsonTourSegmentation
    {
        public int TourSegmentationID { set; get; }
        public int TourID { set; get; }
        public int? SubTourTypeID { set; get; }
        public int? TourVisitPackNum { set; get; }
        public long SegmentDfnID { set; get; }
        public int? BrandID { set; get; }
        public int? ProductID { set; get; }
        public int? SkillID { set; get; }
    }
}
