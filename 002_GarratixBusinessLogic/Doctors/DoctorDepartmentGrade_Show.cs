/*
 * Display shape of a doctor department grade: the same keys and audit IDs as DoctorDepartmentGrade
 * plus text fields for the department and user, a date and a code.
 */
using System;

namespace Garratix.BusinessLogic.Doctors
{
    public class DoctorDepartmentGrade_Show
    {
        public int DoctorDepartmentGradeID { get; set; }
        public int DoctorID { get; set; }
        public short DepartmentID { get; set; }
        public Nullable<int> UserID { get; set; }
        public int DepartmentGradeID { get; set; }
        public Nullable<int> InsertEditDateID { get; set; }
        public Nullable<int> InsertEditUserID { get; set; }

        public string DepUserText { get; set; }
        /// <summary>
        /// PFullDate is held as text, unlike the integer InsertEditDateID above.
        /// </summary>
        public string PFullDate { get; set; }
        public string Code { get; set; }
    }
}
