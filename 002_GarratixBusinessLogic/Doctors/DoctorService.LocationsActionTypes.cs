/*
 * Reads and writes locations, hospitals, trade zones, action types and related lists for the
 * doctor service. Each method opens its own GarratixObjectContext on ConnectionString and
 * materializes results before the context is disposed. Location queries combine fixed Code filters
 * with limits from LocationResource, given either as an Entity SQL predicate string or as a parsed
 * list of IDs. Paged searches call stored procedures with a TotalCount output parameter and wrap
 * the rows in PagedList. Action type lookups use _cacheManager when CacheEnabled and fill the
 * cache on a miss, while writes pass the current user's ID to stored procedures.
 */
using Dapper;

namespace Garratix.BusinessLogic.Doctors
{
    using Caching;
    using Cmn;
    using Common;
    using Data;
    using Darokhanes;
    using Rs;
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Transactions;

    #region DoctorService Class

    public partial class DoctorService : IDoctorService
    {
        #region Read Methods

        public List<Location> GetAllLocations(string token)
        {
            // Both resource values come from the resource manager for this token, so different
            // tokens can see different location limits.
            var locationWhereProp = _resourceManager.GetResManager<LocationResource>(token).LocationWhereProp;

            var locationWhereIn = _resourceManager.GetResManager<LocationResource>(token).LocationWhereIn;

            // LocationWhereIn is a comma-separated list of IDs, so "3,7,12" yields the array [3,
            // 7, 12]. The list is parsed even when it is later ignored, and int.Parse throws
            // FormatException on any blank or non-numeric entry.
            var locations = locationWhereIn.Split(',');

            var arrLocations = new int[locations.Count()];

            for (var i = 0; i < locations.Count(); i++)
            {
                arrLocations[i] = int.Parse(locations[i]);
            }

            using (var garratixDb = new GarratixObjectContext(ConnectionString))
            {
                // A predicate of exactly "1=1" means no location limit, so the parsed ID list is
                // skipped and the string goes to the Entity SQL Where overload. Any other
                // predicate text is not applied; only the ID list restricts the rows.
                if (locationWhereProp == "1=1")
                {
                    // Both branches return only active locations with Code 2, 4, 5, 6 or 7,
                    // ordered by Code and then Name.
                    var query = garratixDb.Locations.Where(locationWhereProp)
                      .Where(L => (L.Code == 2 || L.Code == 4 || L.Code == 5 || L.Code == 6 || L.Code == 7) && L.IsActive == true)
                      .OrderBy(L => L.Code)
                      .ThenBy(L => L.Name);

                    var result = query.ToList();
                    return result;
                }
                else
                {
                    // arrLocations.Contains is translated into an SQL IN list over LocationID.
                    var query = garratixDb.Locations
                    .Where(L => (L.Code == 2 || L.Code == 4 || L.Code == 5 || L.Code == 6 || L.Code == 7) && L.IsActive == true && arrLocations.Contains(L.LocationID))
                      .OrderBy(L => L.Code)
                      .ThenBy(L => L.Name);
                    var result = query.ToList();
                    return result;
                }


            }
        }

        /// <summary>
        /// Unlike GetAllLocations, this uses no resource limit and no IsActive filter, and it also
        /// includes Code 1.
        /// </summary>
        public List<Location> GetAllLocations_Resource()
        {
            using (var garratixDb = new GarratixObjectContext(ConnectionString))
            {
                var query = garratixDb.Locations
                .Where(L => L.Code == 1 || L.Code == 2 || L.Code == 4 || L.Code == 5 || L.Code == 6 || L.Code == 7)
                .OrderBy(L => L.Code)
                .ThenBy(L => L.Name);

                var result = query.ToList();
                return result;
            }
        }

        public List<Location> GetAllLocationsByName(string name)
        {
            // The IDs from the default resource, with no token, are pasted into Entity SQL as
            // text, so "3,7,12" becomes "it.LocationID IN{3,7,12}". The resource must hold a
            // comma-separated integer list for the predicate to parse.
            var locationWhereIn = "it.LocationID IN{" + _resourceManager.GetResManager<LocationResource>().LocationWhereIn + "}";

            using (var garratixDb = new GarratixObjectContext(ConnectionString))
            {
                // Name.Contains becomes a LIKE match, and only active locations with Code 2, 4 or
                // 5 are kept.
                var query = garratixDb.Locations.Where(locationWhereIn)
                    .Where(L => (L.Code == 2 || L.Code == 4 || L.Code == 5)
                    && L.Name.Contains(name)
                    && L.IsActive == true)
                  .OrderBy(L => L.Code)
                  .ThenBy(L => L.Name);

                var result = query.ToList();
                return result;
            }
        }

        public List<VLocation> GetAllVLocations()
        {
            // Any exception here is swallowed and null is returned in place of a list, so callers
            // must test for null.
            try
            {
                var locationWhereIn = "it.LocationID IN{" + _resourceManager.GetResManager<LocationResource>().LocationWhereIn + "}";

                using (var garratixDb = new GarratixObjectContext(ConnectionString))
                {
                     var query = garratixDb.VLocations.Where(locationWhereIn)
                        .Where(L => (L.Code == 2  || L.Code == 4 || L.Code == 5) && L.IsActive == true)
                        .OrderBy(L => L.Code)
                        .ThenBy(L => L.Name);


                    var result = query.ToList();
                    return result;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        public List<VLocation> GetAllProvinceCityVLocations()
        {
            var locationWhereIn = "it.LocationID IN{" + _resourceManager.GetResManager<LocationResource>().LocationWhereIn + "}";

            using (var garratixDb = new GarratixObjectContext(ConnectionString))
            {
                // Only Codes 2 and 4 are kept, and there is no IsActive filter on this view.
                var query = garratixDb.VLocations.Where(locationWhereIn)
                    .Where(L => L.Code == 2 || L.Code == 4)
                    .OrderBy(L => L.Code)
                    .ThenBy(L => L.Name);

                var result = query.ToList();

                return result;
            }
        }

        public List<Location> GetAllProvinceLocations()
        {
            // LocationWhereArr is used only in memory, so it is never turned into query text.
            var locationRes = _resourceManager.GetResManager<LocationResource>().LocationWhereArr;
            using (var garratixDb = new GarratixObjectContext(ConnectionString))
            {
                var query = garratixDb.Locations
                    .Where(L => L.Code == 2 && L.IsActive == true)
                    .OrderBy(L => L.Name);

                // The database returns every active Code 2 location, and the ID filter then runs
                // in memory after ToList. Enumerable.Where keeps the Name ordering from the query.
                var result = query.ToList().Where(L => locationRes.Contains(L.LocationID)).ToList();

                return result;
            }
        }

        public List<Location> GetAllLocationsByIds(string locationIds)
        {
            // Split("") yields one empty entry, so an empty locationIds makes int.Parse throw
            // FormatException.
            var locations = locationIds.Split(',');

            var locationWhereProp = _resourceManager.GetResManager<LocationResource>().LocationWhereProp;

            var arrlocations = new int[locations.Count()];

            for (var i = 0; i < locations.Count(); i++)
            {
                arrlocations[i] = int.Parse(locations[i]);
            }

            using (var garratixDb = new GarratixObjectContext(ConnectionString))
            {
                // Both the resource predicate string and the caller's ID list apply here, and
                // inactive locations are dropped.
                var query = garratixDb.Locations.Where(locationWhereProp)
                     .Where(L => arrlocations.Contains(L.LocationID) && L.IsActive == true)
                     .OrderBy(L => L.Name);

                var result = query.ToList();
                return result;
            }
        }

        public List<ChildLocation> GetChildLocationByLocationId(int LocationID)
        {
            using (var garratixDb = new GarratixObjectContext(ConnectionString))
            {
              // ToList runs the stored procedure inside the using block, so rows are read before
              // the context is disposed.
              return garratixDb.SP_MW_GetChildLocation(LocationID).ToList();
            }
        }

        public List<HospitalsDoctor> GetHospitalsForDoctor(int doctorId, string token)
        {
            using (var garratixDb = new GarratixObjectContext(ConnectionString))
            {
                // The user is resolved from the token here, while the paged methods below read
                // GarratixContext.Current.User.
                var result = garratixDb.SP_MW_GetHospitalsForDoctor(doctorId, GarratixContext.Current.GetUser(token).UserID);
                return result.ToList();
            }

        }

        public List<Hospital> GetAllHospitalsByName(string name)
        {
            using (var garratixDb = new GarratixObjectContext(ConnectionString))
            {
                var query = garratixDb.Hospitals
                    .Where(H => H.IsActive == true && H.Name.Contains(name))
                    .OrderBy(H => H.Name);
                var result = query.ToList();
                return result;
            }
        }

        public PagedList<AllHospitalsDoctor> GetAllHospitalsForDoctor(int doctorId, string locationTreeCode, string hospitalName, int isFirstLoad, int startIndex, int pageSize)
        {
            using (var garratixDb = new GarratixObjectContext(ConnectionString))
            {
                // The procedure sets this output parameter. Output parameters are filled only
                // after the result set is read.
                var totalCount = new System.Data.Objects.ObjectParameter("TotalCount", typeof(int));
                var result = garratixDb.SP_MW_GetAllHospitalsForDoctor(doctorId, isFirstLoad, hospitalName, locationTreeCode, GarratixContext.Current.User.UserID, startIndex, pageSize, totalCount);

                // Arguments are evaluated left to right, so result.ToList() reads all rows before
                // totalCount.Value is cast. Reversing that order would read an unset value.
                var query = new PagedList<AllHospitalsDoctor>(result.ToList(), startIndex, pageSize, (int)totalCount.Value);

                return query;
            }
        }

        public List<DoctorHospital> GetAllHospitalDoctorByIds_Tab(string doctorIds)
        {
            // Convert.ToInt32 throws FormatException on blank entries such as those from "1,,2" or
            // an empty string.
            var doctors = doctorIds.Split(',');
            var arrdoctorsIds = new int[doctors.Length];
            for (var i = 0; i < doctors.Length; i++)
            {
                arrdoctorsIds[i] = Convert.ToInt32(doctors[i]);
            }
            using (var garratixDb = new GarratixObjectContext(ConnectionString))
            {
                // No IsActive filter or ordering is applied, so rows come back in database order
                // for all listed doctors.
                var result = garratixDb.DoctorHospitals.Where(d => arrdoctorsIds.Contains(d.DoctorID));
                return result.ToList();
            }


        }

        public PagedList<EntityTradeZoneSearch> GetAllTradeZonesForDoctor(int doctorId, string locationTreeCode, string tradeZoneName, int isFirstLoad, int startIndex, int pageSize)
        {
            using (var garratixDb = new GarratixObjectContext(ConnectionString))
            {
                var totalCount = new System.Data.Objects.ObjectParameter("TotalCount", typeof(int));
                // isFirstLoad is turned into a bool, so only the value 1 gives true and every
                // other value gives false.
                var result = garratixDb.SP_MW_EntityTradeZoneSearch(1,
                    doctorId, locationTreeCode, tradeZoneName, (isFirstLoad == 1), GarratixContext.Current.User.UserID, startIndex, pageSize, totalCount);

                var query = new PagedList<EntityTradeZoneSearch>(result.ToList(), startIndex, pageSize, (int)totalCount.Value);

                return query;
            }
        }

        public List<TradeZone> GetAllTradeZonesByName(string name)
        {
            using (var garratixDb = new GarratixObjectContext(ConnectionString))
            {
                // Matches by substring of TradeZoneName, with no IsActive filter.
                var query = garratixDb.TradeZones
                    .Where(T => T.TradeZoneName.Contains(name))
                    .OrderBy(H => H.TradeZoneName);
                var result = query.ToList();
                return result;
            }
        }

        public List<TblActionType> GetAllDoctorActionTypes()
        {
            using (var garratixDb = new GarratixObjectContext(ConnectionString))
            {
                // Filters on ActionType 1 and active rows, and it does not use the cache, unlike
                // the two lists below.
                var query = garratixDb.TblActionTypes
                    .Where(L => L.ActionType == 1 && L.IsActive == true)
                    .OrderBy(L => L.Name);

                var result = query.ToList();
                return result;
            }
        }

        public List<TblActionType> GetAllDarokhaneActionTypes()
        {
            string key = DAROKHANE_ACTIONTYPES_ALL;

            // The cache is read before CacheEnabled is checked. A cached value is used only when
            // caching is on and the entry is non-null.
            var cacheobj = _cacheManager.Get(key);

            if (CacheEnabled && cacheobj != null)
            {
                return (List<TblActionType>)cacheobj;
            }
            else
            {
                using (var garratixDb = new GarratixObjectContext(ConnectionString))
                {
                    // Active rows of ActionType 3, ordered by Name and then by descending
                    // ActionTypeID for rows with equal names.
                    var query = garratixDb.TblActionTypes
                        .Where(c => c.ActionType == 3
                        && c.IsActive == true)
                        .OrderBy(c => c.Name)
                        .ThenByDescending(c => c.ActionTypeID);

                    var result = query.ToList();

                    // The list is stored under the fixed key, so later calls skip the database
                    // until the cache drops the entry.
                    if (CacheEnabled)
                        _cacheManager.Add(key, result);

                    return result;
                }
            }

        }

        public List<TblActionType> GetAllHospitalActionTypes()
        {
            string key = HOSPITAL_ACTIONTYPES_ALL;

            var cacheobj = _cacheManager.Get(key);

            if (CacheEnabled && cacheobj != null)
            {
                return (List<TblActionType>)cacheobj;
            }
            else
            {
                using (var garratixDb = new GarratixObjectContext(ConnectionString))
                {
                    // Active rows of ActionType 2, ordered only by descending ActionTypeID.
                    var query = garratixDb.TblActionTypes
                        .Where(c => c.ActionType == 2 && c.IsActive == true)
                        .OrderByDescending(c => c.ActionTypeID)
                        ;

                    var result = query.ToList();

                    if (CacheEnabled)
                        _cacheManager.Add(key, result);

                    return result;
                }
            }

        }

        public TblActionType GetActionTypeById(int actionTypeId)
        {

            // An ID of 0 returns null at once, with no cache or database access.
            if (actionTypeId == 0)
                return null;
            else
            {
                // The key is formed per ID from the format constant, so ID 15 gets its own entry.
                string key = string.Format(ATIONTYPES_BY_ID_KEY, actionTypeId);
                var cacheobj = _cacheManager.Get(key);

                if (CacheEnabled && cacheobj != null)
                {
                    return (TblActionType)cacheobj;
                }
                else
                {
                    using (var garratixDb = new GarratixObjectContext(ConnectionString))
                    {
                        var query = garratixDb.TblActionTypes
                            .OrderByDescending(c => c.ActionTypeID)
                            .Where(c => c.ActionTypeID == actionTypeId && c.IsActive == true);

                        // FirstOrDefault gives null when no active row has this ID. That null is
                        // added to the cache when caching is on, but it reads as a miss next time
                        // because only non-null cache objects are returned.
                        var result = query.FirstOrDefault();

                        if (CacheEnabled)
                            _cacheManager.Add(key, result);

                        return result;
                    }
                }
            }
        }

        /// <summary>
        /// Unlike GetActionTypeById, this uses no cache, does not special-case 0 and ignores
        /// IsActive, so inactive action types are found too.
        /// </summary>
        public TblActionType GetActionTypeByIdAll(int actionTypeId)
        {
            using (var garratixDb = new GarratixObjectContext(ConnectionString))
            {
                var query = garratixDb.TblActionTypes
                    .OrderByDescending(c => c.ActionTypeID)
                    .Where(c => c.ActionTypeID == actionTypeId);

                var result = query.FirstOrDefault();
                return result;
            }
        }

        #endregion

        #region Write Methods

        public int CreateActionType(string Name, string EName, int ActionType, int BaseInfoType, bool IsActive)
        {
            using (var garratixDb = new GarratixObjectContext(ConnectionString))
            {
                // The procedure writes the new key into this output parameter, and it is read once
                // the call has returned.
                var newID = new System.Data.Objects.ObjectParameter("ActionTypeID", typeof(int));
                garratixDb.SP_MW_ActionType_Ins(Name, EName, ActionType, BaseInfoType, IsActive, GarratixContext.Current.User.UserID, newID);
                return (int)newID.Value;
            }
        }

        /// <summary>
        /// None of the write methods remove cache entries used by the action type getters, so
        /// cached lists and per-ID entries can still hold earlier data.
        /// </summary>
        public void DeleteActionType(int ActionTypeID)
        {
            using (var garratixDb = new GarratixObjectContext(ConnectionString))
            {
                garratixDb.SP_MW_ActionType_Del(ActionTypeID, GarratixContext.Current.User.UserID);
            }
        }

        public void UpdateActionType(int ActionTypeID, string Name, string EName, int ActionType, int BaseInfoType, bool IsActive)
        {
            using (var garratixDb = new GarratixObjectContext(ConnectionString))
            {
                // The procedure takes ActionTypeID as the last argument, after the user ID, unlike
                // this method's parameter order.
                garratixDb.SP_MW_ActionType_Up(Name, EName, ActionType, BaseInfoType, IsActive, GarratixContext.Current.User.UserID, ActionTypeID);
            }
        }
        #endregion

        #region Search Methods

        public List<ActionTypeTreeNode> GetActionType_Resource(string Name)
        {
            using (var garratixDb = new GarratixObjectContext(ConnectionString))
            {
                // The tree is built by the stored procedure from the Name filter, and ToList
                // materializes it before disposal.
                var query = garratixDb.SP_MW_GetActionTypeTree(Name);

                return query.ToList();
            }
        }

        public PagedList<ActionType_Search> SearchActionTypes(string Name, string EName, int ActionType, int BaseInfoType, int IsActive, int StartIndex, int RecordNum)
        {
            using (var garratixDb = new GarratixObjectContext(ConnectionString))
            {
                var totalCount = new System.Data.Objects.ObjectParameter("TotalCount", typeof(int));
                // IsActive is an int here rather than a bool, and it is passed straight to the
                // procedure.
                var result = garratixDb.SP_MW_ActionType_Search(Name, EName, ActionType, BaseInfoType, IsActive, StartIndex, RecordNum, totalCount);

                // As with the other paged searches, the rows are read before TotalCount is cast.
                var query = new PagedList<ActionType_Search>(result.ToList(), StartIndex, RecordNum, (int)totalCount.Value);

                return query;
            }
        }

        public PagedList<DarokhaneMoshrefSearch> GetAllDarokhanesForDoctor(int doctorId, string locationTreeCode, string darokhaneName, string whereStr, int isFirstLoad, int startIndex, int RecordNum)
        {
            using (var garratixDb = new GarratixObjectContext(ConnectionString))
            {
                var totalCount = new System.Data.Objects.ObjectParameter("TotalCount", typeof(int));
                // whereStr is handed to the procedure unchanged, and isFirstLoad becomes true only
                // for the value 1.
                var result = garratixDb.SP_MW_DarokhaneMoshrefSearch(doctorId, locationTreeCode, darokhaneName, whereStr, (isFirstLoad == 1 ? true : false), GarratixContext.Current.User.UserID, startIndex, RecordNum, totalCount);

                var query = new PagedList<DarokhaneMoshrefSearch>(result.ToList(), startIndex, RecordNum, (int)totalCount.Value);

                return query;
            }
        }

        public List<Hamayesh> GetAllHamayeshsForDoctor(int doctorId)
        {
            using (var garratixDb = new GarratixObjectContext(ConnectionString))
            {
                // Include eagerly loads NpDoctorHamayeshs, so that navigation is still filled
                // after the context is disposed. Only active rows are returned, ordered by Name.
                var query = garratixDb.Hamayeshes.Include("NpDoctorHamayeshs")
                    .Where(h => h.IsActive == true)
                    .OrderBy(h => h.Name);

                var result = query.ToList();
                return result;
            }
        }

        #endregion
    }
    #endregion
}
