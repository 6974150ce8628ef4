/*
 * RivalProductGroup is a self-referencing tree entity: ParentRivalProductGroupID and
 * NpRivalProductGroup give the parent group, NpRivalProductGroups holds the child groups, and
 * rival products attach at each node.
 */
using System;
using System.Collections.Generic;
using Garratix.BusinessLogic.Cmn;

namespace Garratix.BusinessLogic.Doctors
{
    public class RivalProductGroup
    {
        public int RivalProductGroupID { get; set; }
        public string Name { get; set; }
        public string TreeCode { get; set; }
        /// <summary>
        /// Null marks a root group with no parent.
        /// </summary>
        public Nullable<int> ParentRivalProductGroupID { get; set; }
        public bool IsActive { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        public string RivalProductGroupFullText { get; set; }

        #region Navigation Properties

        public virtual ICollection<RivalProductGroup> NpRivalProductGroups { get; set; }

        public virtual RivalProductGroup NpRivalProductGroup { get; set; }

        public virtual ICollection<RivalProduct> NpRivalProducts { get; set; }
        #endregion
    }
}
