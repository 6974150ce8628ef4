/*
 * Serves read-only data to callers, mostly through Entity Framework. The constructor builds one
 * EntityClient connection string and stores it in ConnectionString, and each query method then
 * opens its own GarratixObjectContext, filters a single entity set, and returns the results as a
 * list. GetLatestVersions goes around Entity Framework: it runs a stored procedure over plain
 * ADO.NET, using a connection string read from the application configuration. The i18n method
 * merges database rows with the current maintenance-mode message, and ActionPlans limits rows by a
 * date offset.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Garratix.BusinessLogic.Caching;
using System.Configuration;
using Garratix.BusinessLogic.Configuration;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Rs;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Darokhanes;
using System.Data.EntityClient;

namespace Garratix.BusinessLogic.App
{
    public partial class AppService : IAppService
    {
        /// <summary>
        /// Assigned a new AppStaticCache in the constructor; being readonly, it is never reassigned
        /// afterwards.
        /// </summary>
        private readonly ICacheManager _cacheManager;
        private readonly ResourceManager _resourceManager;
        
        /// <summary>
        /// Every query method depends on ConnectionString, so it must be set here before any of
        /// them run.
        /// </summary>
        public AppService()
        {
            var builder = new EntityConnectionStringBuilder();
            builder.Provider = "System.Data.SqlClient";
            builder.ProviderConnectionString = GarratixConfig.ConnectionString;
            builder.Metadata = @"res://*/Data.GarratixModel.csdl|res://*/Data.GarratixModel.ssdl|res://*/Data.GarratixModel.msl";
            // ToString yields the full EntityClient form that wraps the SQL Server string from
            // GarratixConfig, which is the form GarratixObjectContext needs.
            ConnectionString = builder.ToString();
            _cacheManager = new AppStaticCache();
            _resourceManager = new ResourceManager();
        }

        public List<Darokhane> GetDarokhaneByID(int UserID, int DarokhaneID)
        {
            // A new context is opened and disposed on each call, so no tracked entities or
            // connection outlive the method.
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                var drkh = from p in db.Darokhanes where p.DarokhaneID == DarokhaneID select p;
                // ToList runs the query while the context is still open, because enumerating it
                // after disposal would throw. When nothing matches, the list is empty rather than
                // null.
                return drkh.ToList();
            }
        }

        public List<DarokhaneAddress> GetDarokhaneAddressByID(int UserID, int DarokhaneID)
        {
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                var z = from p in db.DarokhaneAddresses where p.DarokhaneID == DarokhaneID select p;
                return z.ToList();
            }
        }

        public List<DarokhaneContactInfo> GetDarokhaneContactInfoByID(int UserID, int DarokhaneID)
        {
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                var z = from p in db.DarokhaneContactInfoes where p.DarokhaneID == DarokhaneID select p;
                return z.ToList();
            }
        }

        public List<DarokhaneDepartmentGrade> GetDarokhaneDepartmentGradeByID(int UserID, int DarokhaneID)
        {
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                var z = from p in db.DarokhaneDepartmentGrades where p.DarokhaneID == DarokhaneID select p;
                return z.ToList();
            }
        }

        public List<DarokhaneProductAdoption> GetDarokhaneProductAdoptionByID(int UserID, int DarokhaneID)
        {
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                var z = from p in db.DarokhaneProductAdoptions where p.DarokhaneID == DarokhaneID select p;
                return z.ToList();
            }
        }

        public List<Doctor> GetDoctorByID(int UserID, int DoctorID)
        {
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                var z = from p in db.Doctors where p.DoctorID == DoctorID select p;
                return z.ToList();
            }
        }

        public List<DoctorAddress> GetDoctorAddressByID(int UserID, int DoctorID)
        {
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                var z = from p in db.DoctorAddresses where p.DoctorID == DoctorID select p;
                return z.ToList();
            }
        }

        public List<DoctorHospital> GetDoctorHospitalByID(int UserID, int DoctorID)
        {
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                var z = from p in db.DoctorHospitals where p.DoctorID == DoctorID select p;
                return z.ToList();
            }
        }

        /// <summary>
        /// The second argument is a doctor ID, and the result is every hospital linked to that
        /// doctor through DoctorHospitals.
        /// </summary>
        public List<Hospital> GetHospitalByID(int UserID, int DoctorID)
        {
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                // The Any() subquery acts as a semi-join. For example, a hospital linked twice to
                // doctor 7 still appears only once, and a hospital with no link to doctor 7 is
                // left out.
                var z = from p in db.Hospitals where (from q in db.DoctorHospitals where p.HospitalID == q.HospitalID && q.DoctorID == DoctorID select q).Any() select p;
                return z.ToList(); 
            }
        }

        public List<HospitalAddress> GetHospitalAddressByID(int UserID, int DoctorID)
        {
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                // Uses the same link test, but over addresses, so a linked hospital with three
                // address rows contributes three entries.
                var z = from p in db.HospitalAddresses where (from q in db.DoctorHospitals where p.HospitalID == q.HospitalID && q.DoctorID == DoctorID select q).Any() select p;
                return z.ToList();
            }
        }

        public List<DoctorDoctorBuilding> GetDoctorDoctorBuildingByID(int UserID, int DoctorID)
        {
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                var z = from p in db.DoctorDoctorBuildings where p.DoctorID == DoctorID select p;
                return z.ToList();
            }
        }

        public List<DoctorContactInfo> GetDoctorContactInfoByID(int UserID, int DoctorID)
        {
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                var z = from p in db.DoctorContactInfoes where p.DoctorID == DoctorID select p;
                return z.ToList();
            }
        }

        public List<DoctorDepartmentGrade> GetDoctorDepartmentGradeByID(int UserID, int DoctorID)
        {
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                var z = from p in db.DoctorDepartmentGrades where p.DoctorID == DoctorID select p;
                return z.ToList();
            }
        }

        public List<DoctorProductAdoption> GetDoctorProductAdoptionByID(int UserID, int DoctorID)
        {
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                var z = from p in db.DoctorProductAdoptions where p.DoctorID == DoctorID select p;
                return z.ToList();
            }
        }

        public List<DoctorProductGrade> GetDoctorProductGradeByID(int UserID, int DoctorID)
        {
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                var z = from p in db.DoctorProductGrades where p.DoctorID == DoctorID select p;
                return z.ToList();
            }
        }

        public List<DoctorSkill> GetDoctorSkillByID(int UserID, int DoctorID)
        {
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                var z = from p in db.DoctorSkills where p.DoctorID == DoctorID select p;
                return z.ToList();
            }
        }

        public Dictionary<string, string> GetLatestVersions(int UserID)
        {
            Dictionary<string, string> ret = new Dictionary<string, string>();

            // The configuration indexer returns null when no entry has this name, so the ToString
            // call would then throw before any connection opens.
            string connStr = ConfigurationManager.ConnectionStrings["TELLEVELConnectionString"].ToString();

            using (SqlConnection conn = new SqlConnection(connStr))
            {
                conn.Open();
                SqlCommand cmd = new SqlCommand("SP_MW_GetLatestSyncVersion", conn);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;

                cmd.Parameters.Add(new SqlParameter("@UserID", UserID));
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    // Only the first row is read, and the result of Read is not checked. If the
                    // procedure returns no rows, the column access below throws instead of
                    // returning an empty dictionary.
                    dr.Read();

                    for (int i = 0; i < dr.FieldCount; i++)
                    {
                        string name = dr.GetName(i);
                        // Each column name becomes a key and its value becomes a string. For
                        // example, a column Products holding 12 gives "Products" → "12", and a
                        // database NULL becomes an empty string.
                        string value = dr[name].ToString();

                        // Add throws if two columns share a name.
                        ret.Add(name, value);
                    }
                }

            }

            return ret;
        }

        /// <summary>
        /// Returns every Config row with no filter.
        /// </summary>
        public List<Config> Config()
        {
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                var list = from i18n in db.Configs select i18n;
                return list.ToList();
            }
        }

        public List<i18n> i18n()
        {
            List<i18n> ret;
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                var list = (from i18n in db.i18ns select i18n).ToList();
                ret = list.ToList();

            }

            // Maintenance state is read after the context is closed, so it never holds a database
            // connection open.
            MaintenanceModeState mmstate = MaintenanceMode.Get();

            // While maintenance mode is on, the text for LoginError9 is replaced by the
            // maintenance message, or added with i18nID 0 if that key is absent. The change lives
            // only in the returned list, since the context is already disposed and nothing is
            // saved.
            if (mmstate.IsEnabled)
            {
                // Find returns the first matching row, so if the key is duplicated only that first
                // row is overwritten.
                i18n dbs = ret.Find(row => row.Key == "LoginError9");
                if (dbs == null)
                    ret.Add(new i18n { i18nID = 0, Key = "LoginError9", Value = mmstate.Message});
                else
                    dbs.Value = mmstate.Message;

            }

            return ret;
        }

        /// <summary>
        /// Returns only active plans whose NemaiandeID equals UserID and whose StartDateID is at or
        /// above the offset. For example, with an offset of 100, a plan with StartDateID 99 is
        /// excluded and one with 100 is included.
        /// </summary>
        public List<ActionPlan> ActionPlans(int UserID)
        {
            // The offset is computed once, before the context opens, and is used as a constant in
            // the query.
            int date_offset = GetDateOffset();

            using (var db = new GarratixObjectContext(ConnectionString))
            {
                var list = from ap in db.ActionPlans
                           where ap.NemaiandeID == UserID && ap.StartDateID >= date_offset && ap.IsActive == true
                           select ap;

                return list.ToList();
            }
        }

        /// <summary>
        /// Returns every clock set with no user or date filter.
        /// </summary>
        public List<ActionPlanClockSet> ActionPlanClocksets()
        {
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                var list = from ap in db.ActionPlanClockSets
                           select ap;

                return list.ToList();
            }
        }
    }
}
