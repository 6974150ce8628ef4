/*
 * A join row linking one Doctor to one Skill through required int IDs, with nullable audit fields
 * and virtual navigations to both ends.
 */
using System;

namespace Garratix.BusinessLogic.Doctors
{
    public class DoctorSkill : BaseEntity
    {
        public int DoctorSkillID { get; set; }
        public int DoctorID { get; set; }
        public int SkillID { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
    
        public virtual Doctor NpDoctor { get; set; }
        public virtual Skill NpSkill { get; set; }
    }
}
