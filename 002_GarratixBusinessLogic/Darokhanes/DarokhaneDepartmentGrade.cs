/*
 * Links a Darokhane and a department to a DepartmentGrade, with an optional user and a shared
 * insert/edit audit pair; the virtual Np properties hold the linked Darokhane, Department, User
 * and DepartmentGrade objects.
 */
using System;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Doctors;
namespace Garratix.BusinessLogic.Darokhanes
{
    public partial class DarokhaneDepartmentGrade : BaseEntity
    {

        public int DarokhaneDepartmentGradeID { get; set; }
        public int DarokhaneID { get; set; }
        /// <summary>
        /// DepartmentID is a short, not an int, so values above 32767 do not fit.
        /// </summary>
        public short DepartmentID { get; set; }
        public Nullable<int> UserID { get; set; }
        public int DepartmentGradeID { get; set; }
        public Nullable<int> InsertEditDateID { get; set; }
        public Nullable<int> InsertEditUserID { get; set; }
    
        public virtual Darokhane NpDarokhane { get; set; }
        public virtual Garratix.BusinessLogic.Doctors.Department NpDepartment { get; set; }
        public virtual Profile.User NpUser { get; set; }
        public virtual Garratix.BusinessLogic.Cmn.DepartmentGrade NpDepartmentGrade { get; set; }
    }
}
