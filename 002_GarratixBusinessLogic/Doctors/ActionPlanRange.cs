/*
 * ActionPlanRange is an entity for a named range with a type, Range and Limit integers, an active
 * flag and audit IDs. Its day entries live in ActionPlanRangeDetail rows that point back through
 * ActionPlanRangeID, and it also links to UserPermission records.
 */
using System;
using System.Collections.Generic;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Profile;

namespace Garratix.BusinessLogic.Doctors
{
    public class ActionPlanRange : BaseEntity
    {
        public int ActionPlanRangeID { get; set; }
        public string ActionPlanRangeName { get; set; }
        public short ActionPlanRangeType { get; set; }
        public int Range { get; set; }
        public int Limit { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public bool IsActive { get; set; }

        #region Navigation Properties

        public virtual ICollection<ActionPlanRangeDetail> NpActionPlanRangeDetails { get; set; }
        public virtual ICollection<UserPermission> NpUserPermissions { get; set; }

        #endregion
    }
}
