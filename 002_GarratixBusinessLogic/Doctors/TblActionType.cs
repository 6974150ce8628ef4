/*
 * Lookup record for an action type, with names, a byte ActionType, base-info type strings and
 * optional definition IDs, referenced by Doctor, Darokhane, Hospital, HospitalSection and
 * HospitalSectionDetailInfo collections. It derives from BaseEntity and imports the Darokhanes and
 * Hospitals namespaces for those link types.
 */
using System;
using System.Collections.Generic;
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Hospitals;

namespace Garratix.BusinessLogic.Doctors
{
    public class TblActionType : BaseEntity
    {
        #region Base Declarations
        
        public int ActionTypeID { get; set; }
        public string Name { get; set; }
        public string EnName { get; set; }
        /// <summary>
        /// ActionType is a byte distinct from the int key ActionTypeID, and nothing here stops
        /// several rows from sharing one ActionType value.
        /// </summary>
        public byte ActionType { get; set; }
        public bool IsActive { get; set; }
        /// <summary>
        /// BaseInfoType and BaseInfoTypePer hold text, while BaseInfoTypeDfnID holds an optional
        /// ID, and the class does not keep them in step.
        /// </summary>
        public string BaseInfoType { get; set; }
        public string BaseInfoTypePer { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        /// <summary>
        /// Both DfnID fields are nullable, so a row may carry text without a definition ID.
        /// </summary>
        public Nullable<int> ActionTypeDfnID { get; set; }
        public Nullable<int> BaseInfoTypeDfnID { get; set; }
        
        #endregion
        
    	#region Navigation Declarations
    
    	public virtual System.Collections.Generic.ICollection<Doctor> NpDoctors { get; set; }
    	public virtual System.Collections.Generic.ICollection<Darokhane> NpDarokhanes { get; set; }
    	public virtual System.Collections.Generic.ICollection<Hospital> NpHospitals { get; set; }
    	public virtual System.Collections.Generic.ICollection<HospitalSection> NpHospitalSections { get; set; }
    	public virtual System.Collections.Generic.ICollection<HospitalSectionDetailInfo> NpHospitalSectionDetailInfos { get; set; }

    	#endregion
    }
}
