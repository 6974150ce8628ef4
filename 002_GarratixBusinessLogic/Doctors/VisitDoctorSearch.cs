/*
 * Flat result row for searching doctors, holding the doctor key, grades, display name, skills,
 * gender, birth date and a favourite marker.
 */
using System;

namespace Garratix.BusinessLogic.Doctors
{
    public class VisitDoctorSearch
    {
        public Nullable<long> RowID { get; set; }
        public int DoctorID { get; set; }
        public Nullable<int> GradeID { get; set; }
        public Nullable<int> DepartmentGradeID { get; set; }
        public string DisplayName { get; set; }
        public string Nezam { get; set; }
        public string DoctorGradeName { get; set; }
        public string DoctorDepartmentGradeName { get; set; }
        public Nullable<bool> IsActiveGrade { get; set; }
        public string DoctorSkills { get; set; }
        /// <summary>
        /// Gender is a nullable bool, so it may be unset, and BirthDate is text rather than a
        /// DateTime.
        /// </summary>
        public Nullable<bool> Gender { get; set; }
        public string BirthDate { get; set; }
        /// <summary>
        /// UserFavorited is a nullable int rather than a bool.
        /// </summary>
        public Nullable<int> UserFavorited { get; set; }
    }
}
