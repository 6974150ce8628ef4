/*
 * Names one skill group keyed by SkillGroupID, with an active flag and stamps, on top of
 * BaseEntity.
 */
namespace Garratix.BusinessLogic.Doctors
{
    using System;
    using System.ComponentModel.DataAnnotations;
    
    #region [SkillGroup] SkillGroup
    public partial class SkillGroup : BaseEntity
    {
        [Key]
        public int SkillGroupID { get; set; }
        #region [Info Class]
        public string Name { get; set; }
        public bool IsActive { get; set; }
        public Nullable<int> InsertEditDateID { get; set; }
        public Nullable<int> InsertEditUserID { get; set; }
        #endregion [Info Class]
        /// <summary>
        /// The navigation holds a single SkillGroupDetail, not a collection.
        /// </summary>
        public virtual SkillGroupDetail NpSkillGroupDetail { get; set; }
    }
    #endregion [SkillGroup] SkillGroup
}
