/*
 * Describes one frequency record keyed by DoctorVisitFrequencyID, with a title, a date range, a
 * description, a Frequency value and stamps, plus a virtual collection of its
 * DoctorVisitFrequencyDetail rows.
 */
namespace Garratix.BusinessLogic.Doctors
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    
    #region [1]
    public partial class DoctorVisitFrequency
    {
        [Key]
        public int DoctorVisitFrequencyID { get; set; }
        #region [Info Class]
        public string Title { get; set; }
        /// <summary>
        /// BeginDateID is nullable but EndDateID is a plain int, so an unset end reads 0 rather
        /// than null.
        /// </summary>
        public Nullable<int> BeginDateID { get; set; }
        public int EndDateID { get; set; }
        public string Desc { get; set; }
        #endregion [Info Class]
        public int Frequency { get; set; }
        public Nullable<int> InsertEditDateID { get; set; }
        public Nullable<int> InsertEditUserID { get; set; }
    
        public virtual ICollection<DoctorVisitFrequencyDetail> NpDoctorVisitFrequencyDetails { get; set; }
    }
    #endregion [1]
}
