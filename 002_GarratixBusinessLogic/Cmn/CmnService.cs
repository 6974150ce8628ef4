/*
 * Gives the application's shared services for holidays, exception logs, map points of doctors,
 * darokhanes and hospitals, device GPS uploads, date helpers and locations. The constructor builds
 * one Entity Framework connection string, and nearly every method opens its own
 * GarratixObjectContext with it, runs a stored procedure or query, and disposes the context.
 * Results are turned into lists inside the using block, because the context is gone once the
 * method returns and deferred queries could no longer run. GPS upload is the exception: it opens a
 * plain SqlClient connection from a separate configuration entry and sends all points as one
 * table-valued parameter. Some writes take the acting user from GarratixContext.Current.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq.Expressions;
using System.Configuration;
using System.Web;
using Garratix.BusinessLogic;
using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Rs;
using Garratix.BusinessLogic.Caching;
using Pattern = System.Data.Objects.SqlClient.SqlFunctions;
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Cmn;
using System.Data.SqlClient;
using Garratix.BusinessLogic.Configuration;

namespace Garratix.BusinessLogic.Cmn
{
    public partial class CmnService : ICmnService
    {
        public List<HolidaysMonth> GetMonthHolidays(int Year, int Month)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // Calling ToList before the using block ends makes sure the procedure's rows are
                // read while the context is still open.
                var res = context.SP_MW_GetHolidaysByMonth(Year, Month);
                return res.ToList();
            }
        }

        public void CreateHoliday(int DateID, string Title, int HolidayType, string LocationIDs)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // The leading flag picks the operation in SP_MW_Holiday_InsDel: false inserts a
                // holiday with the given title, type and location list.
                context.SP_MW_Holiday_InsDel(false, DateID, Title, HolidayType, LocationIDs);
            }
        }

        public void DeleteHoliday(int DateID)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // Passing true deletes by DateID alone, so the title, type and location arguments
                // are sent as null.
                context.SP_MW_Holiday_InsDel(true, DateID, null, null, null);
            }
        }




        private readonly bool CacheEnabled = true;

        /// <summary>
        /// Filled once by the constructor and read by every method that opens a
        /// GarratixObjectContext.
        /// </summary>
        private string ConnectionString = "";


        public CmnService()
        {

            // The EntityClient string wraps the plain SQL Server connection string from
            // GarratixConfig together with the model's csdl, ssdl and msl resources, which
            // ObjectContext needs in order to map entities to tables.
            var connBuilder = new System.Data.EntityClient.EntityConnectionStringBuilder();

            connBuilder.Provider = "System.Data.SqlClient";
            connBuilder.ProviderConnectionString = GarratixConfig.ConnectionString;
            connBuilder.Metadata = "res://*/Data.GarratixModel.csdl|res://*/Data.GarratixModel.ssdl|res://*/Data.GarratixModel.msl";

            ConnectionString = connBuilder.ToString();

            // A new cache object and resource manager are built for each CmnService instance.
            _cacheManager = new AppStaticCache();
            _resourceManager = new ResourceManager();


        }
       
        public List<ExceptionLog> GetAllExceptionLogs()
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // Only logs whose ClassName is exactly "WebServiceCall" or "JavaScriptError" are
                // returned, newest first.
                var logs = context.ExceptionLogs.Where(el => el.ClassName=="WebServiceCall" || el.ClassName=="JavaScriptError")
                    .OrderByDescending(el => el.LogDateTime);
                return logs.ToList();
            }
        }

        /// <summary>
        /// Takes a comma-separated list of log IDs. For example, " 5, x,7," gives 5 and 7: entries
        /// are trimmed, and anything that does not parse as a long is skipped.
        /// </summary>
        public void DeleteExceptionLogs(string ids)
        {
            var idList = new List<long>();
            foreach (var part in (ids ?? string.Empty).Split(','))
            {
                long id;
                if (long.TryParse(part.Trim(), out id))
                    idList.Add(id);
            }
            // An input that is null, empty or has no numeric parts returns before any database
            // work, so an empty IN () clause is never sent.
            if (idList.Count == 0)
                return;

            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // Only numbers parsed as long reach the SQL text, joined with commas, so "5, x,7,"
                // becomes IN(5,7).
                context.ExecuteStoreCommand("DELETE FROM Tbl_ExceptionLog WHERE ExceptionLogID IN(" + string.Join(",", idList) + ")");
            }
        }

        public List<EntityPoints> GetAllEntityPointsByIDs(int EntityID, string EntityObjectIDs)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // EntityObjectIDs is passed to the procedure unchanged as one string, and the
                // procedure splits it.
                var res = context.SP_MW_GetAllEntityPointsByID(EntityID, EntityObjectIDs);
                return res.ToList();
            }
        }


        public List<EntityPoint> GetEntityAddressPoints(int? EntityID, int? EntityObjectID, int? EntityAddressID)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // The procedure takes its arguments in the order entity, address, object, which
                // differs from this method's parameter order. Any of the three may be null.
                var result = context.SP_MW_GetEntityPoints(EntityID, EntityAddressID, EntityObjectID);
                return result.ToList();
            }
        }
        
        public DarokhaneAddress GetDarokhaneAddressById(int darokhaneId)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var darokhaneAddresss = context.DarokhaneAddresses.Where(da => da.DarokhaneID == darokhaneId);

                // Returns null when the darokhane has no address. SingleOrDefault throws if the
                // darokhane has more than one address.
                return darokhaneAddresss.SingleOrDefault();
            }
        }

        public void UpdateDarokhaneAddressPoint(DarokhaneAddress darokhaneAddress)
        {
            // Without braces, the using covers only the single procedure call. The editing user is
            // recorded from the current request context, not from the passed object.
            using (var context = new GarratixObjectContext(ConnectionString))
                context.SP_MW_DarokhaneAddress_Up(
                        darokhaneAddress.DarokhaneAddressID
                        , darokhaneAddress.DarokhaneID
                        , darokhaneAddress.LocationID
                        , darokhaneAddress.Address
                        , darokhaneAddress.PostCode
                        , GarratixContext.Current.User.UserID
                        , darokhaneAddress.LAT
                        , darokhaneAddress.LANG,
                        darokhaneAddress.DarokhaneHospitalTogglingCode,
                        darokhaneAddress.RouteID) ;
        }

        /// <summary>
        /// Sends a batch of device GPS points in one round trip. Every row gets the same server
        /// date ID and server time from the arguments.
        /// </summary>
        public void CreateGpsData(GpsData[] gpsData, int ServerDateID, string ServerTime)
        {
            // The column names and their order here must match the SQL table type that
            // SP_MW_GpsData_Ins accepts, because a table-valued parameter is matched to the table
            // type by column position. The columns are untyped, so SQL Server converts each value
            // when the parameter is read.
            System.Data.DataTable dt = new System.Data.DataTable();
            dt.Columns.Add(new System.Data.DataColumn("DeviceGpsDataID"));
            dt.Columns.Add(new System.Data.DataColumn("DeviceID"));
            dt.Columns.Add(new System.Data.DataColumn("DateID"));
            dt.Columns.Add(new System.Data.DataColumn("LAT"));
            dt.Columns.Add(new System.Data.DataColumn("LANG"));
            dt.Columns.Add(new System.Data.DataColumn("Time"));
            dt.Columns.Add(new System.Data.DataColumn("ServerDateID"));
            dt.Columns.Add(new System.Data.DataColumn("ServerTime"));
            dt.Columns.Add(new System.Data.DataColumn("Speed"));
            dt.Columns.Add(new System.Data.DataColumn("IsSent"));
            dt.Columns.Add(new System.Data.DataColumn("ShouldSent"));
            dt.Columns.Add(new System.Data.DataColumn("CalibrationRate"));
            dt.Columns.Add(new System.Data.DataColumn("PointType"));
            dt.Columns.Add(new System.Data.DataColumn("Accuracy"));
            dt.Columns.Add(new System.Data.DataColumn("Altitude"));
            dt.Columns.Add(new System.Data.DataColumn("Bearing"));
            dt.Columns.Add(new System.Data.DataColumn("Provider"));

            dt.Columns.Add(new System.Data.DataColumn("Address"));
            dt.Columns.Add(new System.Data.DataColumn("City"));
            dt.Columns.Add(new System.Data.DataColumn("State"));
            dt.Columns.Add(new System.Data.DataColumn("Country"));
            dt.Columns.Add(new System.Data.DataColumn("PostalCode"));
            dt.Columns.Add(new System.Data.DataColumn("Phone"));
            dt.Columns.Add(new System.Data.DataColumn("KnownName"));
            dt.Columns.Add(new System.Data.DataColumn("LocationGpsTime"));
            dt.Columns.Add(new System.Data.DataColumn("LocationGpsDateID"));

            // An empty array still sends a table with no rows to the procedure.
            foreach (GpsData item in gpsData)
            {
                System.Data.DataRow row = dt.NewRow();
                row["DeviceGpsDataID"] = item.DeviceGpsDataID;
                row["DeviceID"] = item.DeviceID;
                row["DateID"] = item.DateID;
                row["LAT"] = item.LAT;
                row["LANG"] = item.LANG;
                row["Time"] = item.Time;
                row["ServerDateID"] = ServerDateID;
                row["ServerTime"] = ServerTime;
                row["Speed"] = item.Speed;
                row["IsSent"] = item.IsSent;
                row["ShouldSent"] = item.ShouldSent;
                row["CalibrationRate"] = item.CalibrationRate;
                row["PointType"] = item.PointType;
                row["Accuracy"] = item.Accuracy;
                row["Altitude"] = item.Altitude;
                row["Bearing"] = item.Bearing;
                row["Provider"] = item.Provider;
                row["Address"] = item.Address;
                row["City"] = item.City;
                row["State"] = item.State;
                row["Country"] = item.Country;
                row["PostalCode"] = item.PostalCode;
                row["Phone"] = item.Phone;
                row["KnownName"] = item.KnownName;
                row["LocationGpsTime"] = item.LocationGpsTime;
                row["LocationGpsDateID"] = item.LocationGpsDateID;

                dt.Rows.Add(row);
            }

            // Uses the "TELLEVELConnectionString" entry from the application configuration instead
            // of GarratixConfig, so this entry must exist. If it does not, reading it fails before
            // any connection is opened.
            var connSetting = System.Configuration.ConfigurationManager.ConnectionStrings["TELLEVELConnectionString"];

            var cnn = connSetting.ToString();
            using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(cnn))
            {
                conn.Open();
                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("dbo.SP_MW_GpsData_Ins", conn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                // Marking the parameter Structured makes ADO.NET send the DataTable as a
                // table-valued parameter and not as a scalar value.
                System.Data.SqlClient.SqlParameter tvpParam = cmd.Parameters.AddWithValue("@GPSTableType", dt);
                tvpParam.SqlDbType = System.Data.SqlDbType.Structured;
                cmd.ExecuteNonQuery();
                conn.Close();
            }
            
        }

        public List<GpsData> GetAllGpsDataBySerialAndDate(int deviceId, int dateId,int clocksetId,int pointTypeId)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // ObjectContext turns the {0} to {3} placeholders into SQL parameters, and it maps
                // the result columns to GpsData properties by name.
                var result = context.ExecuteStoreQuery<GpsData>("SP_GetUserGpsPoints @DeviceID={0},@DateID={1},@ClocksetId={2},@pointTypeId={3}", deviceId, dateId, clocksetId, pointTypeId).ToList();
                return result;
            }
        }
        

        public DoctorAddressPoint showAllDoctorAddressTypePoin(int addressTypeId,int entityAddressID)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // The procedure gets the address ID first and the address type second, the reverse
                // of this method's parameters. Only the first row is returned, or null if there
                // are none.
                var result= context.SP_MW_GetPointsALLDoctorAddressByTypeAddressID(entityAddressID, addressTypeId);
                return result.FirstOrDefault();
            }
        }


        public List<GetAllDoctorDarokhanePoints> GetAllDoctorDarokhanePointsByDeviceAndDate(int deviceId, int dateId, string routeIds, int routeStatus, int clocksetId)
        {

            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var result = context.SP_MW_GetAllDoctorDarokhanePoints(deviceId, dateId, routeIds, routeStatus, clocksetId);
                return result.ToList();
            }
        }
        public List<GetAllDoctorDarokhaneVisitPoints> GetAllDoctorDarokhaneVisitPoints(int userId, int dateId, string routeIds, int routeStatus, int clocksetId)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // Here clocksetId goes to the procedure before routeStatus, which differs from
                // this method's parameter order and from the sibling
                // GetAllDoctorDarokhanePointsByDeviceAndDate call.
                var result = context.SP_MW_GetAllDoctorDarokhaneVisitPoints(userId, dateId, routeIds, clocksetId, routeStatus);
                return result.ToList();
            }
        }
        public List<GetAllDoctorDarokhaneMapShowHelp> GetAllDoctorDarokhaneMapShowHelp(int deviceId, int dateId, string routeIds, int ActionPlanStatus, int clocksetId)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // ActionPlanStatus takes the position that routeStatus has in
                // GetAllDoctorDarokhanePointsByDeviceAndDate.
                var result = context.SP_MW_GetAllDoctorDarokhaneMapShowHelp(deviceId, dateId, routeIds, ActionPlanStatus, clocksetId);
                return result.ToList();
            }
        }

        public List<GetAllDoctorDarokhaneVisitItem> GetDoctorDarokhaneVisitInfo(int VisitID,int EntityID)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var result = context.SP_MW_GetAllDoctorDarokhaneVisitItem(VisitID,EntityID);
                return result.ToList();
            }
        }

        public List<PointDoctor> GetPointsDoctorByDoctorId(int doctorId)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var result = context.SP_MW_GetPointsDoctorByDoctorId(doctorId);
                return result.ToList();
            }
        }

        public List<PointDarokhane> GetPointsDarokhaneByDarokhaneId(int darokhaneId)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var result = context.SP_MW_GetPointsDarokhaneByDarokhaneId(darokhaneId);
                return result.ToList();
            }
        }




        public List<PointHospital> GetPointsHospitalByhospitalId(int hospitalId)
        {
             using (var context = new GarratixObjectContext(ConnectionString))
            {
                var result = context.SP_MW_GetPointsHospitalByhospitalId(hospitalId);
                return result.ToList();
            }
        }



        /// <summary>
        /// Uses the server's local clock and a 24-hour "HH:mm:ss" format, for example 14:05:09.
        /// </summary>
        public string GetCurrentTime()
        {
            DateTime currentDateTime = DateTime.Now;
            string strTime = string.Format("{0:HH:mm:ss}", currentDateTime);
            return strTime;
        }
        /// <summary>
        /// Formats an eight-digit yyyymmdd ID with slashes: 12345678 becomes "1234/56/78". Zero
        /// gives an empty string. Any non-zero ID with fewer than eight digits makes Substring
        /// throw.
        /// </summary>
        public string GetDateStrFromDateID(int dateId)
        {
            string strTime = "";
            if (dateId != 0)
            {
                strTime = dateId.ToString().Substring(0, 4) + "/" + dateId.ToString().Substring(4, 2) + "/" + dateId.ToString().Substring(6, 2);
            }
            return strTime;
        }
        /// <summary>
        /// Turns a DateTime into a yyyymmdd integer on the Persian (Shamsi) calendar, the same
        /// shape that GetDateStrFromDateID formats.
        /// </summary>
        public int GetShamsiDateIDFromDateTime(DateTime dateTime)
        {

            System.Globalization.PersianCalendar pc = new System.Globalization.PersianCalendar();
            DateTime gregorianDate = new DateTime();
            // Formatting the date as a short date and parsing it back drops the time of day. This
            // depends on the current culture being able to parse its own short-date output.
            gregorianDate = DateTime.Parse(dateTime.ToShortDateString());
            // Month and day are padded to two digits, so month 7 and day 3 become "07" and "03". A
            // four-digit year followed by them forms eight digits that fit in an int.
            string solarYear = pc.GetYear(gregorianDate).ToString().PadLeft(2, '0');
            string solarMonth = pc.GetMonth(gregorianDate).ToString().PadLeft(2, '0');
            string solarDay = pc.GetDayOfMonth(gregorianDate).ToString().PadLeft(2, '0');
            string dateId = string.Format("{0}{1}{2}", solarYear, solarMonth, solarDay);
            return int.Parse(dateId);
        }

        public string GetTimeFromDateTime(DateTime dateTime)
        {
            string strTime = string.Format("{0:HH:mm:ss}", dateTime);
            return strTime;
        }


        public List<CmnList> GetAllYear()
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {

                // SqlFunctions.StringConvert runs in SQL and returns a right-aligned, space-padded
                // string, so Trim is needed before Distinct and sorting. The years are sorted as
                // text, newest first.
                var result = context.Dates.Select(d => new CmnList
                {
                    ID = Pattern.StringConvert((double)d.PYear).Trim()
                }).Distinct().OrderByDescending(a => a.ID).ToList();

                // Name can only be copied after the query has run, because it is set in memory
                // from the already trimmed ID.
                foreach (var l in result)
                    l.Name = l.ID.ToString();

                return result;
            }
        }

        public List<CmnList> GetAllPMonth()
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // Each month ID that appears in the Dates table is paired with its name from
                // PMonths, and Distinct merges the many days of the same month into one entry.
                // Sorting uses the string form of the ID.
                var result = context.Dates.Join(context.PMonths, d => d.PMonthID, p => p.PMonthID, (d, p) => new CmnList
                {
                    ID = Pattern.StringConvert((double)d.PMonthID).Trim(),
                    Name = p.PMonthName
                }).Distinct().OrderBy(a => a.ID).ToList();

                return result;
            }
        }

        public int GetDiffBetween2Dates(int date1, int date2)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // Runs the database scalar function ufn_GetAmountOfDiffDate with the two IDs as
                // parameters. Single throws unless exactly one value comes back.
                var result = context.ExecuteStoreQuery<int>("select dbo.ufn_GetAmountOfDiffDate({0},{1})", date1, date2).Single();
                return result;
            }
        }

        
        public List<LocationCode> GetLocationByCode(string Codes)
        {

            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // The code string and the current user's ID go to the procedure together, so the
                // result depends on who is calling.
                var loc = context.SP_MW_GetLocationByCode(Codes, GarratixContext.Current.User.UserID);
                return loc.ToList();

            }
        }

        public List<Location> GetAllCities()
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // Only active locations whose Code is 4 are listed, sorted by name.
                var cities = context.Locations.Where(l => l.IsActive == true && l.Code == 4);
                return cities.OrderBy(l => l.Name).ToList();
            }
        }

        /// <summary>
        /// Returns the new LocationID, or -1 when the capital check below finds more than one
        /// capital. The ParentCode argument is never used as passed: it is always replaced by the
        /// parent's stored Code.
        /// </summary>
        public int CreateLocation(string Name, int? ParentID, bool IsActive, bool IsCapital, int ParentCode)
        {

            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // When no location has this ParentID, or the parent's Code is null, ParentCode
                // becomes 0, so the city branch below is skipped.
                if (!context.Locations.Where(p => p.LocationID == ParentID).Select(p => p.Code).FirstOrDefault().HasValue)
                {
                    ParentCode = 0;
                }
                else
                {
                    ParentCode = context.Locations.Where(p => p.LocationID == ParentID).Select(p => p.Code).FirstOrDefault().Value;
                }

                // A null ParentID also passes this test, since null is not equal to 2.
                if (ParentID != 2)
                {
                    // Finds the parent's active children. The first child's ParentTreeCode is then
                    // used to find capital locations whose TreeCode it contains.
                    var OstanQuery = context.Locations.Where(d => d.IsActive == true && d.ParentID == ParentID);

                    var capital = context.Locations.Where(f => f.IsCapital == true && OstanQuery.FirstOrDefault().ParentTreeCode.Contains(f.TreeCode));

                    // More than one matching capital stops the insert and returns -1 without
                    // writing anything.
                    if (capital.Count() > 1) return -1;

                    // A parent whose Code is 2 goes through the city procedure, which returns the
                    // new ID through its output parameter.
                    if (ParentCode == 2)
                    {
                        ObjectParameter CityLocationID = new ObjectParameter("LocationID", typeof(int));
                        context.SP_MW_Location_City_Ins(Name, ParentID, IsActive, IsCapital, GarratixContext.Current.User.UserID, CityLocationID);
                        return (int)CityLocationID.Value;
                    }
                }

                // Every other case, including ParentID 2, uses the general insert. The
                // ObjectParameter receives the new ID once the procedure has finished.
                ObjectParameter LocationID = new ObjectParameter("LocationID", typeof(int));
                context.SP_MW_Location_Ins(Name, ParentID, IsActive, IsCapital, GarratixContext.Current.User.UserID, LocationID);
                return (int)LocationID.Value;
            }


        }
    }
}
