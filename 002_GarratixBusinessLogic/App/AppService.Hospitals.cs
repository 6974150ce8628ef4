/*
 * Gathers hospital data for one user within AppService. Hospitals queries the Entity Framework
 * context in two steps: it first lists the doctors attached to Darokhanes that the user favourited
 * or has action plans for, then keeps the hospitals those doctors work at, or that doctors the
 * user favourited or planned for work at. HospitalAddresses instead runs a stored procedure over
 * plain ADO.NET on the TELLEVELConnectionString connection. GetDateOffset builds a
 * Persian-calendar day number two weeks before the database clock, which it reads through
 * GetServerDate.
 */
using Dapper;
using Garratix.BusinessLogic.ActionPlans;
using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Doctors;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.Data.Entity;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System;
using System.Transactions;
using System.Security.Cryptography.X509Certificates;
using System.Web;
using Garratix.Common;

namespace Garratix.BusinessLogic.App
{
    public partial class AppService : IAppService
    {
        public List<Hospital> Hospitals(int UserID)
        {

            var res = new {
                UserID = UserID
            };
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                // Runs as its own query and is materialized, so the second query receives the IDs
                // as a fixed list for Contains. The Darokhane match uses action plans with
                // EntityID 1.
                var darokhaneDoctorIds = db.DarokhaneDoctors.Where(d => db.FavoriteDarokhanes.Any(fd => fd.UserID == res.UserID && fd.DarokhaneID == d.DarokhaneID) || db.ActionPlans.Any(p => p.NemaiandeID == res.UserID && p.EntityObjectID == d.DarokhaneID && p.EntityID == 1)).Select(d => d.DoctorID).Distinct().ToList();
                // The join yields one row per doctor-hospital pair, so Distinct below keeps a
                // hospital from repeating when several matching doctors work there. Here the
                // action-plan match uses EntityID 2.
                return db.Hospitals
                         .Join(
                                 db.DoctorHospitals,
                                 h => h.HospitalID,
                                 dh => dh.HospitalID,
                                 (h, dh) => new { Hospital = h, DoctorHospital=dh}
                             )
                        .Where(hd => darokhaneDoctorIds.Contains(hd.DoctorHospital.DoctorID) || 
                                     db.FavoriteDoctors.Any(fd => fd.UserID == res.UserID && fd.DoctorID == hd.DoctorHospital.DoctorID) || 
                                     db.ActionPlans.Any(p => p.NemaiandeID == res.UserID && p.EntityObjectID == hd.DoctorHospital.DoctorID && p.EntityID == 2))
                        .Select(hd => hd.Hospital)
                        .Distinct()
                        .ToList();
            }

        }
        
        public List<HospitalAddress> HospitalAddresses(int UserID)
        {

            var ret = new List<HospitalAddress>();

            var constr = System.Configuration.ConfigurationManager.ConnectionStrings["TELLEVELConnectionString"].ToString();

            using (SqlConnection cn = new SqlConnection(constr))
            {

                cn.Open();

                SqlCommand cmd = new SqlCommand("SP_MW_GetUserHospitalAddresses",cn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter("@UserID", UserID));

                // Each row of the procedure's result becomes one HospitalAddress, in the order the
                // procedure returns them.
                using (SqlDataReader dr = cmd.ExecuteReader())
                {

                    while (dr.Read())
                    {
                        var obj = new HospitalAddress();
                        // Convert.ToString turns a DBNull into an empty string, but the
                        // Convert.ToInt32 calls on the ID columns throw on DBNull.
                        obj.Address = Convert.ToString(dr["Address"]);
                        obj.HospitalAddressID = Convert.ToInt32(dr["HospitalAddressID"]);
                        obj.HospitalID = Convert.ToInt32(dr["HospitalID"]);
                        obj.PostCode = Convert.ToString(dr["PostCode"]);
                        // LANG, LAT and LocationID stay at their defaults when the column is
                        // DBNull.
                        if (dr["LANG"] != null && !(dr["LANG"] is DBNull))
                        {
                            obj.LANG = Convert.ToDouble(dr["LANG"]);
                        }

                        if (dr["LAT"] != null && !(dr["LAT"] is DBNull))
                        {
                            obj.LAT = Convert.ToDouble(dr["LAT"]);
                        }

                        if (dr["LocationID"] != null && !(dr["LocationID"] is DBNull))
                        {
                            obj.LocationID = Convert.ToInt32(dr["LocationID"]);
                        }

                        obj.Telephone = Convert.ToString(dr["Telephone"]);

                        ret.Add(obj);
                    }

                }

            }
            return ret;

        }
        
        /// <summary>
        /// Gives yyyyMMdd as an integer. For year 1402, month 3, day 5 this is "1402" + "03" + "05"
        /// = 14020305. Zero padding keeps later days numerically larger.
        /// </summary>
        private int GetDateOffset()
        {
            var dt = GetServerDate().AddDays(-14);
            var pc = new System.Globalization.PersianCalendar();
            return int.Parse(pc.GetYear(dt).ToString() + pc.GetMonth(dt).ToString("00") + pc.GetDayOfMonth(dt).ToString("00"));
        }

        /// <summary>
        /// Opens its own connection on each call to take the time from the SQL Server clock rather
        /// than from this machine.
        /// </summary>
        private DateTime GetServerDate()
        {
            DateTime dt;
            var constr = System.Configuration.ConfigurationManager.ConnectionStrings["TELLEVELConnectionString"].ToString();
            using (SqlConnection cn = new SqlConnection(constr))
            {
                cn.Open();
                var cmd = new SqlCommand("select getdate()", cn);
                dt = Convert.ToDateTime(cmd.ExecuteScalar());
                cn.Close();
            }
            return dt;
        }
    }
}
