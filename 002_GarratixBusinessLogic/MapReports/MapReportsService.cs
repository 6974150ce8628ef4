/*
 * Reads map report data in two ways. GetUserInFieldData and GetForooshStats open a plain
 * SqlConnection from the TELLEVELConnectionString configuration entry, run a stored procedure and
 * copy each row into UserInFieldData or ForooshStat. GetAllDeviceByUser instead queries the Entity
 * Framework model through the entity connection string built once in the constructor. That string
 * is the only state shared between calls, and each call opens and disposes its own connection or
 * context, so the methods can be called in any order.
 */
using System.Collections.Generic;
using Garratix.BusinessLogic.Data;
using System.Data.EntityClient;
using System.Linq;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Configuration;
using System.Data.SqlClient;
using System.Configuration;


namespace Garratix.BusinessLogic.MapReports
{
    public class MapReportsService : IMapReportsService
    {
        /// <summary>
        /// Entity connection string, set once by the constructor and read only by
        /// GetAllDeviceByUser. The two stored procedure methods read their own connection string
        /// from configuration instead.
        /// </summary>
        private string ConnectionString = "";
       
        public MapReportsService()
        {
            // Wraps GarratixConfig.ConnectionString with the SqlClient provider and the
            // GarratixModel csdl, ssdl and msl resources, so that GarratixObjectContext can load
            // its conceptual, storage and mapping models.
            var entityBuilder = new EntityConnectionStringBuilder
            {
                Provider = "System.Data.SqlClient",
                ProviderConnectionString = GarratixConfig.ConnectionString,
                Metadata = "res://*/Data.GarratixModel.csdl|res://*/Data.GarratixModel.ssdl|res://*/Data.GarratixModel.msl"
            };

            this.ConnectionString = entityBuilder.ToString();


        }


        /// <summary>
        /// Runs SP_MW_GetUserInFieldData for one device and date and returns one UserInFieldData
        /// per result row, in the order the procedure yields them. A procedure that returns no rows
        /// gives an empty list, not null.
        /// </summary>
        public List<UserInFieldData> GetUserInFieldData(int DeviceID, int DateID, int MinimumInterval, int ActionPlanClockSetID)
        {
            // Requires a connection string named TELLEVELConnectionString in the application
            // configuration; the lookup happens on every call rather than once in the constructor.
            string _connectionString = ConfigurationManager.ConnectionStrings["TELLEVELConnectionString"].ToString();
            List<UserInFieldData> result = new List<UserInFieldData>();

            using (SqlConnection nwConnection = new SqlConnection(_connectionString))
            {
                nwConnection.Open();
                SqlCommand command = new SqlCommand("SP_MW_GetUserInFieldData", nwConnection);
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.Parameters.Add(new SqlParameter("@DeviceID", DeviceID));
                command.Parameters.Add(new SqlParameter("@DateID", DateID));
                command.Parameters.Add(new SqlParameter("@MinimumInterval", MinimumInterval));
                command.Parameters.Add(new SqlParameter("@ActionPlanClockSetID", ActionPlanClockSetID));

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Every column is read through ToString and then parsed, so StopType, LAT
                        // and LANG must be non-null: DBNull becomes an empty string, and int.Parse
                        // or double.Parse then throws FormatException. Only EntityID and Planned
                        // are checked for DBNull and become null, and text columns holding DBNull
                        // come out as empty strings.
                        result.Add(new UserInFieldData()
                        {
                            StopType = int.Parse(reader["StopType"].ToString()),
                            LAT = double.Parse(reader["LAT"].ToString()),
                            LANG = double.Parse(reader["LANG"].ToString()),
                            StartTime = reader["StartTime"].ToString(),
                            EndTime = reader["EndTime"].ToString(),
                            StopTime = reader["StopTime"].ToString(),
                            EntityID = reader["EntityID"] == System.DBNull.Value ? (int?)null : int.Parse(reader["EntityID"].ToString()),
                            Name = reader["Name"].ToString(),
                            Address = reader["Address"].ToString(),
                            Planned = reader["Planned"] == System.DBNull.Value ? (int?)null : int.Parse(reader["Planned"].ToString())
                        });

                    }
                }

            }
            return result;
        }

        /// <summary>
        /// Runs SP_MW_GetForooshStats over a date range and returns one point with an integer
        /// weight per row. LocationIDs is sent to the procedure as a single unchanged string.
        /// </summary>
        public List<ForooshStat> GetForooshStats(int FromDateID, int ToDateID, string LocationIDs)
        {
            string _connectionString = ConfigurationManager.ConnectionStrings["TELLEVELConnectionString"].ToString();
            List<ForooshStat> result = new List<ForooshStat>();

            using (SqlConnection nwConnection = new SqlConnection(_connectionString))
            {
                nwConnection.Open();
                SqlCommand command = new SqlCommand("SP_MW_GetForooshStats", nwConnection);
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.Parameters.Add(new SqlParameter("@FromDateID", FromDateID));
                command.Parameters.Add(new SqlParameter("@ToDateID", ToDateID));
                command.Parameters.Add(new SqlParameter("@LocationIDs", LocationIDs));


                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // LAT, LANG and Weight are all parsed without a DBNull check, so a null in
                        // any of them makes the whole call throw and no partial list is returned.
                        result.Add(new ForooshStat()
                        {
                            LAT = double.Parse(reader["LAT"].ToString()),
                            LANG = double.Parse(reader["LANG"].ToString()),
                            Weight = int.Parse(reader["Weight"].ToString())
                        });

                    }
                }

            }
            return result;
        }

        /// <summary>
        /// Returns the devices with IsActive equal to 1 that have at least one DeviceUsers row for
        /// the given user. Because the match uses Any, a device linked to the user by several rows
        /// still appears once.
        /// </summary>
        public List<Device> GetAllDeviceByUser(int UserID)
        {
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                // ToList runs the query inside the using block; returning the query without
                // running it would leave it bound to a context that is already disposed.
                return  db.Devices.Where(d =>
                        db.DeviceUsers.Any(du => (du.DeviceID == d.DeviceID) && du.UserID == UserID)
                        && d.IsActive == 1).ToList();
            }
        }
    }

    /// <summary>
    /// One weighted point, filled row by row by GetForooshStats.
    /// </summary>
    public class ForooshStat
    {
        public double LAT { get; set; }
        public double LANG { get; set; }
        public int Weight { get; set; }
    }

    /// <summary>
    /// One row of SP_MW_GetUserInFieldData. StartTime, EndTime and StopTime keep the text form of
    /// whatever the procedure returns, and EntityID and Planned are null when the column is DBNull.
    /// </summary>
    public class UserInFieldData
    {
        public int StopType { get; set; }
        public double LAT { get; set; }
        public double LANG { get; set; }
        public string StartTime { get; set; }
        public string EndTime { get; set; }
        public string StopTime { get; set; }
        public int? EntityID { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public int? Planned { get; set; }
    }
}
