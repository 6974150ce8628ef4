/*
 * Node in a tree of product groups: ParentProductGroupID and NpProductGroup point to the parent,
 * NpProductGroups holds the children, and TreeCode and ProductGroupFullText store text forms of
 * the node. Product and UserResProductGroup rows hang off each node.
 */
using System;
using System.Collections.Generic;
using Garratix.BusinessLogic.Profile;

namespace Garratix.BusinessLogic.Doctors
{
    public class ProductGroup
    {
        #region Base Declarations
        
        public int ProductGroupID { get; set; }
        public string Name { get; set; }
        public string TreeCode { get; set; }
        /// <summary>
        /// A null value leaves the node without a parent; nothing in the class prevents a cycle.
        /// </summary>
        public Nullable<int> ParentProductGroupID { get; set; }
        public bool IsActive { get; set; }
        public Nullable<int> InsertEditDateID { get; set; }
        public Nullable<int> InsertEditUserID { get; set; }
        public string ProductGroupFullText { get;set; }
        
        #endregion
        
    	#region Navigation Declarations
    
    	public virtual System.Collections.Generic.ICollection<ProductGroup> NpProductGroups { get; set; }
    	public virtual ProductGroup NpProductGroup { get; set; }
    	public virtual System.Collections.Generic.ICollection<Product> NpProducts { get; set; }
    	public virtual System.Collections.Generic.ICollection<UserResProductGroup> NpUserResProductGroups { get; set; }
    
    	#endregion
    }
}
