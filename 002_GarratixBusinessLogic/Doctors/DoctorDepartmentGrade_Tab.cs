/*
 * Plain copy of the scalar fields of DoctorDepartmentGrade, with no base class and no navigation
 * properties.
 */
using System;

namespace Garratix.BusinessLogic.Doctors
{
    public class DoctorDepartmentGrade_Tab
    {
        public int DoctorDepartmentGradeID { get; set; }
        public int DoctorID { get; set; }
        public short DepartmentID { get; set; }
        public Nullable<int> UserID { get; set; }
        public int DepartmentGradeID { get; set; }
        public Nullable<int> InsertEditDateID { get; set; }
        public Nullable<int> InsertEditUserID { get; set; }
    }
}
