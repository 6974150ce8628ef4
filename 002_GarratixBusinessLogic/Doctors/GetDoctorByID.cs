/*
 * Holds one doctor's full profile: names, gender, birth date text, Nezam, grade ID with the
 * grade's name and active flag, two images as raw bytes, Monshi, description, fax, website and
 * audit IDs.
 */
using System;

namespace Garratix.BusinessLogic.Doctors
{
    public class GetDoctorByID : BaseEntity
    {
        public int DoctorID { get; set; }
        public string FName { get; set; }
        public string LName { get; set; }
        public string DisplayName { get; set; }
        /// <summary>
        /// Gender is a nullable bool, so it has three states: true, false and not set.
        /// </summary>
        public Nullable<bool> Gender { get; set; }
        /// <summary>
        /// BirthDate is held as text, unlike the integer audit date IDs below.
        /// </summary>
        public string BirthDate { set; get; }
        public string Nezam { get; set; }
        public Nullable<int> GradeID { get; set; }
        public byte[] Image1 { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public Nullable<int> ActionTypeID { get; set; }
        public string Monshi { get; set; }
        public byte[] Image2 { get; set; }
        public string DocDesc { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        public string FaxNumber { get; set; }
        public string WebSite { get; set; }
        public string GradeName { get; set; }
        public Nullable<bool> IsActiveGrade { get; set; }
    }
}
