/*
 * Describes a named time window with a byte key, start and end TimeSpan values and two name
 * strings; DoctorVisit, ActionPlan and DarokhaneVisit records refer to it through the three
 * collections it exposes.
 */
using System;
using System.Collections.Generic;
using Garratix.BusinessLogic.Darokhanes;

namespace Garratix.BusinessLogic.Doctors
{
    public class ActionPlanClockSet : BaseEntity
    {
        #region Base Declarations
        
        /// <summary>
        /// The key is a byte, so at most 256 distinct rows fit; ActionPlanSearch and VDoctorVisit
        /// carry it as a nullable byte.
        /// </summary>
        public byte ActionPlanClockSetID { get; set; }
        /// <summary>
        /// Nothing in the class checks that EndTime comes after StartTime.
        /// </summary>
        public TimeSpan StartTime { get; set; }
        public TimeSpan EndTime { get; set; }
        public string PName { get; set; }
        public string EName { get; set; }
        public Nullable<int> InsertEditDateID { get; set; }
        public Nullable<int> InsertEditUserID { get; set; }
        
        #endregion
        
    	#region Navigation Declarations
    
    	public virtual System.Collections.Generic.ICollection<DoctorVisit> NpDoctorVisits { get; set; }
    	public virtual System.Collections.Generic.ICollection<ActionPlan> NpActionPlans { get; set; }
    	public virtual System.Collections.Generic.ICollection<DarokhaneVisit> NpDarokhaneVisits { get; set; }
        #endregion
    }
}
