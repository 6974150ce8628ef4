/*
 * Carries one action plan row on top of BaseEntity: ids with matching text fields for clock set,
 * call type, start date and to date, plus a user id, Namayande and a free Description.
 */
using System;

namespace Garratix.BusinessLogic.Doctors
{
    #region [1 - doctor] Class
    public partial class ActionPlanPure : BaseEntity
    {
        #region [Info Class]
        public int ActionPlanId { get; set; }
        public int ActionPlanClockSetID { get; set; }
        public string ActionPlanClockSet { get; set; }
        public int CallTypeID { get; set; }
        public string CallType_Per { get; set; }
        public int UserID { get; set; }
        public string Namayande { get; set; }
        /// <summary>
        /// Only the two date ids are nullable; the other ids are plain ints and read 0 when unset.
        /// </summary>
        public Nullable<int> StartDateID { get; set; }
        public string StartDate { get; set; }
        public Nullable<int> ToDateID { get; set; }
        public string ToDate { get; set; }
        public string Description { get; set; }
        #endregion [Info Class]
    }
    #endregion [1 - doctor] Class
}
