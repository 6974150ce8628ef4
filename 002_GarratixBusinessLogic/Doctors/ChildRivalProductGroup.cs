/*
 * ChildRivalProductGroup is a flat row pairing a product with its group and parent group, each
 * with a nullable active flag; the group IDs are strings while ProductID is an integer.
 */
using System;
using System.Data.Entity;
using Garratix.BusinessLogic.Cmn;

namespace Garratix.BusinessLogic.Doctors
{
    public class ChildRivalProductGroup
    {
        public Nullable<bool> ParentProductGroup_IsActive { get; set; }
        public Nullable<bool> Product_IsActive { get; set; }
        public Nullable<bool> ProductGroup_IsActive { get; set; }
        public string ProductGroup_Name { get; set; }
        public string Product_Name { get; set; }
        public string ProductGroupFullText { get; set; }
        public string ProductGroupID { get; set; }
        public Nullable<int> ProductID { get; set; }
        public string ParentProductGroupID { get; set; }
    }
}
