/*
 * Search row for one skill with its optional parent ID and name, a combined SkillFullText and an
 * active flag.
 */
using System;

namespace Garratix.Web.API.DTO.Cmn
{
    public class JsonSkill_Search : BaseJsonObject
    {
        public Int32 SkillID { get; set; }
        /// <summary>
        /// Nullable, so a skill without a parent carries null, not 0.
        /// </summary>
        public Int32? ParentID { get; set; }
        public String Name { get; set; }
        public String ParentName { get; set; }
        public String SkillFullText { get; set; }
        public Boolean IsActive { get; set; }
    }
}
