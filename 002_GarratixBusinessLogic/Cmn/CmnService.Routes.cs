/*
 * Wraps stored procedures and entity queries for bonus products, routes and their user
 * assignments, action plans and several lookup tables. Each method opens its own
 * GarratixObjectContext on ConnectionString and disposes it before returning, so calls share no
 * state apart from the current user, which is read from GarratixContext.Current for the audit
 * parameters. The search methods pass a start index and a record count to a procedure, read the
 * rows into a list, then read a total-count output parameter to build a PagedList.
 * CreateActionPlansPlural uses a plain SqlConnection and a table-valued parameter on a separately
 * configured connection string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using Garratix.BusinessLogic.Profile;
using Garratix.BusinessLogic.Doctors;
using Garratix.Common;
using Garratix.BusinessLogic.Data;

namespace Garratix.BusinessLogic.Cmn
{
    public partial class CmnService : ICmnService
    {
        /// <summary>
        /// Writes every field of an existing bonus product through SP_MW_BonusProduct_Up; the
        /// editing user is taken from GarratixContext.Current rather than from the caller, so a
        /// call made without a current user throws when that chain is dereferenced.
        /// </summary>
        public void UpdateBonusProduct(int BonusProductID, string Name, int FromDateID, int ToDateID, string Description,
                                       bool IsActive, int ProductID, int RivalProductID)
        {
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                // A null Name or Description is replaced by DBNull.Value because an SqlParameter
                // whose Value is null is not sent at all, and the procedure would then report a
                // missing argument instead of receiving SQL NULL.
                ctx.ExecuteStoreCommand("EXEC SP_MW_BonusProduct_Up @BonusProductID, @Name, @FromDateID, @ToDateID, @Description, @IsActive, @EditUserID, @ProductID, @RivalProductID",
                    new SqlParameter("@BonusProductID", BonusProductID),
                    new SqlParameter("@Name", (object)Name ?? DBNull.Value),
                    new SqlParameter("@FromDateID", FromDateID),
                    new SqlParameter("@ToDateID", ToDateID),
                    new SqlParameter("@Description", (object)Description ?? DBNull.Value),
                    new SqlParameter("@IsActive", IsActive),
                    new SqlParameter("@EditUserID", GarratixContext.Current.User.UserID),
                    new SqlParameter("@ProductID", ProductID),
                    new SqlParameter("@RivalProductID", RivalProductID));
            }
        }
        public void DeleteBonusProduct(int BonusProductID)
        {
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                ctx.ExecuteStoreCommand("EXEC SP_MW_BonusProduct_Del @BonusProductID",
                    new SqlParameter("@BonusProductID", BonusProductID));
            }
        }

        public PagedList<BonusProductSearch> BonusProductSearch(string Name, string FromDate, string ToDate,
                                                               string Description, int IsActive, int ProductID, int RivalProductID,
                                                               int StartIndex, int RecordNum)
        {
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                // Declared BigInt to match the procedure's output; its value is only filled in
                // once all result rows have been read, which is why it is read after ToList.
                SqlParameter TotalCount = new SqlParameter("@TotalCount", SqlDbType.BigInt);
                TotalCount.Direction = ParameterDirection.Output;
                List<BonusProductSearch> Details = ctx.ExecuteStoreQuery<BonusProductSearch>("EXEC SP_MW_BonusProduct_Search @Name, @FromDateID, @ToDateID, @Description, @IsActive, @ProductID, @RivalProductID, @StartIndex, @RecordNum, @TotalCount OUT",
                    new SqlParameter("@Name", (object)Name ?? DBNull.Value),
                    new SqlParameter("@FromDateID", (object)FromDate ?? DBNull.Value),
                    new SqlParameter("@ToDateID", (object)ToDate ?? DBNull.Value),
                    new SqlParameter("@Description", (object)Description ?? DBNull.Value),
                    new SqlParameter("@IsActive", IsActive),
                    new SqlParameter("@ProductID", ProductID),
                    new SqlParameter("@RivalProductID", RivalProductID),
                    new SqlParameter("@StartIndex", StartIndex),
                    new SqlParameter("@RecordNum", RecordNum),
                    TotalCount).ToList<BonusProductSearch>();

                // If the procedure leaves the output unset, Value is DBNull and this cast throws
                // InvalidCastException.
                long RetVal = (long)TotalCount.Value;

                return new PagedList<BonusProductSearch>(Details, StartIndex, RecordNum, (int)RetVal);
            }
        }
        #region Route Methods

        /// <summary>
        /// Inserts a route and returns the new RouteID, which the procedure reports through an
        /// output parameter; the current user is recorded as the creator.
        /// </summary>
        public int CreateRoute(string Name, int isActive)
        {
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                // Typed as int so the value returned by the function import can be unboxed
                // directly on the return line.
                ObjectParameter RouteID = new ObjectParameter("RouteID", typeof(int));

                ctx.SP_MW_Route_Ins(Name, GarratixContext.Current.User.UserID, isActive, RouteID);
                return (int)RouteID.Value;
            }
        }
        /// <summary>
        /// Updates a route's name and active flag, recording the current user as editor.
        /// </summary>
        public void updateRoute(int routeId, string Name, int isActive)
        {
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                ctx.SP_MW_Route_Up(routeId, Name, GarratixContext.Current.User.UserID, isActive);
            }
        }
        /// <summary>
        /// Deletes a route through its procedure, passing the current user along with the route ID.
        /// </summary>
        public void DeleteRoute(int routeId)
        {
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                ctx.SP_MW_Route_Del(routeId, GarratixContext.Current.User.UserID);
            }
        }
        /// <summary>
        /// Deletes a single user-to-route assignment by its UserRouteID, again passing the current
        /// user.
        /// </summary>
        public void DeleteRouteAsign(int UserRouteID)
        {
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                ctx.SP_MW_UserRoute_Del(UserRouteID, GarratixContext.Current.User.UserID);
            }
        }
        /// <summary>
        /// DoctorIDs and DarokhaneIDs are passed through as single strings, so their format is
        /// whatever SP_MW_Route_Search parses.
        /// </summary>
        public PagedList<RouteSearch> SearchRoute(string Name, string DoctorIDs, string DarokhaneIDs, int IsActive, int StartIndex, int RecordNum)
        {
            ObjectParameter TotalCount = new ObjectParameter("TotalCount", typeof(int));

            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                // Entity Framework only sets the TotalCount output after the ObjectResult has been
                // fully enumerated, so ToList must run before TotalCount.Value is read.
                ObjectResult<RouteSearch> Result = ctx.SP_MW_Route_Search(Name, DoctorIDs, DarokhaneIDs, IsActive, StartIndex, RecordNum, TotalCount);
                List<RouteSearch> lstRoute = Result.ToList();
                PagedList<RouteSearch> RetVal = new PagedList<RouteSearch>(lstRoute, StartIndex, RecordNum, (int)TotalCount.Value);
                return RetVal;
            }

        }
        /// <summary>
        /// Same paging pattern as SearchRoute, filtering assignments by route, user, access type
        /// and schedule values given as strings.
        /// </summary>
        public PagedList<UserRouteSearch> SearchRouteAsign(string RouteIDs, string UserIDs, int AccessTypeDfnID, string WeekOfMonthDfnIDs, string DayOfWeekDfnIDs, string DayOfMonths, int StartIndex, int RecordNum)
        {
            ObjectParameter TotalCount = new ObjectParameter("TotalCount", typeof(int));

            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                ObjectResult<UserRouteSearch> Result = ctx.SP_MW_UserRoute_Search(RouteIDs, UserIDs, AccessTypeDfnID, WeekOfMonthDfnIDs, DayOfWeekDfnIDs, DayOfMonths, StartIndex, RecordNum, TotalCount);
                List<UserRouteSearch> lstRoute = Result.ToList();
                PagedList<UserRouteSearch> RetVal = new PagedList<UserRouteSearch>(lstRoute, StartIndex, RecordNum, (int)TotalCount.Value);
                return RetVal;
            }

        }
        /// <summary>
        /// Returns null when no route has this ID; the entity is materialized before the context is
        /// disposed.
        /// </summary>
        public Route GetRouteById(int routeId)
        {
            using (GarratixObjectContext ctx = new GarratixObjectContext(ConnectionString))
            {
                IQueryable<Route> query = ctx.Routes.Where(r => r.RouteID == routeId);
                Route RetVal = query.FirstOrDefault();

                return RetVal;
            }
        }
        /// <summary>
        /// Returns null when no assignment has this ID.
        /// </summary>
        public UserRoute GetUserRouteById(int UserRouteID)
        {
            using (GarratixObjectContext ctx = new GarratixObjectContext(ConnectionString))
            {
                IQueryable<UserRoute> query = ctx.UserRoutes.Where(ur => ur.UserRouteID == UserRouteID);
                UserRoute RetVal = query.FirstOrDefault();

                return RetVal;
            }
        }
        /// <summary>
        /// Returns an empty list when the assignment has no detail rows.
        /// </summary>
        public List<UserRouteDetail> GetUserRouteDetailsById(int UserRouteID)
        {
            using (GarratixObjectContext ctx = new GarratixObjectContext(ConnectionString))
            {
                IQueryable<UserRouteDetail> query = ctx.UserRouteDetails.Where(urd => urd.UserRouteID == UserRouteID);
                List<UserRouteDetail> RetVal = query.ToList();

                return RetVal;
            }
        }

        /// <summary>
        /// Returns every route, ordered by Name.
        /// </summary>
        public List<Route> GetAllRouts()
        {
            using (GarratixObjectContext ctx = new GarratixObjectContext(ConnectionString))
            {
                IQueryable<Route> query = ctx.Routes.OrderBy(r => r.Name);
                List<Route> RetVal = query.ToList();

                return RetVal;
            }
        }
        #endregion Route Methods


        /// <summary>
        /// Returns the doctor and darokhane rows the procedure computes for one user between two
        /// date IDs.
        /// </summary>
        public List<DoctorDarokhaneCalcRoute> GetUserRouteGenericActionPlans(int UserID, int StartDateID, int EndDateID)
        {
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                ObjectResult<DoctorDarokhaneCalcRoute> Result = ctx.SP_MW_Get_Doctor_Darokhane_CalcRoute(UserID, StartDateID, EndDateID);
                return Result.ToList();
            }
        }

        /// <summary>
        /// Sends many action plans in one procedure call by packing them into a table-valued
        /// parameter; an empty array still runs the procedure with a zero-row table.
        /// </summary>
        public void CreateActionPlansPlural(ActionPlanPlural[] ActionPlansPlural)
        {
            // Reads the connection string named TELLEVELConnectionString from configuration
            // instead of the ConnectionString used by the other methods.
            string conn = System.Configuration.ConfigurationManager.ConnectionStrings["TELLEVELConnectionString"].ToString();
            System.Data.DataTable tblActionPlanPlural = new System.Data.DataTable();
            // Column names and order must match the table type behind @ActionPlanTableType; no
            // DataType is given, so each column defaults to string and every assigned value is
            // stored in its string form.
            tblActionPlanPlural.Columns.AddRange(new System.Data.DataColumn[] { 
                new DataColumn("ActionPlanTypeID"), 
                new DataColumn("ActionPlanClockSetID"), 
                new DataColumn("StartDateID"), 
                new DataColumn("ToDateID"), 
                new DataColumn("EntityID"), 
                new DataColumn("EntityObjectID"), 
                new DataColumn("Pri"), 
                new DataColumn("NemaiandeID"), 
                new DataColumn("RecommendUserID"), 
                new DataColumn("IsConfirmed"), 
                new DataColumn("IsActive"), 
                new DataColumn("CallTypeID"), 
                new DataColumn("ActionPlanStatusDfnID"), 
                new DataColumn("InsertDateID"), 
                new DataColumn("InsertUserID")});
            foreach (var actionPlanPlural in ActionPlansPlural)
            {
                var newRow = tblActionPlanPlural.NewRow();
                newRow["ActionPlanTypeID"] = actionPlanPlural.ActionPlanTypeID;
                newRow["ActionPlanClockSetID"] = actionPlanPlural.ActionPlanClockSetID;
                newRow["StartDateID"] = actionPlanPlural.StartDateID;
                newRow["ToDateID"] = actionPlanPlural.ToDateID;
                newRow["EntityID"] = actionPlanPlural.EntityID;
                newRow["EntityObjectID"] = actionPlanPlural.EntityObjectID;
                newRow["Pri"] = actionPlanPlural.Pri;
                newRow["NemaiandeID"] = actionPlanPlural.NemaiandeID;
                newRow["RecommendUserID"] = actionPlanPlural.RecommendUserID;
                newRow["IsConfirmed"] = actionPlanPlural.IsConfirmed;
                newRow["IsActive"] = actionPlanPlural.IsActive;
                newRow["CallTypeID"] = actionPlanPlural.CallTypeID;
                newRow["ActionPlanStatusDfnID"] = actionPlanPlural.ActionPlanStatusDfnID;
                newRow["InsertDateID"] = actionPlanPlural.InsertDateID;
                newRow["InsertUserID"] = actionPlanPlural.InsertUserID;
                tblActionPlanPlural.Rows.Add(newRow);
            }
            string connectionString = conn;
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();
                SqlCommand Command = new SqlCommand("dbo.SP_MW_ActionPlan_Plural_Ins", connection);
                Command.CommandType = System.Data.CommandType.StoredProcedure;
                // Structured marks the DataTable as a table-valued parameter rather than letting
                // AddWithValue infer a type.
                SqlParameter box = Command.Parameters.AddWithValue("@ActionPlanTableType", tblActionPlanPlural);
                box.SqlDbType = SqlDbType.Structured;
                Command.ExecuteNonQuery();
                connection.Close();
            }
        }

        /// <summary>
        /// Executes the procedure name as command text and maps the first column of each row to a
        /// string.
        /// </summary>
        public List<string> CheckServerStatus()
        {
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                return ctx.ExecuteStoreQuery<string>("SP_MW_CheckServerStatus").ToList();
            }
        }

        /// <summary>
        /// Looks up the DfnID of the definition whose ValNum equals the status code and whose
        /// parent is parentID; the byte is widened to int? to compare with the nullable columns.
        /// </summary>
        public int GetTourStatusTypeByValNum(byte StatusTypeDfnID, int parentID)
        {
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                var query = ctx.Definitions
                .Where(def =>
                               def.ValNum == (int?)StatusTypeDfnID &&
                               def.ParentDfnID == (int?)parentID
                )
                .Select(def => def.DfnID);
                // Single throws when no definition matches or more than one does, so each (ValNum,
                // parent) pair must be unique and present.
                return Convert.ToInt32(query.Single());
            }
        }


        /// <summary>
        /// Returns all warehouses of the given type, or an empty list.
        /// </summary>
        public List<Garratix.BusinessLogic.Doctors.Anbar> GetAnbarByAnbarTypeID(int AnbarTypeID)
        {
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                var query = ctx.Anbars.Where(
                               def => def.AnbarTypeID == AnbarTypeID
                            );
                return query.ToList<Garratix.BusinessLogic.Doctors.Anbar>();
            }
        }

        /// <summary>
        /// Returns all sections belonging to one warehouse, or an empty list.
        /// </summary>
        public List<Garratix.BusinessLogic.Doctors.AnbarGhesmat> GetAnbarGhesmatByAnbarID(int AnbarID)
        {
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                var query = ctx.AnbarGhesmats.Where(
                               def => def.AnbarID == AnbarID
                            );
                return query.ToList<Garratix.BusinessLogic.Doctors.AnbarGhesmat>();
            }

        }

        /// <summary>
        /// Passes the name filter and the optional start and end date IDs straight to
        /// SP_MW_GetHamayeshTree and returns its rows as tree nodes.
        /// </summary>
        public List<HamayeshTreeNode> GetHamayesh_Resource(string Name, int? StartDateID, int? EndDateID)
        {
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                var query = ctx.SP_MW_GetHamayeshTree(Name, StartDateID, EndDateID);
                return query.ToList();
            }
        }

        /// <summary>
        /// Returns every tour segmentation row without filtering or ordering.
        /// </summary>
        public List<TourSegmentation> GetTourSegmentations()
        {
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                IQueryable<TourSegmentation> query = ctx.TourSegmentations.Select(seg => seg);

                return query.ToList<TourSegmentation>();
            }
        }

    }
}
