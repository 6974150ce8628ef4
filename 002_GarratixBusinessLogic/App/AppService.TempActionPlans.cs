/*
 * Reads and writes temporary action plan rows for one user through the TELLEVEL connection string.
 * UpdateTempActionPlan sends one plan's fields to a stored procedure and returns the id that the
 * procedure writes to an output parameter. The two Get methods run inline SQL filtered by user and
 * entity and copy each row into a plan object column by column; one of them also joins a display
 * name. UnionActionPlanWithTempActionPlans merges saved action plans into a temp list, keeping the
 * temp row whenever both share entity, object and start date. Each database method opens and
 * closes its own connection, so the calls share no state.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Web;
using Garratix.Common;
using Garratix.BusinessLogic;
using Garratix.BusinessLogic.Doctors;
using Dapper;

namespace Garratix.BusinessLogic.App
{
    public partial class AppService : IAppService
    {
        public int UpdateTempActionPlan(int UserID, byte? EntityID, int? EntityObjectID, int StartDateID, byte ActionPlanClockSetID, string description, int? calcTypeId)
        {
            // Holds the procedure's output. Any exception from the database call propagates, so 0
            // is never returned in place of a failure.
            int entityVisitClockSetID = 0;
            // If no connection string has this name, the indexer yields null and ToString throws
            // NullReferenceException before any connection is made.
            string connectionString = ConfigurationManager.ConnectionStrings["TELLEVELConnectionString"].ToString();

            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();

                using (SqlCommand command = new SqlCommand("dbo.SP_APP_TempActionPlan_Up", connection))
                {
                    command.CommandType = CommandType.StoredProcedure;

                    // اضافه کردن پارامترهای ورودی
                    command.Parameters.AddWithValue("@NemaiandeID", UserID);
                    // A parameter whose Value is C# null is not sent by SqlClient at all, so
                    // DBNull.Value is used to pass SQL NULL. The cast to object lets both sides of
                    // ?? share a type.
                    command.Parameters.AddWithValue("@EntityID", EntityID ?? (object)DBNull.Value);
                    command.Parameters.AddWithValue("@EntityObjectID", EntityObjectID ?? (object)DBNull.Value);
                    // StartDateID and ActionPlanClockSetID are required here, so they are always
                    // sent as values. AddWithValue infers int and tinyint from the C# int and
                    // byte.
                    command.Parameters.AddWithValue("@StartDateID", StartDateID);
                    command.Parameters.AddWithValue("@Description", description ?? (object)DBNull.Value);
                    command.Parameters.AddWithValue("@CallTypeID", calcTypeId ?? (object)DBNull.Value);
                    // Parameters are bound by name for a stored procedure, so the order they are
                    // added in does not matter.
                    command.Parameters.AddWithValue("@ActionPlanClockSetID", ActionPlanClockSetID);

                    // اضافه کردن پارامتر خروجی
                    SqlParameter outputIdParam = new SqlParameter("@EntityVisitClockSetID", SqlDbType.Int)
                    {
                        Direction = ParameterDirection.Output
                    };
                    // The output parameter must be in the collection before ExecuteNonQuery. Its
                    // Value is filled only after the call returns. If the procedure leaves it
                    // NULL, Value is DBNull and the int cast below throws InvalidCastException.
                    command.Parameters.Add(outputIdParam);

                    // اجرای فرمان SQL
                    command.ExecuteNonQuery();

                    // دریافت مقدار خروجی EntityVisitClockSetID
                    entityVisitClockSetID = (int)outputIdParam.Value;
                }

                // Disposing the connection at the end of the using block also closes it, including
                // when an exception skips this line.
                connection.Close();
            }

            return entityVisitClockSetID;
        }

        /// <summary>
        /// Returns every Tbl_TempActionPlan row owned by currentUserId whose EntityID equals
        /// entityId. A null entityId selects only rows whose EntityID is NULL, not all rows. For
        /// example, entityId 2 gives the user's rows with EntityID 2. An empty list comes back when
        /// nothing matches.
        /// </summary>
        public List<TempActionPlan> GetFilteredTempActionPlans(int currentUserId, byte? entityId)
        {
            List<TempActionPlan> tempActionPlans = new List<TempActionPlan>();

             string connectionString = ConfigurationManager.ConnectionStrings["TELLEVELConnectionString"].ToString();
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();
                // In SQL, EntityID = NULL is never true, so the OR branch is what lets a NULL
                // parameter match NULL columns.
                string query = @"
                            SELECT *
                            FROM Tbl_TempActionPlan
                            WHERE NemaiandeID = @CurrentUserId
                              AND (EntityID = @EntityId OR (@EntityId IS NULL AND EntityID IS NULL))";

                using (SqlCommand command = new SqlCommand(query, connection))
                {
                    command.Parameters.AddWithValue("@CurrentUserId", currentUserId);
                    // Same DBNull mapping as in UpdateTempActionPlan, so a null entityId reaches
                    // the query as SQL NULL.
                    command.Parameters.AddWithValue("@EntityId", entityId ?? (object)DBNull.Value);

                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Each column is found by name with GetOrdinal, so SELECT * column
                            // order does not matter, but a missing column throws
                            // IndexOutOfRangeException. The typed getters need matching SQL types:
                            // GetByte needs tinyint, GetInt16 smallint and GetInt32 int, or they
                            // throw InvalidCastException. NemaiandeID, RecommendUserID,
                            // IsConfirmed and IsActive are read without an IsDBNull check, so a
                            // NULL there throws SqlNullValueException.
                            TempActionPlan tempActionPlan = new TempActionPlan
                            {
                                ActionPlanTypeID = reader.IsDBNull(reader.GetOrdinal("ActionPlanTypeID")) ? (int?)null : reader.GetInt32(reader.GetOrdinal("ActionPlanTypeID")),
                                ActionPlanClockSetID = reader.IsDBNull(reader.GetOrdinal("ActionPlanClockSetID")) ? (byte?)null : reader.GetByte(reader.GetOrdinal("ActionPlanClockSetID")),
                                CallTypeID = reader.IsDBNull(reader.GetOrdinal("CallTypeID")) ? (int?)null : reader.GetInt32(reader.GetOrdinal("CallTypeID")),

                                StartDateID = reader.IsDBNull(reader.GetOrdinal("StartDateID")) ? (int?)null : reader.GetInt32(reader.GetOrdinal("StartDateID")),
                                ToDateID = reader.IsDBNull(reader.GetOrdinal("ToDateID")) ? (int?)null : reader.GetInt32(reader.GetOrdinal("ToDateID")),
                                StartTime = reader.IsDBNull(reader.GetOrdinal("StartTime")) ? null : reader.GetString(reader.GetOrdinal("StartTime")),
                                EndTime = reader.IsDBNull(reader.GetOrdinal("EndTime")) ? null : reader.GetString(reader.GetOrdinal("EndTime")),
                                EntityID = reader.IsDBNull(reader.GetOrdinal("EntityID")) ? (byte?)null : reader.GetByte(reader.GetOrdinal("EntityID")),
                                EntityObjectID = reader.IsDBNull(reader.GetOrdinal("EntityObjectID")) ? (int?)null : reader.GetInt32(reader.GetOrdinal("EntityObjectID")),
                                Pri = reader.IsDBNull(reader.GetOrdinal("Pri")) ? (short?)null : reader.GetInt16(reader.GetOrdinal("Pri")),
                                NemaiandeID = reader.GetInt32(reader.GetOrdinal("NemaiandeID")),
                                ConfirmUserID = reader.IsDBNull(reader.GetOrdinal("ConfirmUserID")) ? (int?)null : reader.GetInt32(reader.GetOrdinal("ConfirmUserID")),
                                RecommendUserID = reader.GetInt32(reader.GetOrdinal("RecommendUserID")),
                                IsConfirmed = reader.GetBoolean(reader.GetOrdinal("IsConfirmed")),
                                EntityMsg = reader.IsDBNull(reader.GetOrdinal("EntityMsg")) ? null : reader.GetString(reader.GetOrdinal("EntityMsg")),
                                IsActive = reader.GetBoolean(reader.GetOrdinal("IsActive")),
                                EntityVisitID = reader.IsDBNull(reader.GetOrdinal("EntityVisitID")) ? (int?)null : reader.GetInt32(reader.GetOrdinal("EntityVisitID")),
                                EntityVisitAddressID = reader.IsDBNull(reader.GetOrdinal("EntityVisitAddressID")) ? (int?)null : reader.GetInt32(reader.GetOrdinal("EntityVisitAddressID")),
                                EntityVisitLocationID = reader.IsDBNull(reader.GetOrdinal("EntityVisitLocationID")) ? (int?)null : reader.GetInt32(reader.GetOrdinal("EntityVisitLocationID")),
                                EntityVisitDateID = reader.IsDBNull(reader.GetOrdinal("EntityVisitDateID")) ? (int?)null : reader.GetInt32(reader.GetOrdinal("EntityVisitDateID")),
                                EntityVisitTourID = reader.IsDBNull(reader.GetOrdinal("EntityVisitTourID")) ? (int?)null : reader.GetInt32(reader.GetOrdinal("EntityVisitTourID")),
                                EntityVisitClockSetID = reader.IsDBNull(reader.GetOrdinal("EntityVisitClockSetID")) ? (byte?)null : reader.GetByte(reader.GetOrdinal("EntityVisitClockSetID")),
                                InsertDateID = reader.IsDBNull(reader.GetOrdinal("InsertDateID")) ? (int?)null : reader.GetInt32(reader.GetOrdinal("InsertDateID")),
                                InsertUserID = reader.IsDBNull(reader.GetOrdinal("InsertUserID")) ? (int?)null : reader.GetInt32(reader.GetOrdinal("InsertUserID")),
                                Description = reader.IsDBNull(reader.GetOrdinal("Description")) ? null : reader.GetString(reader.GetOrdinal("Description")),
                                EditDateID = reader.IsDBNull(reader.GetOrdinal("EditDateID")) ? (int?)null : reader.GetInt32(reader.GetOrdinal("EditDateID")),
                                EditUserID = reader.IsDBNull(reader.GetOrdinal("EditUserID")) ? (int?)null : reader.GetInt32(reader.GetOrdinal("EditUserID")),
                                ActionPlanStatusDfnID = reader.IsDBNull(reader.GetOrdinal("ActionPlanStatusDfnID")) ? (int?)null : reader.GetInt32(reader.GetOrdinal("ActionPlanStatusDfnID")),
                                ActionPlanDeviceTypeID = reader.IsDBNull(reader.GetOrdinal("ActionPlanDeviceTypeID")) ? (int?)null : reader.GetInt32(reader.GetOrdinal("ActionPlanDeviceTypeID")),
                            };

                            // Rows are added in the order the reader returns them. The query has
                            // no ORDER BY, so that order is not fixed.
                            tempActionPlans.Add(tempActionPlan);
                        }

                    }
                }
                connection.Close();
            }

            return tempActionPlans;
        }
        /// <summary>
        /// Same user and entity filter as GetFilteredTempActionPlans, plus an EntityName taken from
        /// a joined table. entityId 1 joins Tbl_Darokhane and uses its Name. Any other value, null
        /// included, joins Tbl_Doctor and uses DisplayName. The inner JOIN drops any temp row whose
        /// EntityObjectID is NULL or has no matching row.
        /// </summary>
        public List<TempActionPlanWithEntityName> GetFilteredDoctorTempActionPlansWithEntityName(int currentUserId, byte? entityId)
        {
            List<TempActionPlanWithEntityName> tempActionPlans = new List<TempActionPlanWithEntityName>();

            string connectionString = ConfigurationManager.ConnectionStrings["TELLEVELConnectionString"].ToString();
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();
                string query;
                // Comparing a byte? with 1 is false when entityId is null, so a null entity takes
                // the Tbl_Doctor branch.
                if (entityId == 1)
                {
                   // NemaiandeID and EntityID are unqualified in WHERE. SQL Server resolves them
                   // to tap only while the joined table has no column with the same name;
                   // otherwise it rejects the query as ambiguous.
                   query = @"
                            SELECT tap.*, d.Name AS EntityName
                            FROM Tbl_TempActionPlan tap
                            JOIN Tbl_Darokhane d on tap.EntityObjectID = d.DarokhaneID
                            WHERE NemaiandeID = @CurrentUserId
                              AND (EntityID = @EntityId OR (@EntityId IS NULL AND EntityID IS NULL))";
                }
                else
                {
                   // With entityId null, rows whose EntityID is NULL are joined against Tbl_Doctor
                   // by EntityObjectID.
                   query = @"
                            SELECT tap.*, d.DisplayName AS EntityName
                            FROM Tbl_TempActionPlan tap
                            JOIN Tbl_Doctor d on tap.EntityObjectID = d.DoctorID
                            WHERE NemaiandeID = @CurrentUserId
                              AND (EntityID = @EntityId OR (@EntityId IS NULL AND EntityID IS NULL))";
                }
               

                using (SqlCommand command = new SqlCommand(query, connection))
                {
                    command.Parameters.AddWithValue("@CurrentUserId", currentUserId);
                    // Bound the same way as in the non-joined query, so both WHERE clauses treat
                    // null identically.
                    command.Parameters.AddWithValue("@EntityId", entityId ?? (object)DBNull.Value);

                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // tap.* brings the same columns as the non-joined query, so the
                            // mapping and its type and NULL rules are the same, with EntityName
                            // added. EntityName comes back NULL only when the joined name column
                            // itself is NULL.
                            TempActionPlanWithEntityName tempActionPlan = new TempActionPlanWithEntityName
                            {
                                EntityName = reader.IsDBNull(reader.GetOrdinal("EntityName")) ? null : reader.GetString(reader.GetOrdinal("EntityName")),

                                ActionPlanTypeID = reader.IsDBNull(reader.GetOrdinal("ActionPlanTypeID")) ? (int?)null : reader.GetInt32(reader.GetOrdinal("ActionPlanTypeID")),
                                ActionPlanClockSetID = reader.IsDBNull(reader.GetOrdinal("ActionPlanClockSetID")) ? (byte?)null : reader.GetByte(reader.GetOrdinal("ActionPlanClockSetID")),
                                CallTypeID = reader.IsDBNull(reader.GetOrdinal("CallTypeID")) ? (int?)null : reader.GetInt32(reader.GetOrdinal("CallTypeID")),

                                StartDateID = reader.IsDBNull(reader.GetOrdinal("StartDateID")) ? (int?)null : reader.GetInt32(reader.GetOrdinal("StartDateID")),
                                ToDateID = reader.IsDBNull(reader.GetOrdinal("ToDateID")) ? (int?)null : reader.GetInt32(reader.GetOrdinal("ToDateID")),
                                StartTime = reader.IsDBNull(reader.GetOrdinal("StartTime")) ? null : reader.GetString(reader.GetOrdinal("StartTime")),
                                EndTime = reader.IsDBNull(reader.GetOrdinal("EndTime")) ? null : reader.GetString(reader.GetOrdinal("EndTime")),
                                EntityID = reader.IsDBNull(reader.GetOrdinal("EntityID")) ? (byte?)null : reader.GetByte(reader.GetOrdinal("EntityID")),
                                EntityObjectID = reader.IsDBNull(reader.GetOrdinal("EntityObjectID")) ? (int?)null : reader.GetInt32(reader.GetOrdinal("EntityObjectID")),
                                Pri = reader.IsDBNull(reader.GetOrdinal("Pri")) ? (short?)null : reader.GetInt16(reader.GetOrdinal("Pri")),
                                NemaiandeID = reader.GetInt32(reader.GetOrdinal("NemaiandeID")),
                                ConfirmUserID = reader.IsDBNull(reader.GetOrdinal("ConfirmUserID")) ? (int?)null : reader.GetInt32(reader.GetOrdinal("ConfirmUserID")),
                                RecommendUserID = reader.GetInt32(reader.GetOrdinal("RecommendUserID")),
                                IsConfirmed = reader.GetBoolean(reader.GetOrdinal("IsConfirmed")),
                                EntityMsg = reader.IsDBNull(reader.GetOrdinal("EntityMsg")) ? null : reader.GetString(reader.GetOrdinal("EntityMsg")),
                                IsActive = reader.GetBoolean(reader.GetOrdinal("IsActive")),
                                EntityVisitID = reader.IsDBNull(reader.GetOrdinal("EntityVisitID")) ? (int?)null : reader.GetInt32(reader.GetOrdinal("EntityVisitID")),
                                EntityVisitAddressID = reader.IsDBNull(reader.GetOrdinal("EntityVisitAddressID")) ? (int?)null : reader.GetInt32(reader.GetOrdinal("EntityVisitAddressID")),
                                EntityVisitLocationID = reader.IsDBNull(reader.GetOrdinal("EntityVisitLocationID")) ? (int?)null : reader.GetInt32(reader.GetOrdinal("EntityVisitLocationID")),
                                EntityVisitDateID = reader.IsDBNull(reader.GetOrdinal("EntityVisitDateID")) ? (int?)null : reader.GetInt32(reader.GetOrdinal("EntityVisitDateID")),
                                EntityVisitTourID = reader.IsDBNull(reader.GetOrdinal("EntityVisitTourID")) ? (int?)null : reader.GetInt32(reader.GetOrdinal("EntityVisitTourID")),
                                EntityVisitClockSetID = reader.IsDBNull(reader.GetOrdinal("EntityVisitClockSetID")) ? (byte?)null : reader.GetByte(reader.GetOrdinal("EntityVisitClockSetID")),
                                InsertDateID = reader.IsDBNull(reader.GetOrdinal("InsertDateID")) ? (int?)null : reader.GetInt32(reader.GetOrdinal("InsertDateID")),
                                InsertUserID = reader.IsDBNull(reader.GetOrdinal("InsertUserID")) ? (int?)null : reader.GetInt32(reader.GetOrdinal("InsertUserID")),
                                Description = reader.IsDBNull(reader.GetOrdinal("Description")) ? null : reader.GetString(reader.GetOrdinal("Description")),
                                EditDateID = reader.IsDBNull(reader.GetOrdinal("EditDateID")) ? (int?)null : reader.GetInt32(reader.GetOrdinal("EditDateID")),
                                EditUserID = reader.IsDBNull(reader.GetOrdinal("EditUserID")) ? (int?)null : reader.GetInt32(reader.GetOrdinal("EditUserID")),
                                ActionPlanStatusDfnID = reader.IsDBNull(reader.GetOrdinal("ActionPlanStatusDfnID")) ? (int?)null : reader.GetInt32(reader.GetOrdinal("ActionPlanStatusDfnID")),
                                ActionPlanDeviceTypeID = reader.IsDBNull(reader.GetOrdinal("ActionPlanDeviceTypeID")) ? (int?)null : reader.GetInt32(reader.GetOrdinal("ActionPlanDeviceTypeID")),
                            };

                            // One object per joined row. If EntityObjectID matched several rows in
                            // the joined table, the same temp row would appear more than once.
                            tempActionPlans.Add(tempActionPlan);
                        }

                    }
                }
                connection.Close();
            }

            // Empty list when no row passes both the filter and the join.
            return tempActionPlans;
        }
        /// <summary>
        /// این متد لیست برنامه های عملیاتی واقعی و موقت را ترکیب میکند و لیست موقت را باز میکرداند که نمایش داده شود
        /// 0خاصیت ایدی ای را برای لیست موقت در اینجا پوچ تلقی میکنیم تا بتوانیم آبجکت های تغییر یافته را در لیست موقت درج کنیم✌
        /// </summary>
        public ICollection<TempActionPlan> UnionActionPlanWithTempActionPlans(ICollection<ActionPlan> actionPlans, ICollection<TempActionPlan> tempActionPlans)
        {
            // Builds a new list: all temp items first, then each action plan whose EntityID,
            // EntityObjectID and StartDateID match no item already in the list. Example: temp (1,
            // 50, 100) and plans (1, 50, 100) and (1, 50, 101) give the temp item plus the mapped
            // second plan. Because appended plans join the list being searched, a later plan with
            // the same three keys as an earlier one is skipped too.
            List<TempActionPlan> tempActionPlansResult = new List<TempActionPlan>();
           
            // نقطه کلیدی پوچ کردن ایدی برای لیست موقت
            foreach (TempActionPlan item in tempActionPlans) { item.ActionPlanID = null; }
            // The list holds the same object references as tempActionPlans. Setting ActionPlanID
            // to null just before this is visible to the caller's objects as well.
            tempActionPlansResult.AddRange(tempActionPlans);

            // Either input being null throws here or in the loop above. Empty inputs just give an
            // empty or partial result.
            foreach (ActionPlan actionPlan in actionPlans)
            {
                //چک میکنیم که آیا در لیست موقت موردی با مشخصات یکسان وجود دارد یا خیر
                bool existTempActionPlan = tempActionPlansResult.Where(ap =>
                ap.EntityID == actionPlan.EntityID
                && ap.EntityObjectID == actionPlan.EntityObjectID
                && ap.StartDateID == actionPlan.StartDateID
                ).Count() != 0;

                //اگر برنامه عملیاتی یافت شده که مشخصاتش در لیست موقت موجود نبود را به لیست موقت اضافه می کنیم
                if (!existTempActionPlan)
                {
                    // Converted through ActionPlanMapper.ToTempActionPlan and appended after the
                    // temp items, keeping the input order of the plans. In the match above, C# ==
                    // on nullables treats two nulls as equal, unlike the SQL filter.
                    TempActionPlan tempActionPlan = ActionPlanMapper.ToTempActionPlan(actionPlan);
                    tempActionPlansResult.Add(tempActionPlan);
                }
            }
            // The returned collection is the new list. The caller's collections keep their own
            // membership, though their temp items were changed in place.
            ICollection<TempActionPlan> result = tempActionPlansResult;
            return result;

        }

    }
}
