/*
 * Loads per-user data for an app client: one user's permission row, that user's double-visit rows,
 * every action plan type, and the active tours the user is assigned to. UserPermissions uses a
 * hand-written SQL query through ADO.NET. The other three methods run LINQ queries through
 * GarratixObjectContext, built from the ConnectionString field. Each method opens and releases its
 * own connection, so no call order is required between them.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Garratix.BusinessLogic.Configuration;
using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Profile;
using Dapper;
using Garratix.BusinessLogic.Tours;
namespace Garratix.BusinessLogic.App
{
    public partial class AppService : IAppService
    {
        /// <summary>
        /// Read once when the service is constructed and used only by the LINQ-based methods;
        /// UserPermissions reads the configuration value directly.
        /// </summary>
        private string ConnectionString = GarratixConfig.ConnectionString;

        /// <summary>
        /// Returns a list holding at most one element: a row for the user gives one UserPermission,
        /// no row gives an empty list. ActiveFraudDetection is computed in SQL as the user's flag
        /// bitwise-ANDed with the inverse of DeactivateFraudDetection from the first Tbl_Config
        /// row. With user flag 1 and config flag 0, ~0 is 1 and 1 &amp; 1 gives true. With config
        /// flag 1, ~1 is 0 and the result is false whatever the user flag is.
        /// </summary>
        public List<UserPermission> UserPermissions(int UserID)
        {
            SqlConnection cnn = new SqlConnection(GarratixConfig.ConnectionString);
            var sqlCmd = new SqlCommand
            {
                CommandText = 
                @"Select 
                                                        up.UserPermissionID,
                                                        up.UserID,
                                                        up.CanChangeCustomerPosition,
                                                        up.CanSetVisitOutOfRange,
                                                        up.VisitRange,
                                                        up.UserJoinDateID,
                                                        up.UserImage,
                                                        up.UserLAT,
                                                        up.UserLANG,
                                                        up.ActionPlanRangeID,
                                                        up.VisitPerFingerPrint,
                                                        up.PostCode,
                                                        up.Doctor_Access_Favorite,
                                                        up.Darokhane_Access_Favorite,
                                                        up.ActiveFraudDetection & (select top 1  ~DeactivateFraudDetection 	from Tbl_Config ) as ActiveFraudDetection
                                                        from Tbl_UserPermission up where up.UserID = @UserID",
                Connection = cnn,
                CommandType = System.Data.CommandType.Text
            };
            // The user id is sent as a parameter rather than concatenated into the SQL text.
            sqlCmd.Parameters.AddWithValue("@UserID", UserID);

            List<UserPermission> UserPer = new List<UserPermission>();
            // The finally block closes the connection whether reading succeeds or throws; any
            // exception still propagates to the caller.
            try
            {
                cnn.Open();
                SqlDataReader rd = sqlCmd.ExecuteReader();
                int i = 0;
                // Only the first row is read, so i stays 0 and any further rows for the same user
                // are ignored.
                if (rd.Read())
                {
                    UserPer.Add(new UserPermission());
                    UserPer[i].UserPermissionID = Convert.ToInt32(rd["UserPermissionID"]);
                    UserPer[i].UserID = Convert.ToInt32(rd["UserID"]);
                    UserPer[i].CanChangeCustomerPosition = Convert.ToBoolean(rd["CanChangeCustomerPosition"]);
                    UserPer[i].CanSetVisitOutOfRange = Convert.ToBoolean(rd["CanSetVisitOutOfRange"]);
                    // Nullable columns are checked against DBNull and mapped to null; the boolean
                    // and id columns are converted directly and expect a value.
                    if (rd["VisitRange"] == System.DBNull.Value)
                        UserPer[i].VisitRange = null;
                    else
                        UserPer[i].VisitRange = Convert.ToInt32(rd["VisitRange"]);
                    if (rd["UserJoinDateID"] == System.DBNull.Value)
                        UserPer[i].UserJoinDateID = null;
                    else
                        UserPer[i].UserJoinDateID = Convert.ToInt32(rd["UserJoinDateID"]);
                    if (rd["UserLAT"] == System.DBNull.Value)
                        UserPer[i].UserLAT = null;
                    else
                        UserPer[i].UserLAT = Convert.ToDouble(rd["UserLAT"]);
                    if (rd["UserLANG"] == System.DBNull.Value)
                        UserPer[i].UserLANG = null;
                    else
                        UserPer[i].UserLANG = Convert.ToDouble(rd["UserLANG"]);
                    if (rd["ActionPlanRangeID"] == System.DBNull.Value)
                        UserPer[i].ActionPlanRangeID = null;
                    else
                        UserPer[i].ActionPlanRangeID = Convert.ToInt32(rd["ActionPlanRangeID"]);
                    // Convert.ToString turns a DBNull image or post code into an empty string, not
                    // null.
                    UserPer[i].UserImage = Convert.ToString(rd["UserImage"]);
                    UserPer[i].VisitPerFingerPrint = Convert.ToBoolean(rd["VisitPerFingerPrint"]);
                    UserPer[i].PostCode = Convert.ToString(rd["PostCode"]);
                    UserPer[i].Doctor_Access_Favorite = Convert.ToBoolean(rd["Doctor_Access_Favorite"]);
                    UserPer[i].Darokhane_Access_Favorite = Convert.ToBoolean(rd["Darokhane_Access_Favorite"]); 
                    // Reads the computed column from the query, not the stored
                    // ActiveFraudDetection value.
                    UserPer[i].ActiveFraudDetection = Convert.ToBoolean(rd["ActiveFraudDetection"]);

                }



            }
            finally
            {
                cnn.Close();
            }
            return UserPer;
        }

        /// <summary>
        /// Returns every double-visit row for the user, in no specified order. ToList runs inside
        /// the using block so the query executes before the context is disposed.
        /// </summary>
        public List<UserDoubleVisit> UserDoubleVisits(int UserID)
        {
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                return (from udv in db.UserDoubleVisits
                        where udv.UserID == UserID
                        select udv).ToList();
            }
        }

        /// <summary>
        /// Returns all action plan types unfiltered, materialised before the context is disposed.
        /// </summary>
        public List<ActionPlanType> ActionPlanTypes()
        {
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                return (from ac in db.ActionPlanTypes
                        select ac).ToList();
            }
        }

        /// <summary>
        /// Groups TourConfigs by TourID to find each tour's highest TourVersionId, joins those
        /// groups to Tours, and keeps active tours that have a TourPackUsers row for this user. For
        /// example, config rows for tour 5 with versions 2 and 7 yield LatestTourVersionID 7. A
        /// tour with no TourConfigs rows is dropped by the inner join.
        /// </summary>
        public List<TourData> Tours(int UserID)
        {
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                return ( from log in db.TourConfigs
                        group log by log.TourID into logGroup
                        select new
                        {
                            TourID = logGroup.Key,
                            LatestTourVersionID = logGroup.Max(log => log.TourVersionId)
                        } into latestVersion
                        join tour in db.Tours on latestVersion.TourID equals tour.TourID
                        where tour.IsActive &&
                              db.TourPackUsers.Any(tpu => tpu.TourID == latestVersion.TourID && tpu.UserID == UserID)
                        select new TourData
                        {
                            // Carries the highest version found for the tour; the remaining fields
                            // are copied from the Tours row.
                            TourVersionID = latestVersion.LatestTourVersionID,
                            TourID = tour.TourID,
                            Name = tour.Name,
                            StartDateID = tour.StartDateID,
                            EndDateID = tour.EndDateID,
                            TourDesc = tour.TourDesc,
                            AccLevel = tour.AccLevel,
                            IsActive = tour.IsActive,
                            WorkDayNum = tour.WorkDayNum,
                            HaveDocElmiVisit = tour.HaveDocElmiVisit,
                            HaveDocPubVisit = tour.HaveDocPubVisit,
                            HaveDaroElmiVisit = tour.HaveDaroElmiVisit,
                            HaveDaroPubVisit = tour.HaveDaroPubVisit,
                            InsertDateID = tour.InsertDateID,
                            InsertUserID = tour.InsertUserID,
                            EditDateID = tour.EditDateID,
                            EditUserID = tour.EditUserID,
                            IsOverDraftEnabled = tour.IsOverDraftEnabled
                        }).ToList();
            }
        }
    }
}
