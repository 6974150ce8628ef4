/*
 * Links a doctor, a department and a department grade, with an optional user, and exposes a
 * navigation property to each of those four records. The _Show and _Tab classes repeat the same
 * scalar fields without any navigation.
 */
using System;

namespace Garratix.BusinessLogic.Doctors
{
    public class DoctorDepartmentGrade:BaseEntity
    {
        public int DoctorDepartmentGradeID { get; set; }
        public int DoctorID { get; set; }
        public short DepartmentID { get; set; }
        public Nullable<int> UserID { get; set; }
        public int DepartmentGradeID { get; set; }
        public Nullable<int> InsertEditDateID { get; set; }
        public Nullable<int> InsertEditUserID { get; set; }

        public virtual Doctor NpDoctor { get; set; }
        public virtual Department NpDepartment { get; set; }
        /// <summary>
        /// NpUser and NpDepartmentGrade use fully qualified type names because this file imports
        /// neither the Profile nor the Cmn namespace.
        /// </summary>
        public virtual Garratix.BusinessLogic.Profile.User NpUser { get; set; }
        public virtual Garratix.BusinessLogic.Cmn.DepartmentGrade NpDepartmentGrade { get; set; }

    }
}
