/*
 * Reads and writes doctor addresses, buildings, doctor-to-building links, contact entries,
 * visit-frequency rows and DoctorHamayesh rows for DoctorService. Each method opens its own
 * GarratixObjectContext on ConnectionString and disposes it before returning, so results are
 * materialized with ToList or FirstOrDefault inside the using block. Writes go either through
 * SP_MW_* stored procedures, which receive the current user's ID from GarratixContext.Current, or
 * through AddObject/Attach plus SaveChanges. By-id reads go through _cacheManager when
 * CacheEnabled; the entity-based writes and the address delete clear cache keys by pattern, and
 * the other stored-procedure writes leave the cache alone. Several methods take comma-separated ID
 * strings that are parsed into int arrays for Contains filters.
 */
using Garratix.BusinessLogic.Caching;
using Garratix.BusinessLogic.Data;
using Garratix.Common;
using Garratix.Common.Utils;
using System;
using System.Data;
using System.Data.Objects;

using System.Collections.Generic;
using System.Linq;

namespace Garratix.BusinessLogic.Doctors
{
    public partial class DoctorService : IDoctorService
    {
        #region Delete

        /// <summary>
        /// Deletes DoctorAddress by id
        /// </summary>
        /// <param name="doctorId">The DoctorId</param>
        /// <param name="doctorAddressId">The DoctorAddressId</param>
        public void DeleteDoctorAddress(int doctorId, int doctorAddressId)
        {
            // A fresh context per call means nothing is shared or tracked between service calls.
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                // GarratixContext.Current.User must be set, or reading UserID throws before the
                // procedure runs.
                ctx.SP_MW_DoctorAddress_Del(doctorId, doctorAddressId, GarratixContext.Current.User.UserID);
                // Runs only after the procedure returns, so a failed delete leaves the cached
                // address entry in place.
                if (CacheEnabled)
                    _cacheManager.RemoveByPattern(string.Format(DOCTORADDRESSES_BY_ID_KEY, doctorAddressId));
            }
        }
        #endregion

        #region DoctorBuilding

        /// <summary>
        /// Gets selected DoctorBuildingList
        /// </summary>
        /// <param name="doctorIds">Selected DoctorIds</param>
        /// <param name="token">Not used in query(only for editing page load)</param>
        /// <returns>List<DoctorDoctorBuilding></returns>
        public List<DoctorDoctorBuilding> GetDoctorBuildingsForDoctor(string doctorIds, string token)
        {
            // Splits the CSV and converts each part, e.g. "3, 7" becomes [3, 7]; Convert.ToInt32
            // tolerates surrounding spaces but throws FormatException on an empty part such as in
            // "" or "3,,7", and a null string throws before any query.
            int[] arrDoctorIds = new int[doctorIds.Split(',').Length];
            for (int i = 0; i < doctorIds.Split(',').Length; i++)
            {
                arrDoctorIds[i] = Convert.ToInt32(doctorIds.Split(',')[i]);
            }
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                // Joins link rows to Doctors on DoctorID, keeps those whose doctor ID is in the
                // array (translated to an SQL IN list), then projects back the link row. Here db
                // is the DoctorDoctorBuilding row and ddb the Doctor row, so links without a
                // matching Doctor row are dropped.
                var DoctorBuildingLst = ctx.DoctorDoctorBuildings.Join(ctx.Doctors,
                                                                        db => db.DoctorID,
                                                                        ddb => ddb.DoctorID,
                                                                        (db, ddb) => new { db, ddb })
                                                                  .Where(db => arrDoctorIds.Contains(db.ddb.DoctorID))
                                                                  .Select(db => db.db)
                                                               .ToList();
                // The list was built by ToList inside the using block, so it stays usable after
                // the context is disposed.
                return DoctorBuildingLst;
            }
        }

        /// <summary>
        /// Contains becomes a substring match on BuildingName, so "Med" finds any building whose
        /// name includes it, sorted by name.
        /// </summary>
        public List<DoctorBuilding> GetAllDoctorBuildingsByName(string name)
        {
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                var items = from c in ctx.DoctorBuildings
                            where c.BuildingName.Contains(name)
                            orderby c.BuildingName
                            select c;

                // ToList must run here, before disposal; returning the deferred query would fail
                // once the context is gone.
                return items.ToList();
            }
        }

        /// <summary>
        /// Paging and filtering happen inside the stored procedure; startIndex and pageSize are
        /// passed through and also handed to PagedList.
        /// </summary>
        public PagedList<DoctorDoctorBuildingSearch> DoctorBuildingwithDoctorSearchInDoctor(int doctorId, string locationTreeCode, string doctorBuildingName, int isFirstLoad, int startIndex, int pageSize)
        {
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                // Output parameter the procedure fills with the total number of matching rows
                // across all pages.
                var totalCount = new ObjectParameter("TotalCount", typeof(int));

                // isFirstLoad becomes true only when it equals 1; any other value, including 0 or
                // 2, is sent as false.
                var items = ctx.SP_MW_DoctorDoctorBuildingSearch(doctorId, locationTreeCode, doctorBuildingName, isFirstLoad == 1, GarratixContext.Current.User.UserID, startIndex, pageSize, totalCount);

                // Output parameter values are available only after the result set has been read,
                // and C# evaluates items.ToList() before totalCount.Value in this argument list,
                // which keeps that order.
                var pagedList = new PagedList<DoctorDoctorBuildingSearch>(items.ToList(), startIndex, pageSize, (int)totalCount.Value);
                return pagedList;
            }
        }

        /// <summary>
        /// Gets DoctorBuilding by DoctorBuildingId
        /// </summary>
        /// <param name="doctorBuildingId">The DoctorBuildingId</param>
        /// <returns>DoctorBuilding</returns>
        public DoctorBuilding GetDoctorBuildingById(int doctorBuildingId)
        {
            // ID 0 returns null without touching the cache or the database.
            if (doctorBuildingId == 0)
                return null;

            // The key starts with DOCTORBUILDINGS_PATTERN_KEY, e.g. the pattern followed by
            // "id-42" for ID 42, so RemoveByPattern in UpdateDoctorBuilding and
            // CreateDoctorBuildings clears it.
            string key = DOCTORBUILDINGS_PATTERN_KEY + "id-" + doctorBuildingId;
            // The cache is read even when caching is disabled, but the value is then ignored by
            // the check below.
            var item = _cacheManager.Get(key);
            // A null cached value counts as a miss, so a stored null for a missing ID still leads
            // to a database query.
            if (CacheEnabled && item != null)
            {
                return (DoctorBuilding)item;
            }

            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                // The equality filter matches at most the one row with that ID, so the descending
                // order does not change the result.
                var query = from c in ctx.DoctorBuildings
                            orderby c.DoctorBuildingID descending
                            where c.DoctorBuildingID == doctorBuildingId
                            select c;
                var DoctorBuilding = query.FirstOrDefault();

                // Whatever FirstOrDefault returned, including null for a missing ID, is handed to
                // the cache.
                if (CacheEnabled)
                {
                    //cache
                    _cacheManager.Add(key, DoctorBuilding);
                }
                return DoctorBuilding;
            }
        }

        /// <summary>
        /// Updates DoctorBuilding
        /// </summary>
        /// <param name="doctorBuilding">The DoctorBuilding</param>
        public void UpdateDoctorBuilding(DoctorBuilding doctorBuilding)
        {
            // Checked first so no field normalization or context is attempted for a null argument.
            if (doctorBuilding == null)
                throw new ArgumentNullException("doctorBuilding");
            // Each text field goes through EnsureMaximumLength with its own limit: Address 150,
            // BuildingName 100, DocBuiDesc 300, PostCode 50, Telephone 70; the same limits are
            // applied on insert.
            doctorBuilding.Address = CommonHelper.EnsureMaximumLength(doctorBuilding.Address, 150);
            doctorBuilding.BuildingName = CommonHelper.EnsureMaximumLength(doctorBuilding.BuildingName, 100);
            doctorBuilding.DocBuiDesc = CommonHelper.EnsureMaximumLength(doctorBuilding.DocBuiDesc, 300);
            doctorBuilding.PostCode = CommonHelper.EnsureMaximumLength(doctorBuilding.PostCode, 50);
            doctorBuilding.Telephone = CommonHelper.EnsureMaximumLength(doctorBuilding.Telephone, 70);

            // EditUserID is checked for both 0 and null; only then is it replaced by the current
            // user's ID, otherwise the caller's value is kept.
            if (doctorBuilding.EditUserID == 0 || doctorBuilding.EditUserID == null)
            {
                doctorBuilding.EditUserID = GarratixContext.Current.User.UserID;
            }

            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                // The entity usually comes from another, already disposed context, so it is
                // attached here unless this context already tracks it.
                if (!ctx.IsAttached(doctorBuilding)) ctx.DoctorBuildings.Attach(doctorBuilding);
                // Marking the entity Modified makes SaveChanges write its scalar columns; an
                // entity left Unchanged after Attach would produce no UPDATE.
                ctx.ObjectStateManager.ChangeObjectState(doctorBuilding, EntityState.Modified);
                ctx.SaveChanges();
                // Clears every key under the building pattern, including by-id entries like the
                // one built in GetDoctorBuildingById.
                if (CacheEnabled)
                {
                    //cache
                    _cacheManager.RemoveByPattern(DOCTORBUILDINGS_PATTERN_KEY);
                }
            }
        }

        /// <summary>
        /// Inserts DoctorBuilding
        /// </summary>
        /// <param name="doctorBuilding">The doctorBuilding</param>
        public void CreateDoctorBuildings(DoctorBuilding doctorBuilding)
        {
            // Same null guard and field limits as UpdateDoctorBuilding, applied before the entity
            // is added.
            if (doctorBuilding == null)
                throw new ArgumentNullException("doctorBuilding");
            doctorBuilding.Address = CommonHelper.EnsureMaximumLength(doctorBuilding.Address, 150);
            doctorBuilding.BuildingName = CommonHelper.EnsureMaximumLength(doctorBuilding.BuildingName, 100);
            doctorBuilding.DocBuiDesc = CommonHelper.EnsureMaximumLength(doctorBuilding.DocBuiDesc, 300);
            doctorBuilding.PostCode = CommonHelper.EnsureMaximumLength(doctorBuilding.PostCode, 50);
            doctorBuilding.Telephone = CommonHelper.EnsureMaximumLength(doctorBuilding.Telephone, 70);

            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                // AddObject queues the insert and SaveChanges executes it.
                ctx.DoctorBuildings.AddObject(doctorBuilding);
                ctx.SaveChanges();
            }
            // Cache clearing runs after the context is disposed and only if SaveChanges did not
            // throw.
            if (CacheEnabled)
            {
                //cache
                _cacheManager.RemoveByPattern(DOCTORBUILDINGS_PATTERN_KEY);
            }
        }

        #endregion

        #region DoctorContactInfo

        /// <summary>
        /// Returns a doctor's entries whose DoctorPersonnelTypeID is 1, newest ID first;
        /// GetAllDoctorSecreteryContactInfoes uses the value 2.
        /// </summary>
        public List<DoctorContactInfo> GetAllDoctorDoctorContactInfoes(int doctorId)
        {
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                var query = from c in ctx.DoctorContactInfoes
                            orderby c.DoctorContactInfoID descending
                            where c.DoctorID == doctorId && c.DoctorPersonnelTypeID == 1
                            select c;

                return query.ToList();
            }
        }

        /// <summary>
        /// Parses the CSV like GetDoctorBuildingsForDoctor, so the same empty-part and null-string
        /// exceptions apply.
        /// </summary>
        public List<DoctorContactInfo> GetAllDoctorDoctorContactInfoes_tab(string doctorIds)
        {
            int[] arrDoctorIds = new int[doctorIds.Split(',').Length];
            for (int i = 0; i < doctorIds.Split(',').Length; i++)
            {
                arrDoctorIds[i] = Convert.ToInt32(doctorIds.Split(',')[i]);
            }
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                // No ContactType or personnel-type filter here; every entry for the listed doctors
                // is returned, ordered by ContactType descending.
                var query = from c in ctx.DoctorContactInfoes
                            orderby c.ContactType descending
                            where arrDoctorIds.Contains(c.DoctorID)
                            select c;

                return query.ToList();
            }
        }

        /// <summary>
        /// Returns entries with ContactType 2 for one doctor, with no ordering, so row order is
        /// whatever the database yields.
        /// </summary>
        public List<DoctorContactInfo> GetDoctorMobiles(int doctorId)
        {
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                var query = from d in ctx.DoctorContactInfoes
                            where d.DoctorID == doctorId && d.ContactType == 2
                            select d;
                return query.ToList();
            }
        }

        /// <summary>
        /// Overload taking a CSV of doctor IDs; keeps only ContactType 2 entries, newest ID first.
        /// </summary>
        public List<DoctorContactInfo> GetAllDoctorDoctorContactInfoes(string doctorIds)
        {
            int[] arrDoctorIds = new int[doctorIds.Split(',').Length];
            for (int i = 0; i < doctorIds.Split(',').Length; i++)
            {
                arrDoctorIds[i] = Convert.ToInt32(doctorIds.Split(',')[i]);
            }
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                var query = from c in ctx.DoctorContactInfoes
                            orderby c.DoctorContactInfoID descending
                            where arrDoctorIds.Contains(c.DoctorID) && c.ContactType == 2
                            select c;

                return query.ToList();
            }
        }

        /// <summary>
        /// Same query as GetAllDoctorDoctorContactInfoes(int) but with DoctorPersonnelTypeID 2.
        /// </summary>
        public List<DoctorContactInfo> GetAllDoctorSecreteryContactInfoes(int doctorId)
        {
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                var query = from c in ctx.DoctorContactInfoes
                            orderby c.DoctorContactInfoID descending
                            where c.DoctorID == doctorId && c.DoctorPersonnelTypeID == 2
                            select c;

                return query.ToList();
            }
        }

        /// <summary>
        /// ID 0 returns null directly; otherwise the cache flow matches GetDoctorBuildingById,
        /// including caching a null result.
        /// </summary>
        public DoctorContactInfo GetDoctorContactInfoById(int doctorContactInfoId)
        {
            if (doctorContactInfoId == 0)
                return null;

            // The key comes from formatting DOCTORCONTACTINFOES_BY_ID_KEY with the ID rather than
            // from concatenation.
            string key = string.Format(DOCTORCONTACTINFOES_BY_ID_KEY, doctorContactInfoId);
            var item = _cacheManager.Get(key);
            if (CacheEnabled && item != null)
            {
                return (DoctorContactInfo)item;
            }

            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                var query = from c in ctx.DoctorContactInfoes
                            orderby c.DoctorContactInfoID descending
                            where c.DoctorContactInfoID == doctorContactInfoId
                            select c;
                var DoctorContactInfo = query.FirstOrDefault();

                if (CacheEnabled)
                {
                    //cache
                    _cacheManager.Add(key, DoctorContactInfo);
                }
                return DoctorContactInfo;
            }
        }

        /// <summary>
        /// Same attach, mark Modified and SaveChanges sequence as UpdateDoctorBuilding; only
        /// ContactInfo is length-limited, to 100.
        /// </summary>
        public void UpdateDoctorContactInfo(DoctorContactInfo doctorContactInfo)
        {
            if (doctorContactInfo == null)
                throw new ArgumentNullException("doctorContactInfo");
            doctorContactInfo.ContactInfo = CommonHelper.EnsureMaximumLength(doctorContactInfo.ContactInfo, 100);
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                if (!ctx.IsAttached(doctorContactInfo)) ctx.DoctorContactInfoes.Attach(doctorContactInfo);
                ctx.ObjectStateManager.ChangeObjectState(doctorContactInfo, EntityState.Modified);
                ctx.SaveChanges();
            }
            // The contact-info pattern is cleared only after a successful save, outside the using
            // block.
            if (CacheEnabled)
            {
                //cache
                _cacheManager.RemoveByPattern(DOCTORCONTACTINFOES_PATTERN_KEY);
            }
        }

        /// <summary>
        /// Inserts DoctorContactInfo
        /// </summary>
        /// <param name="doctorContactInfo">The doctorContactInfo</param>
        public void CreateDoctorContactInfo(DoctorContactInfo doctorContactInfo)
        {
            // Null argument throws before ContactInfo is limited to 100 and the entity is added.
            if (doctorContactInfo == null)
                throw new ArgumentNullException("doctorContactInfo");
            doctorContactInfo.ContactInfo = CommonHelper.EnsureMaximumLength(doctorContactInfo.ContactInfo, 100);

            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                ctx.DoctorContactInfoes.AddObject(doctorContactInfo);
                ctx.SaveChanges();
            }
            if (CacheEnabled)
            {
                //cache
                _cacheManager.RemoveByPattern(DOCTORCONTACTINFOES_PATTERN_KEY);
            }
        }

        /// <summary>
        /// Insert or Update or Delete doctorContactInfos list(CSV format) for a given doctorid
        /// </summary>
        /// <param name="doctorId">The DoctorId</param>
        /// <param name="insertedStr">doctorContactInfos list(CSV format) to add</param>
        /// <param name="updatedStr">doctorContactInfos list(CSV format) to update</param>
        /// <param name="deletedStr">doctorContactInfos list(CSV format) to delete</param>
        public void DoctorContactInfoInsUpDel(int doctorId, string insertedStr, string updatedStr, string deletedStr)
        {
            // The three CSV strings are passed to the procedure as they are; their format and the
            // actual insert, update and delete work are defined by the procedure, and no cache
            // entries are cleared.
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                ctx.SP_MW_DoctorContactInfo_InsUpDel(doctorId, insertedStr, updatedStr, deletedStr, GarratixContext.Current.User.UserID);
            }
        }

        /// <summary>
        /// deleteItem is sent as the entry to delete for doctorId, stamped with the current user's
        /// ID.
        /// </summary>
        public void DoctorContactInfoDel(int doctorId, int deleteItem)
        {
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                ctx.SP_MW_DoctorContactInfo_Del(doctorId, deleteItem, GarratixContext.Current.User.UserID);
            }
        }

        /// <summary>
        /// Secretary counterpart of DoctorContactInfoInsUpDel, with the same pass-through of CSV
        /// strings.
        /// </summary>
        public void SecreteryContactInfoInsUpDel(int doctorId, string insertedStr, string updatedStr, string deletedStr)
        {
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                ctx.SP_MW_SecreteryContactInfo_InsUpDel(doctorId, insertedStr, updatedStr, deletedStr, GarratixContext.Current.User.UserID);
            }
        }

        /// <summary>
        /// Secretary counterpart of DoctorContactInfoDel.
        /// </summary>
        public void SecreteryContactInfoDel(int doctorId, int deleteItem)
        {
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                ctx.SP_MW_SecreteryContactInfo_Del(doctorId, deleteItem, GarratixContext.Current.User.UserID);
            }
        }

        #endregion

        #region Dr-Building

        /// <summary>
        /// Gets all DoctorDoctorBuildings
        /// </summary>
        /// <returns>all DoctorDoctorBuildings</returns>
        public List<DoctorDoctorBuilding> GetAllDoctorDoctorBuildings()
        {
            // Loads the whole DoctorDoctorBuildings table, newest ID first, with no filter or
            // paging.
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                var query = from c in ctx.DoctorDoctorBuildings
                            orderby c.DoctorDoctorBuildingID descending
                            select c;

                return query.ToList();
            }
        }

        /// <summary>
        /// Gets DoctorDoctorBuilding by DoctorDoctorBuildingId
        /// </summary>
        /// <param name="doctorDoctorBuildingId">The DoctorDoctorBuildingId</param>
        /// <returns>DoctorDoctorBuilding</returns>
        public DoctorDoctorBuilding GetDoctorDoctorBuildingById(int doctorDoctorBuildingId)
        {
            // ID 0 returns null; otherwise follows the same cache-then-query flow as the other
            // by-id reads.
            if (doctorDoctorBuildingId == 0)
                return null;

            string key = string.Format(DOCTORDOCTORBUILDINGS_BY_ID_KEY, doctorDoctorBuildingId);
            var item = _cacheManager.Get(key);
            if (CacheEnabled && item != null)
            {
                return (DoctorDoctorBuilding)item;
            }

            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                var query = from c in ctx.DoctorDoctorBuildings
                            orderby c.DoctorDoctorBuildingID descending
                            where c.DoctorDoctorBuildingID == doctorDoctorBuildingId
                            select c;
                var DoctorDoctorBuilding = query.FirstOrDefault();

                if (CacheEnabled)
                {
                    //cache
                    _cacheManager.Add(key, DoctorDoctorBuilding);
                }
                return DoctorDoctorBuilding;
            }
        }

        /// <summary>
        /// Updates DoctorDoctorBuilding
        /// </summary>
        /// <param name="doctorId">The DoctorId</param>
        /// <param name="doctorBuildingId">The DoctorBuildingId</param>
        /// <param name="detailAddress">The DetailAddress</param>
        public void UpdateDoctorDoctorBuilding(int doctorId, int doctorBuildingId, string detailAddress)
        {
            // DetailAddress is limited to 256 before being sent; this procedure call does not
            // clear any cached DoctorDoctorBuilding entry.
            detailAddress = CommonHelper.EnsureMaximumLength(detailAddress, 256);

            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                ctx.SP_MW_DoctorDoctorBuilding_Up(doctorId, doctorBuildingId, detailAddress, GarratixContext.Current.User.UserID);
            }
        }

        /// <summary>
        /// Inserts DoctorDoctorBuilding
        /// </summary>
        /// <param name="doctorDoctorBuilding">The doctorDoctorBuilding</param>
        public int CreateDoctorDoctorBuilding(DoctorDoctorBuilding doctorDoctorBuilding)
        {
            // Output parameter the insert procedure fills with the new link's ID.
            var DoctorDoctorBuildingIDName = new ObjectParameter("DoctorDoctorBuildingID", typeof(int));
            // Rewrites DetailAddress on the caller's object; a null doctorDoctorBuilding throws
            // NullReferenceException here.
            doctorDoctorBuilding.DetailAddress = CommonHelper.EnsureMaximumLength(doctorDoctorBuilding.DetailAddress, 256);
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                ctx.SP_MW_DoctorDoctorBuilding_Ins(doctorDoctorBuilding.DoctorID, doctorDoctorBuilding.DoctorBuildingID, doctorDoctorBuilding.DetailAddress, GarratixContext.Current.User.UserID, DoctorDoctorBuildingIDName);
                // The new ID is returned and not written back to doctorDoctorBuilding; a null
                // output value would throw at ToString.
                return int.Parse(DoctorDoctorBuildingIDName.Value.ToString());
            }
        }

        /// <summary>
        /// Deletes DoctorDoctorBuilding by id
        /// </summary>
        /// <param name="doctorId">The DoctorId</param>
        /// <param name="doctorBuildingId">The DoctorBuildingId</param>
        public void DeleteDoctorDoctorBuilding(int doctorId, int doctorBuildingId)
        {
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                // The procedure receives the building ID before the doctor ID, the reverse of this
                // method's parameter order, so the two must stay in this order.
                ctx.SP_MW_DoctorDoctorBuilding_Del(doctorBuildingId, doctorId, GarratixContext.Current.User.UserID);
            }
        }

        #endregion

        #region DoctorVisitFrequencyCalc
        /// <summary>
        /// Returns visit-frequency rows for the listed doctors, limited to the given userId rather
        /// than the current user.
        /// </summary>
        public List<DoctorVisitFrequencyCalc> GetAllDoctorVisitFrequencyCalcByIds_Tab(string doctorIds, int userId)
        {
            var strDoctorIds = doctorIds.Split(',');
            // Array.ConvertAll with int.Parse turns "5,9" into [5, 9]; an empty or non-numeric
            // part throws FormatException.
            int[] arrDoctorIds = Array.ConvertAll(strDoctorIds, int.Parse);

            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                var query = from s in ctx.DoctorVisitFrequencyCalcs
                            where arrDoctorIds.Contains(s.DoctorID) && s.UserID == userId
                            select s;

                return query.ToList();
            }
        }
        #endregion

        #region DDBTAB

        /// <summary>
        /// Returns every link row for the listed doctors without joining Doctors, unlike
        /// GetDoctorBuildingsForDoctor.
        /// </summary>
        public List<DoctorDoctorBuilding> GetAllDoctorDoctorBuildingByIds_Tab(string doctorIds)
        {
            var strDoctorsIds = doctorIds.Split(',');
            int[] arrdoctorsIds = new int[strDoctorsIds.Length];
            for (int i = 0; i < strDoctorsIds.Length; i++)
            {
                arrdoctorsIds[i] = Convert.ToInt32(strDoctorsIds[i]);
            }
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                var query = from d in ctx.DoctorDoctorBuildings
                            where arrdoctorsIds.Contains(d.DoctorID)
                            select d;

                return query.ToList();
            }
        }

        /// <summary>
        /// Same CSV parsing, applied to building IDs, returning the matching DoctorBuilding rows in
        /// database order.
        /// </summary>
        public List<DoctorBuilding> GetAllDoctorBuildingByIds_Tab(string doctorBuildingIds)
        {
            var strdoctorBuildingIdsIds = doctorBuildingIds.Split(',');
            int[] arrdoctorBuildingIdsIds = new int[strdoctorBuildingIdsIds.Length];
            for (int i = 0; i < strdoctorBuildingIdsIds.Length; i++)
            {
                arrdoctorBuildingIdsIds[i] = Convert.ToInt32(strdoctorBuildingIdsIds[i]);
            }
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                var query = from d in ctx.DoctorBuildings
                            where arrdoctorBuildingIdsIds.Contains(d.DoctorBuildingID)
                            select d;

                return query.ToList();
            }
        }
        #endregion

        /// <summary>
        /// Get DoctorHamayeshs
        /// </summary>
        /// <returns></returns>
        public List<DoctorHamayesh> GetAllDoctorHamayeshs()
        {
            // Loads all DoctorHamayesh rows, newest ID first, without caching.
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                var query = from c in ctx.DoctorHamayeshs
                            orderby c.DoctorHamayeshID descending
                            select c;

                return query.ToList();
            }
        }
    }
}
