/*
 * Persists device, location, cost, feedback and token data for the app service, and resolves users
 * and devices from session tokens. Most methods open a short-lived GarratixObjectContext on the
 * shared ConnectionString, read or change rows, save and dispose, so no state is kept between
 * calls. The form, log and installed-app methods instead use raw ADO.NET on a connection string
 * read from configuration. GenerateToken creates the GUID token that ResolveUserID and
 * ResolveDeviceID later look up among DeviceTockens rows flagged IsLast. Edit and insert stamps
 * use a Persian-calendar integer date ID.
 */
using Garratix.BusinessLogic.App;
using Garratix.BusinessLogic.Data;
using Garratix.Common.Utils;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Net.Http;


namespace Garratix.BusinessLogic.App
{
    public partial class AppService : IAppService
    {
        /// <summary>
        /// Each non-null ID is handled on its own, so one call can move several entities to the
        /// same LAT/LANG. IDs that match no row are skipped silently.
        /// </summary>
        public void UpdateEntityPoint(int? DarokhaneAddressID, int? DoctorAddressID, int? DoctorBuildingID, int? HospitalAddressID, int UserID, double LAT, double LANG)
        {
            DateTime now = DateTime.Now;
            PersianCalendar persianCalendar = new PersianCalendar();
            // The year is concatenated with the zero-padded month and day, so month 3 and day 9
            // give a value ending in 0309, and later days always compare as larger integers.
            int CurrentDateID = int.Parse(persianCalendar.GetYear(now) + persianCalendar.GetMonth(now).ToString("00") + persianCalendar.GetDayOfMonth(now).ToString("00"));
            using (GarratixObjectContext db = new GarratixObjectContext(ConnectionString))
            {
                if (DarokhaneAddressID != null)
                {
                    var Row = db.DarokhaneAddresses.Where(a => a.DarokhaneAddressID == DarokhaneAddressID).FirstOrDefault();
                    if (Row != null)
                    {
                        Row.LAT = LAT;
                        Row.LANG = LANG;
                        Row.EditUserID = UserID;
                        Row.EditDateID = CurrentDateID;
                        // Saving inside each branch commits that entity before the next is looked
                        // up, so a failure on a later entity leaves the earlier ones updated.
                        db.SaveChanges();
                    }
                }

                if (DoctorAddressID != null)
                {
                    var Row = db.DoctorAddresses.Where(a => a.DoctorAddressID == DoctorAddressID).FirstOrDefault();
                    if (Row != null)
                    {
                        Row.LAT = LAT;
                        Row.LANG = LANG;
                        Row.EditUserID = UserID;
                        Row.EditDateID = CurrentDateID;
                        db.SaveChanges();
                    }
                }

                if (DoctorBuildingID != null)
                {
                    var Row = db.DoctorBuildings.Where(a => a.DoctorBuildingID == DoctorBuildingID).FirstOrDefault();
                    if (Row != null)
                    {
                        Row.LAT = LAT;
                        Row.LANG = LANG;
                        Row.EditUserID = UserID;
                        Row.EditDateID = CurrentDateID;
                        db.SaveChanges();
                    }
                }

                if (HospitalAddressID != null)
                {
                    var Row = db.HospitalAddresses.Where(a => a.HospitalAddressID == HospitalAddressID).FirstOrDefault();
                    if (Row != null)
                    {
                        Row.LAT = LAT;
                        Row.LANG = LANG;
                        Row.EditUserID = UserID;
                        Row.EditDateID = CurrentDateID;
                        db.SaveChanges();
                    }
                }
            }
        }
        /// <summary>
        /// Inserts a cost record that is active from the start (Status 1), with the caller recorded
        /// as both owner and inserter.
        /// </summary>
        public int CreateCostUser(int CostDateID, int CostID, int Amount,
            int? CalcTypeID, int? LocationID,
            string DESC,
            int UserID)
        {
            DateTime now = DateTime.Now;
            PersianCalendar persianCalendar = new PersianCalendar();
            int CurrentDateID = int.Parse(persianCalendar.GetYear(now) + persianCalendar.GetMonth(now).ToString("00") + persianCalendar.GetDayOfMonth(now).ToString("00"));
            using (GarratixObjectContext db = new GarratixObjectContext(ConnectionString))
            {
                var Row = new Cmn.CostUser
                {
                    CostDateID = CostDateID,
                    CostID = CostID,
                    Amount = Amount,
                    CalcTypeID = CalcTypeID,
                    LocationID = LocationID,
                    DESC = DESC,
                    UserID = UserID,
                    Status = 1,
                    InsertUserID = UserID,
                    InsertDateID = CurrentDateID
                };
                db.CostUsers.AddObject(Row);
                db.SaveChanges();
                // The key is read only after SaveChanges, so a value generated by the store can be
                // present.
                return Row.CostUserID;
            }
        }
        /// <summary>
        /// Overwrites every editable field of an existing cost record and sets Status back to 1.
        /// The edit stamps are updated and the insert stamps are left as they were.
        /// </summary>
        public void ReturnCostUser(int CostUserID, int CostDateID, int CostID, int Amount,
            int? CalcTypeID, int? LocationID,
            string DESC,
            int UserID)
        {
            DateTime now = DateTime.Now;
            PersianCalendar persianCalendar = new PersianCalendar();
            int CurrentDateID = int.Parse(persianCalendar.GetYear(now) + persianCalendar.GetMonth(now).ToString("00") + persianCalendar.GetDayOfMonth(now).ToString("00"));
            using (GarratixObjectContext db = new GarratixObjectContext(ConnectionString))
            {
                // SingleOrDefault throws if more than one row has this CostUserID.
                var Row = db.CostUsers.Where(cu => cu.CostUserID == CostUserID).SingleOrDefault();
                Row.CostDateID = CostDateID;
                Row.CostID = CostID;
                Row.Amount = Amount;
                Row.CalcTypeID = CalcTypeID;
                Row.LocationID = LocationID;
                Row.DESC = DESC;
                Row.Status = 1;
                Row.EditDateID = CurrentDateID;
                Row.EditUserID = UserID;
                
                db.SaveChanges();
            }
        }


        /// <summary>
        /// The answer string goes to the stored procedure unchanged, over the configured connection
        /// rather than the context's ConnectionString.
        /// </summary>
        public void CreateGenericForm(string FormAnswerStr, int UserID)
        {
            string connectionString = ConfigurationManager.ConnectionStrings["TELLEVELConnectionString"].ToString();
            using (SqlConnection sqlConnection = new SqlConnection(connectionString))
            {
                sqlConnection.Open();
                SqlCommand command = new SqlCommand("SP_MW_GenericForm_Ins", sqlConnection);
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.Parameters.Add(new SqlParameter("@UserID", UserID));
                command.Parameters.Add(new SqlParameter("@FormAnswerStr", FormAnswerStr));
                command.ExecuteReader();
            }
        }

        public Version GetGarratixVersion()
        {
            Doctors.GetGarratixVersion getGarratixVersion = Security.Versioning.GetGarratixVersion();
            // Only the Android version number is read, and its string is converted into a
            // comparable Version.
            return CommonHelper.StringToVersion(getGarratixVersion.VersionNo_Android);
        }

        /// <summary>
        /// True only when an active device has this serial number and a DeviceUsers row links that
        /// device to the user.
        /// </summary>
        public bool CheckDeviceUser(int UserID, string SerialNumber)
        {
            using (GarratixObjectContext db = new GarratixObjectContext(ConnectionString))
            {
                int DeviceID = db.Devices.Where(d => d.IsActive == 1 && d.SerialNumber == SerialNumber).Select(d => d.DeviceID).FirstOrDefault();
                // FirstOrDefault on an int projection returns 0 when no active device matches, so
                // 0 means not found.
                if (DeviceID == 0)
                    return false;
                
                return db.DeviceUsers.Any(du => du.DeviceID == DeviceID && du.UserID == UserID);
            }
        }

        /// <summary>
        /// Throws instead of returning a sentinel, so callers must handle the "TokenIsInvalid"
        /// exception when a token is unknown or not the latest.
        /// </summary>
        public int ResolveUserID(string Token)
        {
            using (GarratixObjectContext db = new GarratixObjectContext(ConnectionString))
            {
                // Only a token row flagged IsLast counts.
                var lstUserIDs = db.DeviceTockens.Where(d => d.DeviceTockenID == Token && d.IsLast).Select(d => d.UserID);
                int R = lstUserIDs.FirstOrDefault();
                // 0 is the default for an empty result, so it stands for no matching token.
                if (R == 0)
                    throw new Exception("TokenIsInvalid");
                return R;
            }
        }

        /// <summary>
        /// Returns null rather than throwing. This happens in two cases: no latest token row
        /// carries a serial number, or no device has that serial number. The device's IsActive flag
        /// is not checked here.
        /// </summary>
        public int? ResolveDeviceID(string Token)
        {
            using (GarratixObjectContext db = new GarratixObjectContext(ConnectionString))
            {
                var SerialNumber = db.DeviceTockens.Where(d => d.DeviceTockenID == Token && d.IsLast).Select(d => d.SerialNumber).FirstOrDefault(); ;
                if (SerialNumber == null)
                    return null;

                int DeviceID = db.Devices.Where(d => d.SerialNumber == SerialNumber).Select(d => d.DeviceID).FirstOrDefault();
                if (DeviceID == 0)
                    return null;
                return DeviceID;
            }
        }

        public string GenerateToken(int UserID, string SerialNumber)
        {
            // A new random GUID string serves as the token. The same value is stored and returned,
            // so the client can later present it to ResolveUserID.
            string Token = Guid.NewGuid().ToString();
            using (GarratixObjectContext db = new GarratixObjectContext(ConnectionString))
            {
                // The empty string and 0 are passed unchanged for the procedure's third and fourth
                // parameters, together with the user and serial number.
                db.SP_MW_DeviceTocken_Ins(Token, UserID, "", 0, SerialNumber);
            }
            return Token;
        }

        /// <summary>
        /// Loads every fetch-log row, ordered by UserName and then ActionName.
        /// </summary>
        public List<FetchLog> FetchLogs()
        {
            string connectionString = ConfigurationManager.ConnectionStrings["TELLEVELConnectionString"].ToString();
            List<FetchLog> lst = new List<FetchLog>();
            using (SqlConnection sqlConnection = new SqlConnection(connectionString))
            {
                sqlConnection.Open();
                SqlCommand command = new SqlCommand("SELECT * FROM Tbl_FetchLog ORDER BY UserName, ActionName", sqlConnection);
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        lst.Add(new FetchLog()
                        {
                            UserID = int.Parse(reader["UserID"].ToString()),
                            UserName = reader["UserName"].ToString(),
                            ActionName = reader["ActionName"].ToString(),
                            LogTime = reader["LogTime"].ToString()
                        });
                    }
                }
            }
            return lst;
        }

        /// <summary>
        /// Any failure while opening the connection or running the procedure is caught and dropped,
        /// so reporting apps never raises an error to the caller.
        /// </summary>
        public void ReportInstalledApps(int UserID, int DeviceID, string Apps)
        {
            string connectionString = ConfigurationManager.ConnectionStrings["TELLEVELConnectionString"].ToString();
            using (SqlConnection sqlConnection = new SqlConnection(connectionString))
            {
                try
                {
                    sqlConnection.Open();
                    SqlCommand command = new SqlCommand("SP_MW_DeviceApp_Log", sqlConnection);
                    command.CommandType = System.Data.CommandType.StoredProcedure;
                    command.Parameters.Add(new SqlParameter("@UserID", UserID));
                    command.Parameters.Add(new SqlParameter("@DeviceID", DeviceID));
                    command.Parameters.Add(new SqlParameter("@Apps", Apps));
                    command.ExecuteReader();
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Replaces the device's stored notification token. An unknown DeviceID makes the call do
        /// nothing.
        /// </summary>
        public void SetDeviceFCMToken(int DeviceID, string FCMToken)
        {
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                var Row = db.Devices.Where(d => d.DeviceID == DeviceID).FirstOrDefault();
                if (Row != null)
                {
                    Row.FireBaseTockenNotification = FCMToken;
                    db.SaveChanges();
                }
            }
        }

        /// <summary>
        /// Unlike the other methods here, the date ID comes from the caller instead of the current
        /// Persian date.
        /// </summary>
        public void CreateFeedback(int UserID, string Message, int DateID)
        {
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                var Rec = new Messages.Feedback
                {
                    SendUserID = UserID,
                    Msg = Message,
                    SendDateID = DateID
                };
                db.Feedbacks.AddObject(Rec);
                db.SaveChanges();

            }
        }
    }
}
