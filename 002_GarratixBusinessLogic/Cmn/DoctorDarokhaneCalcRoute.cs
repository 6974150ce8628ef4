/*
 * One route row holding a RouteID, a required EntityID, an optional entity object ID with its
 * name, a clock set ID, an optional date ID and a long RowID.
 */
using System;

namespace Garratix.BusinessLogic.Cmn
{
    public class DoctorDarokhaneCalcRoute : BaseEntity
    {

        public int RouteID { get; set; }
        public Nullable<int> DateID { get; set; }
        public int EntityID { get; set; }
        public Nullable<int> EntityObjectID { get; set; }
        public string EntityObject_Name { get; set; }
        public int ActionPlanClockSetID { get; set; }
        public long RowID { get; set; }
    }
}
