/*
 * Builds the offline data set of a user's favourite pharmacies, writes back clock-set changes to
 * action plans, and inserts temporary action plans. GetPharmacyInfosOffline loads each related
 * table in a batch query keyed by the pharmacy ids and then joins the rows in memory, one result
 * per pharmacy. UpdateActionPlan loads only plans owned by the caller, edits them and saves once.
 * CreateTempActionPlan uses plain ADO.NET with a connection string read from configuration and
 * returns the id the stored procedure reports.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Garratix.BusinessLogic.ActionPlans;
using Dapper;
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Doctors;
using Garratix.Common.Utils;

namespace Garratix.BusinessLogic.App
{
    public partial class AppService : IAppService
    {
        /// <summary>
        /// Returns one PharmacyWeeklyPlanOffline per pharmacy from FavoriteDarokhaneOfUser, or an
        /// empty list when there are none; the database is queried a fixed number of times,
        /// whatever the pharmacy count.
        /// </summary>
        public ICollection<PharmacyWeeklyPlanOffline> GetPharmacyInfosOffline(int currentUserId)
        {
            // Every query below ends in ToList, so the per-pharmacy projection runs on in-memory
            // lists and does not need the context, which is disposed when the method returns.
            using var context = new GarratixObjectContext(ConnectionString);

            var pharmacies = FavoriteDarokhaneOfUser(currentUserId);
            // All grades are loaded; a pharmacy whose GradeID matches none gets an empty Grade
            // string.
            var grades = context.Grades.ToList();
            var pharmaciesIds = pharmacies.Select(ph => ph.DarokhaneID).ToList();

            var darokhaneAddresses = context.DarokhaneAddresses
                .Where(da => pharmaciesIds.Contains(da.DarokhaneID)).ToList();
            var darokhaneHospitals = context.DarokhaneHospitals
                .Where(dh => pharmaciesIds.Contains(dh.DarokhaneID)).ToList();

            var addresses = context.DarokhaneAddresses
                .Where(da => pharmaciesIds.Contains(da.DarokhaneID)).ToList();
            var hospitals = context.DarokhaneHospitals
                .Where(dh => pharmaciesIds.Contains(dh.DarokhaneID)).ToList();
            // Hospital ids come from the pharmacy-hospital links, and they drive the hospital and
            // hospital-address queries.
            var hospitalsIds = hospitals.Select(dh => dh.HospitalID).ToList();
            var hospitalDetails = context.Hospitals.Where(h => hospitalsIds.Contains(h.HospitalID)).ToList();

            var hospitalAddresses = context.HospitalAddresses.Where(ha => hospitalsIds.Contains(ha.HospitalID))
                .ToList();
            var addressIds = addresses.Select(a => a.LocationID).ToList();
            var hospitalAddressIds = hospitalAddresses.Select(a => a.LocationID).ToList();
            // One query fetches the locations of both pharmacy addresses and hospital addresses,
            // so later lookups can search a single list.
            var locationDetails = context.Locations.Where(l => addressIds.Contains(l.LocationID) ||
                                                                 hospitalAddressIds.Contains(l.LocationID) ).ToList();
            
            // The window is two weeks back from local now; for example, run on the 20th it starts
            // on the 6th. It is converted by CalenderHelper into the format that StartDateID is
            // compared against below.
            var twoWeekBeforeDate = DateTime.Now.AddDays(-14);
            var dateOffset = CalenderHelper.GetShamsiGarratixFormat(twoWeekBeforeDate);

            // Keeps only active plans with EntityID 1 that belong to the current user and start on
            // or after the window start.
            var actionPlans = context.ActionPlans.Where(ap =>
                ap.EntityID == 1 && pharmaciesIds.Contains((int) ap.EntityObjectID) &&
                ap.IsActive && ap.StartDateID >= dateOffset && ap.NemaiandeID == currentUserId
            ).ToList();
            var actionPlansStartDates = actionPlans.Select(ap => ap.StartDateID).ToList();


            // Only rows marked IsLast for this user whose LastVisitDateID equals the start date of
            // one of the loaded plans are fetched.
            var frequencyCalcs = context.DarokhaneVisitFrequencyCalcs.Where(f =>
                actionPlansStartDates.Contains(f.LastVisitDateID) &&
                f.UserID == currentUserId && f.IsLast==true
            ).ToList();

            // Pharmacy order follows the list from FavoriteDarokhaneOfUser.
            var pharmacyWeeklyPlan = pharmacies.Select(ph =>
                new PharmacyWeeklyPlanOffline()
                {
                    EntityID = 1,
                    EntityObjectID = ph.DarokhaneID,
                    DisplayName = ph.Name,
                    AddressCount = darokhaneAddresses.Count(r => r.DarokhaneID == ph.DarokhaneID),
                    Grade = grades.Where(g => g.GradeID == ph.GradeID).FirstOrDefault()?.Name ?? string.Empty,
                    ActionPlans = actionPlans.Where(ap => ap.EntityObjectID == ph.DarokhaneID).ToList(),
                    Addresses = darokhaneAddresses.Where(da => da.DarokhaneID == ph.DarokhaneID).Select(a => new AddressInfo
                    {
                        Address = a.Address,
                        TreeCode = locationDetails.FirstOrDefault(l => l.LocationID == a.LocationID)?.TreeCode
                    }).ToList(),
                    Location = darokhaneAddresses.Where(da => da.DarokhaneID == ph.DarokhaneID).Select(a =>
                        new LocationInfo
                        {
                            Address = locationDetails.FirstOrDefault(l => l.LocationID == a.LocationID)?.LocationText,
                            TreeCode = locationDetails.FirstOrDefault(l => l.LocationID == a.LocationID)?.TreeCode
                        }).Distinct().ToList(),
                    Hospitals = darokhaneHospitals.Where(dh => dh.DarokhaneID == ph.DarokhaneID).Select(h =>
                        new HospitalInfo
                        {
                            HospitalID = h.HospitalID,
                            Name = hospitalDetails.FirstOrDefault(hd => hd.HospitalID == h.HospitalID)?.Name,
                            Address = hospitalAddresses.FirstOrDefault(ha => ha.HospitalID == h.HospitalID)?.Address,
                            TreeCode = locationDetails.FirstOrDefault(l => 
                                l.LocationID == hospitalAddresses.FirstOrDefault(ha => ha.HospitalID == h.HospitalID)
                                    ?.LocationID)?.TreeCode
                        }).ToList(),
                    FrequencyCalcs = frequencyCalcs.Where(f =>
                            actionPlans.Where(ap => ap.EntityObjectID == ph.DarokhaneID)
                                .Select(ap => ap.StartDateID)
                                .Contains(f.LastVisitDateID))
                        .Select(f => new PharmacyFrequencyCalcInfo()
                        {
                            DarokhaneVisitFrequencyCalcID = f.DarokhaneVisitFrequencyCalcID,
                            Error_LastDate = f.Error_LastDate,
                            Lost_LastDate = f.Lost_LastDate,
                            Ok_LastDate = f.Ok_LastDate,
                            ResultDfnID = f.ResultDfnID,
                            Warning_LastDate = f.Warning_LastDate
                        }).ToList()

                }).ToList();

            return pharmacyWeeklyPlan;
        }

        /// <summary>
        /// Sets ActionPlanClockSetID for each requested plan. Ids that are unknown or belong to
        /// another user find no loaded plan and are skipped without error. If an id appears twice,
        /// the later entry wins because the loop assigns in list order.
        /// </summary>
        public void UpdateActionPlan(int currentUserId,List<UpdateActionPlan> updateActionPlans)
        {
            using var context = new GarratixObjectContext(ConnectionString);
            var actionPlanIds = updateActionPlans.Select(a => a.ActionPlanId).ToList();
            // The ownership check sits in the query, so the loop can only ever touch the caller's
            // plans.
            var actionPlans = context.ActionPlans.Where(ap =>
                actionPlanIds.Contains(ap.ActionPlanID) && ap.NemaiandeID == currentUserId).ToList();
            foreach (var update in updateActionPlans)
            {
                var actionPlan = actionPlans.FirstOrDefault(ap => ap.ActionPlanID == update.ActionPlanId);
                if (actionPlan != null)
                {
                    actionPlan.ActionPlanClockSetID = update.clockSetId;
                }
            }

            // One SaveChanges writes every change, after the loop has applied them all.
            context.SaveChanges();
        }

        /// <summary>
        /// Inserts a temporary action plan through a stored procedure and returns the new
        /// ActionPlanID. It uses the TELLEVELConnectionString entry, not ConnectionString.
        /// </summary>
        public int CreateTempActionPlan(int UserID, byte? EntityID, int? EntityObjectID, int StartDateID,
            byte ActionPlanClockSetID, int ActionPlanTypeID, string Description, int? CallTypeID, string StartTime, string EndTime, int? ActionPlanDeviceTypeID)
        {
            var conectionStrings = System.Configuration.ConfigurationManager.ConnectionStrings["TELLEVELConnectionString"].ToString();
            SqlConnection conn = new SqlConnection(conectionStrings);
            // The finally block disposes the connection even when Open or the execute call throws.
            try
            {
                conn.Open();
                using (SqlCommand command = new SqlCommand("dbo.SP_APP_TempActionPlan_Ins", conn))
                {
                    command.CommandType = System.Data.CommandType.StoredProcedure;

                    command.Parameters.AddWithValue("@NemaiandeID", UserID);
                    // Nullable arguments are sent as DBNull.Value because a parameter whose value
                    // is plain null is not sent to SQL Server, and the procedure would not receive
                    // SQL NULL.
                    command.Parameters.AddWithValue("@EntityID", (object) EntityID ?? DBNull.Value);
                    command.Parameters.AddWithValue("@EntityObjectID", (object) EntityObjectID ?? DBNull.Value);
                    command.Parameters.AddWithValue("@StartDateID", StartDateID);
                    command.Parameters.AddWithValue("@ActionPlanClockSetID", ActionPlanClockSetID);
                    command.Parameters.AddWithValue("@ActionPlanTypeID", ActionPlanTypeID);
                    command.Parameters.AddWithValue("@Description", Description);
                    command.Parameters.AddWithValue("@CallTypeID", (object) CallTypeID ?? DBNull.Value);
                    command.Parameters.AddWithValue("@StartTime", (object) StartTime ?? DBNull.Value);
                    command.Parameters.AddWithValue("@EndTime", (object) EndTime ?? DBNull.Value);
                    command.Parameters.AddWithValue("@ActionPlanDeviceTypeID", (object) ActionPlanDeviceTypeID ?? DBNull.Value);


                    // Output parameter the procedure fills with the new plan id.
                    var resultParam = new SqlParameter("@ActionPlanID", System.Data.SqlDbType.Int)
                    {
                        Direction = System.Data.ParameterDirection.Output
                    };
                    command.Parameters.Add(resultParam);

                    command.ExecuteNonQuery();
                    // Value is only set after ExecuteNonQuery returns. If the procedure leaves it
                    // NULL, Value is DBNull and this cast throws InvalidCastException.
                    var result = (int) resultParam.Value;
                    return result;
                }
            }
            finally
            {
                conn.Dispose();
            }
        }
    }
}
