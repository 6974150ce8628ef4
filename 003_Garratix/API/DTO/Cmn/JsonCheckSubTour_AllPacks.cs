/*
 * Summarizes one tour visit pack: nullable product and skill counts with their summed Darsad
 * values, an error value, plus the pack's name, number and active flag.
 */
namespace Garratix.API.DTO.Cmn
{
    public class JsonCheckSubTour_AllPacks
    {
        public int? Count_Product { get; set; }
        public int? SUM_GradeDarsad { get; set; }
        public int? Count_Skill { get; set; }
        public int? SUM_SkillDarsad { get; set; }
        public string TourVisitPackName { get; set; }
        public byte? TourVisitPackNum { get; set; }
        public int? PubProductDarsad_Error { get; set; }
        public bool IsPackActive { get; set; }

    }
}
