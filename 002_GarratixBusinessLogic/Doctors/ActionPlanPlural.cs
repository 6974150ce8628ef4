/*
 * ActionPlanPlural is a plain data holder with no base class or navigation links, carrying the
 * fields of an action plan: type, clock set, call type, a date range, confirmation and active
 * flags, an entity and object pair, a priority and the users involved.
 */
using Garratix.BusinessLogic.Cmn;
using System;

namespace Garratix.BusinessLogic.Doctors
{
    public class ActionPlanPlural
    {
        public Nullable<int> ActionPlanTypeID { get; set; }

        public Nullable<byte> ActionPlanClockSetID { get; set; }

        public Nullable<int> CallTypeID { get; set; }

        public Nullable<int> StartDateID { get; set; }

        public Nullable<int> ToDateID { get; set; }

        public bool IsConfirmed { get; set; }

        public Nullable<byte> EntityID { get; set; }

        public Nullable<int> EntityObjectID { get; set; }

        public Nullable<short> Pri { get; set; }

        public int NemaiandeID { get; set; }

        public int RecommendUserID { get; set; }

        public bool IsActive { get; set; }

        public Nullable<int> InsertDateID { get; set; }

        public Nullable<int> InsertUserID { get; set; }

        public Nullable<int> ActionPlanStatusDfnID { get; set; }
    }
}
