/*
 * Loads reference data and per-user data as read-only lists. Nearly every method opens its own
 * GarratixObjectContext on ConnectionString and disposes it before returning an already
 * materialized list, so the methods share no state and can be called in any order. The form
 * methods repeat one filter chain: active forms, then their active questions, then the answers or
 * answer details of those questions. Each level is filtered by the IDs collected at the level
 * above. CriticalLevels instead reads a separate configured database with a raw SqlCommand.
 */
using System;
using System.Collections.Generic;
using Garratix.BusinessLogic.Data;
using System.Linq;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Cmn;
using Dapper;
using System.Linq.Expressions;
using System.Data.SqlClient;
using System.Configuration;
using System.Net.Http;
using Newtonsoft.Json;
using Garratix.BusinessLogic.QGs;



namespace Garratix.BusinessLogic.App
{
    public partial class AppService : IAppService
    {

        /// <summary>
        /// Returns the times of any darokhane the user has favorited, has an action plan for, or
        /// that hosts one of the user's favorite doctors.
        /// </summary>
        public List<DarokhaneTime> DarokhaneTimes(int UserID)
        {
            using (var db = new GarratixObjectContext(this.ConnectionString))
            {
                // Materialized first so the Contains below becomes a SQL IN list. A darokhane
                // shared by several favorite doctors appears more than once, which does not matter
                // to Contains, and an empty list makes that condition match nothing.
                List<int> darokhaneDoctors = db.DarokhaneDoctors.Where(d => db.FavoriteDoctors.Any(fd => fd.UserID == UserID && fd.DoctorID == d.DoctorID)).Select(d => d.DarokhaneID).ToList();
                // Only action plans with EntityID 1 count here. The three conditions are ORed over
                // one table, so each DarokhaneTime row is returned at most once even when several
                // conditions match.
                var darokhanetimes = db.DarokhaneTimes.Where(dt => db.FavoriteDarokhanes.Any(fd => fd.UserID == UserID && fd.DarokhaneID == dt.DarokhaneID) || db.ActionPlans.Any(p => p.NemaiandeID == UserID && p.EntityObjectID == dt.DarokhaneID && p.EntityID == 1) || darokhaneDoctors.Contains(dt.DarokhaneID));
                return darokhanetimes.ToList();
            }

            
        }

        public List<CriticalLevel> CriticalLevels()
        {
            using (var db = new GarratixObjectContext(this.ConnectionString))
            {
                // ConnectionStrings returns null for an unknown name, so ToString throws if this
                // entry is missing from configuration.
                string connectionString = ConfigurationManager.ConnectionStrings["TELLEVELConnectionString"].ToString();
                List<CriticalLevel> items = new List<CriticalLevel>();
                using (SqlConnection conn = new SqlConnection(connectionString))
                {
                    conn.Open();
                    SqlCommand cmd = new SqlCommand("SELECT * FROM Tbl_CriticalLevel", conn);

                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Each column is turned into a string and parsed. A NULL
                            // CriticalLevelID or Criticality becomes an empty string, and
                            // int.Parse then throws, so no list is returned at all.
                            CriticalLevel cl = new CriticalLevel()
                            {
                                CriticalLevelID = int.Parse(reader["CriticalLevelID"].ToString()),
                                APIKey = reader["APIKey"].ToString(),
                                Criticality = int.Parse(reader["Criticality"].ToString())
                            };
                            items.Add(cl);
                        }
                    }
                }
                return items;
            }
        }

        

        public List<Form> Forms(int UserID)
        {
            using (var db = new GarratixObjectContext(this.ConnectionString))
            {
                // Only active forms are returned. The other form methods use the same IsActive
                // test so that their rows line up with these forms.
                var forms = db.Forms.Where(f => f.IsActive == true);
                return forms.ToList<Form>();
            }
        }
        
        public List<FormEntity> FormEntities(int UserID)
        {
            using (var db = new GarratixObjectContext(this.ConnectionString))
            {
                // The active form IDs are read into memory first so the next query can filter with
                // an IN list.
                var formIDs = db.Forms.Where(f => f.IsActive == true).Select(f => f.FormID).ToList();
                var entities = db.FormEntities.Where(fe => formIDs.Contains(fe.FormID));
                return entities.ToList<FormEntity>();
            }
        }
        
        public List<FormQuestion> FormQuestions(int UserID)
        {
            using (var db = new GarratixObjectContext(this.ConnectionString))
            {
                var formIDs = db.Forms.Where(f => f.IsActive == true).Select(f => f.FormID).ToList();
                var formQuestions = db.FormQuestions.Where(fq => formIDs.Contains(fq.FormID) && fq.IsActive);
                return formQuestions.ToList<FormQuestion>();
            }
        }
        
        public List<FormQuestionAnswer> FormQuestionAnswers(int UserID)
        {
            using (var db = new GarratixObjectContext(this.ConnectionString))
            {
                var formIDs = db.Forms.Where(f => f.IsActive == true).Select(f => f.FormID).ToList();
                // A question must be active itself and also belong to an active form before its
                // answers are included.
                var formQuestionIds = db.FormQuestions.Where(fq => formIDs.Contains(fq.FormID) && fq.IsActive).Select(fq => fq.FormQuestionID).ToList();
                var formQuestionAnswers = db.FormQuestionAnswers.Where(fqa => formQuestionIds.Contains(fqa.FormQuestionID));
                return formQuestionAnswers.ToList<FormQuestionAnswer>();
            }
        }
        
        public List<FormQuestionAnswerDetail> FormQuestionAnswerDetails(int UserID)
        {
            using (var db = new GarratixObjectContext(this.ConnectionString))
            {
                var formIDs = db.Forms.Where(f => f.IsActive == true).Select(f => f.FormID).ToList();
                var formQuestionIds = db.FormQuestions.Where(fq => formIDs.Contains(fq.FormID) && fq.IsActive).Select(fq => fq.FormQuestionID).ToList();
                // IsActive is compared with the integer 1 here, not a bool. Results come back in
                // ascending Priority order.
                var formQuestionAnswerDetails = db.FormQuestionAnswerDetails.Where(fqa => formQuestionIds.Contains(fqa.FormQuestionID) && fqa.IsActive == 1).OrderBy(fqa => fqa.Priority);
                return formQuestionAnswerDetails.ToList<FormQuestionAnswerDetail>();
            }
        }
        
        public List<AnswerType> AnswerTypes(int UserID)
        {
            using (var db = new GarratixObjectContext(this.ConnectionString))
            {
                var answerTypes = db.AnswerTypes.ToList<AnswerType>();
                return answerTypes;
            }
        }
        
        public List<LookUp> Lookups(int UserID)
        {
            using (var db = new GarratixObjectContext(this.ConnectionString))
            {
                var lookups = db.LookUps.ToList<LookUp>();
                return lookups;
            }
        }
        
        public List<Cost> Costs()
        {
            using (var db = new GarratixObjectContext(this.ConnectionString))
            {
                // Only costs whose IsCalc is false are returned.
                var costs = db.Costs.Where(c => c.IsCalc == false);
                return costs.ToList<Cost>();
            }
        }
        
        public List<CostUser> CostUsers(int UserID)
        {
            using (var db = new GarratixObjectContext(this.ConnectionString))
            {
                // The cutoff is fourteen days before the current local time.
                DateTime d = DateTime.Now.AddDays(-14);
                System.Globalization.PersianCalendar pc = new System.Globalization.PersianCalendar();
                // Builds a yyyyMMdd integer in the Persian calendar, with month and day
                // zero-padded. For example, year Y, month 3 and day 5 give the digits Y, 03 and
                // 05. The padding keeps later days as larger numbers, so the integer comparison
                // below works.
                int date_offset = int.Parse(pc.GetYear(d).ToString() + pc.GetMonth(d).ToString("00") + pc.GetDayOfMonth(d).ToString("00"));
                // The strict greater-than leaves out the cutoff day itself. Only the user's rows
                // with Status 2 are returned.
                var costUsers = db.CostUsers.Where(cu => cu.Status == 2 && cu.CostDateID > date_offset && cu.UserID == UserID);
                return costUsers.ToList<CostUser>();
            }
        }

        public List<DoctorVisitFrequencyCalc> DoctorVisitFrequencyCalcs(int UserID)
        {
            using (var db = new GarratixObjectContext(this.ConnectionString))
            {
                // Only rows for this user that are flagged IsLast are returned.
                var items = db.DoctorVisitFrequencyCalcs.Where(f => f.IsLast == true && f.UserID == UserID).ToList();
                return items.ToList<DoctorVisitFrequencyCalc>();
            }
        }

        
    }
}
