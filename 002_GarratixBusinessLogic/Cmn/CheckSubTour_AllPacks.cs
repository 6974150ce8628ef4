/*
 * Per-pack figures for a sub-tour check: Count_Product and Count_Skill beside SUM_GradeDarsad and
 * SUM_SkillDarsad, the pack name, its byte number, PubProductDarsad_Error and an active flag.
 * Every numeric value is nullable.
 */
using System;

namespace Garratix.BusinessLogic.Cmn
{
    public class CheckSubTour_AllPacks
    {
        public System.Nullable<int> Count_Product { set; get; }
        public System.Nullable<int> SUM_GradeDarsad { set; get; }
        public System.Nullable<int> Count_Skill { get; set; }
        public System.Nullable<int> SUM_SkillDarsad { get; set; }
        public string TourVisitPackName { get; set; }
        public System.Nullable<byte> TourVisitPackNum { get; set; }
        public Nullable<int> PubProductDarsad_Error { get; set; }
        public bool IsPackActive { set; get; }
    }
}
