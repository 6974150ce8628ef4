/*
 * Defines a lookup type for action plans, with two name fields, a nullable flag, audit IDs and the
 * collection of plans that use the type.
 */
using System;
using System.Collections.Generic;

namespace Garratix.BusinessLogic.Doctors
{
    public class ActionPlanType
    {
        #region ScalarProperty
        public int ActionPlanTypeID { get; set; }
        public string PName { get; set; }
        public string EName { get; set; }
        /// <summary>
        /// Nullable, so there are three states: true, false, or not set.
        /// </summary>
        public Nullable<bool> LostOfVisit { get; set; }
         public Nullable<int> InsertEditDateID { get; set; }
        public Nullable<int> InsertEditUserID { get; set; }
        #endregion

        #region ContractNavigationProperty
        /// <summary>
        /// Inverse side of ActionPlan.NpActionPlanType.
        /// </summary>
        public virtual ICollection<ActionPlan> NpActionPlans { get; set; }
        #endregion
    }
}
