/*
 * Reads and writes pharmacy-like "darokhane" records and their contact info, mostly by calling
 * stored procedures through an Entity Framework object context. Each method opens its own context
 * from the connection string built in the constructor and disposes it before returning. Results
 * are materialized with ToList inside the using block so nothing is enumerated after disposal.
 * Single-record lookups by ID go through an in-memory cache keyed by formatted ID. Every shown
 * write path that touches darokhane rows clears that cache by pattern afterwards, so later reads
 * reload from the database.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Linq.Expressions;
using Dapper;
using Garratix.BusinessLogic.Caching;
using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Rs;
using Garratix.Common;
using System.Data.EntityClient;
using Garratix.BusinessLogic.Configuration;
using System.Data.SqlClient;

namespace Garratix.BusinessLogic.Darokhanes
{
    public partial class DarokhaneService : IDarokhaneService
    {
        #region Constants

        /// <summary>
        /// Per-entity cache key templates; {0} is replaced by the ID, e.g. DAROKHANES_BY_ID_KEY
        /// with 42 gives "Garratix.darokhane.id-42".
        /// </summary>
        private const string FAVORITEDAROKHANES_BY_ID_KEY = "Garratix.favoriteDarokhane.id-{0}";
        private const string DAROKHANES_BY_ID_KEY = "Garratix.darokhane.id-{0}";

        private const string DAROKHANETRADEZONES_BY_ID_KEY = "Garratix.darokhaneTradeZone.id-{0}";
        private const string DAROKHANEHAMAYESHS_BY_ID_KEY = "Garratix.darokhaneHamayesh.id-{0}";
        private const string DAROKHANEHOSPITAL_BY_ID_KEY = "Garratix.darokhaneHospital.id-{0}";
        private const string DAROKHANEADDRESSES_BY_ID_KEY = "Garratix.darokhaneAddress.id-{0}";
        private const string DAROKHANETIMES_BY_ID_KEY = "Garratix.darokhaneTime.id-{0}";
        private const string DAROKHANECONTACTINFOES_BY_ID_KEY = "Garratix.darokhaneContactInfo.id-{0}";
        private const string DAROKHANEVISITS_BY_ID_KEY = "Garratix.darokhaneVisit.id-{0}";
        private const string DAROKHANEVISITPRODUCTS_BY_ID_KEY = "Garratix.darokhaneVisitProduct.id-{0}";
        private const string DAROKHANEVISITSAMPLES_BY_ID_KEY = "Garratix.darokhaneVisitSample.id-{0}";

        /// <summary>
        /// Prefixes passed to RemoveByPattern to drop a whole family of cached entries at once; in
        /// this file only DAROKHANES_PATTERN_KEY is used.
        /// </summary>
        private const string ACTIONPLANS_PATTERN_KEY = "Garratix.actionPlan.";
        private const string DAROKHANES_PATTERN_KEY = "Garratix.darokhane.";
        private const string DOCTORTRADEZONES_PATTERN_KEY = "Garratix.darokhaneTradeZone.";
        private const string DAROKHANEHAMAYESHS_PATTERN_KEY = "Garratix.darokhaneHamayesh.";
        private const string DAROKHANEHOSPITALS_PATTERN_KEY = "Garratix.darokhaneHospital.";
        private const string DAROKHANETIMES_PATTERN_KEY = "Garratix.darokhaneTime.";
        private const string DAROKHANECONTACTINFOES_PATTERN_KEY = "Garratix.darokhaneContactInfo.";
        private const string DAROKHANEVISITS_PATTERN_KEY = "Garratix.darokhaneVisit.";
        private const string DAROKHANEVISITPRODUCTS_PATTERN_KEY = "Garratix.darokhaneVisitProduct.";
        private const string DAROKHANEVISITSAMPLES_PATTERN_KEY = "Garratix.darokhaneVisitSample.";

        #endregion Constants

        #region Fields


        private readonly ICacheManager _cacheManager;
        private readonly ResourceManager _resourceManager;
        private readonly TELLEVELDbRepository _repository;
        /// <summary>
        /// Read-only and set to true here, so every cache branch below is taken; the flag is still
        /// checked before each cache read and write.
        /// </summary>
        private readonly bool CacheEnabled = true;
        /// <summary>
        /// Filled once in the constructor with an Entity Framework connection string and reused by
        /// every method to create a fresh context.
        /// </summary>
        private string ConnectionString = "";

        #endregion Fields

        #region Ctor

        /// <summary>
        /// Wraps the provider connection string from GarratixConfig with the model metadata
        /// resources, because the object context needs both the SQL Server provider and the model
        /// files to open. The service gets its own cache and resource manager instances; only the
        /// repository comes from the caller.
        /// </summary>
        public DarokhaneService( GarratixObjectContext context, TELLEVELDbRepository repository)
        {
            EntityConnectionStringBuilder entityBuilder = new EntityConnectionStringBuilder();
            entityBuilder.Provider = "System.Data.SqlClient";
            entityBuilder.ProviderConnectionString = GarratixConfig.ConnectionString;
            entityBuilder.Metadata = "res://*/Data.GarratixModel.csdl|res://*/Data.GarratixModel.ssdl|res://*/Data.GarratixModel.msl";
            ConnectionString = entityBuilder.ToString();

            _cacheManager = new AppStaticCache();
            _resourceManager = new ResourceManager();
            _repository = repository;
        }

        #endregion Ctor

        #region Methods

        /// <summary>
        /// StartIndex goes to the procedure unchanged and is also passed as the PagedList's second
        /// argument. The argument list is evaluated left to right, so L1.ToList() reads all rows
        /// before Count.Value is read; Entity Framework fills output parameters only after the
        /// result set has been consumed.
        /// </summary>
        public PagedList<DarokhaneSearch_Compact> DarokhaneSearch_Compact(string Name, string Address, string LocationIDs, string FavoriteIDs, int StartIndex, int RecordNum)
        {
            using (var _context = new GarratixObjectContext(ConnectionString))
            {
                var Count = new System.Data.Objects.ObjectParameter("TotalCount", typeof(int));
                // The current user's ID is sent so the procedure can scope the results, for
                // example by favorites.
                var userId = GarratixContext.Current.User.UserID;
                var L1 = _context.SP_MW_DarokhaneSearch_Compact(Name, Address, LocationIDs, FavoriteIDs, userId, StartIndex, RecordNum, Count);
                var res = new PagedList<DarokhaneSearch_Compact>(L1.ToList(), StartIndex, RecordNum, (int)Count.Value);
                return res;
            }
        }

        /// <summary>
        /// The name filter becomes a SQL LIKE match. Ordering comes before Take(15), so the result
        /// is the first 15 matches alphabetically rather than any 15.
        /// </summary>
        public List<AutoComplete> DarokhaneAutoCompleteSearch(string Name)
        {
            using (var _context = new GarratixObjectContext(ConnectionString))
            {
                var query = _context.Darokhanes.Where(d => d.Name.Contains(Name)).OrderBy(d => d.Name).Select(d => new AutoComplete { ID = d.DarokhaneID, Value = d.Name });
                return query.Take(15).ToList();
            }
        }

        /// <summary>
        /// ID_Str is a comma-separated list such as "1,5,9", turned into [1, 5, 9]. The string is
        /// split again on each loop pass, but every split gives the same pieces. A piece that is
        /// not an integer makes Convert.ToInt32 throw FormatException, and a null string throws
        /// before the loop starts.
        /// </summary>
        public List<AutoComplete> GetAllDarokhanesByIds(string ID_Str)
        {
            #region Convert IDStr To Array

            int[] arrDarokhanes = new int[ID_Str.Split(',').Length];
            for (int i = 0; i < ID_Str.Split(',').Length; i++)
                arrDarokhanes[i] = Convert.ToInt32(ID_Str.Split(',')[i]);

            #endregion Convert IDStr To Array

            using (var _context = new GarratixObjectContext(ConnectionString))
            {
                // Contains on the local array is translated into a SQL IN list. IDs with no
                // matching row are dropped silently, and the order of the results is not tied to
                // the order of the input list.
                var query = _context.Darokhanes.Where(d => arrDarokhanes.Contains(d.DarokhaneID)).Select(d => new AutoComplete { ID = d.DarokhaneID, Value = d.Name });
                return query.ToList();
            }
        }

        /// <summary>
        /// Forwards every filter to SP_MW_DarokhaneSearch together with the current user and the
        /// location and user WHERE fragments from the resource manager, so row-level scoping
        /// happens in the procedure. An empty string is passed in the slot after whereStr, which
        /// means darokhaneDoctorIds is never sent.
        /// </summary>
        public PagedList<DarokhaneSearch> SearchDarokhanes(string name, int? darokhaneID, string moases, int gradeID, int actionTypeID, string address, string tel, string whereStr, string locationIds, string doctorIds, string darokhaneDoctorIds, string darokhaneHospitalIds, string darokhaneHamayeshIds, int darokhaneTypeDfnID, string favoriteUserIDs, int isMoreThanOneUserFavorite, int darokhaneProductAdoptionProductID, int darokhaneProductAdoptionProductAdoptionID, string darokhaneDepartmentGradeDepartmentUserID, int darokhaneDepartmentGradeCode, int startIndex, int pageSize, string DayOfWeeksIds, string DarDescStr, int frequencyResult, string pakhshCode, string PakhshMarkazStr, string EconomicCodeEn, string Malek, string PostCode, int PakhshCodeIsActive, int DarokhanehIsActive, string RouteIds, int hasDarokhaneRoute)
        {
            //Count
            System.Data.Objects.ObjectParameter Count = new System.Data.Objects.ObjectParameter("TotalCount", typeof(int));
            using (var _context = new GarratixObjectContext(ConnectionString))
            {
                // Decimal.ToInt32 on an int widens it to decimal and back, so the value is
                // unchanged. The cast of darokhaneTypeDfnID to int? only fits the procedure's
                // nullable parameter and never produces null.
                var L1 = _context.SP_MW_DarokhaneSearch(darokhaneID, name, moases, gradeID, actionTypeID, GarratixContext.Current.User.UserID, isMoreThanOneUserFavorite, _resourceManager.GetResManager<LocationResource>().LocationWhere, locationIds, doctorIds, address, tel, whereStr, "", darokhaneHospitalIds, darokhaneHamayeshIds, favoriteUserIDs, _resourceManager.GetResManager<UserResource>().UserWhere,
                    Decimal.ToInt32(darokhaneProductAdoptionProductID), Decimal.ToInt32(darokhaneProductAdoptionProductAdoptionID), darokhaneDepartmentGradeDepartmentUserID, darokhaneDepartmentGradeCode, (int?)darokhaneTypeDfnID, startIndex, pageSize, DayOfWeeksIds, DarDescStr, PakhshMarkazStr, frequencyResult, pakhshCode, EconomicCodeEn, Malek, PostCode, PakhshCodeIsActive, DarokhanehIsActive, RouteIds, hasDarokhaneRoute, Count);

                // The page index is derived from the row offset: startIndex 40 with pageSize 20
                // gives page 2. A pageSize of 0 throws DivideByZeroException here, after the
                // procedure has already run. The rows are listed before Count.Value is read so the
                // output parameter is filled.
                var res = new PagedList<DarokhaneSearch>(L1.ToList(), startIndex / pageSize, pageSize, (int)Count.Value);
                return res;
            }
        }

        /// <summary>
        /// Parses the comma-separated IDs the same way as GetAllDarokhanesByIds, with the same
        /// FormatException on non-numeric pieces, and loads the RFM rows whose DarokhaneID is in
        /// that set.
        /// </summary>
        public List<RFM> GetAllRFMs(string darokhaneIds)
        {
            var arr = darokhaneIds.Split(',').Select(n => Convert.ToInt32(n)).ToArray();
            using (var _context = new GarratixObjectContext(ConnectionString))
            {
                var query = _context.RFMs.Where(c => arr.Contains(c.DarokhaneID));
                return query.ToList();
            }
        }

        /// <summary>
        /// userID comes from the caller here, not from the current context user as in the other
        /// searches.
        /// </summary>
        public List<DarokhaneSearch_Tab> SearchDarokhanes_Tab(string name, string address, int userID, int? locationID,
            int? departmentID, int? nemaiandeID, string code_DepartmentGrade, int resultCount)
        {
            using (var _context = new GarratixObjectContext(ConnectionString))
            {
                var query = _context.SP_MW_DarokhaneSearch_Tab(name, address, locationID, departmentID,
                    nemaiandeID, code_DepartmentGrade, userID);
                // The resultCount cap is applied to the rows the procedure returns, not inside the
                // procedure call itself.
                return query.Take(resultCount).ToList();
            }
        }

        /// <summary>
        /// The total count output parameter is set up and passed, but only the row list is returned
        /// to the caller.
        /// </summary>
        public List<VisitDarokhaneSearch> VisitSearchDarokhanes(string name, string moases, int actionType,
            string locationIds, int darokhaneId, int NemaiandeID, int startIndex, int pageSize)
        {
            //Count
            System.Data.Objects.ObjectParameter Count = new System.Data.Objects.ObjectParameter("TotalCount", typeof(int));
            using (var _context = new GarratixObjectContext(ConnectionString))
            {
                var query = _context.SP_MW_VisitDarokhaneSearch(name, moases, actionType, GarratixContext.Current.User.UserID,
                    _resourceManager.GetResManager<LocationResource>().LocationWhere, locationIds,
                    _resourceManager.GetResManager<UserResource>().UserWhere, darokhaneId, NemaiandeID, startIndex, pageSize, Count);
                return query.ToList();
            }
        }

        /// <summary>
        /// Returns null for ID 0 without touching the cache or database. On a cache hit the stored
        /// object is returned directly, so callers share that instance. On a miss the view row is
        /// loaded with FirstOrDefault, which may be null, and then stored under the same key.
        /// </summary>
        public VDarokhaneDecEconomicCode GetDarokhaneById(int darokhaneId)
        {
            if (darokhaneId == 0)
                return null;

            string key = string.Format(DAROKHANES_BY_ID_KEY, darokhaneId);
            // The cache is queried before CacheEnabled is checked, so the lookup happens even when
            // the flag would skip using its result.
            var cacheValue = _cacheManager.Get(key);
            if (CacheEnabled && cacheValue != null)
            {
                return (VDarokhaneDecEconomicCode)cacheValue;
            }

            using (var _context = new GarratixObjectContext(ConnectionString))
            {
                var query = _context.VDarokhaneDecEconomicCodes.Where(c => c.DarokhaneID == darokhaneId).FirstOrDefault();
                if (CacheEnabled)
                {
                    _cacheManager.Add(key, query);
                }
                return query;
            }
        }

        /// <summary>
        /// Nullable overload with the same flow. A null ID is not equal to 0, so it passes the
        /// guard and reaches the cache and the query. The lambda compares the nullable value, so
        /// null matches no rows.
        /// </summary>
        public VDarokhaneDecEconomicCode GetDarokhaneById(int? darokhaneId)
        {
            if (darokhaneId == 0)
                return null;


            string key = string.Format(DAROKHANES_BY_ID_KEY, darokhaneId);
            var cacheValue = _cacheManager.Get(key);
            if (CacheEnabled && cacheValue != null)
            {
                return (VDarokhaneDecEconomicCode)cacheValue;
            }

            using (var _context = new GarratixObjectContext(ConnectionString))
            {
                var query = _context.VDarokhaneDecEconomicCodes.Where(c => c.DarokhaneID == darokhaneId).FirstOrDefault();
                if (CacheEnabled)
                {
                    _cacheManager.Add(key, query);
                }
                return query;
            }
        }

        /// <summary>
        /// Deletion runs entirely in the procedure, which also receives the current user ID. The
        /// cached darokhane entries are cleared only after the context has been disposed, so a
        /// failing procedure call skips the cache clear.
        /// </summary>
        public void DeleteDarokhane(int darokhaneId)
        {
            using (var _context = new GarratixObjectContext(ConnectionString))
                _context.SP_MW_Darokhane_Del(darokhaneId, GarratixContext.Current.User.UserID);

            if (CacheEnabled)
            {
                _cacheManager.RemoveByPattern(DAROKHANES_PATTERN_KEY);
            }
        }

        /// <summary>
        /// SingleOrDefault throws if more than one row has the ID. If no row matches, darokhane is
        /// null and reading DarokhaneID throws NullReferenceException before the procedure runs.
        /// The procedure's "Output" parameter is returned as a string.
        /// </summary>
        public string UpdateDarokhane(int DarokhaneID, string Name, string Moases, string MasoleFani, string ModireKharid,
            string MasoleForosh, int GradeID, bool IsActive, int DarokhaneTypeDfnID, int ActionTypeID, string DarokhaneDesc,
            string WebSite, string EconomicCodeEn, string Seller, string Malek, string DarokhaneDataDesc, int? ReplaceDarokhaneId)
        {
            System.Data.Objects.ObjectParameter Output = new System.Data.Objects.ObjectParameter("Output", typeof(int));
            using (var _context = new GarratixObjectContext(ConnectionString))
            {
                var darokhane = _context.Darokhanes.Where(p => p.DarokhaneID == DarokhaneID).SingleOrDefault();

                _context.SP_MW_Darokhane_Up(darokhane.DarokhaneID, Name, Moases, MasoleFani, ModireKharid, MasoleForosh,
                    GradeID, IsActive, DarokhaneTypeDfnID, ActionTypeID, DarokhaneDesc, WebSite, GarratixContext.Current.User.UserID, EconomicCodeEn, Seller,
                    Malek, DarokhaneDataDesc, ReplaceDarokhaneId, Output);

                // Clearing by pattern stops GetDarokhaneById from serving the row as it was before
                // the update.
                if (CacheEnabled)
                {
                    _cacheManager.RemoveByPattern(DAROKHANES_PATTERN_KEY);
                }
                return Output.Value.ToString();

            }
        }

        /// <summary>
        /// The DarokhaneID argument is not passed to the insert procedure. The new ID comes back
        /// through the "DarokhaneID" output parameter and is returned as a string.
        /// </summary>
        public string CreateDarokhane(int DarokhaneID, string Name, string Moases, string MasoleFani, string ModireKharid,
            string MasoleForosh, int GradeID, bool IsActive, int DarokhaneTypeDfnID, int ActionTypeID, string DarokhaneDesc,
            string WebSite, string EconomicCodeEn, string Seller, string Malek, string DarokhaneDataDesc, int? ReplaceDarokhaneId)
        {
            System.Data.Objects.ObjectParameter DarokhaneId = new System.Data.Objects.ObjectParameter("DarokhaneID", typeof(int));
            using (var _context = new GarratixObjectContext(ConnectionString))
            {
                _context.SP_MW_Darokhane_Ins(Name, Moases, MasoleFani, ModireKharid, MasoleForosh,
                    GradeID, IsActive, DarokhaneTypeDfnID, ActionTypeID, DarokhaneDesc, WebSite, GarratixContext.Current.User.UserID, EconomicCodeEn, Seller,
                    Malek, DarokhaneDataDesc, ReplaceDarokhaneId, DarokhaneId);

                if (CacheEnabled)
                {
                    _cacheManager.RemoveByPattern(DAROKHANES_PATTERN_KEY);
                }
                return DarokhaneId.Value.ToString();

            }
        }

        /// <summary>
        /// Returns full entities, only active ones, whose names contain the text, sorted by name,
        /// with no row limit.
        /// </summary>
        public List<Darokhane> GetAllDarokhanesByName(string name)
        {
            using (var _context = new GarratixObjectContext(ConnectionString))
            {
                var query = from d in _context.Darokhanes
                            where d.Name.Contains(name) && d.IsActive == true
                            orderby d.Name
                            select d;

                return query.ToList();
            }
        }

        /// <summary>
        /// Runs the RFM calculation entirely in the database; it takes no parameters and returns
        /// nothing to the caller.
        /// </summary>
        public void CalcDarokhaneRFM()
        {
            using (var _context = new GarratixObjectContext(ConnectionString))
            {
                _context.SP_MW_RFM_Calculate();
            }

        }

        /// <summary>
        /// Same filter as GetAllDarokhanesByName, but it projects to ID and name pairs and applies
        /// no ordering, so the row order is whatever the database returns.
        /// </summary>
        public List<AutoComplete> GetAllDarokhanesByNameLow(string name)
        {
            using (var _context = new GarratixObjectContext(ConnectionString))
            {
                var query = from d in _context.Darokhanes
                            where d.Name.Contains(name) && d.IsActive == true
                            select new AutoComplete { ID = d.DarokhaneID, Value = d.Name };

                return query.ToList();
            }

        }

        /// <summary>
        /// The entity is loaded by this same context, so it is normally tracked already and the
        /// Attach branch does nothing. Attaching only when not tracked avoids attaching an entity
        /// twice. A missing ID leaves darokhane null and throws on the GradeID assignment. Only
        /// GradeID is changed before SaveChanges.
        /// </summary>
        public void UpdateDarokhaneGrade(int darokhaneId, int gradeId)
        {
            using (var _context = new GarratixObjectContext(ConnectionString))
            {
                var darokhane = _context.Darokhanes.Where((d) => d.DarokhaneID == darokhaneId).FirstOrDefault();
                darokhane.GradeID = gradeId;

                if (!_context.IsAttached(darokhane))
                    _context.Darokhanes.Attach(darokhane);

                _context.SaveChanges();
                if (CacheEnabled)
                {
                    _cacheManager.RemoveByPattern(DAROKHANES_PATTERN_KEY);
                }
            }
        }

        /// <summary>
        /// Only EntityID 1 triggers the invoice-detail procedure. Any other value opens and
        /// disposes a context and returns without doing anything or reporting it. InvoiceStr is
        /// passed through as-is.
        /// </summary>
        public void UpdateDarokhaneDoctorVisitInvoiceDetails(int EntityID, int DarokhaneVisitInvoiceID, string InvoiceStr)
        {
            using (var _context = new GarratixObjectContext(ConnectionString))
            {
                if (EntityID == 1)
                    _context.SP_MW_DarokhaneVisitInvoiceDetail_Ins_Del(DarokhaneVisitInvoiceID, InvoiceStr, GarratixContext.Current.User.UserID);
            }
        }

        /// <summary>
        /// Same EntityID 1 gate as the detail update. Other values change nothing and give no
        /// error.
        /// </summary>
        public void UpdateDarokhaneDoctorVisitInvoiceDetailsStatus(int EntityID, int DarokhaneVisitInvoiceID, int InvoiceStatusDfnID)
        {
            using (var _context = new GarratixObjectContext(ConnectionString))
            {
                if (EntityID == 1)
                    _context.SP_MW_DarokhaneVisitInvoice_Status_Up(DarokhaneVisitInvoiceID, InvoiceStatusDfnID, GarratixContext.Current.User.UserID);
            }
        }

        /// <summary>
        /// Passes the representative, the location filters, one date ID per weekday and the
        /// product, grade and frequency filters straight through to the procedure. The rows are
        /// materialized before the context is disposed.
        /// </summary>
        public List<ActionPlanFavoriteDarokhane> GetFavoriteDarokhaneForActionPlan(int nemaiandeId,
            string address, string location, int shanbeDateId, int yekShanbeDateId, int doShanbeDateId,
            int seShanbeDateId, int chaharShanbeDateId, int panjShanbeDateId, int jomeDateId,
            int darokhaneProductAdoptionProductID, int darokhaneProductAdoptionProductAdoptionID,
            int darokhaneGradeID, string darokhaneDepartmentGradeDepartmentUserID, int darokhaneDepartmentGradeCode, int frequencyResult)
        {
            using (var _context = new GarratixObjectContext(ConnectionString))
            {
                var query = _context.SP_MW_ActionPlanFavoriteDarokhane(nemaiandeId, address, location,
                    shanbeDateId, yekShanbeDateId, doShanbeDateId, seShanbeDateId, chaharShanbeDateId,
                    panjShanbeDateId, jomeDateId, darokhaneProductAdoptionProductID, darokhaneProductAdoptionProductAdoptionID,
                    darokhaneGradeID, darokhaneDepartmentGradeDepartmentUserID, darokhaneDepartmentGradeCode, frequencyResult);
                return query.ToList();
            }
        }




        /// <summary>
        /// Filters by both darokhane and personnel type and returns the newest contact records
        /// first, ordered by descending ID.
        /// </summary>
        public List<DarokhaneContactInfo> GetAllDarokhaneDarokhaneContactInfoes(int darokhaneId, int personelTypeID)
        {
            using (var _context = new GarratixObjectContext(ConnectionString))
            {
                var query = from d in _context.DarokhaneContactInfoes
                            where d.DarokhaneID == darokhaneId && d.DarokhanePersonnelTypeID == personelTypeID
                            orderby d.DarokhaneContactInfoID descending
                            select d;
                var list = query.ToList();

                return list;
            }
        }
        /// <summary>
        /// Same as the overload above, but keeps only records with ContactType 2.
        /// </summary>
        public List<DarokhaneContactInfo> GetAllDarokhaneDarokhaneContactInfoesForMobile(int darokhaneId, int personelTypeID)
        {
            using (var _context = new GarratixObjectContext(ConnectionString))
            {
                var query = from d in _context.DarokhaneContactInfoes
                            where d.DarokhaneID == darokhaneId &&
                            d.DarokhanePersonnelTypeID == personelTypeID && d.ContactType == 2
                            orderby d.DarokhaneContactInfoID descending
                            select d;
                var list = query.ToList();

                return list;
            }
        }
        /// <summary>
        /// The string overload parses a comma list such as "3,8" the same way as
        /// GetAllDarokhanesByIds, with the same FormatException on bad pieces. It returns contacts
        /// of every personnel type for those IDs, newest first across all of them.
        /// </summary>
        public List<DarokhaneContactInfo> GetAllDarokhaneDarokhaneContactInfoes(string darokhaneIds)
        {
            #region Convert IDStr To Array

            int[] arrDarokhaneIds = new int[darokhaneIds.Split(',').Length];
            for (int i = 0; i < darokhaneIds.Split(',').Length; i++)
            {
                arrDarokhaneIds[i] = Convert.ToInt32(darokhaneIds.Split(',')[i]);
            }

            #endregion Convert IDStr To Array

            using (var _context = new GarratixObjectContext(ConnectionString))
            {
                var query = from d in _context.DarokhaneContactInfoes
                            where arrDarokhaneIds.Contains(d.DarokhaneID)
                            orderby d.DarokhaneContactInfoID descending
                            select d;


                return query.ToList();
            }
        }

        public List<DarokhaneContactInfo> GetAllDarokhaneContactInfoes(int darokhaneId)
        {
            using (var _context = new GarratixObjectContext(ConnectionString))
            {
                // The personnel type is fixed at 1, so this is the same query as the int overload
                // called with personelTypeID 1.
                var query = _context.DarokhaneContactInfoes.Where(c => c.DarokhaneID == darokhaneId && c.DarokhanePersonnelTypeID == 1).OrderByDescending(c => c.DarokhaneContactInfoID);
                var list = query.ToList();

                return list;
            }
        }

        #endregion Methods
    }
}
