/*
 * Provides read queries over distributors, their centers and departments, plus a
 * preview-and-delete pair for sales records, each opening its own GarratixObjectContext that is
 * disposed before returning. Several lookups are narrowed to ID lists read from PakhshResource or
 * PakhshMarkazResource, so what the database holds and what the resource allows must both match.
 * Some full-list queries are kept in _cacheManager under fixed keys and reused while CacheEnabled
 * is true, while the others query the database on every call. GetFile and DeleteFile take the same
 * filter arguments, so a caller can preview a paged set and then delete that set.
 */
using System;
using System.Data.Objects;
using System.Data.Objects.SqlClient;
using System.Linq;
using System.Data.SqlClient;
using Garratix.Common;
using System.Collections.Generic;
using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Caching;
using Garratix.BusinessLogic.Rs;

namespace Garratix.BusinessLogic.Doctors
{
    public partial class DoctorService : IDoctorService
    {
        /// <summary>
        /// Returns every product adoption ordered by ID. A cached list is used only when caching is
        /// on and the key holds a value; otherwise the table is read and, if caching is on, the new
        /// list is stored for later calls.
        /// </summary>
        public List<ProductAdoption> GetAllProductAdoptions()
        {
            var cacheKey = PRODUCTADOPTIONS_ALL;
            var result = _cacheManager.Get(cacheKey);
            if (CacheEnabled && result != null)
            {
                // The cast assumes only List<ProductAdoption> is ever stored under this key, which
                // holds for the Add below.
                return (List<ProductAdoption>)result;
            }
            else
            {
                using (var _dbContext = new GarratixObjectContext(ConnectionString))
                {
                    var query = (from pa in _dbContext.ProductAdoptions
                                 orderby pa.ProductAdoptionID
                                 select pa);
                    var records = query.ToList();
                    if (CacheEnabled)
                    {
                        _cacheManager.Add(cacheKey, records);
                    }
                    return records;
                }
            }
        }
        /// <summary>
        /// Loads the active distributor list through GetAllPakhshs and picks the match in memory,
        /// returning null when the ID is absent, inactive, not flagged IsPakhsh or outside the
        /// resource list. Because GetAllPakhshs is not cached, each call runs a full query.
        /// </summary>
        public Pakhsh GetPakhshById(int pakhshId, string token)
        {
            //ArrPakhsh از ریسورس دریافت و در ادامه مورد محاسبه و نظر قرار میگیرد
            int[] arrPakhsh = _resourceManager.GetResManager<PakhshResource>().PakhshWhereArr;
            var pakhsh = GetAllPakhshs();
            var item = pakhsh.Where(a => a.PakhshID == pakhshId && arrPakhsh.Contains(a.PakhshID)).FirstOrDefault();
            return item;
        }
        /// <summary>
        /// Searches the cached warehouse list (IsAnbar and IsActive), so an inactive or
        /// non-warehouse ID gives null; e.g. an active row with IsAnbar false is not returned even
        /// though the ID exists.
        /// </summary>
        public Pakhsh GetSazmanById(int pakhshId)
        {
            var sazman = GetAllSazmans();
            var item = sazman.Where(a => a.PakhshID == pakhshId).FirstOrDefault();
            return item;
        }
        /// <summary>
        /// Lists only the active centers under one distributor. The distributor's own flags are not
        /// checked here, unlike GetAllSazmanMarkazs.
        /// </summary>
        public List<PakhshMarkaz> GetSazmanSazmanMarkazs(int pakhshID)
        {
            using (var _dbContext = new GarratixObjectContext(ConnectionString))
            {
                var query = (from pm in _dbContext.PakhshMarkazs
                             where pm.PakhshID == pakhshID
                             && pm.IsActive == true
                             select pm);
                return query.ToList();
            }
        }
        /// <summary>
        /// Returns active departments attached to one center, in database order since no orderby is
        /// applied.
        /// </summary>
        public List<Department> GetAllDepartmentsForSazmanMarkaz(int pakhshMarkazID)
        {
            using (var _dbContext = new GarratixObjectContext(ConnectionString))
            {
                var query = (from d in _dbContext.Departments
                             where d.PakhshMarkazID == pakhshMarkazID && d.IsActive == true
                             select d);
                return query.ToList();
            }
        }
        /// <summary>
        /// Substring search on the name, limited to active rows whose IDs are in the resource list
        /// and sorted by name for display.
        /// </summary>
        public List<Pakhsh> GetAllPakhshByName(string name)
        {
            int[] arr = _resourceManager.GetResManager<PakhshResource>("").PakhshWhereArr;
            using (var _dbContext = new GarratixObjectContext(ConnectionString))
            {
                var query = (from p in _dbContext.Pakhshes
                             where p.IsActive == true
                             && p.Name.Contains(name)
                             && arr.Contains(p.PakhshID)
                             orderby p.Name
                             select p);
                var records = query.ToList();
                return records;
            }
        }
        /// <summary>
        /// Cached list of active warehouse rows ordered by name; GetSazmanById depends on this list
        /// for its lookups.
        /// </summary>
        public List<Pakhsh> GetAllSazmans()
        {
            var cacheKey = SAZMANS_ALL;
            var result = _cacheManager.Get(cacheKey);
            if (CacheEnabled && result != null)
            {
                return (List<Pakhsh>)result;
            }
            else
            {
                using (var _dbContext = new GarratixObjectContext(ConnectionString))
                {
                    var query = (from p in _dbContext.Pakhshes
                                 where p.IsAnbar == true && p.IsActive == true
                                 orderby p.Name
                                 select p);

                    var records = query.ToList();
                    if (CacheEnabled)
                    {
                        _cacheManager.Add(cacheKey, records);
                    }
                    return records;
                }
            }
        }
        /// <summary>
        /// Active distributors in the resource list, ordered by the Pri column. This list is not
        /// cached, so changes to the resource or the table show up on the next call.
        /// </summary>
        public List<Pakhsh> GetAllPakhshs()
        {
            //ArrPakhsh از ریسورس دریافت و در ادامه مورد محاسبه و نظر قرار میگیرد
            int[] arrPakhsh = _resourceManager.GetResManager<PakhshResource>().PakhshWhereArr;
            using (var _dbContext = new GarratixObjectContext(ConnectionString))
            {
                var query = (from p in _dbContext.Pakhshes
                             where (p.IsPakhsh == true &&
                                     p.IsActive == true &&
                                     arrPakhsh.Contains(p.PakhshID))
                             orderby p.Pri
                             select p);

                var records = query.ToList();
                return records;
            }
        }
        /// <summary>
        /// Unlike GetAllPakhshs this keeps inactive rows and orders by name, with PakhshID as a
        /// tie-breaker so rows sharing a name come out in a stable order.
        /// </summary>
        public List<Pakhsh> GetPakhshs()
        {
            //ArrPakhsh از ریسورس دریافت و در ادامه مورد محاسبه و نظر قرار میگیرد
            int[] arrPakhsh = _resourceManager.GetResManager<PakhshResource>().PakhshWhereArr;
            using (var _dbContext = new GarratixObjectContext(ConnectionString))
            {
                var query = (from p in _dbContext.Pakhshes
                             where (p.IsPakhsh == true
                                && arrPakhsh.Contains(p.PakhshID))
                             orderby p.Name, p.PakhshID
                             select p);

                var records = query.ToList();
                return records;
            }
        }
        /// <summary>
        /// Runs the preview stored procedure for the current user and wraps one page of rows in a
        /// PagedList together with the total row count reported by the procedure.
        /// </summary>
        public PagedList<ForoshDelete_Preview> GetFile(int SalesType, string PakhshStrID, string ProductStrID, int ForoshDateID_From, int ForoshDateID_To, int StartIndex, int RecordNum)
        {
            // The user ID comes from the ambient context rather than a parameter, so this needs a
            // logged-in user in GarratixContext.Current.
            int UserID = GarratixContext.Current.User.UserID;
            // Output parameter that the procedure fills with the total number of matching rows,
            // used for paging.
            ObjectParameter TotalCountObjParam = new ObjectParameter("TotalCount", typeof(int));
            using (var _dbContext = new GarratixObjectContext(ConnectionString))
            {
                ObjectResult<ForoshDelete_Preview> queryResult = _dbContext.SP_MW_ForoshDelete_Preview(UserID, SalesType, PakhshStrID, ProductStrID, ForoshDateID_From, ForoshDateID_To, StartIndex, RecordNum, TotalCountObjParam);
                // The results must be fully read before TotalCount is read, because Entity
                // Framework sets output parameter values only once the result reader has been
                // consumed.
                var records = queryResult.ToList();
                PagedList<ForoshDelete_Preview> pagedList = new PagedList<ForoshDelete_Preview>(records, StartIndex, RecordNum, (int)TotalCountObjParam.Value);
                return pagedList;
            }
        }
        /// <summary>
        /// Runs the delete procedure with the same filters as GetFile but without paging or the
        /// user ID; the count it returns is not passed back to the caller.
        /// </summary>
        public void DeleteFile(int SalesType, string PakhshStrID, string ProductStrID, int ForoshDateID_From, int ForoshDateID_To)
        {
            using (var _dbContext = new GarratixObjectContext(ConnectionString))
            {
                int queryResult = _dbContext.SP_MW_ForoshDelete(SalesType, PakhshStrID, ProductStrID, ForoshDateID_From, ForoshDateID_To);
            }
        }
        /// <summary>
        /// Cached list of active centers whose parent distributor is an active warehouse, joined on
        /// PakhshID and ordered by center name.
        /// </summary>
        public List<PakhshMarkaz> GetAllSazmanMarkazs()
        {
            var cacheKey = SAZMANMARKAZ_ALL;
            var result = _cacheManager.Get(cacheKey);
            if (CacheEnabled && result != null)
            {
                return (List<PakhshMarkaz>)result;
            }
            else
            {
                using (var _dbContext = new GarratixObjectContext(ConnectionString))
                {
                    var query = (from pm in _dbContext.PakhshMarkazs
                                 join p in _dbContext.Pakhshes on pm.PakhshID equals p.PakhshID
                                 where pm.IsActive == true && p.IsActive == true && p.IsAnbar == true
                                 orderby pm.MarkazName
                                 select pm);
                    var records = query.ToList();
                    if (CacheEnabled)
                    {
                        _cacheManager.Add(cacheKey, records);
                    }
                    return records;
                }
            }
        }
        /// <summary>
        /// Cached version of the resource-filtered center list. The resource array is read only on
        /// a cache miss, so while the cache holds a value, later changes to PakhshMarkazWhereArr do
        /// not affect the result.
        /// </summary>
        public List<PakhshMarkaz> GetAllPakhshMarkazs()
        {
            var cacheKey = PAKHSHMARKAZ_ALL;
            var result = _cacheManager.Get(cacheKey);
            if (CacheEnabled && result != null)
            {
                return (List<PakhshMarkaz>)result;
            }
            else
            {
                int[] arrPakhsMarkaz = _resourceManager.GetResManager<PakhshMarkazResource>().PakhshMarkazWhereArr;
                using (var _dbContext = new GarratixObjectContext(ConnectionString))
                {
                    var query = (from pm in _dbContext.PakhshMarkazs
                                 join p in _dbContext.Pakhshes on pm.PakhshID equals p.PakhshID
                                 where pm.IsActive == true && p.IsActive == true && p.IsPakhsh == true && arrPakhsMarkaz.Contains(pm.PakhshMarkazID)
                                 orderby pm.MarkazName
                                 select pm);
                    var records = query.ToList();
                    if (CacheEnabled)
                    {
                        _cacheManager.Add(cacheKey, records);
                    }
                    return records;
                }
            }

        }
        /// <summary>
        /// Same query as GetAllPakhshMarkazs but never cached, so the resource list and table are
        /// read on every call.
        /// </summary>
        public List<PakhshMarkaz> GetAllPakhshMarkazs_Resource()
        {
            //ArrPakhsMarkaz از ریسورس دریافت و در ادامه مورد محاسبه و نظر قرار میگیرد
            int[] arrPakhsMarkaz = _resourceManager.GetResManager<PakhshMarkazResource>().PakhshMarkazWhereArr;
            using (var _dbContext = new GarratixObjectContext(ConnectionString))
            {
                var query = (from pm in _dbContext.PakhshMarkazs
                             join p in _dbContext.Pakhshes on pm.PakhshID equals p.PakhshID
                             where pm.IsActive == true && p.IsActive == true && p.IsPakhsh == true && arrPakhsMarkaz.Contains(pm.PakhshMarkazID)
                             orderby pm.MarkazName
                             select pm);
                var records = query.ToList();
                return records;
            }
        }
        /// <summary>
        /// Builds autocomplete entries that match the text either in a center's name or in its
        /// distributor's name, and adds distributors whose own name matches. Each side is narrowed
        /// by its own resource ID list.
        /// </summary>
        public List<AutoComplete> GetAllPakhshMarkazByName(string name)
        {
            int[] arr = _resourceManager.GetResManager<PakhshMarkazResource>("").PakhshMarkazWhereArr;
            int[] arrPakhsh = _resourceManager.GetResManager<PakhshResource>("").PakhshWhereArr;
            using (var _dbContext = new GarratixObjectContext(ConnectionString))
            {
                var query1 = (from pm in _dbContext.PakhshMarkazs
                              join p in _dbContext.Pakhshes on pm.PakhshID equals p.PakhshID
                              where pm.IsActive == true && p.IsActive == true
                              && (p.Name.Contains(name) || pm.MarkazName.Contains(name)) && arr.Contains(pm.PakhshMarkazID)
                              select new AutoComplete { ID = pm.PakhshMarkazID, Value = "پخش " + p.Name + "-" + "مرکز " + pm.MarkazName, Type = "m" }).Union(from p in _dbContext.Pakhshes
                                                                                                                                    where p.IsActive == true && p.Name.Contains(name) && arrPakhsh.Contains(p.PakhshID)
                                                                                                                                    select new AutoComplete { ID = p.PakhshID, Value = "پخش " + p.Name, Type = "p" });
                // Copies the results into a new list so nothing refers back to the context, which
                // is disposed once the using block ends.
                List<AutoComplete> f = new List<AutoComplete>(query1.ToList());
                return f;
            }
        }
    }
}
