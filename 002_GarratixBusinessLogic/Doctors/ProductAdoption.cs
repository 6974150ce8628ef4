/*
 * Lookup record with an int key and a name in two text fields, referenced by DoctorProductAdoption
 * and DarokhaneProductAdoption collections. It has the same shape as CallType but keeps separate
 * insert and edit audit fields and does not derive from BaseEntity.
 */
using System;
using System.Collections.Generic;
using Garratix.BusinessLogic.Darokhanes;

namespace Garratix.BusinessLogic.Doctors
{
    public class ProductAdoption
    {
        #region Base Declarations
        
        public int ProductAdoptionID { get; set; }
        public string AdoptionName_Per { get; set; }
        public string AdoptionName_En { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        
        #endregion
        
    	#region Navigation Declarations
    
    	public virtual System.Collections.Generic.ICollection<DoctorProductAdoption> NpDoctorProductAdoptions { get; set; }
    	public virtual System.Collections.Generic.ICollection<DarokhaneProductAdoption> NpDarokhaneProductAdoptions { get; set; }

    	#endregion
    }
}
