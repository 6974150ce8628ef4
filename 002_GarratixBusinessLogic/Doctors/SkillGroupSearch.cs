/*
 * One skill group search row on top of BaseEntity, with a nullable long RowID, the group id, name
 * and active flag, and the group's skill ids and skill names each held as a single string.
 */
using System;

namespace Garratix.BusinessLogic.Doctors
{
    #region [1 - doctor] 
    public partial class SkillGroupSearch : BaseEntity
    {
        #region [Info Class]
        public Nullable<long> RowID { get; set; }
        public int SkillGroupID { get; set; }
        public string Name { get; set; }
        public string SkillIDs { get; set; }
        public string SkillNames { get; set; }
        public bool IsActive { get; set; }
        #endregion [Info Class]
    }
    #endregion [1 - doctor]
}
