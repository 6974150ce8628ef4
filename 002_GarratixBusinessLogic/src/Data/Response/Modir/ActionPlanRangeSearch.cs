using System;
using TELLEVEL.DataUtility;
using TELLEVEL.DataUtility.Forms;
using System.Data.SqlClient;
using Garratix.BusinessLogic.Services;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Data.Drivers;
using Garratix.BusinessLogic.Cmn.Interface;
using Brivavo.Utility.Extentions;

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
