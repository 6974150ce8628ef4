/*
 * Carries a list of action plan id and byte clock set id pairs as one request body.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Web;
using Garratix.BusinessLogic.Data;
using Newtonsoft.Json;
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Doctors;


namespace Garratix.BusinessLogic.ActionPlans
{
    public class UpdateActionPlan
    {
        public int ActionPlanId { get; set; }
        public byte clockSetId { get; set; }
    }

    public class RequestUpdateActionPlan
    {

        /// <summary>
        /// A public field, not a property, so it stays null until something assigns it.
        /// </summary>
        public List<UpdateActionPlan> ActionPlans;
    }

}
