/*
 * Flat row pairing a skill with its parent skill, each with an ID, a name and a nullable active
 * flag, plus SkillFullText.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Garratix.Common.Resource;


namespace Garratix.BusinessLogic.Cmn
{
    public class ChildSkill
    {
        /// <summary>
        /// ParentSkillID and SkillID are strings, and either active flag may be null.
        /// </summary>
        public string ParentSkillID { get; set; }
        public Nullable<Boolean> ParentSkill_IsActive { get; set; }
        public Nullable<Boolean> Skill_IsActive { get; set; }
        
        public string ParentSkill_Name { get; set; }
        
        public string Skill_Name { get; set; }
        
        public string SkillFullText { get; set; }
        public string SkillID { get; set; }
        
    }
}
