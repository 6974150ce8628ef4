/*
 * Plain holder pairing product and PubProduct names with a pack's name, byte number and skill for
 * one TourVisitSubTourID.
 */
namespace Garratix.BusinessLogic.Tours
{
    public class AllTourPackInfo
    {
        public string ProductName { get; set; }
        public string PubProductName { get; set; }
        public string TourVisitPackName { get; set; }
        public string TourVisitSkill { get; set; }
        public int TourVisitSubTourID { get; set; }
        public byte TourVisitPackNum { get; set; }
    }
}
