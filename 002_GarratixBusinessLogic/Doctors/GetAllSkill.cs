/*
 * Carries one skill row for selection: id, name, TreeCode, an optional parent skill id, an active
 * flag, nullable insert and edit stamps, and SkillFullText. A null ParentSkillID means the row
 * records no parent.
 */
using System;

namespace Garratix.BusinessLogic.Doctors
{
    #region [1 - skill] Class Select
    public partial class GetAllSkill : BaseEntity
    {
        #region [Info Class]
        public int SkillID { get; set; }
        public string Name { get; set; }
        public string TreeCode { get; set; }
        public Nullable<int> ParentSkillID { get; set; }
        public bool IsActive { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        public string SkillFullText { get; set; }
        #endregion [Info Class]
    }
    #endregion [1 - skill] Class Select
}
