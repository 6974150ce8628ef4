/*
 * Describes a department node in a self-referencing tree, with codes, a name, optional Pakhsh and
 * PakhshMarkaz links, an active flag and audit IDs. Users, grades and user links hang off each
 * department.
 */
using System;
using System.Collections.Generic;
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Hospitals;
using Garratix.BusinessLogic.Profile;

namespace Garratix.BusinessLogic.Doctors
{
    public class Department
    {
        #region ScalarProperty
        /// <summary>
        /// The key is a short, so ParentDepartmentID is short as well, and both are capped at
        /// 32767.
        /// </summary>
        public short DepartmentID { get; set; }
        public string MainCode { get; set; }
        public string Name { get; set; }
        public string ChartCode { get; set; }
        /// <summary>
        /// Nullable, so a department with no parent is possible. It matches NpDepartment, the
        /// parent, while NpDepartments holds the children.
        /// </summary>
        public Nullable<short> ParentDepartmentID { get; set; }
        public Nullable<int> PakhshID { get; set; }
        public Nullable<int> PakhshMarkazID { get; set; }
        public bool IsActive { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        /// <summary>
        /// Stored text field; nothing here computes it from the other parts.
        /// </summary>
        public string DepartmentFullText { get; set; }
        #endregion

        #region ContractNavigationProperty
        public virtual ICollection<User> NpUsers { get; set; }
        public virtual ICollection<Department> NpDepartments { get; set; }
        public virtual Department NpDepartment { get; set; }
        public virtual Pakhsh NpPakhsh { get; set; }
        public virtual PakhshMarkaz NpPakhshMarkaz { get; set; }
        public virtual ICollection<UserResUser> NpUserResUsers { get; set; }
        public virtual ICollection<DarokhaneDepartmentGrade> NpDarokhaneDepartmentGrades { get; set; }
        public virtual ICollection<DoctorDepartmentGrade> NpDoctorDepartmentGrades { get; set; }
        #endregion
    }
}
