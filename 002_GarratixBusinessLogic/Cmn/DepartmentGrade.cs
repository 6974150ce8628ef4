/*
 * Grade record with a Code, an active flag and nullable audit IDs, plus two navigation properties:
 * one to a Darokhanes DarokhaneDepartmentGrade and one to a Doctors DoctorDepartmentGrade.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Garratix.Common.Resource;
using System.Linq.Expressions;
using System.Transactions;
using System.Security.Policy;
using System.Web.Configuration;
namespace Garratix.BusinessLogic.Cmn
{
    public class DepartmentGrade
    {
        public int DepartmentGradeID { get ; set ; }
        public string Code { get ; set ; }
        public bool IsActive { get ; set ; }
        public Nullable<int> InsertDateID { get ; set ; }
        public Nullable<int> InsertUserID { get ; set ; }
        public Nullable<int> EditDateID { get ; set ; }
        public Nullable<int> EditUserID { get ; set ; }
        /// <summary>
        /// Despite their plural names, both navigation properties hold a single object, not a
        /// collection.
        /// </summary>
        public virtual Garratix.BusinessLogic.Darokhanes.DarokhaneDepartmentGrade NpDarokhaneDepartmentGrades { get; set; }

        public virtual Garratix.BusinessLogic.Doctors.DoctorDepartmentGrade NpDoctorDepartmentGrades { get; set; }
    }
}
