/*
 * Reads and writes doctor visit products and samples, favorite doctors, skills, grades, config
 * rows, weekdays and locations. Every method opens its own GarratixObjectContext from
 * ConnectionString and materializes its results before the context is disposed. Several lookups
 * take comma-separated id strings and turn them into int arrays that filter rows through Contains.
 * The sample and favorite-doctor by-id reads, and the full grade list, go through _cacheManager
 * when CacheEnabled is set, and sample writes clear every key matching
 * DOCTORVISITSAMPLES_PATTERN_KEY. User-scoped calls resolve the user from a token through
 * GarratixContext.Current, and skill and location queries are narrowed by an Entity SQL IN clause
 * built from resource manager values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Caching;
using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Rs;
using Garratix.BusinessLogic.Profile;
using Garratix.BusinessLogic.Doctors;

namespace Garratix.BusinessLogic.Doctors
{
    public partial class DoctorService :  IDoctorService
    {

        #region Methods

        /// <summary>
        /// Returns view rows whose DoctorVisitID appears in the comma-separated list, for example
        /// "3, 7" becomes [3, 7]. A null argument fails at Split. An empty string, or a list with
        /// an empty or non-numeric entry such as "3,,7", makes Convert.ToInt32 throw
        /// FormatException before any query runs.
        /// </summary>
        public List<VDoctorVisitProduct> GetAllVDoctorVisitProductById(string doctorVisitIds)
        {

            // The array is sized from the token count, and the same split is recomputed on each
            // loop step, so index i always lines up with the i-th token.
            int[] arrDoctorIds = new int[doctorVisitIds.Split(',').Length];

            for (int i = 0; i < doctorVisitIds.Split(',').Length; i++)
            {
                arrDoctorIds[i] = Convert.ToInt32(doctorVisitIds.Split(',')[i]);
            }

            using (var objectContext = new GarratixObjectContext(ConnectionString))
            {
                var query = from p in objectContext.VDoctorVisitProducts
                            where arrDoctorIds.Contains(p.DoctorVisitID)
                            select p;

                // ToList runs inside the using block so the rows are loaded before the context is
                // disposed. Returning the deferred query instead would fail on enumeration.
                var doctors = query.ToList();

                return doctors;
            }
        }
        /// <summary>
        /// Same parsing and filter as the view variant above, but it reads the DoctorVisitProducts
        /// entity set, so the results are tracked entity types rather than view rows.
        /// </summary>
        public List<DoctorVisitProduct> GetAllDoctorVisitProductById(string doctorVisitIds)
        {

            int[] arrDoctorIds = new int[doctorVisitIds.Split(',').Length];

            for (int i = 0; i < doctorVisitIds.Split(',').Length; i++)
            {
                arrDoctorIds[i] = Convert.ToInt32(doctorVisitIds.Split(',')[i]);
            }

            using (var objectContext = new GarratixObjectContext(ConnectionString))
            {
                var query = from p in objectContext.DoctorVisitProducts
                            where arrDoctorIds.Contains(p.DoctorVisitID)
                            select p;

                var doctors = query.ToList();

                return doctors;
            }
        }

        /// <summary>
        /// Loads every sample with no filter or cache, newest DoctorVisitSampleID first.
        /// </summary>
        public List<DoctorVisitSample> GetAllDoctorVisitSamples()
        {
            using (var objectContext = new GarratixObjectContext(ConnectionString))
            {
                var query = from dvs in objectContext.DoctorVisitSamples
                            orderby dvs.DoctorVisitSampleID descending
                            select dvs;

                var doctorVisitSamples = query.ToList();

                return doctorVisitSamples;
            }
        }

        /// <summary>
        /// An id of 0 short-circuits to null without touching the cache or the database.
        /// </summary>
        public DoctorVisitSample GetDoctorVisitSampleById(int doctorVisitSampleId)
        {
            if (doctorVisitSampleId == 0)
                return null;

            string key = string.Format(DOCTORVISITSAMPLES_BY_ID_KEY, doctorVisitSampleId);
            // The cache is read even when caching is off, but the hit is used only when
            // CacheEnabled is set and the stored value is non-null.
            object obj2 = this._cacheManager.Get(key);
            if (this.CacheEnabled && (obj2 != null))
            {
                return (DoctorVisitSample)obj2;
            }
            DoctorVisitSample DoctorVisitSample;
            using (var objectContext = new GarratixObjectContext(ConnectionString))
            {
                var query = from dvs in objectContext.DoctorVisitSamples.OrderByDescending(n => n.DoctorVisitSampleID)
                            where dvs.DoctorVisitSampleID == doctorVisitSampleId
                            select dvs;

                // FirstOrDefault yields null when no row matches. That null may be cached, but it
                // fails the obj2 != null test above, so a later call for the same id queries
                // again.
                var fodDoctorVisitSample = query.FirstOrDefault();
                if (this.CacheEnabled)
                {
                    this._cacheManager.Add(key, fodDoctorVisitSample);
                }
                DoctorVisitSample = fodDoctorVisitSample;
            }
            return DoctorVisitSample;
        }
        /// <summary>
        /// Persists changes to a sample that was loaded by another, already disposed context. A
        /// null argument throws ArgumentNullException before any database work.
        /// </summary>
        public void UpdateDoctorVisitSample(DoctorVisitSample doctorVisitSample)
        {
            if (doctorVisitSample == null)
                throw new ArgumentNullException("doctorVisitSample");

            using (var objectContext = new GarratixObjectContext(ConnectionString))
            {
                if (!objectContext.IsAttached(doctorVisitSample))
                {
                    // Attach must come before GetObjectStateEntry, because the state entry exists
                    // only for tracked entities. SetModified then marks the properties changed so
                    // SaveChanges issues an update rather than doing nothing.
                    objectContext.DoctorVisitSamples.Attach(doctorVisitSample);
                    objectContext.ObjectStateManager.GetObjectStateEntry(doctorVisitSample).SetModified();
                }

                objectContext.SaveChanges();
            }
            if (this.CacheEnabled)
            {
                // The cache is cleared only after SaveChanges succeeds. If the save throws, the
                // exception skips this step and the cached entries stay as they were.
                this._cacheManager.RemoveByPattern(DOCTORVISITSAMPLES_PATTERN_KEY);

            }
        }
        /// <summary>
        /// Inserts a new sample through AddObject and SaveChanges, then drops cached sample entries
        /// so by-id reads see fresh data. A null argument throws first.
        /// </summary>
        public void CreateDoctorVisitSamples(DoctorVisitSample doctorVisitSample)
        {
            if (doctorVisitSample == null)
                throw new ArgumentNullException("doctorVisitSample");

            using (var objectContext = new GarratixObjectContext(ConnectionString))
            {
                objectContext.DoctorVisitSamples.AddObject(doctorVisitSample);
                objectContext.SaveChanges();
            }
            if (this.CacheEnabled)
            {
                this._cacheManager.RemoveByPattern(DOCTORVISITSAMPLES_PATTERN_KEY);

            }
        }

        /// <summary>
        /// Single-id variant that returns the sample view rows of one visit.
        /// </summary>
        public List<VDoctorVisitSample> GetAllVDoctorVisitSampleById(int doctorVisitId)
        {
            using (var objectContext = new GarratixObjectContext(ConnectionString))
            {
                var query = from p in objectContext.VDoctorVisitSamples
                            where p.DoctorVisitID == doctorVisitId
                            select p;

                var doctors = query.ToList();

                return doctors;
            }
        }

        /// <summary>
        /// Fetches VDoctorVisit rows of the current user by doctor ids.
        /// </summary>
        /// <param name="doctorIds">Comma separated doctor ids</param>
        /// <param name="token">The user token</param>
        /// <returns>VDoctorVisit set of data</returns>
        public List<VDoctorVisit> GetDoctorVisitDoctorByIDs(string doctorIds, string token)
        {
            // The user is resolved from the token before the ids are parsed. The query compares
            // NemaiandeID with that user's UserID.
            var User = GarratixContext.Current.GetUser(token);

            // Same comma-split parsing as the other id-list methods, so empty or non-numeric
            // entries throw FormatException.
            int[] arrdoctorIds = new int[doctorIds.Split(',').Length];

            for (int i = 0; i < doctorIds.Split(',').Length; i++)
            {
                arrdoctorIds[i] = Convert.ToInt32(doctorIds.Split(',')[i]);
            }

            using (var objectContext = new GarratixObjectContext(ConnectionString))
            {
                // A row is returned only if its DoctorID is in the parsed list and it belongs to
                // the token's user, so ids of other users' visits yield nothing.
                var query = from dv in objectContext.VDoctorVisits
                            where arrdoctorIds.Contains(dv.DoctorID) && dv.NemaiandeID == User.UserID
                            select dv;
                 
                return query.ToList();
            }
        }


        /// <summary>
        /// String overload of GetAllVDoctorVisitSampleById that accepts several visit ids, for
        /// example "4,9", and returns view rows for any of them.
        /// </summary>
        public List<VDoctorVisitSample> GetAllVDoctorVisitSampleById(string doctorVisitIds)
        {

            int[] arrDoctorIds = new int[doctorVisitIds.Split(',').Length];

            for (int i = 0; i < doctorVisitIds.Split(',').Length; i++)
            {
                arrDoctorIds[i] = Convert.ToInt32(doctorVisitIds.Split(',')[i]);
            }

            using (var objectContext = new GarratixObjectContext(ConnectionString))
            {
                var query = from p in objectContext.VDoctorVisitSamples
                            where arrDoctorIds.Contains(p.DoctorVisitID)
                            select p;

                var doctors = query.ToList();

                return doctors;
            }
        }
        /// <summary>
        /// Entity-set counterpart of the method above, returning DoctorVisitSample entities for
        /// every listed visit id.
        /// </summary>
        public List<DoctorVisitSample> GetAllDoctorVisitSampleById(string doctorVisitIds)
        {

            int[] arrDoctorIds = new int[doctorVisitIds.Split(',').Length];

            for (int i = 0; i < doctorVisitIds.Split(',').Length; i++)
            {
                arrDoctorIds[i] = Convert.ToInt32(doctorVisitIds.Split(',')[i]);
            }

            using (var objectContext = new GarratixObjectContext(ConnectionString))
            {
                var query = from p in objectContext.DoctorVisitSamples
                            where arrDoctorIds.Contains(p.DoctorVisitID)
                            select p;

                var doctors = query.ToList();

                return doctors;
            }
        }

        /// <summary>
        /// Fetcha list of All Doctors Marked as favorite 
        /// </summary>
        /// <returns> list of FavoriteDoctor  </returns>
        public List<FavoriteDoctor> GetFavoritDoctorForUser_Tab(string token)
        {
            using (var objectContext = new GarratixObjectContext(ConnectionString))
            {
                // The user lookup happens inside the context scope, and only that user's favorite
                // rows are returned, in no specified order.
                var User = GarratixContext.Current.GetUser(token);
                var query = from fd in objectContext.FavoriteDoctors
                            where fd.UserID == User.UserID
                            select fd;

                return query.ToList();
            }
        }

        /// <summary>
        /// Fetches a list of All  Doctors Marked as favorite
        /// </summary>
        /// <returns> FavoriteDoctor  </returns>
        public List<FavoriteDoctor> GetAllFavoriteDoctors()
        {
            // Returns every favorite row for all users, newest FavoriteDoctorID first, without
            // using the cache.
            using (var objectContext = new GarratixObjectContext(ConnectionString))
            {
                var query = from fd in objectContext.FavoriteDoctors
                             orderby fd.FavoriteDoctorID descending 
                             select fd;

                var favoriteDoctors = query.ToList();

                return favoriteDoctors;
            }
        }

        /// <summary>
        /// Gets a favorite doctor by id
        /// </summary>
        /// <param name="favoriteDoctorId">The favorite doctor id</param>
        /// <returns> FavoriteDoctor </returns>
        public FavoriteDoctor GetFavoriteDoctorById(int favoriteDoctorId)
        {
            // Follows the same cache-then-database pattern as GetDoctorVisitSampleById. An id of 0
            // returns null, and a missing row returns null without satisfying later cache checks.
            if (favoriteDoctorId == 0)
                return null;

            string key = string.Format(FAVORITEDOCTORS_BY_ID_KEY, favoriteDoctorId);
            object obj2 = this._cacheManager.Get(key);
            if (this.CacheEnabled && (obj2 != null))
            {
                return (FavoriteDoctor)obj2;
            }
            FavoriteDoctor favoriteDoctor;
            using (var objectContext = new GarratixObjectContext(ConnectionString))
            {
                var query = from fd in objectContext.FavoriteDoctors.OrderByDescending(n => n.FavoriteDoctorID)
                            where fd.FavoriteDoctorID == favoriteDoctorId
                            select fd;

                var fodfavoriteDoctor = query.FirstOrDefault();
                if (this.CacheEnabled)
                {
                    this._cacheManager.Add(key, fodfavoriteDoctor);
                }
                favoriteDoctor = fodfavoriteDoctor;
            }
            return favoriteDoctor;
        }

        public void CreateFavoriteDoctor(int doctorId, string deviceToken)
        {
            using (var objectContext = new GarratixObjectContext(ConnectionString))
            {
                // The user id comes from the device token, and the insert itself is done by the
                // SP_MW_FavoriteDoctor_Ins stored procedure.
                int userId = GarratixContext.Current.GetUser(deviceToken).UserID;

                objectContext.SP_MW_FavoriteDoctor_Ins(userId, doctorId);
            }

        }

        /// <summary>
        /// Returns true when the delete procedure completes. Any exception, including one from
        /// resolving the token or opening the connection, is swallowed and reported as false.
        /// </summary>
        public Boolean DeleteFavoriteDoctor(int doctorId, string deviceToken)
        {

            try
            {
                using (var objectContext = new GarratixObjectContext(ConnectionString))
                {

                    int userId = GarratixContext.Current.GetUser(deviceToken).UserID;
                    objectContext.SP_MW_FavoriteDoctor_Del(userId, doctorId);
                }

            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        public void CreateFavoriteDoctors(int doctorId, string userIds)
        {
            using (var objectContext = new GarratixObjectContext(ConnectionString))
            {
                // Unlike the other favorite calls, this one takes the user from
                // GarratixContext.Current.User instead of a token. The userIds string is passed to
                // the stored procedure unparsed.
                objectContext.SP_MW_FavoriteDoctor_InsDel(GarratixContext.Current.User.UserID, doctorId, userIds);
            }

        }

        /// <summary>
        /// Fetches a list of All active Skills
        /// </summary>
        /// <param name="userId">The user id</param>
        public List<Skill> GetAllSkillsResourceByUserId(int userId)
        {
            // Returns active skills ordered by ParentSkillID and then SkillID, so skills under the
            // same parent come out next to each other.
            using (var objectContext = new GarratixObjectContext(ConnectionString))
            {
                var query = from c in objectContext.Skills
                            where c.IsActive == true
                            orderby c.ParentSkillID, c.SkillID
                            select c;
                var skills = query.ToList();

                return skills;
            }
        }

        /// <summary>
        /// GetAllSkillsService
        /// </summary>
        public List<GetAllTreeCodeTypeOrder> GetAllSkills(string token)
        {
            using (var objectContext = new GarratixObjectContext(ConnectionString))
            {
                int userId = GarratixContext.Current.GetUser(token).UserID;
                // The stored procedure receives the token user's id and the constant 1. Its result
                // is listed before the context closes.
                var Result = objectContext.SP_MW_GetAllTreeCodeTypeOrder(userId, 1);
                var Result_ = Result.ToList();
                return Result_;
            }
        }

        /// <summary>
        /// Fetches a list of All Skills
        /// </summary>
        /// <returns>A list of skills</returns>
        public List<Skill> GetAllSkills_Res()
        {
                // Returns every skill row, with no active filter and no resource-based id
                // restriction, unlike the other skill reads.
                using (var objectContext = new GarratixObjectContext(ConnectionString))
               {
                            var query = from s in objectContext.Skills
                                        select s;

                 var skills = query.ToList();

                return skills;
            }
        }
        /// <summary>
        /// Fetches a list of All Skills by name
        /// </summary>
        /// <param name="name">The skill name</param>
        /// <returns>A list of skills</returns>
        public List<Skill> GetAllSkillsByName(string name)
        {
            // Builds an Entity SQL predicate for ObjectQuery.Where, with "it" as the row alias. If
            // SkillWhereIn held "1,2,3", the text would be it.SkillID IN{1,2,3}. The value is
            // inserted verbatim, so it must be a valid Entity SQL list.
            var stringSkill = "it.SkillID IN{" + _resourceManager.GetResManager<SkillResource>().SkillWhereIn + "}";
            using (var objectContext = new GarratixObjectContext(ConnectionString))
            {
                // The string predicate and the LINQ conditions combine, so a skill must be in the
                // resource list, be active, and have SkillFullText containing name.
                var query = from c in objectContext.Skills
                                .Where(stringSkill)
                            where c.IsActive == true && c.SkillFullText.Contains(name)     
                            orderby c.ParentSkillID, c.SkillID 
                            select c;

                var skills = query.ToList();

                return skills;
            }
        }
        public List<Skill> GetAllSkillsForDoctor(int doctorId, string token)
        {
            // This method restricts by the resource's SkillWhereArr array rather than the
            // SkillWhereIn string used elsewhere.
            var arrskill = _resourceManager.GetResManager<SkillResource>().SkillWhereArr;
            using (var objectContext = new GarratixObjectContext(ConnectionString))
            {
                // The join on DoctorSkills keeps only skills linked to the given doctor that are
                // also active and in the resource array, sorted by Name.
                var query = from s in objectContext.Skills 
                            join ds in objectContext.DoctorSkills
                            on s.SkillID equals ds.SkillID 
                            where ds.DoctorID == doctorId && arrskill.Contains(s.SkillID)
                            && s.IsActive == true
                            orderby s.Name 
                            select s;

                var skills = query.ToList();

                return skills;
            }
        }
        /// <summary>
        /// Returns top-level skills, those with a null ParentSkillID, that are active and inside
        /// the resource id list, highest SkillID first.
        /// </summary>
        public List<Skill> GetAllRootSkills()
        {
            var stringSkill = "it.SkillID IN{" + _resourceManager.GetResManager<SkillResource>().SkillWhereIn + "}";
            using (var objectContext = new GarratixObjectContext(ConnectionString))
            {
                var query = from c in objectContext.Skills
                                .Where(stringSkill)
                            where c.ParentSkillID == null && c.IsActive == true
                            orderby c.SkillID descending
                            select c;

                var rootSkills = query.ToList();

                return rootSkills;
            }
        }

        public List<Skill> GetAllSkillsByIds(string skillIds)
        {
            // Parses ids with int.Parse. For example "5,9" becomes [5, 9], while an empty token
            // such as in "5,,9" throws FormatException.
            string[] strids = skillIds.Split(',');
            var stringSkill = "it.SkillID IN{" + _resourceManager.GetResManager<SkillResource>().SkillWhereIn + "}";
            int[] arrids = new int[strids.Count()];
            for (int i = 0; i < strids.Count(); i++)
            {
                arrids[i] = int.Parse(strids[i]);
            }
            using (var objectContext = new GarratixObjectContext(ConnectionString))
            {
                // Results must satisfy both the resource IN clause and the caller's id list, so
                // ids outside the resource list are silently dropped.
                var query = from c in objectContext.Skills
                                .Where(stringSkill)
                            where arrids.Contains(c.SkillID) && c.IsActive == true
                            orderby c.Name
                            select c;

                var rootSkills = query.ToList();

                return rootSkills;
            }
        }

        public List<ChildSkill> GetChildSkillBySkillId(int SkillID)
        {
            using (var objectContext = new GarratixObjectContext(ConnectionString))
            {
              // Child skills come from the SP_MW_GetChildSkill stored procedure and are listed
              // before the context is disposed.
              return objectContext.SP_MW_GetChildSkill(SkillID).ToList();
            }
        }




        /// <summary>
        /// Fetches a list of All Grades
        /// </summary>
        /// <returns></returns>         
        public List<Grade> GetAllGrades()
        {
            // Returns only active grades, sorted by Name, without the cache used by the method
            // below.
            using (var objectContext = new GarratixObjectContext(ConnectionString))
            {
                var query = from c in objectContext.Grades
                            where c.IsActive == true
                            orderby c.Name
                            select c;

                var grade = query.ToList();

                return grade;
            }
        }
        /// <summary>
        /// Fetches all grade's Active and Diactive
        /// </summary>
        /// <returns></returns>        
        public List<Grade> GetAllGrades_Active_Diactive()
        {
            // Active and inactive grades are cached together under the single GRADES_ALL key, so
            // one cached list serves every caller while caching is enabled.
            string key = GRADES_ALL;
            object obj2 = this._cacheManager.Get(key);
            if (this.CacheEnabled && (obj2 != null))
            {
                return (List<Grade>)obj2;
            }
            using (var objectContext = new GarratixObjectContext(ConnectionString))
            {
                var query = from grade in objectContext.Grades
                            orderby grade.Name
                            select grade;

                var grade_ = query.ToList();

                if (this.CacheEnabled)
                {
                    // The whole sorted list is stored. An empty list is still non-null, so it
                    // would be served from the cache on later calls.
                    this._cacheManager.Add(key, grade_);
                }
                return grade_;
            }
        }

        public Config GetConfig()
        {
            try
            {
                using (var objectContext = new GarratixObjectContext(ConnectionString))
                {
                    // Single requires exactly one Config row. Zero rows or more than one row throw
                    // InvalidOperationException, which is rethrown to the caller.
                    return objectContext.Configs.Single();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Fetches  list of  config
        /// </summary>
        /// <returns></returns>
        public List<Config> GetConfig_Tab()
        {
            using (var objectContext = new GarratixObjectContext(ConnectionString))
            {

                // Unlike GetConfig, this returns however many Config rows exist, including none,
                // without enforcing a single row.
                var query = from c in objectContext.Configs
                            select c;

                var config = query.ToList();

                return config;

            }
          
        }

        /// <summary>
        /// Fetches a list of DayOfWeeks
        /// </summary>
        /// <returns>A list of day of weeks</returns>
        public List<DayOfWeeek> GetAllDayOfWeeks()
        {
            using (var objectContext = new GarratixObjectContext(ConnectionString))
            {
                // Returns every DayOfWeeek row with no ordering, so the order is whatever the
                // store returns.
                var query = from dw in objectContext.DayOfWeeeks
                            select dw;

                var dayOfWeeks = query.ToList();

                return dayOfWeeks;
            }
        }

        /// <summary>
        /// Fetches a list of DayOfWeeks
        /// </summary>
        /// <returns>A list of day of weeks</returns>
        public List<DayOfWeeek> GetAllDayOfWeeksByName(string name)
        {
            using (var objectContext = new GarratixObjectContext(ConnectionString))
            {
                // Keeps weekday rows whose Name contains the given text, matched as a substring.
                var query = from dw in objectContext.DayOfWeeeks
                            where dw.Name.Contains(name)
                            select dw;

                var dayOfWeeks = query.ToList();

                return dayOfWeeks;
            }
        }

        /// <summary>
        /// Gets a Location by Id
        /// </summary>
        /// <param name="locationId">The location id</param>
        /// <returns>The Location</returns>
        public Location GetLocationById(int? locationId)
        {
            // Location ids are restricted by the LocationResource IN list in the same way skills
            // are restricted by SkillResource.
            var stringLocation = "it.LocationID IN{" + _resourceManager.GetResManager<LocationResource>().LocationWhereIn + "}";
            using (var objectContext = new GarratixObjectContext(ConnectionString))
            {
                // A location is returned only if it is active, is in the resource list, and has a
                // Code of 2, 4 or 5. Otherwise FirstOrDefault gives null.
                var query = from c in objectContext.Locations
                                .Where(stringLocation)
                            where c.LocationID == locationId && (c.Code == 2 || c.Code == 4 || c.Code == 5) && c.IsActive == true
                            select c;

                var locations = query.FirstOrDefault();

                return locations;
            }
        }
        #endregion 
        
    }
}
