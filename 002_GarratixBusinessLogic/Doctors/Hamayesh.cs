/*
 * Record with a name, optional start and end date IDs, a description and an active flag, linked to
 * DoctorHamayesh and DarokhaneHamayesh collections. Unlike several neighbouring classes it does
 * not derive from BaseEntity.
 */
using System;
using System.Collections.Generic;
using Garratix.BusinessLogic.Darokhanes;

namespace Garratix.BusinessLogic.Doctors
{
    public class Hamayesh
    {
        #region Base Declarations
        
        public int HamayeshID { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Both date IDs are nullable, so a record may lack either bound, and nothing checks their
        /// order.
        /// </summary>
        public Nullable<int> StartDateID { get; set; }
        public Nullable<int> EndDateID { get; set; }
        public string HamayeshDesc { get; set; }
        public bool IsActive { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        
        #endregion
        
    	#region Navigation Declarations
    	#region Navigation Declarations
    		
    	public virtual System.Collections.Generic.ICollection<DoctorHamayesh> NpDoctorHamayeshs { get; set; }
    	public virtual System.Collections.Generic.ICollection<DarokhaneHamayesh> NpDarokhaneHamayeshs { get; set; }

        #endregion
    	#endregion
    }
}
