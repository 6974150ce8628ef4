/*
 * Describes one skill with its parent, in the same shape as JsonChildLocation: string IDs, names,
 * nullable active flags and a full text.
 */
using System.Web;

namespace Garratix.API.DTO.Cmn
{
    public class JsonChildSkill
    {
        public string ParentSkillID { set; get; }

        public bool? ParentSkill_IsActive { set; get; }

        public bool? Skill_IsActive { set; get; }
        
        public string ParentSkill_Name { set; get; }

        public string Skill_Name { set; get; }

        public string SkillFullText { set; get; }

        public string SkillID { set; get; }
    }
}
