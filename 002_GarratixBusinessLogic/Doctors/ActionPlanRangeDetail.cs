/*
 * ActionPlanRangeDetail is an entity holding one DayNum for a parent ActionPlanRange, joined by
 * the non-nullable ActionPlanRangeID, so every detail row must belong to a range.
 */
using System;
using Garratix.BusinessLogic.Cmn;

namespace Garratix.BusinessLogic.Doctors
{
    public class ActionPlanRangeDetail : BaseEntity
    {
        public int ActionPlanRangeDetailID { get; set; }
        public int ActionPlanRangeID { get; set; }
        public short DayNum { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }

        #region Navigation Properties

        public virtual ActionPlanRange NpActionPlanRange { get; set; }

        #endregion
    }
}
