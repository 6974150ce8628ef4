/*
 * A skill that can sit in a hierarchy. ParentSkillID is nullable, so a null value marks a skill
 * with no parent ID. TreeCode and SkillFullText are strings beside Name, and IsActive is a plain
 * bool that defaults to false. A single Skill navigation, NpSkill, and a Skill collection,
 * NpSkills, sit beside ParentSkillID. Other collections reach doctor skills, visits, visit fees,
 * tour visit skills, user skills and skill group details.
 */
using System;
using System.Collections.Generic;

namespace Garratix.BusinessLogic.Doctors
{
    public class Skill : BaseEntity
    {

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


        public virtual ICollection<DoctorSkill> NpDoctorSkills { get; set; }
        public virtual ICollection<DoctorVisit> NpDoctorVisits { get; set; }
        public virtual ICollection<Skill> NpSkills { get; set; }
        public virtual Skill NpSkill { get; set; }
        public virtual ICollection<Profile.NemaiandeVisitFee> NpNemaiandeVisitFees { get; set; }
        public virtual ICollection<Tours.TourVisitSkill> NpTourVisitSkills { get; set; }
        public virtual ICollection<Profile.UserResSkill> NpUserResSkills { get; set; }
        public virtual ICollection<SkillGroupDetail> NpSkillGroupDetails { get; set; }
    }
}
