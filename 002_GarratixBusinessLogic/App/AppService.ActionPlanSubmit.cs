/*
 * Moves a user's temporary action plans into permanent ones and clears the temporary rows
 * afterwards. SubmitTempActionPlans fetches the user's filtered temporaries for one entity type
 * and drops those matching an exclusion key. It then inserts each remaining plan through a stored
 * procedure and deletes its temporary row by the four-part key. The delete methods open their own
 * SqlConnection from the configured connection string and run plain SQL through Dapper, apart from
 * the object context used for inserts.
 */
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Data.Objects;
using System.Linq;
using Garratix.BusinessLogic.Data;
using Newtonsoft.Json;
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.ActionPlans;
using Dapper;

namespace Garratix.BusinessLogic.App
{
    public partial class AppService : IAppService
    {
        /// <summary>
        /// Plans are handled one at a time with no surrounding transaction, so an exception partway
        /// leaves earlier plans inserted and their temporaries deleted while later ones stay
        /// pending.
        /// </summary>
        public void SubmitTempActionPlans(int currentUserId, byte entityId, IList<ActionPlanSubmitKey> excludeKeys)
        {
            
            var temps = GetFilteredTempActionPlans(currentUserId, entityId);

            if (excludeKeys != null && excludeKeys.Count > 0)
            {
                // A plan is dropped only when all four parts equal those of a single key. Nullable
                // comparison treats two nulls as equal, so a key with a null part matches plans
                // whose part is also null.
                temps = temps
                    .Where(plan =>
                        !excludeKeys.Any(key =>
                            plan.EntityID == key.EntityID &&
                            plan.EntityObjectID == key.EntityObjectID &&
                            plan.StartDateID == key.StartDateID &&
                            plan.ActionPlanClockSetID == key.ActionPlanClockSetID
                        )
                    )
                    .ToList();
            }

            using (var db = new GarratixObjectContext(ConnectionString))
            {
                foreach (var pl in temps)
                {
                    // A fresh output parameter for each plan, which the procedure fills with the
                    // new plan id, so no id from an earlier insert carries over.
                    var paramActionPlanID = new ObjectParameter("ActionPlanID", typeof(int));
                    db.SP_APP_ActionPlan_Ins(pl.NemaiandeID, pl.ActionPlanTypeID, pl.StartDateID,
                        pl.ActionPlanClockSetID, pl.EntityID, pl.EntityObjectID, pl.Description,
                        pl.CallTypeID, pl.StartTime, pl.EndTime, pl.ActionPlanDeviceTypeID, paramActionPlanID);

                    // The temporary row is removed only after the procedure reports a new id, so a
                    // plan that gets no id stays pending.
                    if (paramActionPlanID.Value != null)
                    {
                        DeleteTempActionPlan((byte)pl.EntityID, (int)pl.EntityObjectID, (int)pl.StartDateID, (byte)pl.ActionPlanClockSetID);
                    }
                }
            }
        }

        /// <summary>
        /// Returns true whenever the delete finishes without throwing, even when no row matched; an
        /// exception from the query propagates instead of producing false.
        /// </summary>
        public bool DeleteTempActionPlan(byte entityId, int entityObjectId, int StartDateID, byte actionPlanClockSetId)
        {
            bool r = false;

            // Create the connection string
            
            string connectionString = ConfigurationManager.ConnectionStrings["TELLEVELConnectionString"].ToString();


            // Create the connection object
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                // SQL query to delete the record
                string query = @"
                DELETE FROM Tbl_TempActionPlan
                WHERE EntityId = @EntityId
                AND EntityObjectId = @EntityObjectId
                AND StartDateID = @StartDateID
                AND ActionPlanClockSetId = @ActionPlanClockSetId";

                // Execute the delete command using Dapper
                connection.Execute(query, new
                {
                    EntityId = entityId,
                    EntityObjectId = entityObjectId,
                    StartDateID = StartDateID,
                    ActionPlanClockSetId = actionPlanClockSetId
                });
                

                r = true;
            }
            return r;
        }

        /// <summary>
        /// Removes temporary rows by plan id alone rather than by the four-part key; any number of
        /// rows may match, including none.
        /// </summary>
        public void DeleteTempActionPlanByActionPlanID(int actionPlanId)
        {
            // Create the connection string
            string connectionString = ConfigurationManager.ConnectionStrings["TELLEVELConnectionString"].ToString();


            // Create the connection object
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                // SQL query to delete the record
                string query = @"
                DELETE FROM Tbl_TempActionPlan
                WHERE ActionPlanID = @ActionPlanID";

                // Execute the delete command using Dapper
                connection.Execute(query, new
                {
                    ActionPlanID = actionPlanId,
                });
               
            }

        }

        enum VisitType
        {
            DoctorVisit,
            PharmacyVisit
        }
    }
}
