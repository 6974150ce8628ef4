/*
 * Lookup record for a call type, with an int key and a name in each of two text fields, linked
 * back to the DoctorVisit, ActionPlan and DarokhaneVisit collections that use it; ActionPlanSearch
 * and VDoctorVisit copy its CallTypeID and CallType_Per.
 */
using System;
using System.Collections.Generic;
using Garratix.BusinessLogic.Darokhanes;

namespace Garratix.BusinessLogic.Doctors
{
    public class CallType : BaseEntity
    {
        #region Base Declarations
        
        public int CallTypeID { get; set; }
        public string CallType_Per { get; set; }
        public string CallType_En { get; set; }
        /// <summary>
        /// A single date ID and user ID pair covers both insert and edit, unlike classes here that
        /// keep separate Insert and Edit fields.
        /// </summary>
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
