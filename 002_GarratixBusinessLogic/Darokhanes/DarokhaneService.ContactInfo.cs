/*
 * Reads and writes the records tied to a darokhane: contact entries, doctor links, favourites,
 * hospital links, hamayesh lists and trade zones. Each method opens its own GarratixObjectContext
 * in a using block and materializes its results with ToList or FirstOrDefault before the context
 * is disposed, so calls share no database state. The only shared state is _cacheManager and
 * CacheEnabled, used as a read-through cache by the by-id lookups and cleared by pattern after
 * contact-info writes. Most writes go to stored procedures that take the acting user's ID, from
 * GarratixContext.Current.User or from a user found by device token, and take ID lists packed into
 * strings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Objects;
using System.Linq;
using Garratix.BusinessLogic.Caching;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Profile;
using Garratix.Common;
using Garratix.Common.Utils;

namespace Garratix.BusinessLogic.Darokhanes
{
    public partial class DarokhaneService
        : IDarokhaneService
    {
        #region public Methods

        /// <summary>
        /// Returns the darokhane's contact entries with personnel type 2, newest ID first; an
        /// unknown darokhaneId gives an empty list, not null.
        /// </summary>
        public List<DarokhaneContactInfo> GetAllDarokhaneBonyangozarContactInfoes(int darokhaneId)
        {
            using (var darokhaneContactInfoes = new GarratixObjectContext(ConnectionString))
            {
                var query = darokhaneContactInfoes.DarokhaneContactInfoes
                    .Where(c => c.DarokhaneID == darokhaneId &&
                                c.DarokhanePersonnelTypeID == 2)
                    .OrderByDescending(c => c.DarokhaneContactInfoID);

                // The list is built here, inside the using block, because the deferred query
                // cannot run after the context is disposed.
                List<DarokhaneContactInfo> results = query.ToList();
                return results;
            }
        }

        /// <summary>
        /// Same query as the method above, but filtered on personnel type 3.
        /// </summary>
        public List<DarokhaneContactInfo> GetAllDarokhaneModirKharidContactInfoes(int darokhaneId)
        {
            using (var darokhaneContactInfoes = new GarratixObjectContext(ConnectionString))
            {
                var query = darokhaneContactInfoes.DarokhaneContactInfoes
                    .Where(c => c.DarokhaneID == darokhaneId &&
                                c.DarokhanePersonnelTypeID == 3)
                    .OrderByDescending(c => c.DarokhaneContactInfoID);

                List<DarokhaneContactInfo> results = query.ToList();
                return results;
            }
        }
        /// <summary>
        /// Same query again, filtered on personnel type 4.
        /// </summary>
        public List<DarokhaneContactInfo> GetAllDarokhaneFardeTasirGozarContactInfoes(int darokhaneId)
        {
            using (var darokhaneContactInfoes = new GarratixObjectContext(ConnectionString))
            {
                var query = darokhaneContactInfoes.DarokhaneContactInfoes
                    .Where(c => c.DarokhaneID == darokhaneId &&
                                c.DarokhanePersonnelTypeID == 4)
                    .OrderByDescending(c => c.DarokhaneContactInfoID);

                List<DarokhaneContactInfo> results = query.ToList();
                return results;
            }
        }
        /// <summary>
        /// Same query again, filtered on personnel type 5.
        /// </summary>
        public List<DarokhaneContactInfo> GetAllDarokhaneMasleFaniContactInfoes(int darokhaneId)
        {
            using (var darokhaneContactInfoes = new GarratixObjectContext(ConnectionString))
            {
                var query = darokhaneContactInfoes.DarokhaneContactInfoes
                    .Where(c => c.DarokhaneID == darokhaneId &&
                                c.DarokhanePersonnelTypeID == 5)
                    .OrderByDescending(c => c.DarokhaneContactInfoID);

                List<DarokhaneContactInfo> results = query.ToList();
                return results;
            }
        }
        /// <summary>
        /// Read-through cache lookup: an ID of 0 returns null without touching cache or database;
        /// otherwise a cached entry is used, and on a miss the row is loaded and stored under the
        /// same key.
        /// </summary>
        public DarokhaneContactInfo GetDarokhaneContactInfoById(int darokhaneContactInfoId)
        {
            if (darokhaneContactInfoId == 0)
                return null;
            string key = string.Format(DAROKHANECONTACTINFOES_BY_ID_KEY, darokhaneContactInfoId);
            // The cache is read even when caching is off, but the value is used only when
            // CacheEnabled is true and the entry is non-null.
            object obj2 = _cacheManager.Get(key);
            if (CacheEnabled && (obj2 != null))
            {
                return (DarokhaneContactInfo)obj2;
            }

            using (var darokhaneContactInfoes = new GarratixObjectContext(ConnectionString))
            {
                // The filter is an equality on the ID, so the descending order only decides which
                // row wins if several rows share that ID.
                var query = from c in darokhaneContactInfoes.DarokhaneContactInfoes
                            orderby c.DarokhaneContactInfoID descending
                            where c.DarokhaneContactInfoID == darokhaneContactInfoId
                            select c;
                var darokhaneContactInfo = query.FirstOrDefault();

                if (CacheEnabled)
                {
                    // A null result from FirstOrDefault is added to the cache as well; the read at
                    // the top ignores null entries, so a missing row is queried again on later
                    // calls.
                    _cacheManager.Add(key, darokhaneContactInfo);
                }

                return darokhaneContactInfo;
            }
        }

        /// <summary>
        /// Saves changes to an existing contact entry, which usually comes from an earlier, already
        /// disposed context; throws ArgumentNullException when the entry is null.
        /// </summary>
        public void UpdateDarokhaneContactInfo(DarokhaneContactInfo darokhaneContactInfo)
        {
            if (darokhaneContactInfo == null)
                throw new ArgumentNullException("darokhaneContactInfo");

            // ContactInfo passes through EnsureMaximumLength with a limit of 100 before it is
            // saved, and the change is made on the caller's object too.
            darokhaneContactInfo.ContactInfo = CommonHelper.EnsureMaximumLength(darokhaneContactInfo.ContactInfo, 100);

            using (var darokhaneContactInfoes = new GarratixObjectContext(ConnectionString))
            {
                if (!darokhaneContactInfoes.IsAttached(darokhaneContactInfo))
                {
                    // Attaching a detached entity marks it Unchanged, so without the forced
                    // Modified state SaveChanges would write nothing.
                    darokhaneContactInfoes.DarokhaneContactInfoes.Attach(darokhaneContactInfo);
                    darokhaneContactInfoes.ObjectStateManager.ChangeObjectState(darokhaneContactInfo, EntityState.Modified);
                }
                darokhaneContactInfoes.SaveChanges();
                if (CacheEnabled)
                {
                    // Clears cached entries that match the contact-info pattern, so
                    // GetDarokhaneContactInfoById does not return the old version.
                    _cacheManager.RemoveByPattern(DAROKHANECONTACTINFOES_PATTERN_KEY);
                }
            }
        }

        /// <summary>
        /// Inserts a new contact entry using the same null check and length limit as the update,
        /// then clears the contact-info cache pattern.
        /// </summary>
        public void CreateDarokhaneContactInfo(DarokhaneContactInfo darokhaneContactInfo)
        {
            if (darokhaneContactInfo == null)
                throw new ArgumentNullException("darokhaneContactInfo");

            darokhaneContactInfo.ContactInfo = CommonHelper.EnsureMaximumLength(darokhaneContactInfo.ContactInfo, 100);

            using (var darokhaneContactInfoes = new GarratixObjectContext(ConnectionString))
            {
                darokhaneContactInfoes.DarokhaneContactInfoes.AddObject(darokhaneContactInfo);
                darokhaneContactInfoes.SaveChanges();
                if (CacheEnabled)
                {
                    _cacheManager.RemoveByPattern(DAROKHANECONTACTINFOES_PATTERN_KEY);
                }
            }
        }
        /// <summary>
        /// Sends inserted, updated and deleted contact data for one darokhane and personnel type to
        /// a single stored procedure; the string formats are set by that procedure. The cache is
        /// not cleared here.
        /// </summary>
        public void DarokhaneContactInfoInsUpDel(int darokhaneId,
                                                     int personelTypeId,
                                                     string insertedStr,
                                                     string updatedStr,
                                                     string deletedStr)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                context.SP_MW_DarokhaneContactInfo_InsUpDel(
                    darokhaneId,
                    personelTypeId,
                    insertedStr,
                    updatedStr,
                    deletedStr,
                    GarratixContext.Current.User.UserID);
            }
        }

        /// <summary>
        /// Deletes one contact entry through a stored procedure that receives the current user's
        /// ID, then clears the contact-info cache pattern.
        /// </summary>
        public void DarokhaneContactInfoDel(int EntityContactInfoID)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                context.SP_MW_DarokhaneContactInfo_Del(
                    EntityContactInfoID,
                    GarratixContext.Current.User.UserID);
                if (CacheEnabled)
                {
                    _cacheManager.RemoveByPattern(DAROKHANECONTACTINFOES_PATTERN_KEY);
                }
            }
        }

        /// <summary>
        /// Deletes a hospital contact entry through its own stored procedure; no cache entries are
        /// cleared.
        /// </summary>
        public void HospitalContactInfoDel(int EntityContactInfoID)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                context.SP_MW_HospitalContactInfo_Del(
                    EntityContactInfoID,
                    GarratixContext.Current.User.UserID);
            }
        }
        /// <summary>
        /// Returns every contact entry of the darokhane whose ContactType is 2, in database order.
        /// </summary>
        public List<DarokhaneContactInfo> GetDarokhaneMobiles(int darokhaneId)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var query = from r in context.DarokhaneContactInfoes
                            where r.DarokhaneID == darokhaneId && r.ContactType == 2
                            select r;
                return query.ToList();
            }
        }
        #endregion

        /// <summary>
        /// Passes the doctorIds string unchanged to the insert/delete procedure, along with the
        /// acting user's ID and the darokhane.
        /// </summary>
        public void DarokhaneDoctorIns(string doctorIds, int darokhaneId)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                context.SP_MW_DoctorDarokhane_InsDel(
                    GarratixContext.Current.User.UserID,
                    darokhaneId,
                    doctorIds);
            }
        }
        /// <summary>
        /// Finds the link row for this doctor and darokhane, then deletes it by its ID through a
        /// stored procedure.
        /// </summary>
        public void DarokhaneDoctorDel(int doctorId, int darokhaneId)
        {
            int darokhaneDoctorId = 0;

            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // When no link exists, FirstOrDefault on the int column yields 0, and 0 is still
                // passed to the delete procedure.
                darokhaneDoctorId  = (from t in context.DarokhaneDoctors
                                              where t.DoctorID == doctorId && t.DarokhaneID == darokhaneId
                                              select t.DarokhaneDoctorID).FirstOrDefault();

                context.SP_MW_DoctorDarokhane_Del(
                    darokhaneDoctorId,
                    GarratixContext.Current.User.UserID);
            }
        }

        #region FavoriteDarokhane Methods

        #region GetMethods

        /// <summary>
        /// Returns every favourite row for all users, highest FavoriteDarokhaneID first, without
        /// using the cache.
        /// </summary>
        public List<FavoriteDarokhane> GetAllFavoriteDarokhanes()
        {
            using (var favoriteDarokhanes = new GarratixObjectContext(ConnectionString))
            {
                var query = from c in favoriteDarokhanes.FavoriteDarokhanes
                            orderby c.FavoriteDarokhaneID descending
                            select c;

                List<FavoriteDarokhane> results = query.ToList();
                return results;
            }
        }

        /// <summary>
        /// Same read-through cache pattern as GetDarokhaneContactInfoById: 0 returns null, null
        /// entries are never served from cache, and a found or missing row is cached under the id
        /// key when caching is on.
        /// </summary>
        public FavoriteDarokhane GetFavoriteDarokhaneById(int favoriteDarokhaneId)
        {
            if (favoriteDarokhaneId == 0)
                return null;

            string key = String.Format(FAVORITEDAROKHANES_BY_ID_KEY, favoriteDarokhaneId);
            object obj2 = _cacheManager.Get(key);
            if (CacheEnabled && (obj2 != null))
            {
                return (FavoriteDarokhane)obj2;
            }

            using (var favoriteDarokhanes = new GarratixObjectContext(ConnectionString))
            {
                var query = from c in favoriteDarokhanes.FavoriteDarokhanes
                            orderby c.FavoriteDarokhaneID descending
                            where c.FavoriteDarokhaneID == favoriteDarokhaneId
                            select c;
                var favoriteDarokhane = query.FirstOrDefault();

                if (CacheEnabled)
                {
                    _cacheManager.Add(key, favoriteDarokhane);
                }

                return favoriteDarokhane;
            }
        }

        #endregion

        #region CreateMethods

        /// <summary>
        /// Adds a favourite for the user found by deviceToken, not for the logged-in user; the user
        /// is looked up inside the open context, before the procedure runs.
        /// </summary>
        public void CreateFavoriteDarokhane(int darokhaneId, string deviceToken)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                int userId = GarratixContext.Current.GetUser(deviceToken).UserID;

                context.SP_MW_FavoriteDarokhane_Ins(
                    userId,
                    darokhaneId);
            }
        }

        #endregion

        #region DeleteMethods
        /// <summary>
        /// Removes a favourite for the user found by deviceToken and reports success as a bool
        /// rather than throwing.
        /// </summary>
        public bool DeleteFavoriteDarokhane(int darokhaneId, string deviceToken)
        {
            try
            {
                using (var context = new GarratixObjectContext(ConnectionString))
                {
                    int userId = GarratixContext.Current.GetUser(deviceToken).UserID;

                    context.SP_MW_FavoriteDarokhane_Del(
                        userId,
                        darokhaneId);
                }
            }
            catch (Exception)
            {
                // Any failure, in the user lookup or in the stored procedure, is caught here and
                // returned as false.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Despite the name, this passes a string of user IDs to the insert/delete procedure for
        /// one darokhane, with the logged-in user recorded as the actor.
        /// </summary>
        public void CreateFavoriteDarokhanes(int darokhaneId, string userIds)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                context.SP_MW_FavoriteDarokhane_InsDel(
                    GarratixContext.Current.User.UserID,
                    darokhaneId,
                    userIds);
            }
        }

        /// <summary>
        /// Resolves the user from the token before opening the context, then returns that user's
        /// favourite rows in database order.
        /// </summary>
        public List<FavoriteDarokhane> GetFavoritDarokhaneForUser_Tab(string token)
        {
            User User = GarratixContext.Current.GetUser(token);
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var query = from d in context.FavoriteDarokhanes
                            where d.UserID == User.UserID
                            select d;

                return query.ToList();
            }
        }

        #endregion

        #endregion

        #region HospitalsDarokhane Methods

        #region GetMethods

        /// <summary>
        /// Materializes the procedure's result inside the using block; a stored procedure result
        /// can be enumerated only once and not after disposal.
        /// </summary>
        public List<HospitalsDarokhane> GetHospitalsForDarokhane(int darokhaneId)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                return context.SP_MW_GetHospitalsForDarokhane(darokhaneId,GarratixContext.Current.User.UserID).ToList();
            }
        }

        /// <summary>
        /// Pages hospitals for a darokhane through a stored procedure that also reports the total
        /// number of matches in an output parameter.
        /// </summary>
        public PagedList<HospitalsForDarokhane> GetAllHospitalsForDarokhane(int darokhaneId
                                                                            , string locationTreeCode
                                                                            , string hospitalName
                                                                            , int isFirstLoad
                                                                            , int startIndex
                                                                            , int pageSize)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // Output parameter that the procedure fills with the total match count; it is
                // passed in typed as int so it can be cast below.
                var totalCount = new ObjectParameter("TotalCount", typeof(int));
                // The fourth argument is always an empty string, and isFirstLoad is turned into a
                // bool by comparing with 1, so any other value counts as false.
                var query = context.SP_MW_GetAllHospitalsForDarokhane(darokhaneId
                                                                      , locationTreeCode
                                                                      , hospitalName
                                                                      , ""
                                                                      , isFirstLoad == 1
                                                                      , GarratixContext.Current.User.UserID
                                                                      , startIndex
                                                                      , pageSize
                                                                      , totalCount);

                // TotalCount is read only after ToList, because Entity Framework fills output
                // parameters once the results have been consumed. The page index is startIndex /
                // pageSize: startIndex 40 with pageSize 20 gives page 2, and pageSize 0 throws
                // DivideByZeroException.
                return new PagedList<HospitalsForDarokhane>(query.ToList(), startIndex / pageSize, pageSize, (int)totalCount.Value);
            }
        }

        /// <summary>
        /// Turns a comma-separated ID string into ints and returns the hospital links of those
        /// darokhanes.
        /// </summary>
        public List<DarokhaneHospital> GetAllHospitalDarokhaneByIds_Tab(string darokhaneIds)
        {
            string[] arrStr = darokhaneIds.Split(',');
            int[] arrdarokhanesIds = new int[arrStr.Length];
            for (int i = 0; i < arrStr.Length; i++)
            {
                // Each piece goes through Convert.ToInt32, so "3,7" becomes [3, 7]; an empty
                // string or an empty piece such as in "3,,7" throws FormatException, and null
                // throws on Split.
                arrdarokhanesIds[i] = Convert.ToInt32(arrStr[i]);
            }
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // Contains on the local array becomes an IN list in the generated SQL.
                var query = from d in context.DarokhaneHospitals
                            where arrdarokhanesIds.Contains(d.DarokhaneID)
                            select d;

                return query.ToList();
            }
        }

        /// <summary>
        /// Pages trade zones through SP_MW_EntityTradeZoneSearch, called with 2 as its first
        /// argument, the darokhane and the filters.
        /// </summary>
        public PagedList<EntityTradeZoneSearch> GetAllTradeZonesForDarokhane(int darokhaneId
                                                                              , string locationTreeCode
                                                                              , string tradeZoneName
                                                                              , int isFirstLoad
                                                                              , int startIndex
                                                                              , int pageSize)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var totalCount = new ObjectParameter("TotalCount", typeof(int));

                var query = context.SP_MW_EntityTradeZoneSearch(2,
                    darokhaneId
                    , locationTreeCode
                    , tradeZoneName
                    , isFirstLoad == 1
                    , GarratixContext.Current.User.UserID
                    , startIndex
                    , pageSize
                    , totalCount);

                // Unlike the hospital paging above, startIndex is passed to PagedList as is, not
                // divided by pageSize; the total again comes from the output parameter after
                // ToList.
                var result = new PagedList<EntityTradeZoneSearch>(query.ToList(), startIndex, pageSize, (int)totalCount.Value);

                return result;
            }
        }

        /// <summary>
        /// Hands a route ID and a string of darokhane IDs to a stored procedure together with the
        /// acting user's ID.
        /// </summary>
        public void updateDarokhaneAddressRoute(int routeId, string darokhaneIds)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                context.SP_MW_DarokhaneAddress_Route_Up(
                        routeId,
                        darokhaneIds, 
                        GarratixContext.Current.User.UserID
                        );
            }
        }

        /// <summary>
        /// Returns the DarokhaneHamayesh link rows for a comma-separated list of darokhane IDs.
        /// </summary>
        public List<DarokhaneHamayesh> GetAllHamayeshsForDarokhane(string darokhaneIds)
        {
            // The string is split once for the length and again on every loop pass, so the parsing
            // rules and exceptions are the same as in GetAllHospitalDarokhaneByIds_Tab.
            int[] arrDarokhaneIds = new int[darokhaneIds.Split(',').Length];

            for (int i = 0; i < arrDarokhaneIds.Length; i++)
            {
                arrDarokhaneIds[i] = Convert.ToInt32(darokhaneIds.Split(',')[i]);
            }

            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // The join to Darokhanes keeps only link rows whose darokhane exists in that
                // table.
                var query = from dh in context.DarokhaneHamayeshes
                            join da in context.Darokhanes
                                 on dh.DarokhaneID equals da.DarokhaneID
                            where arrDarokhaneIds.Contains(da.DarokhaneID)
                            select dh;
                return query.ToList();
            }
        }

        #endregion

        #endregion

        #region Hamayesh Methods

        #region GetMethods

        /// <summary>
        /// Returns every active Hamayesh ordered by name; darokhaneId does not narrow the query.
        /// </summary>
        public List<Hamayesh> GetAllHamayeshsForDarokhane(int darokhaneId)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // Include loads NpDarokhaneHamayeshs eagerly, so the collection is filled before
                // the context is disposed and callers can read it without a live context.
                var query = context.Hamayeshes.Include("NpDarokhaneHamayeshs")
                   .Where(h => h.IsActive == true)
                   .OrderBy(h => h.Name);

                var result = query.ToList();

                return result;
            }

        }

        /// <summary>
        /// Same active-by-name list, but without the darokhane links loaded.
        /// </summary>
        public List<Hamayesh> GetAllHamayeshs()
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var query = context.Hamayeshes
                   .Where(h => h.IsActive == true)
                   .OrderBy(h => h.Name);

                var result = query.ToList();

                return result;
            }

        }

        #endregion

        #endregion

        #region DarokhaneTradeZone Methods

        #region GetMethods

        /// <summary>
        /// DarokhaneTradeZones by darokhaneTradeZone id
        /// </summary>
        public DarokhaneTradeZone GetDarokhaneTradeZoneById(int darokhaneTradeZoneId)
        {
            // An ID of 0 returns null without touching the cache or the database; the rest follows
            // the same read-through caching as the other by-id lookups.
            if (darokhaneTradeZoneId == 0)
                return null;

            string key = String.Format(DAROKHANETRADEZONES_BY_ID_KEY, darokhaneTradeZoneId);
            object obj2 = _cacheManager.Get(key);
            if (CacheEnabled && (obj2 != null))
            {
                return (DarokhaneTradeZone)obj2;
            }

            using (var darokhaneTradeZones = new GarratixObjectContext(ConnectionString))
            {
                var query = from c in darokhaneTradeZones.DarokhaneTradeZones
                            where c.DarokhaneTradeZoneID == darokhaneTradeZoneId
                            orderby c.DarokhaneTradeZoneID descending
                            select c;
                var darokhaneTradeZone = query.FirstOrDefault();

                if (CacheEnabled)
                {
                    _cacheManager.Add(key, darokhaneTradeZone);
                }

                return darokhaneTradeZone;
            }
        }

        #endregion

        #region InsertMethods
        /// <summary>
        /// Sends the trade zone ID string to the insert/delete procedure for the darokhane, with
        /// the acting user's ID first.
        /// </summary>
        public void DarokhaneTradeZoneDelIns(string tradeZondIDs, int darokhaneID)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                context.SP_MW_DarokhaneTradeZone_InsDel(
                    GarratixContext.Current.User.UserID,
                    darokhaneID,
                   tradeZondIDs);
            }
        }

        /// <summary>
        /// Calls the same procedure with the same arguments as DarokhaneTradeZoneDelIns, so the two
        /// methods behave the same way.
        /// </summary>
        public void DarokhaneTradeZoneIns(string tradeZondIDs, int darokhaneID)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                context.SP_MW_DarokhaneTradeZone_InsDel(
                    GarratixContext.Current.User.UserID,
                    darokhaneID,
                   tradeZondIDs);
            }
        }
        #endregion

        #region DeleteMethods
        /// <summary>
        /// Looks up the link row ID for this darokhane and trade zone and deletes it through a
        /// stored procedure.
        /// </summary>
        public void DarokhaneTradeZoneDel(int tradeZondID, int darokhaneID)
        {
            int darokhaneTradeZoneId = 0;

            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // If no link matches, the ID stays 0 and the delete procedure is still called with
                // 0.
                darokhaneTradeZoneId = (from t in context.DarokhaneTradeZones
                                  where t.DarokhaneID == darokhaneID && t.TradeZoneID == tradeZondID
                                  select t.DarokhaneTradeZoneID).FirstOrDefault();

                context.SP_MW_DarokhaneTradeZone_Del(
                    darokhaneTradeZoneId,
                    GarratixContext.Current.User.UserID);
            }
        }

        #endregion

        #endregion
    }
}
