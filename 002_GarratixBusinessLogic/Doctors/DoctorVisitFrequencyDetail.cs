/*
 * Describes one detail line of a DoctorVisitFrequency. It carries the parent id and a navigation
 * to the parent, optional grade, location, skill and doctor ids, its own Frequency, and stamps.
 */
namespace Garratix.BusinessLogic.Doctors
{
    using System;
    using System.ComponentModel.DataAnnotations;
    
    #region [1]
    public partial class DoctorVisitFrequencyDetail
    {
        [Key]
        public int DoctorVisitFrequencyDetailID { get; set; }
        #region [Info Class]
        public int DoctorVisitFrequencyID { get; set; }
        /// <summary>
        /// GradeID, LocationID, SkillID and DoctorID are each nullable, so any of them can be left
        /// null on a line.
        /// </summary>
        public Nullable<int> GradeID { get; set; }
        public Nullable<int> LocationID { get; set; }
        public Nullable<int> SkillID { get; set; }
        public Nullable<int> DoctorID { get; set; }
        #endregion [Info Class]
        public int Frequency { get; set; }
        public Nullable<int> InsertEditDateID { get; set; }
        public Nullable<int> InsertEditUserID { get; set; }
    
        public virtual DoctorVisitFrequency NpDoctorVisitFrequency { get; set; }
    }
    #endregion [1]
}
