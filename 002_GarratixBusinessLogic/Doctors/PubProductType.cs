/*
 * Tree of types for PubProduct records, built the same way as ProductGroup: ParentPubProductTypeID
 * and NpPubProductType point up, NpPubProductTypes holds the children, and TreeCode and
 * PubProductTypeFullText store text forms of the node.
 */
using System;
using System.Collections.Generic;
using Garratix.BusinessLogic.Profile;

namespace Garratix.BusinessLogic.Doctors
{
    public class PubProductType
    {
        #region Base Declarations
        
        public int PubProductTypeID { get; set; }
        public string Name { get; set; }
        public string TreeCode { get; set; }
        public Nullable<int> ParentPubProductTypeID { get; set; }
        /// <summary>
        /// Flag is a nullable byte whose values get no meaning in this class.
        /// </summary>
        public Nullable<byte> Flag { get; set; }
        public bool IsActive { get; set; }
        public Nullable<int> InsertEditDateID { get; set; }
        public Nullable<int> InsertEditUserID { get; set; }
        public string PubProductTypeFullText { get;set; }
        
        #endregion
        
    	#region Navigation Declarations
    
    	public virtual System.Collections.Generic.ICollection<PubProductType> NpPubProductTypes { get; set; }
    	public virtual PubProductType NpPubProductType { get; set; }
    	public virtual System.Collections.Generic.ICollection<PubProduct> NpPubProducts { get; set; }
    	public virtual System.Collections.Generic.ICollection<UserResPubProduct> NpUserResPubProducts { get; set; }
    
    	#endregion
    }
}
