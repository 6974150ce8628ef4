/*
 * Join record linking one Darokhane to one Doctor: the two int keys are mirrored by the
 * NpDarokhane and NpDoctor references, and the audit fields record insert and edit separately.
 */
using System;
using Garratix.BusinessLogic.Darokhanes;

namespace Garratix.BusinessLogic.Doctors
{
    public class DarokhaneDoctor : BaseEntity
    {
        #region Base Declarations
        
        public int DarokhaneDoctorID { get; set; }
        /// <summary>
        /// Both keys are non-nullable, so every link names both sides; nothing here stops the same
        /// pair from appearing twice.
        /// </summary>
        public int DarokhaneID { get; set; }
        public int DoctorID { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        
        #endregion

        #region Navigation Declarations
        
        public virtual Darokhane NpDarokhane { get; set; }
        public virtual Doctor NpDoctor { get; set; }
        #endregion
    }
}
