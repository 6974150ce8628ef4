/*
 * Skill line of a visit pack within a sub-tour. It ties a SkillID and its optional SkillDarsad to
 * a numbered pack, with the pack name, an optional VisitPackDarsad and active flags for the pack
 * and the skill.
 */
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Profile;
using Garratix.BusinessLogic.Base;
using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Doctors;

namespace Garratix.BusinessLogic.Tours;

public class TourVisitSkill
{
    public int TourVisitSkillID { get; set; }
    public byte SubTourTypeID { get; set; }
    public int TourVisitSubTourID { get; set; }
    public byte TourVisitPackNum { get; set; }
    public int SkillID { get; set; }
    public byte? SkillDarsad { get; set; }
    /// <summary>
    /// Both active flags here are non-nullable bools, unlike the nullable product flag on
    /// TourVisitPubProduct.
    /// </summary>
    public bool IsPackActive { get; set; }
    public bool IsSkillActive { get; set; }
    public int? InsertDateID { get; set; }
    public int? InsertUserID { get; set; }
    public int? EditDateID { get; set; }
    public int? EditUserID { get; set; }
    public string TourVisitPackName { get; set; }
    public byte? VisitPackDarsad { get; set; }


    public virtual Skill NpSkill { get; set; }
    public virtual TourVisitSubTour NpTourVisitSubTour { get; set; }
    public virtual SubTourType NpSubTourType { get; set; }
}
