/*
 * Link row giving a user an optional SkillID. SkillID is nullable, so a row can exist with no
 * skill set. It has navigation properties to Skill and User.
 */
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Base;
using Garratix.BusinessLogic.Data;

namespace Garratix.BusinessLogic.Profile;

public class UserResSkill 
{
    public int UserResSkillID { get; set; }
    public int UserID { get; set; }
    public int? SkillID { get; set; }
    public int? InsertDateID { get; set; }
    public int? InsertUserID { get; set; }
    public virtual Skill NpSkill { get; set; }
    public virtual User NpUser { get; set; }
}
