/*
 * Serves hospital data to the rest of the business layer: paged and autocomplete searches,
 * creating, updating and deleting hospitals and their addresses, and keeping their links to
 * favorite users, doctors, darokhanes, trade zones, contact people and schedules. Each method
 * opens its own short-lived GarratixObjectContext from the entity connection string built in the
 * constructor, so no context or transaction spans two calls. Most writes and searches run stored
 * procedures and pass the current user's ID read from GarratixContext.Current, so these calls need
 * a current user. Hospital and address lookups by ID read the cache manager first and fill it on a
 * miss; hospital writes clear entries by the hospital key prefix, and an address update removes
 * its single address key.
 */
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Profile;
using Garratix.BusinessLogic.Rs;
using Garratix.Common;
using Garratix.Common.Utils;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Objects;
using System.Data.EntityClient;
using System.Linq;

namespace Garratix.BusinessLogic.Hospitals
{
    public partial class HospitalService : IHospitalService
    {
        /// <summary>
        /// Prefix passed to RemoveByPattern after a hospital insert, update or delete; the by-ID
        /// hospital key below begins with this same text, e.g. "Garratix.hospital.id-42".
        /// </summary>
        private const string HOSPITALS_PATTERN_KEY = "Garratix.hospital.";
        /// <summary>
        /// Cache key for one hospital, filled by GetHospitalById; hospital 42 gives
        /// "Garratix.hospital.id-42".
        /// </summary>
        private const string HOSPITALS_BY_ID_KEY = "Garratix.hospital.id-{0}";
        /// <summary>
        /// Cache key for one address, filled by GetHospitalAddressById and removed by
        /// UpdateHospitalAddress; it does not begin with the literal hospital prefix above, because
        /// "hospitalAddress" has no dot after "hospital".
        /// </summary>
        private const string HOSPITALADDRESSES_BY_ID_KEY = "Garratix.hospitalAddress.id-{0}";

        /// <summary>
        /// Created in the constructor and used for every cache read, add and removal in this class.
        /// </summary>
        private readonly Garratix.BusinessLogic.Caching.ICacheManager _cacheManager;
        /// <summary>
        /// Supplies the location and user restriction clauses that the search and address methods
        /// pass on to the database.
        /// </summary>
        private readonly Rs.ResourceManager _resourceManager;
        /// <summary>
        /// Gates cache hits, cache writes and invalidation; GetHospitalById and
        /// GetHospitalAddressById still call Get before this flag is checked.
        /// </summary>
        private readonly bool CacheEnabled = true;
        /// <summary>
        /// Entity Framework connection string assembled once in the constructor; every method
        /// creates its context from it.
        /// </summary>
        private string ConnectionString = "";

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="context">Object context</param>
        public HospitalService(GarratixObjectContext context)
        {

            #region Set connection string
            // The entity connection string combines the SQL Server provider, the provider
            // connection string from GarratixConfig and the three model metadata resources
            // (conceptual, storage and mapping) that the object context needs to load its model.
            EntityConnectionStringBuilder eBuilder = new EntityConnectionStringBuilder();
            eBuilder.Provider = "System.Data.SqlClient";
            eBuilder.ProviderConnectionString = Garratix.BusinessLogic.Configuration.GarratixConfig.ConnectionString;
            eBuilder.Metadata = "res://*/Data.GarratixModel.csdl|res://*/Data.GarratixModel.ssdl|res://*/Data.GarratixModel.msl";
            ConnectionString = eBuilder.ToString();
            #endregion Set connection string

            _cacheManager = new Garratix.BusinessLogic.Caching.AppStaticCache();
            _resourceManager = new Rs.ResourceManager();
        }

        #region Hospital Search

        /// <summary>
        /// Serarch Hospitals بر اساس پارامترهای ورودی بیمارستان ها جستجو می شوند
        /// </summary>
        /// <param name="Name">نام بیمارستان</param>
        /// <param name="Address">آدرس بیمارستان</param>
        /// <param name="LocationIDs">کدهای تکمیلی مکان بیمارستان که با " , " الحاق شده است</param>
        /// <param name="StartIndex">رکورد شروع</param>
        /// <param name="RecordNum">تعداد رکورد</param>
        /// <returns>PagedList&lt;HospitalSearch_Compact&gt;.</returns>
        public PagedList<HospitalSearch_Compact> HospitalSearch_Compact(string Name, string Address, string LocationIDs, int StartIndex, int RecordNum)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {

                // Output parameter that the stored procedure fills with the total number of
                // matches across all pages, not only the rows of this page.
                ObjectParameter outCount = new ObjectParameter("TotalCount", typeof(int));
                int userID = GarratixContext.Current.User.UserID;
                // Entity Framework sets output parameter values only after the result has been
                // read to the end, so result.ToList() must run before outCount.Value is read; the
                // next line keeps that order because C# evaluates arguments left to right.
                var result = context.SP_MW_HospitalSearch_Compact(Name, Address, LocationIDs, userID, StartIndex, RecordNum, outCount);
                // The start index goes to PagedList unchanged as its second argument, unlike
                // SearchHospitals, which divides it by the page size first.
                var pagedStations = new PagedList<HospitalSearch_Compact>(result.ToList(), StartIndex, RecordNum, (int)outCount.Value);
                return pagedStations;
            }
        }

        /// <summary>
        /// ‌Auto complete for Hospitals نام بیمارستان را به عنوان ورودی می گیرد و بر اساس آن بیمارستانهای موجود لیست می شوند که شامل پارامترهای AutoComplete می باشند
        /// </summary>
        /// <param name="Name">نام بیمارستان</param>
        /// <returns>List&lt;AutoComplete&gt;.</returns>
        public List<AutoComplete> HospitalAutoCompleteSearch(string Name)
        {
            List<AutoComplete> lst;
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // Name is matched as a substring anywhere in the hospital name, inactive hospitals
                // included; matches are sorted by name and capped at 15 rows, e.g. "Mehr" finds
                // both "Mehr" and "Mehr Clinic".
                var query = context.Hospitals.Where(h => h.Name.Contains(Name)).OrderBy(h => h.Name).Select(h => new AutoComplete
                {
                    ID = h.HospitalID,
                    Value = h.Name
                }).Take(15);
                lst = query.ToList();
            }

            return lst;
        }

        /// <summary>
        /// GetAllFavoriteHospitals لیست تمامی بیمارستان های محبوب
        /// </summary>
        /// <returns>List&lt;FavoriteHospital&gt;.</returns>
        public List<FavoriteHospital> GetAllFavoriteHospitals()
        {
            List<FavoriteHospital> lst;
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // Loads every favorite row for all users, with no filter by the current user.
                var query = context.FavoriteHospitals.Select(fh => fh);

                lst = query.ToList();
            }
            return lst;
        }

        /// <summary>
        /// Forwards a long list of filters to SP_MW_HospitalSearch and wraps the returned page with
        /// the total count; the argument order of that call differs from this method's parameter
        /// order, so a new filter must be matched by name, not by position.
        /// </summary>
        public PagedList<HospitalSearch> SearchHospitals(string name
            , string address
            , int actionTypeID
            , string tel
            , string whereStr
            , string locationIds
            , string HospitalDarokhaneIds
            , int favoriteUserID
            , string doctorIds
            , string modiredakheli
            , string modiredari
            , string modirposhtibani
            , string chief
            , string modiramoozeshi
            , string modiremali
            , int isMoreThanOneUserFavorite
            , string vabastebe
            , string hosDescStr
            , byte hosIsActive
            , string RouteIds
            , int startIndex
            , int pageSize, int hasHospitalRoute)
        {
            ObjectParameter outCount = new ObjectParameter("TotalCount", typeof(int));
            PagedList<HospitalSearch> _Searchresult;
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // Besides the caller's filters, the procedure receives the location and user
                // restriction clauses from the resource manager, so returned rows are also limited
                // by them, and it receives the current user's ID.
                var res = context.SP_MW_HospitalSearch(
                      name
                    , address
                    , chief
                    , modiredakheli
                    , modiredari
                    , modiremali
                    , modiramoozeshi
                    , modirposhtibani
                    , vabastebe
                    , actionTypeID
                    , GarratixContext.Current.User.UserID
                    , tel
                    , whereStr
                    , _resourceManager.GetResManager<LocationResource>().LocationWhere
                    , locationIds
                    , doctorIds
                    , HospitalDarokhaneIds
                    , ""
                    , favoriteUserID
                    , isMoreThanOneUserFavorite
                    , _resourceManager.GetResManager<UserResource>().UserWhere
                    , startIndex
                    , pageSize
                    , hosDescStr
                    , hosIsActive
                    , RouteIds
                    , hasHospitalRoute
                    , outCount);
                // The second PagedList argument uses integer division: startIndex 40 and pageSize
                // 20 give 2, and startIndex 45 also gives 2; a pageSize of 0 throws
                // DivideByZeroException after the procedure has already run. ToList is evaluated
                // before outCount.Value for the output parameter reason given in
                // HospitalSearch_Compact.
                _Searchresult = new PagedList<HospitalSearch>(res.ToList(), startIndex / pageSize, pageSize, (int)outCount.Value);
            }
            return _Searchresult;
        }

        #endregion Hospital Search

        #region Delete
        /// <summary>
        /// حذف بیمارستان مورد نظر
        /// </summary>
        /// <param name="hospitalId">کد متعلق به بیمارستان مورد نظر</param>
        public void DeleteHospital(int hospitalId)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // The procedure performs the delete with the current user's ID; the cache is
                // cleared only after it returns, so if it throws, cached hospital entries stay as
                // they were.
                context.SP_MW_Hospital_Del(hospitalId, GarratixContext.Current.User.UserID);
                if (CacheEnabled)
                {
                    //remove all caches related to hospitals
                    _cacheManager.RemoveByPattern(HOSPITALS_PATTERN_KEY);
                }
            }
        }


        /// <summary>
        /// حذف بیمارستان های محبوب
        /// </summary>
        /// <param name="hospitalId">شماره منحصر به فرد بیمارستان</param>
        /// <returns></returns>
        public bool DeleteFavoriteHospital(int hospitalId)
        {
            // Any exception, whether from the connection, the procedure or reading the current
            // user, is swallowed and reported as false; true means only that the procedure
            // returned without throwing.
            try
            {
                using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
                {
                    context.SP_MW_FavoriteHospital_Del(GarratixContext.Current.User.UserID, hospitalId);
                }

            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        #endregion Delete


        #region Create
        public void CreateFavoriteHospitals(int hospitalId, string userIds)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // One procedure receives the hospital, the caller's userIds string and the current
                // user, and both inserts and deletes favorite rows; how userIds is split is left
                // to that procedure.
                context.SP_MW_FavoriteHospital_InsDel(GarratixContext.Current.User.UserID, hospitalId, userIds);
            }
        }
        /// <summary>
        /// ایجاد بیمارستان مورد علاقه جدید
        /// </summary>
        /// <param name="hospitalId">HospitalID</param>
        public void CreateFavoriteHospital(int hospitalId)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // Adds a favorite for the current user only; unlike DeleteFavoriteHospital, errors
                // are not caught here.
                context.SP_MW_FavoriteHospital_Ins(GarratixContext.Current.User.UserID, hospitalId);
            }
        }
        #endregion Create
        /// <summary>
        /// گرفتن اطلاعات بیمارستان بر اساس ورودی بصورت لیست تمام مشخصات بیمارستان
        /// </summary>
        /// <param name="name">نام بیمارستان</param>
        /// <returns>اطلاعات بیمارستان</returns>

        public List<Hospital> GetAllHospitalsByName(string name)
        {
            List<Hospital> lst;
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // Only active hospitals are returned, unlike HospitalAutoCompleteSearch, which
                // includes inactive ones; full entities are loaded, ordered by name, with no row
                // cap.
                var query = context.Hospitals.Where(c => c.Name.Contains(name) && c.IsActive == true).OrderBy(c => c.Name);
                lst = query.ToList();
            }
            return lst;
        }

        /// <summary>
        /// ایجاد بیمارستان جدید
        /// </summary>
        /// <param name="hospital"></param>
        /// <returns></returns>
        public string CreateHospital(Hospital hospital)
        {
            if (hospital == null)
                throw new ArgumentNullException("hospital");

            // Each text field is passed through EnsureMaximumLength with a limit of 50 or 70 and
            // written back onto the caller's object, so that object is changed by this call even
            // if the insert later fails.
            hospital.Name = CommonHelper.EnsureMaximumLength(hospital.Name, 50);
            hospital.Chief = CommonHelper.EnsureMaximumLength(hospital.Chief, 50);
            hospital.ModirDakheli = CommonHelper.EnsureMaximumLength(hospital.ModirDakheli, 50);
            hospital.ModireMali = CommonHelper.EnsureMaximumLength(hospital.ModireMali, 50);
            hospital.VabasteBe = CommonHelper.EnsureMaximumLength(hospital.VabasteBe, 50);
            hospital.ModirAmoozeshi = CommonHelper.EnsureMaximumLength(hospital.ModirAmoozeshi, 50);
            hospital.ModirEdari = CommonHelper.EnsureMaximumLength(hospital.ModirEdari, 70);
            hospital.ModirPoshtibani = CommonHelper.EnsureMaximumLength(hospital.ModirPoshtibani, 70);
            hospital.SupervisionOffice = CommonHelper.EnsureMaximumLength(hospital.SupervisionOffice, 70);
            hospital.WebSite = CommonHelper.EnsureMaximumLength(hospital.WebSite, 70);
            // Output parameter that the insert procedure sets to the new hospital's ID.
            var returnValue = new ObjectParameter("HospitalID", typeof(int));
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // IsActive, ActionTypeID, Description and TotalBedCount are sent as given, without
                // the length limits applied above.
                context.SP_MW_Hospital_Ins(hospital.Name,
                                        hospital.Chief,
                                        hospital.ModirDakheli,
                                        hospital.ModireMali,
                                        hospital.VabasteBe,
                                        hospital.IsActive,
                                        hospital.ActionTypeID,
                                        hospital.Description,
                                        hospital.ModirAmoozeshi,
                                        hospital.ModirEdari,
                                        hospital.ModirPoshtibani,
                                        hospital.SupervisionOffice,
                                        hospital.TotalBedCount,
                                        hospital.WebSite,
                                        GarratixContext.Current.User.UserID,
                                        returnValue);
                if (CacheEnabled)
                {
                    //remove all caches related to hospitals
                    _cacheManager.RemoveByPattern(HOSPITALS_PATTERN_KEY);
                }
                // The new ID is returned as text from the output parameter, read after the cache
                // has been cleared and while the context is still open.
                return returnValue.Value.ToString();
            }
        }

        /// <summary>
        /// بروز رسانی اطلاعات بیمارستان موجود بر مبنای ورودی پارامتر مورد نظر
        /// </summary>
        /// <param name="_hospital">Hospital</param>
        public void UpdateHospital(Hospital _hospital)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // The current row is loaded only to carry its HospitalID and the truncated values
                // into the update procedure; SaveChanges is never called, so the edits to this
                // tracked entity are written only through SP_MW_Hospital_Up.
                var query = context.Hospitals
                    .Where(h => h.HospitalID == _hospital.HospitalID);
                // SingleOrDefault returns null when no hospital has this ID, and the next line
                // then throws NullReferenceException before any update; two rows with the same ID
                // would throw InvalidOperationException here.
                var hospital = query.SingleOrDefault();
                // The limits here differ from CreateHospital for some fields: ModirEdari is cut at
                // 50 here and at 70 there, while ModireMali and VabasteBe are 70 here and 50
                // there; Description (1000) and TotalBedCount (5) are limited only here.
                hospital.Name = CommonHelper.EnsureMaximumLength(_hospital.Name, 50);
                hospital.Chief = CommonHelper.EnsureMaximumLength(_hospital.Chief, 50);
                hospital.ModirDakheli = CommonHelper.EnsureMaximumLength(_hospital.ModirDakheli, 50);
                hospital.ModirEdari = CommonHelper.EnsureMaximumLength(_hospital.ModirEdari, 50);
                hospital.ModirAmoozeshi = CommonHelper.EnsureMaximumLength(_hospital.ModirAmoozeshi, 50);
                hospital.ModirPoshtibani = CommonHelper.EnsureMaximumLength(_hospital.ModirPoshtibani, 70);
                hospital.SupervisionOffice = CommonHelper.EnsureMaximumLength(_hospital.SupervisionOffice, 70);
                hospital.ModireMali = CommonHelper.EnsureMaximumLength(_hospital.ModireMali, 70);
                hospital.WebSite = CommonHelper.EnsureMaximumLength(_hospital.WebSite, 70);
                hospital.VabasteBe = CommonHelper.EnsureMaximumLength(_hospital.VabasteBe, 70);
                hospital.Description = CommonHelper.EnsureMaximumLength(_hospital.Description, 1000);
                hospital.TotalBedCount = CommonHelper.EnsureMaximumLength(_hospital.TotalBedCount, 5);
                // ActionTypeID and IsActive come straight from the caller's object, while every
                // other value comes from the loaded and truncated entity.
                context.SP_MW_Hospital_Up(
                                            hospital.HospitalID,
                                            hospital.Name,
                                            hospital.Chief,
                                            hospital.ModirDakheli,
                                            hospital.ModirEdari,
                                            hospital.ModirAmoozeshi,
                                            hospital.ModirPoshtibani,
                                            hospital.SupervisionOffice,
                                            hospital.ModireMali,
                                            hospital.WebSite,
                                            hospital.VabasteBe,
                                            _hospital.ActionTypeID,
                                            hospital.Description,
                                            hospital.TotalBedCount,
                                            GarratixContext.Current.User.UserID,
                                            _hospital.IsActive);

                if (CacheEnabled)
                {
                    //remove all caches related to hospitals
                    _cacheManager.RemoveByPattern(HOSPITALS_PATTERN_KEY);
                }
            }
        }
        /// <summary>
        /// گرفتن بیمارستان بر اساس ورودی
        /// </summary>
        /// <param name="hospitalId">کد متعلق به بیمارستان مورد نظر</param>
        /// <returns>بیمارستان</returns>
        public Hospital GetHospitalById(int hospitalId)
        {
            // ID 0 returns null at once, without touching the cache or the database.
            if (hospitalId == 0)
                return null;
            string key = string.Format(HOSPITALS_BY_ID_KEY, hospitalId);


            // A hit is used only when caching is enabled and the stored value is not null;
            // otherwise the hospital is loaded from the database.
            var hospital = _cacheManager.Get(key);
            if (CacheEnabled && hospital != null)
            {
                return (Hospital)hospital;
            }
            else
            {
                using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
                {
                    var query = context.Hospitals.Where(c => c.HospitalID == hospitalId);
                    // FirstOrDefault yields null when no row matches, and that null is still
                    // passed to the cache Add.
                    var returnHospital = query.FirstOrDefault();

                    if (CacheEnabled)
                    {
                        _cacheManager.Add(key, returnHospital);
                    }

                    return returnHospital;
                }
            }
        }
        /// <summary>
        /// گرفتن بیمارستان بر اساس ورودی بصورت لیست تمام مشخصات بیمارستان
        /// </summary>
        /// <param name="hospitalIds">HospitalIDs</param>
        /// <returns>بیمارستان</returns>
        public List<AutoComplete> GetAllHospitalsByIds(string hospitalIds)
        {
            // Parses a comma-separated ID string, e.g. "3,7,12" becomes {3, 7, 12}; Split runs
            // again on each loop pass but yields the same pieces. An empty piece, as in "3,,7", or
            // a non-numeric piece makes Convert.ToInt32 throw, and a null string throws before any
            // query runs.
            int[] arrhospitalIds = new int[hospitalIds.Split(',').Length];
            for (int i = 0; i < hospitalIds.Split(',').Length; i++)
                arrhospitalIds[i] = Convert.ToInt32(hospitalIds.Split(',')[i]);
            List<AutoComplete> lst;
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // Contains on the local array becomes an IN over the IDs; no ordering is applied,
                // and IDs with no hospital are simply absent from the result.
                var query = context.Hospitals.Where(h => arrhospitalIds.Contains(h.HospitalID))
                            .Select(h => new AutoComplete { ID = h.HospitalID, Value = h.Name });
                lst = query.ToList();
            }
            return lst;
        }

        /// <summary>
        /// ایجاد زمان بندی برای بیمارستان ها و واحد ها و درمانگاه ها
        /// </summary>
        /// <param name="hospitalTimesStr">HospitalTimes</param>
        public void CreateHospitalTimes(int hospitalId, string timeType, int idForTime, string hospitalTimesStr)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // The whole hospitalTimesStr goes to one procedure call, which receives idForTime
                // before timeType, the reverse of this method's parameter order.
                context.SP_MW_HospitalTime_InsUpDel(hospitalId, idForTime, timeType, hospitalTimesStr, GarratixContext.Current.User.UserID);
            }
        }

        /// <summary>
        /// گرفتن زمان بندی بیمارستان
        /// </summary>
        /// <param name="hospitalID">HospitalID</param>
        /// <returns></returns>
        public List<HospitalTime> GetHospitalTimes(Int32 hospitalID)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                return null;
            }

        }

        public HospitalRelatedInfoCount GetHospitalRelatedInfoCount(int HospitalID)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                var result = context.SP_MW_GetHospitalRelatedInfoCount(HospitalID, GarratixContext.Current.User.UserID);
                // Single requires the procedure to return exactly one row; none or several throw
                // InvalidOperationException.
                return result.Single();
            }
        }
        #region Create

        /// <summary>
        /// ایجاد آدرس بیمارستان جدید
        /// </summary>
        /// <param name="hospitalAddress">HospitalAddress</param>
        /// <returns></returns>
        public int CreateHospitalAddress(HospitalAddress hospitalAddress)
        {
            var returnValue = new ObjectParameter("HospitalAddressID", typeof(int));
            // Address and PostCode are cut to 250 and 50 characters on the caller's object in
            // place before the insert.
            hospitalAddress.Address = CommonHelper.EnsureMaximumLength(hospitalAddress.Address, 250);
            hospitalAddress.PostCode = CommonHelper.EnsureMaximumLength(hospitalAddress.PostCode, 50);
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                context.SP_MW_HospitalAddress_Ins(hospitalAddress.HospitalID,
                     hospitalAddress.LocationID,
                     hospitalAddress.Address,
                     hospitalAddress.PostCode,
                     hospitalAddress.LAT,
                     hospitalAddress.LANG,
                     GarratixContext.Current.User.UserID, hospitalAddress.RouteID,
                     returnValue);

                // The ID from the output parameter is turned to text and parsed back to int; this
                // insert clears no cache entry.
                return int.Parse(returnValue.Value.ToString());
            }
        }
        #endregion Create

        #region Update and Delete
        /// <summary>
        /// گرفتن آدرس بیمارستان بر اساس ورودی
        /// </summary>
        /// <param name="hospitalAddressId">کد متعلق به آدرس بیمارستان مورد نظر</param>
        /// <returns></returns>
        public HospitalAddress GetHospitalAddressById(int hospitalAddressId)
        {
            // Same read-through pattern as GetHospitalById: ID 0 returns null, a non-null cached
            // value is returned when caching is on, and otherwise the row is loaded and cached,
            // even when it is null.
            if (hospitalAddressId == 0)
                return null;
            string key = string.Format(HOSPITALADDRESSES_BY_ID_KEY, hospitalAddressId);


            var hospitalAddress = _cacheManager.Get(key);
            if (CacheEnabled && hospitalAddress != null)
            {
                return (HospitalAddress)hospitalAddress;
            }
            else
            {
                using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
                {
                    var query = context.HospitalAddresses.Where(c => c.HospitalAddressID == hospitalAddressId)
                                                         .OrderByDescending(c => c.HospitalAddressID);
                    var returnHospitalAddress = query.FirstOrDefault();

                    if (CacheEnabled)
                    {
                        _cacheManager.Add(key, returnHospitalAddress);
                    }

                    return returnHospitalAddress;
                }
            }
        }
        #endregion Update and Delete

        /// <summary>
        /// گرفتن آدرسهای بیمارستان
        /// </summary>
        /// <returns></returns>
        public List<HospitalAddress> GetAllHospitalAddressesForHospital(int hospitalId)
        {
            // Builds an Entity SQL predicate, where "it" stands for each Locations row and the
            // braces hold the IN set, from the location list supplied by the resource manager; the
            // join below then keeps only addresses whose location is in that set.
            string whereLocationStr = "it.LocationID IN{" + _resourceManager.GetResManager<LocationResource>().LocationWhereIn + "}";
            List<HospitalAddress> lst;
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // Rows are ordered by HospitalAddressID descending and limited to the given
                // hospital.
                var query = (from da in context.HospitalAddresses
                             join l in context.Locations.Where(whereLocationStr) on da.LocationID equals l.LocationID
                             orderby da.HospitalAddressID descending
                             where da.HospitalID == hospitalId
                             select da);
                lst = query.ToList();
            }
            return lst;
        }

        public AllHospitalAddress GetAllHospitalAddressesForHospital_BySp(int hospitalId, int userId)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // Uses the userId the caller passes rather than the current user, and returns the
                // procedure's first row or null when it returns none.
                var res = context.SP_MW_GetAllHospitalAddressesForHospital(hospitalId, userId);
                AllHospitalAddress allHospitalAddress = res.FirstOrDefault();
                return allHospitalAddress;
            }
        }

        /// <summary>
        /// بروز رسانی اطلاعات آدرس بیمارستان موجود بر مبنای ورودی پارامتر مورد نظر
        /// </summary>
        /// <param name="hospitalAddress">HospitalAddress</param>
        public void UpdateHospitalAddress(HospitalAddress hospitalAddress)
        {
            hospitalAddress.Address = CommonHelper.EnsureMaximumLength(hospitalAddress.Address, 250);
            hospitalAddress.PostCode = CommonHelper.EnsureMaximumLength(hospitalAddress.PostCode, 50);
            // A missing or zero EditUserID is replaced with the current user's ID, so a caller can
            // still name a different editor explicitly.
            if (hospitalAddress.EditUserID == null || hospitalAddress.EditUserID == 0)
            {
                hospitalAddress.EditUserID = GarratixContext.Current.User.UserID;
            }
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                context.SP_MW_HospitalAddress_Up(hospitalAddress.HospitalAddressID,
                    hospitalAddress.HospitalID,
                    hospitalAddress.LocationID, hospitalAddress.Address, hospitalAddress.PostCode, hospitalAddress.EditUserID,
                    hospitalAddress.LAT, hospitalAddress.LANG, hospitalAddress.RouteID);
                if (CacheEnabled)
                {
                    // Only this address's own key is given as the removal pattern, e.g.
                    // "Garratix.hospitalAddress.id-5" for address 5.
                    _cacheManager.RemoveByPattern(string.Format(HOSPITALADDRESSES_BY_ID_KEY, hospitalAddress.HospitalAddressID));
                }
            }
        }

        /// <summary>
        /// گرفتن لیست آدرس بیمارستانها بر اساس ورودی های زیر
        /// </summary>
        /// <param name="hospitalIds">شماره منحصر به فرد بیمارستان ها</param>
        /// <returns></returns>
        public List<HospitalAddress> GetAllHospitalAddressByIds_Tab(string hospitalIds)
        {
            // Same comma-separated parsing as GetAllHospitalsByIds, with Split done once; the IDs
            // are matched to HospitalID, so every address of the listed hospitals is returned,
            // with no location filter, unlike GetAllHospitalAddressesForHospital.
            string[] idStrs = hospitalIds.Split(',');
            int[] arrhospitalIds = new int[idStrs.Length];
            for (int i = 0; i < idStrs.Length; i++)
            {
                arrhospitalIds[i] = Convert.ToInt32(idStrs[i]);
            }
            List<HospitalAddress> lst;
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                var query = context.HospitalAddresses.Where(h => arrhospitalIds.Contains(h.HospitalID));
                lst = query.ToList();
            }
            return lst;
        }
        #region ‌HospitalContactInfo

        public void HospitalContactInfoInsUpDel(int hospitalId, int personelTypeId, string insertedStr, string updatedStr, string deletedStr)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // One procedure call receives the rows to insert, update and delete, each as a
                // string, for one hospital and personnel type, together with the current user's
                // ID.
                context.SP_MW_HospitalContactInfo_InsUpDel(hospitalId, personelTypeId, insertedStr, updatedStr, deletedStr, GarratixContext.Current.User.UserID);
            }
        }

        public List<HospitalContactInfo> GetAllHospitalHospitalContactInfoes(int hospitalId, int personelTypeId)
        {
            List<HospitalContactInfo> lst;
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // Filters by both hospital and personnel type; the overload below drops the type
                // filter, and both order by HospitalContactInfoID descending.
                var query = context.HospitalContactInfoes.Where(c => c.HospitalID == hospitalId && c.HospitalPersonnelTypeID == personelTypeId).OrderByDescending(c => c.HospitalContactInfoID);
                lst = query.ToList();
            }
            return lst;
        }
        public List<HospitalContactInfo> GetAllHospitalHospitalContactInfoes(int hospitalId)
        {
            List<HospitalContactInfo> lst;
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                var query = context.HospitalContactInfoes.Where(c => c.HospitalID == hospitalId).OrderByDescending(c => c.HospitalContactInfoID);
                lst = query.ToList();
            }
            return lst;
        }
        #endregion HospitalContactInfo

        #region ‌HospitalTradeZone
        public PagedList<EntityTradeZoneSearch> GetAllTradeZonesForHospital(int hospitalId, string locationTreeCode
            , string tradeZoneName, int isFirstLoad, int startIndex, int pageSize)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                ObjectParameter outCount = new ObjectParameter("TotalCount", typeof(int));
                // isFirstLoad becomes a bool that is true only for 1, so any other value, 2
                // included, is false; startIndex goes to PagedList undivided.
                var result = context.SP_MW_EntityTradeZoneSearch(3, hospitalId, locationTreeCode, tradeZoneName, isFirstLoad == 1,
                    GarratixContext.Current.User.UserID, startIndex, pageSize, outCount);
                var pagedRes = new PagedList<EntityTradeZoneSearch>(result.ToList(), startIndex, pageSize, (int)outCount.Value);
                return pagedRes;
            }

        }
        public void HospitalTradeZoneDelIns(string tradeZondIDs, int hospitalID)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                context.SP_MW_HospitalTradeZone_InsDel(GarratixContext.Current.User.UserID, hospitalID, tradeZondIDs);
            }
        }
        public void HospitalTradeZoneDel(int tradeZondID, int hospitalID)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                int hospitalTradeZoneID = 0;
                // Finds the link row's own ID from the hospital and trade zone pair; when no link
                // exists FirstOrDefault gives 0, and that 0 is still passed to the delete
                // procedure.
                hospitalTradeZoneID = context.HospitalTradeZones.Where(t => t.HospitalID == hospitalID && t.TradeZoneID == tradeZondID).Select(t => t.HospitalTradeZoneID).FirstOrDefault();
                context.SP_MW_HospitalTradeZone_Del(hospitalTradeZoneID, GarratixContext.Current.User.UserID);
            }
        }
        #endregion

        public int GerHospitalTradeZoneCount(int hospitalID)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                var hospitalTradeZone = context.HospitalTradeZones.Where(t => t.HospitalID == hospitalID);
                // Returns -1 instead of 0 when no rows match, e.g. 3 trade zones give 3 and none
                // gives -1, so callers must read -1 as none; when rows exist, Count() runs as a
                // database query twice.
                return (hospitalTradeZone != null && hospitalTradeZone.Count() != 0) ? hospitalTradeZone.Count() : -1;
            }
        }

        /// <summary>
        /// تعدادs داروخانه های منتخب بیمارستان
        /// </summary>
        /// <param name="hospitalID">شماره منحصر به فرد بیمارستان</param>
        /// <returns></returns>
        public int GetDarokhaneHospitalCount(int hospitalID)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // Only links to active darokhanes are counted, with the same -1 result for none.
                var darokhaneHospital = from t in context.DarokhaneHospitals
                                        join da in context.Darokhanes on t.DarokhaneID equals da.DarokhaneID
                                        where t.HospitalID == hospitalID && da.IsActive == true
                                        select t;
                return (darokhaneHospital != null && darokhaneHospital.Count() != 0) ? darokhaneHospital.Count() : -1;
            }
        }
        /// <summary>
        /// GerFavoriteHospitalCount لیست کاربران علاقمند 
        /// </summary>
        /// <param name="hospitalID">HospitalID</param>
        /// <returns>int.</returns>
        public int GerFavoriteHospitalCount(int hospitalID)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // Only favorites of active users are counted, with the same -1 result for none.
                var users = from t in context.FavoriteHospitals
                            join u in context.Users on t.UserID equals u.UserID
                            where t.HospitalID == hospitalID && u.IsActive == true
                            select t;
                return (users != null && users.Count() != 0) ? users.Count() : -1;
            }
        }
        public int GetHospitalContactInfoesCount(int hospitalID)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                var HospitalContactInfo = context.HospitalContactInfoes.Where(t => t.HospitalID == hospitalID);
                // Counts every contact row of the hospital, with no active filter, and returns -1
                // when there are none.
                return (HospitalContactInfo != null && HospitalContactInfo.Count() != 0) ? HospitalContactInfo.Count() : -1;
            }
        }

        #region RPT
        public List<Rpt_HospitalSearch> RptSearchHospitals(string hospitalName, string locationTreeCode, string hospitalAddress)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // Runs the report search with the current user's ID and returns every row, with no
                // paging.
                var result = context.SP_MW_RPT_HospitalSearch(hospitalName, locationTreeCode, GarratixContext.Current.User.UserID, hospitalAddress);
                return result.ToList();
            }
        }
        #endregion RPT
        #region DARAOKHANEHOSPITAL


        public PagedList<DarokhanesForHospital> GetAllDarokhanesForHospital(int hospitalId, string locationTreeCode, string darokhaneName, string whereStr, int isFirstLoad, int startIndex, int pageSize)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                ObjectParameter outCount = new ObjectParameter("TotalCount", typeof(int));
                var result = context.SP_MW_GetAllDarokhanesForHospital(hospitalId, locationTreeCode, darokhaneName, whereStr,
                    isFirstLoad == 1, GarratixContext.Current.User.UserID, startIndex, pageSize, outCount);
                // Uses the same integer division as SearchHospitals, e.g. startIndex 30 and
                // pageSize 10 give 3, and isFirstLoad becomes true only for 1.
                var pagedRes = new PagedList<DarokhanesForHospital>(result.ToList(), startIndex / pageSize, pageSize, (int)outCount.Value);
                return pagedRes;
            }

        }
        /// <summary>
        /// ‌Create And Remove DarokhaneHospitals حذف و ایجاد مجدد رکوردهای مورد نظر در بانک اطلاعاتی درمانگاه بیمارستان
        /// </summary>
        /// <param name="darokhaneIDs">DarokhaneIDs</param>
        public void DarokhaneHospitalDelIns(string darokhaneIDs, int hospitalID)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // The darokhane ID string, the hospital and the current user go to one procedure
                // that both deletes and inserts the links.
                context.SP_MW_DarokhaneHospital_InsDel(GarratixContext.Current.User.UserID, hospitalID, darokhaneIDs);
            }
        }
        #endregion DARAOKHANEHOSPITAL


        #region DOCTORHOSPITAL

        public PagedList<DoctorWithHospitalSearch> GetAllDoctorsForHospital_Address(int hospitalId, string locationTreeCode, string doctorName, int isFirstLoad, int startIndex, int pageSize)
        {
            ObjectParameter outCount = new ObjectParameter("TotalCount", typeof(int));
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // Unlike the trade zone and darokhane searches, isFirstLoad is passed as the raw
                // int, and startIndex reaches PagedList undivided.
                var result = context.SP_MW_DoctorWithHospital_Search(locationTreeCode, doctorName, hospitalId, GarratixContext.Current.User.UserID, isFirstLoad, startIndex, pageSize, outCount);
                var pagedRes = new PagedList<DoctorWithHospitalSearch>(result.ToList(), startIndex, pageSize, (int)outCount.Value);
                return pagedRes;
            }
        }

        public List<DoctorHospital> GetDoctorHospitalByID(int hospitalId)
        {
            List<DoctorHospital> lst;
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // Only links to active doctors are returned; inactive doctors' links are left out.
                var query = from dh in context.DoctorHospitals
                            join d in context.Doctors on dh.DoctorID equals d.DoctorID
                            where dh.HospitalID == hospitalId && d.IsActive == true
                            select dh;
                lst = query.ToList();
            }
            return lst;
        }

        /// <summary>
        ///  ‌Remove And Create Hospital Doctors برای بروز رسانی کدهای صادر شده بیمارستان برای پزشکان در جدول ارتباطQMoneyDoctorHospital در بانک اطلاعاتی
        /// </summary>
        /// <param name="doctorIds">The doctor ids.</param>
        public void HospitalDoctorDelIns(string doctorIds, int hospitalId)
        {

            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // The doctor ID string, the hospital and the current user go to one procedure that
                // both deletes and inserts the doctor links.
                context.SP_MW_DoctorHospital_InsDel(GarratixContext.Current.User.UserID, hospitalId, doctorIds);
            }

        }

        public void HospitalDoctorDel(int doctorId, int hospitalId)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // Removes a single doctor-hospital link, identified by both IDs, and passes the
                // current user's ID.
                context.SP_MW_DoctorHospital_Del(doctorId, hospitalId, GarratixContext.Current.User.UserID);
            }
        }

        #endregion DOCTORHOSPITAL

        #region HOSPITALPOINT
        /// <summary>
        ///   GetAllPointsHospitals لیست امتیازات بیمارستان
        /// </summary>
        /// <param name="hospitalID">شماره منحصر به فرد بیمارستان</param>
        /// <returns>List&lt;HospitalPointsSearch&gt;.</returns>
        public List<HospitalPointsSearch> GetAllPointsHospitals(string hospitalID)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // The hospital ID is passed to the procedure as the given string, with no parsing
                // here.
                var res = context.SP_MW_GetPointsHospital(hospitalID);
                return res.ToList();
            }

        }
        #endregion HOSPITALPOINT
    }
}
