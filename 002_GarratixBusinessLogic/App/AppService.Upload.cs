/*
 * Serves an app client's data needs: lookup tables for visit frequencies, doctor and darokhane
 * searches, GPS point uploads, tabular reports, action plans, visit recording and favorites. Calls
 * go down one of two paths. Most methods open a GarratixObjectContext with the class's
 * ConnectionString and call a mapped procedure or entity set. The GPS upload and the four reports
 * open a raw SqlConnection from the "TELLEVELConnectionString" configuration entry. Each method
 * opens and disposes its own context or connection, so nothing is shared between calls except
 * those connection strings.
 */
using System;
using System.Data;
using System.Linq;
using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Darokhanes;
using System.Data.Objects;
using System.Data.SqlClient;
using System.Collections.Generic;
using Garratix.Common.Utils;
using System.Globalization;
using System.Configuration;

namespace Garratix.BusinessLogic.App
{
    public partial class AppService : IAppService
    {
        /// <summary>
        /// Returns only the rows for the given user whose IsLast flag is true. An unknown user
        /// gives an empty list.
        /// </summary>
        public List<DarokhaneVisitFrequencyCalc> DarokhaneVisitFrequencyCalcs(int UserID)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // The query is deferred. ToList below runs it while the context is still open;
                // returning the query itself would fail once the using block disposes the context.
                var list = context.DarokhaneVisitFrequencyCalcs.Where(f => f.UserID == UserID && f.IsLast == true);

                return list.ToList();
            }
        }

        /// <summary>
        /// Loads the whole detail set with no filter. The identity Select adds nothing, and ToList
        /// materializes the rows before the context is disposed. An empty table yields an empty
        /// list.
        /// </summary>
        public List<DoctorVisitFrequencyDetail> DoctorVisitFrequencyDetail()
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var obj = context.DoctorVisitFrequencyDetails.Select(c => c);
                return obj.ToList();
            }
        }

        /// <summary>
        /// Same unfiltered full load as the doctor variant, over the darokhane detail set.
        /// </summary>
        public List<DarokhaneVisitFrequencyDetail> DarokhaneVisitFrequencyDetail()
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var obj = context.DarokhaneVisitFrequencyDetail.Select(c => c);
                return obj.ToList();
            }
        }

        /// <summary>
        /// Unfiltered full load of the doctor visit-frequency set, materialized inside the using
        /// block.
        /// </summary>
        public List<DoctorVisitFrequency> DoctorVisitFrequency()
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var obj = context.DoctorVisitFrequencies.Select(c => c);
                return obj.ToList();
            }
        }


        /// <summary>
        /// Unfiltered full load of the darokhane visit-frequency set, materialized inside the using
        /// block.
        /// </summary>
        public List<DarokhaneVisitFrequency> DarokhaneVisitFrequency()
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var obj = context.DarokhaneVisitFrequencies.Select(c => c);
                return obj.ToList();
            }
        }

        /// <summary>
        /// Sends every point in one database round trip by packing them into a DataTable that is
        /// passed as a table-valued parameter. ServerDateID, ServerTime and UserID are stamped
        /// identically on every row.
        /// </summary>
        public void CreateGpsPoint(GPSPoint[] points, int UserID, int ServerDateID, string ServerTime)
        {
            DataTable dtGps = new DataTable();
            // Columns are matched to the procedure's table type by position, so this order must
            // stay aligned with that type. Columns are created without a DataType, so they default
            // to string and every value is stored as text.
            dtGps.Columns.AddRange(new DataColumn[] {
                        new DataColumn("DeviceGpsDataID"),
                        new DataColumn("DeviceID"),
                        new DataColumn("DateID"),
                        new DataColumn("LAT"),  
                        new DataColumn("LANG"),  
                        new DataColumn("Time"),
                        new DataColumn("ServerDateID"),
                        new DataColumn("ServerTime"),
                        new DataColumn("Speed"),  
                        new DataColumn("IsSent"),
                        new DataColumn("ShouldSent"),
                        new DataColumn("CalibrationRate"),  
                        new DataColumn("PointType"),
                        new DataColumn("Accuracy"),
                        new DataColumn("Altitude"),
                        new DataColumn("Bearing"),
                        new DataColumn("Provider"),
                        new DataColumn("Address"),
                        new DataColumn("City"),
                        new DataColumn("State"),
                        new DataColumn("Country"),
                        new DataColumn("PostalCode"),
                        new DataColumn("Phone"),
                        new DataColumn("KnownName"),
                        new DataColumn("LocationGpsTime"),
                        new DataColumn("LocationGpsDateID"),
						new DataColumn("UserID"),
						new DataColumn("Mock"),
                        new DataColumn("PointType_Display_DfnID"),
                        });
            // Numbers rows within this call only, restarting at 1 each time; three points get 1, 2
            // and 3.
            int DeviceGpsDataID = 1;
            foreach (GPSPoint p in points)
            {
                DataRow dr = dtGps.NewRow();
                dr["DeviceGpsDataID"] = DeviceGpsDataID++;
                dr["DeviceID"] = p.DeviceID;
                dr["DateID"] = p.DateID;
                // Uses the invariant culture so the decimal separator is always a dot whatever the
                // server culture, with 20 digits after it. Latitude 35.7 therefore becomes "35.7"
                // followed by further digits up to 20 places.
                dr["LAT"] = String.Format(CultureInfo.InvariantCulture, "{0:F20}", p.latitude);
                dr["LANG"] = String.Format(CultureInfo.InvariantCulture, "{0:F20}", p.longitude);
                dr["Time"] = p.Time;
                dr["ServerDateID"] = ServerDateID;
                dr["ServerTime"] = ServerTime;
                dr["Speed"] = String.Format(CultureInfo.InvariantCulture, "{0:F20}", p.speed);
                // These columns are never filled from the incoming point and are always written as
                // null here.
                dr["IsSent"] = null;
                // ShouldSent and CalibrationRate are fixed at 0 for every uploaded point.
                dr["ShouldSent"] = 0;
                dr["CalibrationRate"] = 0;
                dr["PointType"] = p.PointType;
                // Accuracy and altitude get the same invariant 20-place formatting as the
                // coordinates. Speed above is also formatted this way.
                dr["Accuracy"] = String.Format(CultureInfo.InvariantCulture, "{0:F20}", p.accuracy);
                dr["Altitude"] = String.Format(CultureInfo.InvariantCulture, "{0:F20}", p.altitude);
                dr["Bearing"] = null;
                dr["Provider"] = p.provider;
                dr["Address"] = null;
                dr["City"] = null;
                dr["State"] = null;
                dr["Country"] = null;
                dr["PostalCode"] = null;
                dr["Phone"] = null;
                dr["KnownName"] = null;
                dr["LocationGpsTime"] = null;
                dr["LocationGpsDateID"] = null;
                dr["UserID"] = UserID;
                // Mock and the display definition ID are copied straight from the point.
                dr["Mock"] = p.Mock;
                dr["PointType_Display_DfnID"] = p.PointType_Display_DfnID;
                dtGps.Rows.Add(dr);
            }

            // Reads a named configuration connection string rather than the context's
            // ConnectionString. If the entry is missing, the indexer returns null and ToString
            // throws before any database work.
            string connStr = System.Configuration.ConfigurationManager.ConnectionStrings["TELLEVELConnectionString"].ToString();
            using (SqlConnection conn = new SqlConnection(connStr))
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand("dbo.SP_MW_GpsData_Ins", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                // The whole table is bound to one parameter. An empty points array still calls the
                // procedure, with a table of zero rows.
                SqlParameter Devices = cmd.Parameters.AddWithValue("@GPSTableType", dtGps);
                // Marks the parameter as Structured so SqlClient sends the DataTable as a
                // table-valued parameter.
                Devices.SqlDbType = System.Data.SqlDbType.Structured;
                cmd.ExecuteNonQuery();
                conn.Close();
            }


        }

        /// <summary>
        /// Hands every filter to the search procedure. Note that userID is passed last, although it
        /// is fifth in this method's signature.
        /// </summary>
        public List<DoctorSearch_Tab> SearchDoctors(string name, string nezam, string skillName, string address, int userID, int? locationID, int? departmentID, int? nemaiandeID, string code_DepartmentGrade, int resultCount)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var data = context.SP_MW_DoctorSearch_Tab(name, nezam, skillName, address, locationID, departmentID, nemaiandeID, code_DepartmentGrade, userID);
                // Keeps only the first resultCount rows, in the order the procedure returns them.
                // A resultCount of 0 or less gives an empty list.
                var result = data.Take(resultCount).ToList();
                return result;
            }
        }

        /// <summary>
        /// Same pattern as SearchDoctors but without the nezam and skill filters. userID again
        /// moves to the last argument.
        /// </summary>
        public List<DarokhaneSearch_Tab> SearchDarokhanes(string name, string address, int userID, int? locationID, int? departmentID, int? nemaiandeID, string code_DepartmentGrade, int resultCount)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var data = context.SP_MW_DarokhaneSearch_Tab(name, address, locationID, departmentID, nemaiandeID, code_DepartmentGrade, userID);
                // The row cap behaves as in SearchDoctors: first resultCount rows, and an empty
                // list for zero or negative counts.
                var result = data.Take(resultCount).ToList();

                return result;
            }
        }

        public List<Dictionary<string, object>> VisitReport(int UserID, int FromDateID, int ToDateID)
        {
            List<Dictionary<string, object>> result = new List<Dictionary<string, object>>();
            string connStr = System.Configuration.ConfigurationManager.ConnectionStrings["TELLEVELConnectionString"].ToString();
            using (SqlConnection conn = new SqlConnection(connStr))
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand("SP_MW_AppVisitReport", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@UserID", UserID));
                cmd.Parameters.Add(new SqlParameter("@FromDate", FromDateID));
                cmd.Parameters.Add(new SqlParameter("@ToDate", ToDateID));
                // The reader is disposed before the result is returned, and the connection is
                // disposed right after.
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var row = new Dictionary<string, object>();
                        // Walks every column of the current row. For a row with columns VisitID
                        // and Name, the dictionary holds those two keys in that order.
                        for (int c = 0; c < reader.FieldCount; c++)
                        {
                            string name = reader.GetName(c);
                            // The value is fetched by name, so with duplicate column names it
                            // returns the first match. The Add on the next line then throws
                            // ArgumentException on the repeated key. SQL NULLs stay as
                            // DBNull.Value rather than null.
                            object value = reader[name];
                            row.Add(name, value);
                        }
                        result.Add(row);
                    }
                }
                // Returns an empty list when the procedure produces no rows.
                return result;
            }
        }

        /// <summary>
        /// Same row-to-dictionary pattern and parameters as VisitReport, against the action plan
        /// report procedure.
        /// </summary>
        public List<Dictionary<string, object>> ActionPlanReport(int UserID, int FromDateID, int ToDateID)
        {
            List<Dictionary<string, object>> result = new List<Dictionary<string, object>>();
            string connStr = System.Configuration.ConfigurationManager.ConnectionStrings["TELLEVELConnectionString"].ToString();
            using (SqlConnection conn = new SqlConnection(connStr))
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand("SP_MW_AppActionPlanReport", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@UserID", UserID));
                cmd.Parameters.Add(new SqlParameter("@FromDate", FromDateID));
                cmd.Parameters.Add(new SqlParameter("@ToDate", ToDateID));
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var row = new Dictionary<string, object>();
                        // Copies each column by name. Duplicate names make the Add throw, and
                        // NULLs arrive as DBNull.Value.
                        for (int c = 0; c < reader.FieldCount; c++)
                        {
                            string name = reader.GetName(c);
                            object value = reader[name];
                            row.Add(name, value);
                        }
                        result.Add(row);
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Same row-to-dictionary pattern and parameters as VisitReport, against the user cost
        /// report procedure.
        /// </summary>
        public List<Dictionary<string, object>> CostUserReport(int UserID, int FromDateID, int ToDateID)
        {
            List<Dictionary<string, object>> result = new List<Dictionary<string, object>>();
            string connStr = System.Configuration.ConfigurationManager.ConnectionStrings["TELLEVELConnectionString"].ToString();
            using (SqlConnection conn = new SqlConnection(connStr))
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand("SP_MW_AppCostUserReport", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@UserID", UserID));
                cmd.Parameters.Add(new SqlParameter("@FromDate", FromDateID));
                cmd.Parameters.Add(new SqlParameter("@ToDate", ToDateID));
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var row = new Dictionary<string, object>();
                        // Copies each column by name, with the same duplicate-name and DBNull
                        // rules as the other reports.
                        for (int c = 0; c < reader.FieldCount; c++)
                        {
                            string name = reader.GetName(c);
                            object value = reader[name];
                            row.Add(name, value);
                        }
                        result.Add(row);
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Same row-to-dictionary pattern and parameters as VisitReport, against the dashboard
        /// report procedure.
        /// </summary>
        public List<Dictionary<string, object>> DashboardReport(int UserID, int FromDateID, int ToDateID)
        {
            List<Dictionary<string, object>> result = new List<Dictionary<string, object>>();
            string connStr = System.Configuration.ConfigurationManager.ConnectionStrings["TELLEVELConnectionString"].ToString();
            using (SqlConnection conn = new SqlConnection(connStr))
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand("SP_MW_AppDashboardReport", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@UserID", UserID));
                cmd.Parameters.Add(new SqlParameter("@FromDate", FromDateID));
                cmd.Parameters.Add(new SqlParameter("@ToDate", ToDateID));
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var row = new Dictionary<string, object>();
                        // Copies each column by name, with the same duplicate-name and DBNull
                        // rules as the other reports.
                        for (int c = 0; c < reader.FieldCount; c++)
                        {
                            string name = reader.GetName(c);
                            object value = reader[name];
                            row.Add(name, value);
                        }
                        result.Add(row);
                    }
                }
                return result;
            }
        }



        /// <summary>
        /// Inserts an action plan through a procedure and returns the new ID that the procedure
        /// writes into an output parameter.
        /// </summary>
        public int CreateActionPlan(int UserID, byte? EntityID, int? EntityObjectID, int StartDateID, byte ActionPlanClockSetID, int ActionPlanTypeID, string Description, int? CallTypeID, string StartTime, string EndTime, int? ActionPlanDeviceTypeID)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // The output parameter must be created before the call, because the procedure
                // fills it in.
                ObjectParameter ActionPlanID = new ObjectParameter("ActionPlanID", typeof(int));

                // The coalesce widens the byte? EntityID to int?. A null stays null, and 5 becomes
                // 5.
                context.SP_APP_ActionPlan_Ins(UserID, ActionPlanTypeID, StartDateID, ActionPlanClockSetID, EntityID ?? (int?)null, EntityObjectID, Description, CallTypeID, StartTime, EndTime, ActionPlanDeviceTypeID, ActionPlanID);

                // Reads the ID the procedure set. If the output came back as DBNull, this cast
                // throws InvalidCastException.
                return (int)ActionPlanID.Value;
            }
        }

        /// <summary>
        /// Deletes an action plan only when no visit has been recorded against it.
        /// </summary>
        public void DeleteActionPlan(int UserID, int ActionPlanID)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // Single throws if no plan has this ID.
                var val = context.ActionPlans.Where(p => p.ActionPlanID == ActionPlanID).Single();

                // The Persian message tells the user that deletion is not possible because a visit
                // has been registered.
                if (val.EntityVisitID != null)
                    throw new Exception("حذف این برنامه اجرایی به علت ثبت ویزیت امکان پذیر نیست");

                // The procedure receives the plan ID as a string.
                context.SP_MW_ActionPlan_Del(UserID, ActionPlanID.ToString());
            }
        }

        /// <summary>
        /// Records a doctor visit through a procedure and returns the new visit ID from its output
        /// parameter. The client start and end times are converted with CalenderHelper before they
        /// are stored.
        /// </summary>
        public int CreateDoctorVisit(int UserID, int DoctorID, int VisitDateID, string VisitAddress, int SkillID, string VisitDesc
                                    , double LAT, double LANG, int TourID, int TourVisitSubTourID, int? TourVisitPackNum, int LocationID, int ClientDateID
                                    , string ClientStartTime, string ClientEndTime, int? HospitalID, int? DoctorBuildingID, bool IsMissedCall
                                    , string TourVisitProductsStr, string TourVisitProductIDsStr, string TourVisitPubProductsStr, string TourVisitPubProductIDsStr, string InvoiceStr
                                    , string ProductAdoptionStr, string ProductGradeStr, string DepartmentGradeStr, int? CallTypeID, byte? ClockSetID
                                    , int? DoubleNemaiandeID, int? VisitImportance, int? ActionPlanID, int? VisitDeviceTypeID
                                    , string FormAnswerStr, double? AddressLAT, double? AddressLANG, int TourVersionID, string PubProductOverDraftStr)
        {
            // The times must match "HH:mm:ss" exactly in 24-hour form: "09:05:00" parses, while
            // "9:05" throws FormatException.
            DateTime con_ClientStartTime = DateTime.ParseExact(ClientStartTime, "HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture, DateTimeStyles.None);
            DateTime con_ClientEndTime = DateTime.ParseExact(ClientEndTime, "HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture, DateTimeStyles.None);

            // Keeps only the time of day and places it on today's date, so the conversion below
            // gets a full date-time.
            con_ClientStartTime = System.DateTime.Today.Add(con_ClientStartTime.TimeOfDay);
            con_ClientEndTime = System.DateTime.Today.Add(con_ClientEndTime.TimeOfDay);

            // Both ends go through the same helper so start and end stay consistent.
            DateTime con_ClientStartTime_Utc = CalenderHelper.ConvertTehranTimeToGMT(con_ClientStartTime);
            DateTime con_ClientEndTime_Utc = CalenderHelper.ConvertTehranTimeToGMT(con_ClientEndTime);

            // Only the time of day is kept after conversion. Any date shift the conversion causes
            // is dropped.
            string str_ClientStartTime_UTC = con_ClientStartTime_Utc.ToString("HH:mm:ss");
            string str_ClientEndTime_UTC = con_ClientEndTime_Utc.ToString("HH:mm:ss");

            using (var context = new GarratixObjectContext(ConnectionString))
            {
                ObjectParameter DoctorVisitID = new ObjectParameter("DoctorVisitID", typeof(int));

                // Arguments are positional and must match the procedure's parameter order. UserID
                // appears twice. The literals and the server-side time string built from
                // DateTime.Now are passed as they stand, and the output parameter goes last.
                context.SP_MW_DoctorVisit_Ins(DoctorID, VisitAddress, HospitalID, DoctorBuildingID, SkillID, IsMissedCall, CallTypeID, ClockSetID
                                              , LocationID, UserID, VisitDateID, String.Format("{0:HH:mm:ss}", DateTime.Now)
                                              , DoubleNemaiandeID, VisitImportance, TourID, TourVisitSubTourID, false, VisitDesc, ActionPlanID
                                              , UserID, 1, TourVisitPackNum
                                              , TourVisitProductsStr, TourVisitPubProductsStr, InvoiceStr, 0
                                              , TourVisitProductIDsStr, TourVisitPubProductIDsStr, ProductAdoptionStr, ProductGradeStr, DepartmentGradeStr
                                              , LAT, LANG, ClientDateID, str_ClientStartTime_UTC, str_ClientEndTime_UTC
                                              , VisitDeviceTypeID, null, FormAnswerStr, AddressLAT,AddressLANG,TourVersionID, PubProductOverDraftStr,
                                          DoctorVisitID);

                // Returns the ID written by the procedure. A DBNull output makes this cast throw.
                return (int)DoctorVisitID.Value;
            }
        }

        /// <summary>
        /// Records a darokhane visit along the same path as CreateDoctorVisit. It adds invoice,
        /// payment, orderer and delivery fields and drops the hospital, building, skill and
        /// product-grade ones.
        /// </summary>
        public int CreateDarokhaneVisit(int UserID, int DarokhaneID, int VisitDateID, string VisitAddress, string VisitDesc
                                        , double LAT, double LANG, int TourID, int TourVisitSubTourID, int? TourVisitPackNum, int LocationID, int ClientDateID
                                        , string ClientStartTime, string ClientEndTime, bool IsMissedCall
                                        , string TourVisitProductsStr, string TourVisitProductIDsStr, string TourVisitPubProductsStr, string TourVisitPubProductIDsStr
                                        , string ProductAdoptionStr, string DepartmentGradeStr, int? CallTypeID, byte? ClockSetID
                                        , int? DoubleNemaiandeID, int? VisitImportance, int? ActionPlanID, int? VisitDeviceTypeID
                                        , string FormAnswerStr, string InvoiceStr, int? CauseNoInvoiceDfnID, string InvoiceDesc
                                        , int? PaymentTypeDfnID, string OrdererName, string DeliveryDays, string DeliveryTime_From, string DeliveryTime_To
                                        , double? AddressLAT, double? AddressLANG, int tourVersionID, string pubProductOverDraftStr)
        {
            // Same strict "HH:mm:ss" parsing as the doctor visit. Malformed input throws
            // FormatException before any database call.
            DateTime con_ClientStartTime = DateTime.ParseExact(ClientStartTime, "HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture, DateTimeStyles.None);
            DateTime con_ClientEndTime = DateTime.ParseExact(ClientEndTime, "HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture, DateTimeStyles.None);

            // Places the parsed times on today's date before the conversion.
            con_ClientStartTime = System.DateTime.Today.Add(con_ClientStartTime.TimeOfDay);
            con_ClientEndTime = System.DateTime.Today.Add(con_ClientEndTime.TimeOfDay);

            // The converted times are reduced to "HH:mm:ss" strings just below.
            DateTime con_ClientStartTime_Utc = CalenderHelper.ConvertTehranTimeToGMT(con_ClientStartTime);
            DateTime con_ClientEndTime_Utc = CalenderHelper.ConvertTehranTimeToGMT(con_ClientEndTime);

            string str_ClientStartTime_UTC = con_ClientStartTime_Utc.ToString("HH:mm:ss");
            string str_ClientEndTime_UTC = con_ClientEndTime_Utc.ToString("HH:mm:ss");

            using (var context = new GarratixObjectContext(ConnectionString))
            {
                ObjectParameter DarokhaneVisitID = new ObjectParameter("DarokhaneVisitID", typeof(int));

                // Positional call whose order must track the procedure's parameters. The literal
                // in the position after the second UserID differs from the doctor visit's, and the
                // output parameter comes last.
                context.SP_MW_DarokhaneVisit_Ins(DarokhaneID, VisitAddress, IsMissedCall, CallTypeID, ClockSetID
                                              , LocationID, UserID, VisitDateID, String.Format("{0:HH:mm:ss}", DateTime.Now)
                                              , DoubleNemaiandeID, VisitImportance, TourID, TourVisitSubTourID, false, VisitDesc, ActionPlanID
                                              , UserID, 3, TourVisitPackNum
                                              , TourVisitProductsStr, TourVisitPubProductsStr, InvoiceStr, CauseNoInvoiceDfnID
                                              , InvoiceDesc, PaymentTypeDfnID
                                              , OrdererName, DeliveryDays, DeliveryTime_From, DeliveryTime_To, ProductAdoptionStr, 0
                                              , TourVisitProductIDsStr, TourVisitPubProductIDsStr, DepartmentGradeStr
                                              , LAT, LANG, ClientDateID, str_ClientStartTime_UTC, str_ClientEndTime_UTC
                                              , VisitDeviceTypeID
                                                  , null
                                                  , FormAnswerStr
                                                  , AddressLAT
                                                  , AddressLANG
                                                  , tourVersionID
                                                  , pubProductOverDraftStr
                                                  , DarokhaneVisitID);


                // Returns the new darokhane visit ID set by the procedure.
                return (int)DarokhaneVisitID.Value;
            }
        }

        /// <summary>
        /// The procedure takes UserID first, the reverse of this method's parameter order, so
        /// callers and the call must not be swapped.
        /// </summary>
        public void CreateFavoriteDarokhane(int DarokhaneID, int UserID)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                context.SP_MW_FavoriteDarokhane_Ins(UserID, DarokhaneID);
            }
        }

        /// <summary>
        /// As with darokhanes, UserID is passed before DoctorID to the procedure.
        /// </summary>
        public void CreateFavoriteDoctor(int DoctorID, int UserID)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                context.SP_MW_FavoriteDoctor_Ins(UserID, DoctorID);
            }
        }

        /// <summary>
        /// Removes the favorite through a procedure, again passing UserID first.
        /// </summary>
        public void DeleteFavoriteDarokhane(int DarokhaneID, int UserID)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                context.SP_MW_FavoriteDarokhane_Del(UserID, DarokhaneID);
            }
        }

        /// <summary>
        /// Removes the doctor favorite, with UserID ahead of DoctorID in the procedure call.
        /// </summary>
        public void DeleteFavoriteDoctor(int DoctorID, int UserID)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                context.SP_MW_FavoriteDoctor_Del(UserID, DoctorID);
            }
        }
    }
}
