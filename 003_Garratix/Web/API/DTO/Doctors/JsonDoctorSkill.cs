/*
 * Links a doctor to a skill by two required int IDs, with separate nullable insert and edit date
 * and user stamps.
 */
namespace Garratix.Web.API.DTO.Doctors
{
    using System;
    
    public class JsonDoctorSkill : BaseJsonObject
    {
        public int DoctorSkillID { get; set; }
        public int DoctorID { get; set; }
        public int SkillID { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
    }
}
