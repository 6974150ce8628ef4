/*
 * Links one SkillGroupID to one SkillID, keyed by SkillGroupDetailID, with stamps and virtual
 * navigations to the Skill and the SkillGroup.
 */
namespace Garratix.BusinessLogic.Doctors
{
    using System;
    using System.ComponentModel.DataAnnotations;
    
    #region [1]
    public partial class SkillGroupDetail : BaseEntity
    {
        [Key]
        public int SkillGroupDetailID { get; set; }
        #region [Info Class]
        /// <summary>
        /// Both ids are plain ints, so an unset one reads 0.
        /// </summary>
        public int SkillGroupID { get; set; }
        public int SkillID { get; set; }
        public Nullable<int> InsertEditDateID { get; set; }
        public Nullable<int> InsertEditUserID { get; set; }
        #endregion [Info Class]
        public virtual Skill NpSkill { get; set; }
        public virtual SkillGroup NpSkillGroup { get; set; }
    }
    #endregion [1]
}
