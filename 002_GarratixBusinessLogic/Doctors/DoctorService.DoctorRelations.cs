/*
 * Reads and writes the records that tie a doctor to Hamayesh entries, hospitals, product grades,
 * skills, visit products, visit frequency and weekly times. Every database access opens its own
 * GarratixObjectContext from ConnectionString and disposes it before returning, so the entities
 * handed back are no longer tracked by any context. The by-id lookups consult _cacheManager and
 * store what they load when CacheEnabled is set. Updates and creates that go through the entity
 * sets then clear the matching pattern key. The stored-procedure calls pass the current user's id
 * from GarratixContext.Current and do not clear any cache entry.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Garratix.BusinessLogic.Caching;
using Garratix.BusinessLogic.Data;
using System.Linq;
using Garratix.Common;

namespace Garratix.BusinessLogic.Doctors
{
    public partial class DoctorService : IDoctorService
    {
        #region Methods

        /// <summary>
        /// Cached lookup of one DoctorHamayesh row. Id 0 returns null at once, without touching the
        /// cache or the database. Any other id, negative ones included, is looked up.
        /// </summary>
        public DoctorHamayesh GetDoctorHamayeshById(int doctorHamayeshId)
        {
            if (doctorHamayeshId == 0)
                return null;

            string key = string.Format(DOCTORHAMAYESHS_BY_ID_KEY, doctorHamayeshId);
            // The cache is read even when CacheEnabled is false, but the value is used only when
            // caching is on. A cached null also counts as a miss, so an id with no row is queried
            // again on every call.
            object tmp = _cacheManager.Get(key);

            if (CacheEnabled && tmp != null)
            {
                return (DoctorHamayesh)tmp;
            }

            using (var _context = new GarratixObjectContext(this.ConnectionString))
            {
                var query = from c in _context.DoctorHamayeshs.OrderByDescending(c => c.DoctorHamayeshID)
                            where c.DoctorHamayeshID == doctorHamayeshId
                            select c;

                var table = query.FirstOrDefault();

                // The result is stored even when FirstOrDefault returned null. Combined with the
                // null check above, that stored null never short-circuits a later call.
                if (CacheEnabled)
                {
                    //Add to Cache 
                    _cacheManager.Add(key, table);
                }

                return table;
            }
        }


        /// <summary>
        /// Saves every column of a detached DoctorHamayesh. The entity is attached only if this
        /// fresh context is not already tracking it. It is then marked Modified as a whole, so all
        /// of its properties are written, not just the changed ones.
        /// </summary>
        public void UpdateDoctorHamayesh(DoctorHamayesh doctorHamayesh)
        {
            if (doctorHamayesh == null)
                throw new ArgumentNullException("doctorHamayesh");

            using (var _context = new GarratixObjectContext(this.ConnectionString))
            {
                if (!_context.IsAttached(doctorHamayesh))
                    _context.DoctorHamayeshs.Attach(doctorHamayesh);
                _context.ObjectStateManager.ChangeObjectState(doctorHamayesh, EntityState.Modified);

                _context.SaveChanges();

                // Cache clearing runs only after SaveChanges returns. If the save throws, stale
                // entries under DOCTORHAMAYESHS_PATTERN_KEY remain in place.
                if (CacheEnabled)
                {
                    _cacheManager.RemoveByPattern(DOCTORHAMAYESHS_PATTERN_KEY);
                }
            }
        }

        public void CreateDoctorHamayesh(DoctorHamayesh doctorHamayesh)
        {
            if (doctorHamayesh == null)
                throw new ArgumentNullException("doctorHamayesh");

            using (var _context = new GarratixObjectContext(this.ConnectionString))
            {
                _context.DoctorHamayeshs.AddObject(doctorHamayesh);

                _context.SaveChanges();

                if (CacheEnabled)
                {
                    _cacheManager.RemoveByPattern(DOCTORHAMAYESHS_PATTERN_KEY);
                }
            }
        }

        /// <summary>
        /// Hands the doctor id and the raw hamayeshIds string to a stored procedure without parsing
        /// them. The string's format is whatever the procedure accepts. A current user must exist,
        /// because its UserID is read before the call.
        /// </summary>
        public void CreateDoctorHamayeshs(int doctorId, string hamayeshIds)
        {
            using (var _context = new GarratixObjectContext(this.ConnectionString))
            {
               _context.SP_MW_DoctorHamayesh_InsDel(GarratixContext.Current.User.UserID,
                doctorId,
                hamayeshIds);
            }
        }
        #endregion



        /// <summary>
        /// Returns every DoctorHospital row, highest DoctorHospitalID first. This list is not
        /// cached.
        /// </summary>
        public List<DoctorHospital> GetAllDoctorHospitals()
        {
            using (var _context = new GarratixObjectContext(this.ConnectionString))
            {
                var query = _context.DoctorHospitals.OrderByDescending(c => c.DoctorHospitalID);
                return query.ToList();
            }
        }

        /// <summary>
        /// Works the same way as GetDoctorHamayeshById, keyed by DOCTORHOSPITALS_BY_ID_KEY. Id 0
        /// returns null, and a cached null is treated as a miss.
        /// </summary>
        public DoctorHospital GetDoctorHospitalById(int doctorHospitalId)
        {
            if (doctorHospitalId == 0)
                return null;

            string key = string.Format(DOCTORHOSPITALS_BY_ID_KEY, doctorHospitalId);
            object tmp = _cacheManager.Get(key);

            if (CacheEnabled && tmp != null)
            {
                return (DoctorHospital)tmp;
            }

            using (var _context = new GarratixObjectContext(this.ConnectionString))
            {
                var query = from c in _context.DoctorHospitals.OrderByDescending(c => c.DoctorHospitalID)
                            where c.DoctorHospitalID == doctorHospitalId
                            select c;

                var table = query.FirstOrDefault(); 

                if (CacheEnabled)
                {
                    //Add to Cache 
                    _cacheManager.Add(key, table);
                }

                return table;
            }
        }


        /// <summary>
        /// Attaches if needed, marks the whole entity Modified, and saves. It then clears
        /// DOCTORHOSPITALS_PATTERN_KEY, but only after a successful save.
        /// </summary>
        public void UpdateDoctorHospital(DoctorHospital doctorHospital)
        {
            if (doctorHospital == null)
                throw new ArgumentNullException("doctorHospital");

            using (var _context = new GarratixObjectContext(this.ConnectionString))
            {
                if (!_context.IsAttached(doctorHospital))
                    _context.DoctorHospitals.Attach(doctorHospital);
                _context.ObjectStateManager.ChangeObjectState(doctorHospital, EntityState.Modified);

                _context.SaveChanges();

                if (CacheEnabled)
                {
                    _cacheManager.RemoveByPattern(DOCTORHOSPITALS_PATTERN_KEY);
                }
            }
        }

        /// <summary>
        /// The row is inserted through a stored procedure rather than AddObject. Only DoctorID and
        /// HospitalID are taken from the entity, and the entity itself is not given the new key.
        /// The procedure's output parameter ID carries the new id, which is returned as a string.
        /// For example, an output of 42 yields "42".
        /// </summary>
        public string CreateDoctorHospital(DoctorHospital doctorHospital)
        {
            var ID = new System.Data.Objects.ObjectParameter("ID", typeof(int));

            using (var _context = new GarratixObjectContext(this.ConnectionString))
            {
                  _context.SP_MW_DoctorHospital_Ins(
                  doctorHospital.DoctorID,
                  doctorHospital.HospitalID,
                  GarratixContext.Current.User.UserID,
                  ID);

                 return ID.Value.ToString();
            }
        }

        /// <summary>
        /// Deletes by the doctor and hospital pair rather than by DoctorHospitalID. The current
        /// user's id is passed along for the procedure.
        /// </summary>
        public void DeleteDoctorHospital(int doctorId, int hospitalId)
        {
            using (var _context = new GarratixObjectContext(this.ConnectionString))
            {
                 _context.SP_MW_DoctorHospital_Del(
                 doctorId,
                 hospitalId,                
                 GarratixContext.Current.User.UserID);
            }
        }

        /// <summary>
        /// Returns all DoctorProductGrade rows, highest DoctorProductGradeId first, with no filter
        /// on product state and no caching.
        /// </summary>
        public List<DoctorProductGrade> GetAllDoctorProductGrades()
        {

            using (var _context = new GarratixObjectContext(this.ConnectionString))
            {
                var query = from c in _context.DoctorProductGrades
                            orderby c.DoctorProductGradeId descending
                            select c;


                return query.ToList();
            }
        }


        /// <summary>
        /// Cached lookup keyed by DOCTORPRODUCTGRADES_BY_ID_KEY. Id 0 returns null, and a cached
        /// null does not stop a fresh query.
        /// </summary>
        public DoctorProductGrade GetDoctorProductGradeById(int doctorProductGradeId)
        {
            if (doctorProductGradeId == 0)
                return null;

            string key = string.Format(DOCTORPRODUCTGRADES_BY_ID_KEY, doctorProductGradeId);
            object tmp = _cacheManager.Get(key);

            if (CacheEnabled && tmp != null)
            {
                return (DoctorProductGrade)tmp;
            }

            using (var _context = new GarratixObjectContext(this.ConnectionString))
            {
                var query = from c in _context.DoctorProductGrades.OrderByDescending(c => c.DoctorProductGradeId)
                            where c.DoctorProductGradeId == doctorProductGradeId
                            select c;

                var table = query.FirstOrDefault();

                if (CacheEnabled)
                {
                    //Add to Cache 
                    _cacheManager.Add(key, table);
                }

                return table;
            }
        }


        /// <summary>
        /// Rows come from a stored procedure that is given both the doctor id and the current
        /// user's id. They are shaped as DoctorProductGrade_Show, not as table entities.
        /// </summary>
        public List<DoctorProductGrade_Show> GetDoctorProductGradeByDoctorId(int doctorId)
        {
            using (var _context = new GarratixObjectContext(this.ConnectionString))
            {
                var query = _context.SP_MW_DoctorProductGrade_Show(doctorId,GarratixContext.Current.User.UserID);
                return query.ToList<DoctorProductGrade_Show>(); 
            }
        }


        /// <summary>
        /// Materialises the procedure's result set with ToList before the context is disposed, so
        /// the caller gets a complete list.
        /// </summary>
        public List<DoctorVisitProductStatus> GetDoctorVisitProductsStatus(int DoctorVisitId)
        {
            using (var _context = new GarratixObjectContext(this.ConnectionString))
            {
                var query = _context.SP_MW_GetDoctorVisitProductsStatus(DoctorVisitId);
                return query.ToList<DoctorVisitProductStatus>();
            }
        }

        /// <summary>
        /// Id 0 returns null rather than an empty list, so callers must handle both. The Include
        /// calls load NpBrand, NpProduct and NpProduct's NpProductGroup with each row. Because the
        /// context is gone once this returns, that related data is available to the caller only
        /// through these Includes.
        /// </summary>
        public List<DoctorVisitProduct> GetDoctorVisitProductbyDoctorVisitId(int doctorvisitId)
        {
            if (doctorvisitId == 0)
                  return null;
            
            using (var _context = new GarratixObjectContext(this.ConnectionString))
            {
                var query = from c in _context.DoctorVisitProducts.Include("NpBrand").Include("NpProduct").Include("NpProduct.NpProductGroup")
                        where c.DoctorVisitID == doctorvisitId
                        orderby c.DoctorVisitProductID descending
                        select c;
                

                return query.ToList();
            }
        }

        /// <summary>
        /// Despite the method name, the filter is on DoctorVisitID. Rows come from the
        /// VDoctorVisitProducts set in no particular order.
        /// </summary>
        public List<VDoctorVisitProduct> DoctorVisitProductByDoctorID(int doctorvisitid)
        {
            using (var _context = new GarratixObjectContext(this.ConnectionString))
            {
                var query = from c in _context.VDoctorVisitProducts
                            where c.DoctorVisitID == doctorvisitid
                           
                            select c;
                return query.ToList();
            }
        }

        /// <summary>
        /// Takes comma-separated doctor ids, for example "3,7", which becomes the array [3, 7]. An
        /// empty string returns null. Any part that is not an integer, such as the empty part in
        /// "3,,7", makes Convert.ToInt32 throw a FormatException.
        /// </summary>
        public List<DoctorProductGrade> GetDoctorProductGradeByDoctorId(string doctorIds)
        {
            if (doctorIds == "")
                return null;

            int[] arrDoctorIds = new int[doctorIds.Split(',').Length];
            for (int i = 0; i < doctorIds.Split(',').Length; i++)
            {
                arrDoctorIds[i] = Convert.ToInt32(doctorIds.Split(',')[i]);
            }

            using (var _context = new GarratixObjectContext(this.ConnectionString))
            {
                // Contains on the local array becomes an IN filter in SQL. The join with Products
                // keeps only grades whose product is active, so grades for inactive products are
                // left out.
                var query = from c in _context.DoctorProductGrades
                            join p in _context.Products on c.ProductID equals p.ProductID
                            where arrDoctorIds.Contains(c.DoctorID) && p.IsActive == true
                            orderby c.DoctorProductGradeId descending
                            select c;

              
                return query.ToList();
            }          
        }

      


        /// <summary>
        /// Passes the whole grade set for one doctor as a single string to a stored procedure,
        /// along with the current user's id. The procedure decides what is inserted, updated or
        /// deleted.
        /// </summary>
        public void DoctorProductGradeInsUpDel(int doctorId,string doctorProductGradesStr)
        {

            using (var _context = new GarratixObjectContext(this.ConnectionString))
            {
                _context.SP_MW_DoctorProductGrade_InsUpDel(doctorId, doctorProductGradesStr, GarratixContext.Current.User.UserID);
            }

        }


        /// <summary>
        /// Removes one grade for the doctor through a stored procedure, passing the current user's
        /// id.
        /// </summary>
        public void DoctorProductGradeDel(int doctorId, int doctorProductGrad)
        {

            using (var _context = new GarratixObjectContext(this.ConnectionString))
            {
                _context.SP_MW_DoctorProductGrade_Del(doctorId, doctorProductGrad,GarratixContext.Current.User.UserID);                          
            }

        }

        

        /// <summary>
        /// Despite the name, this filters by DoctorID, not by a frequency id. The query has no
        /// ordering, so if a doctor has several rows, which one FirstOrDefault returns is not
        /// fixed. It returns null when the doctor has none.
        /// </summary>
        public DoctorVisitFrequencyDetail GetDoctorFrequencyById(int doctorId)
        {
            

            using (var _context = new GarratixObjectContext(this.ConnectionString))
            {
                var query = from c in _context.DoctorVisitFrequencyDetails
                            where c.DoctorID == doctorId                           
                            select c;
                return query.FirstOrDefault();
            }
        }

        public List<DoctorSkill> GetAllDoctorSkills()
        {

            using (var _context = new GarratixObjectContext(this.ConnectionString))
            {
                var query = from c in _context.DoctorSkills
                            orderby c.DoctorSkillID descending
                            select c;


                return query.ToList();
            }
        }


        /// <summary>
        /// Returns all skills of one doctor, highest DoctorSkillID first.
        /// </summary>
        public List<DoctorSkill> GetAllDoctorSkillsByDoctorId(int doctorId)
        {

            using (var _context = new GarratixObjectContext(this.ConnectionString))
            {
                var query = from c in _context.DoctorSkills
                            where c.DoctorID == doctorId
                            orderby c.DoctorSkillID descending
                            select c;


                return query.ToList();
            }
        }

        /// <summary>
        /// Uses the same comma-split parsing as the string overload of
        /// GetDoctorProductGradeByDoctorId, but has no empty-string check. An empty string yields a
        /// single empty part, and Convert.ToInt32 rejects it with a FormatException.
        /// </summary>
        public List<DoctorSkill> GetAllDoctorSkillsByDoctorId(string doctorIds)
        {

            int[] arrDoctorIds = new int[doctorIds.Split(',').Length];
            for (int i = 0; i < doctorIds.Split(',').Length; i++)
            {
                arrDoctorIds[i] = Convert.ToInt32(doctorIds.Split(',')[i]);
            }

            using (var _context = new GarratixObjectContext(this.ConnectionString))
            {
                var query = from c in _context.DoctorSkills
                            where arrDoctorIds.Contains(c.DoctorID)
                            orderby c.DoctorSkillID descending
                            select c;


                return query.ToList();
            }
        }


        public DoctorSkill GetDoctorSkillById(int doctorSkillId)
        {
            if (doctorSkillId == 0)
                return null;

            // The key begins with DOCTORSKILLS_PATTERN_KEY, the same pattern that
            // UpdateDoctorSkill and CreateDoctorSkill pass to RemoveByPattern. For id 5, the key
            // is that pattern followed by "id-5".
            string key = string.Format(DOCTORSKILLS_PATTERN_KEY + "id-{0}", doctorSkillId);
            object tmp = _cacheManager.Get(key);

            if (CacheEnabled && tmp != null)
            {
                return (DoctorSkill)tmp;
            }

            using (var _context = new GarratixObjectContext(this.ConnectionString))
            {
                var query = from c in _context.DoctorSkills.OrderByDescending(c => c.DoctorSkillID)
                            where c.DoctorSkillID == doctorSkillId
                            select c;

                var table = query.FirstOrDefault();

                if (CacheEnabled)
                {
                    //Add to Cache 
                    _cacheManager.Add(key, table);
                }

                return table;
            }
        }


        /// <summary>
        /// Marks the whole skill entity Modified and saves it. Here the cache is cleared after the
        /// context is disposed, and only if SaveChanges did not throw.
        /// </summary>
        public void UpdateDoctorSkill(DoctorSkill doctorSkill)
        {
            if (doctorSkill == null)
                throw new ArgumentNullException("doctorSkill");

            using (var _context = new GarratixObjectContext(this.ConnectionString))
            {
                if (!_context.IsAttached(doctorSkill))
                    _context.DoctorSkills.Attach(doctorSkill);
                _context.ObjectStateManager.ChangeObjectState(doctorSkill, EntityState.Modified);

                _context.SaveChanges();
            }

            if (CacheEnabled)
            {
                _cacheManager.RemoveByPattern(DOCTORSKILLS_PATTERN_KEY);
            }
        }

        /// <summary>
        /// Inserts through the entity set, so the new row is saved by SaveChanges. The whole
        /// DOCTORSKILLS_PATTERN_KEY group is then cleared.
        /// </summary>
        public void CreateDoctorSkill(DoctorSkill doctorSkill)
        {
            if (doctorSkill == null)
                throw new ArgumentNullException("doctorSkill");

            using (var _context = new GarratixObjectContext(this.ConnectionString))
            {
                _context.DoctorSkills.AddObject(doctorSkill);

                _context.SaveChanges();
            }

            if (CacheEnabled)
            {
                _cacheManager.RemoveByPattern(DOCTORSKILLS_PATTERN_KEY);
            }
        }

        /// <summary>
        /// Sends the skill id list string unparsed to a stored procedure, together with the current
        /// user's id and the doctor id. No cache entry is cleared afterwards.
        /// </summary>
        public void CreateDoctorSkills(int doctorId, string skillIds)
        {
            using (var _context = new GarratixObjectContext(this.ConnectionString))
            {
                _context.SP_MW_DoctorSkill_InsDel(GarratixContext.Current.User.UserID, doctorId, skillIds);
            }
        }


        /// <summary>
        /// Joins each time to its DoctorHospital row, and requires both the time and the hospital
        /// link to belong to doctorId. Results are ordered by DayOfWeek, then by SecondTimeInterval
        /// within a day.
        /// </summary>
        public List<DoctorTime> GetAllDoctorHospitalTimes(int doctorId, int hospitalId)
        {
            using (var _context = new GarratixObjectContext(this.ConnectionString))
            {
                var query = from dt in _context.DoctorTimes join dh in _context.DoctorHospitals 
                            on dt.DoctorHospitalID equals dh.DoctorHospitalID
                            where (dt.DoctorID == doctorId && dh.DoctorID == doctorId 
                            && dh.HospitalID == hospitalId)
                            orderby dt.DayOfWeek, dt.SecondTimeInterval
                            select dt;

                return query.ToList();
            }
        }


        /// <summary>
        /// Returns the doctor's times at one address, using the same day-then-interval ordering as
        /// the hospital version.
        /// </summary>
        public List<DoctorTime> GetAllDoctorAddressTimes(int doctorId, int doctorAddressId)
        {
            using (var _context = new GarratixObjectContext(this.ConnectionString))
            {
                var query = from dt in _context.DoctorTimes
                            where  (dt.DoctorID == doctorId && 
                            dt.DoctorAddressID == doctorAddressId)
                            orderby dt.DayOfWeek, dt.SecondTimeInterval
                            select dt;

                return query.ToList();
            }
        }

        /// <summary>
        /// Returns the doctor's times at one building, ordered by DayOfWeek and then
        /// SecondTimeInterval.
        /// </summary>
        public List<DoctorTime> GetAllDoctorBuildingTimes(int doctorId, int doctorBuildingId)
        {
            using (var _context = new GarratixObjectContext(this.ConnectionString))
            {
                var query = from dt in _context.DoctorTimes
                            where (dt.DoctorID == doctorId &&
                            dt.DoctorBuildingID == doctorBuildingId)
                            orderby dt.DayOfWeek, dt.SecondTimeInterval
                            select dt;

                return query.ToList();
            }
        }

    }
}
