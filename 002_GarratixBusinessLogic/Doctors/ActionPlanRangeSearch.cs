/*
 * ActionPlanRangeSearch is a flattened result row for listing ranges: it adds a display name for
 * the type and a RowID, and makes IsActive and the type nullable.
 */
using System;
using System.Data.SqlClient;
using Garratix.BusinessLogic.Cmn;

namespace Garratix.BusinessLogic.Doctors
{
    public class ActionPlanRangeSearch : BaseEntity
    {
        public int ActionPlanRangeID { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public string ActionPlanRangeName { get; set; }
        public Nullable<short> ActionPlanRangeType { get; set; }
        public string ActionPlanRangeType_Name { get; set; }
        public int Range { get; set; }
        public Nullable<long> RowID { get; set; }
    }
}
