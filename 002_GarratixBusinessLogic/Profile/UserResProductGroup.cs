/*
 * Links one user to a product group, a single product, or both through nullable ids. It carries
 * references to Product, ProductGroup and User and keeps insert stamps only.
 */
using System;
using Garratix.BusinessLogic.Doctors;

namespace Garratix.BusinessLogic.Profile
{
    public class UserResProductGroup
    {
        public int UserResProductGroupID { get; set; }
        public int UserID { get; set; }
        public Nullable<int> ProductGroupID { get; set; }
        public Nullable<int> ProductID { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }

        public virtual Product NpProduct { get; set; }
        public virtual ProductGroup NpProductGroup { get; set; }
        public virtual User NpUser { get; set; }
    }
}
