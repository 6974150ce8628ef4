/*
 * Joins one skill row, with TreeCode, parent id, active state and SkillFullText, to a skill group
 * name and id. Every non-string field is nullable, so any of them can come back null.
 */
using System;

namespace Garratix.BusinessLogic.Doctors
{
    #region [1 - skill] Class
    public partial class SkillGroupSkill : BaseEntity
    {
        #region [Info Class]
        public Nullable<int> SkillID { get; set; }
        public string Name { get; set; }
        public string TreeCode { get; set; }
        public Nullable<int> ParentSkillID { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public string SkillFullText { get; set; }
        public string SkillGroupName { get; set; }
        public Nullable<int> SkillGroupID { get; set; }
        #endregion [Info Class]
    }
    #endregion [1 - skill] Class
}
