/*
 * Reads and writes the records that link a darokhane to its hamayeshs, hospitals, addresses,
 * doctors and weekly times, as part of the partial DarokhaneService. Every method opens its own
 * GarratixObjectContext from ConnectionString inside a using block, so no context outlives a
 * single call. The by-id reads share a cache-aside pattern through _cacheManager gated by
 * CacheEnabled, and some writes clear those cache entries afterwards. Writes go either through
 * entity tracking and SaveChanges or through SP_MW_ stored procedures. Most of those procedure
 * calls pass GarratixContext.Current.User.UserID, so a current user must be set before they run.
 */
using Garratix.BusinessLogic.Caching;
using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Rs;
using Garratix.Common;
using Garratix.Common.Utils;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Garratix.BusinessLogic.Darokhanes
{
    public partial class DarokhaneService : IDarokhaneService
    {
        #region Methods

        #region Darokhane Hamayeshs

        /// <summary>
        /// Returns every hamayesh link, highest ID first, straight from the database; unlike the
        /// by-id lookup it never reads or fills the cache.
        /// </summary>
        public List<DarokhaneHamayesh> GetAllDarokhaneHamayeshs()
        {
            // ToList runs inside the using block so the rows are loaded before the context is
            // disposed; returning the unexecuted query would leave it bound to a disposed context.
            using (var context = new GarratixObjectContext( ConnectionString))
            {
                var query = context.DarokhaneHamayeshes.OrderByDescending(dh => dh.DarokhaneHamayeshID);

                var darokhaneHamayeshs = query.ToList();
                return darokhaneHamayeshs;
            }
        }

        public DarokhaneHamayesh GetDarokhaneHamayeshById(int darokhaneHamayeshId)
        {
            // An ID of zero is treated as "no record" and returns null without touching the cache
            // or the database.
            if (darokhaneHamayeshId == 0)
                return null;

            string key = string.Format(DAROKHANEHAMAYESHS_BY_ID_KEY, darokhaneHamayeshId);
            // The cache is read even when CacheEnabled is false, but its value is only used when
            // caching is on and the stored object is not null, so a cached null counts as a miss.
            var obj = _cacheManager.Get(key);
            if (CacheEnabled && obj != null)
            {
                return (DarokhaneHamayesh)obj;
            }
            using (var context = new GarratixObjectContext( ConnectionString))
            {
                var query = context.DarokhaneHamayeshes.OrderByDescending(dh => dh.DarokhaneHamayeshID)
                    .Where(dh => dh.DarokhaneHamayeshID == darokhaneHamayeshId);

                // FirstOrDefault yields null when no row has this ID, and that null is what gets
                // cached and returned.
                var darokhaneHamayesh = query.FirstOrDefault();

                if (CacheEnabled)
                {
                    _cacheManager.Add(key, darokhaneHamayesh);
                }
                return darokhaneHamayesh;
            }
        }

        public void UpdateDarokhaneHamayesh(DarokhaneHamayesh darokhaneHamayesh)
        {
            if (darokhaneHamayesh == null)
                throw new ArgumentNullException("darokhaneHamayesh");

            // The context is newly created, so the entity is attached and marked Modified when
            // IsAttached reports false; Modified flags every scalar property, so the whole row is
            // written, not just the fields the caller changed.
            using (GarratixObjectContext context = new GarratixObjectContext( ConnectionString))
            {
                if (context.IsAttached(darokhaneHamayesh) == false)
                {
                    context.DarokhaneHamayeshes.Attach(darokhaneHamayesh);
                    context.ObjectStateManager.ChangeObjectState(darokhaneHamayesh, System.Data.EntityState.Modified);
                }

                context.SaveChanges();

                if (CacheEnabled)
                {
                    // Cache entries are cleared only after SaveChanges returns, so a save that
                    // throws leaves the cache as it was.
                    _cacheManager.RemoveByPattern(DAROKHANEHAMAYESHS_PATTERN_KEY);
                }
            }
        }

        public void CreateDarokhaneHamayesh(DarokhaneHamayesh darokhaneHamayesh)
        {
            if (darokhaneHamayesh == null)
                throw new ArgumentNullException("darokhaneHamayesh");

            using (GarratixObjectContext context = new GarratixObjectContext( ConnectionString))
            {
                // AddObject queues the insert and SaveChanges sends it; both happen in the same
                // short-lived context.
                context.DarokhaneHamayeshes.AddObject(darokhaneHamayesh);
                context.SaveChanges();

                if (CacheEnabled)
                {
                    _cacheManager.RemoveByPattern(DAROKHANEHAMAYESHS_PATTERN_KEY);
                }
            }
        }

        public void CreateDarokhaneHamayeshs(int darokhaneId, string hamayeshIds)
        {
            using (GarratixObjectContext context = new GarratixObjectContext( ConnectionString))
            {
                // hamayeshIds is handed to the stored procedure as a single string, together with
                // the darokhane and the current user; any splitting of that string happens inside
                // the procedure.
                context.SP_MW_DarokhaneHamayesh_InsDel(GarratixContext.Current.User.UserID, darokhaneId, hamayeshIds);
            }
        }

        #endregion Darokhane Hamayeshs


        #region Darokhane Hospitals
        /// <summary>
        /// Same as the hamayesh list: all hospital links, highest ID first, never cached.
        /// </summary>
        public List<DarokhaneHospital> GetAllDarokhaneHospitals()
        {
            using (var context = new GarratixObjectContext( ConnectionString))
            {
                var query = context.DarokhaneHospitals.OrderByDescending(dh => dh.DarokhaneHospitalID);

                var darokhaneHospitals = query.ToList();
                return darokhaneHospitals;
            }
        }

        /// <summary>
        /// Follows the same cache-aside lookup as GetDarokhaneHamayeshById but with
        /// DAROKHANEHOSPITAL_BY_ID_KEY, so a zero ID returns null and a missing row is cached as
        /// null.
        /// </summary>
        public DarokhaneHospital GetDarokhaneHospitalById(int darokhaneHospitalId)
        {
            if (darokhaneHospitalId == 0)
                return null;

            string key = string.Format(DAROKHANEHOSPITAL_BY_ID_KEY, darokhaneHospitalId);
            var obj = _cacheManager.Get(key);
            if (CacheEnabled && obj != null)
            {
                return (DarokhaneHospital)obj;
            }
            using (var context = new GarratixObjectContext( ConnectionString))
            {
                var query = context.DarokhaneHospitals.OrderByDescending(dh => dh.DarokhaneHospitalID)
                    .Where(dh => dh.DarokhaneHospitalID == darokhaneHospitalId);

                var darokhaneHospital = query.FirstOrDefault();

                if (CacheEnabled)
                {
                    _cacheManager.Add(key, darokhaneHospital);
                }
                return darokhaneHospital;
            }
        }

        public void UpdateDarokhaneHospital(DarokhaneHospital darokhaneHospital)
        {
            if (darokhaneHospital == null)
                throw new ArgumentNullException("darokhaneHospital");

            using (GarratixObjectContext context = new GarratixObjectContext( ConnectionString))
            {
                // Same attach-and-mark-Modified step as UpdateDarokhaneHamayesh, so every column
                // of the link row is overwritten.
                if (context.IsAttached(darokhaneHospital) == false)
                {
                    context.DarokhaneHospitals.Attach(darokhaneHospital);
                    context.ObjectStateManager.ChangeObjectState(darokhaneHospital, System.Data.EntityState.Modified);
                }

                context.SaveChanges();

                if (CacheEnabled)
                {
                    _cacheManager.RemoveByPattern(DAROKHANEHOSPITALS_PATTERN_KEY);
                }
            }
        }


        public string CreateDarokhaneHospital(DarokhaneHospital darokhaneHospital)
        {
            // The insert procedure reports the new link's ID through this output parameter named
            // "ID".
            System.Data.Objects.ObjectParameter returnHospitalID = new System.Data.Objects.ObjectParameter("ID", typeof(int));
            using (GarratixObjectContext context = new GarratixObjectContext( ConnectionString))
            {
                // The argument is dereferenced without a null check, so a null darokhaneHospital
                // throws NullReferenceException here.
                context.SP_MW_DarokhaneHospital_Ins(darokhaneHospital.DarokhaneID,
                                darokhaneHospital.HospitalID,
                                GarratixContext.Current.User.UserID, returnHospitalID);
                // The output value is only readable after the procedure call returns; it is handed
                // back as a string, not an int.
                return returnHospitalID.Value.ToString();
            }
        }


        public void DeleteDarokhaneHospital(int darokhaneId, int hospitalId)
        {
            using (GarratixObjectContext context = new GarratixObjectContext( ConnectionString))
            {
                // Deletion is keyed by the darokhane and hospital pair rather than a link ID, and
                // the current user is passed along to the procedure.
                context.SP_MW_DarokhaneHospital_Del(darokhaneId,
                                hospitalId,
                                GarratixContext.Current.User.UserID);
                if (CacheEnabled)
                {
                    _cacheManager.RemoveByPattern(DAROKHANEHOSPITALS_PATTERN_KEY);
                }
            }
        }

        #endregion Darokhane Hospitals


        #region Darokhane Address

        /// <summary>
        /// All address rows, highest ID first, loaded before the context closes and never cached.
        /// </summary>
        public List<DarokhaneAddress> GetAllDarokhaneAddresses()
        {
            using (var context = new GarratixObjectContext( ConnectionString))
            {
                var query = context.DarokhaneAddresses.OrderByDescending(addr => addr.DarokhaneAddressID);

                var addresses = query.ToList();
                return addresses;
            }
        }

        /// <summary>
        /// Returns a single address even though the name says "All": the highest-ID address of the
        /// darokhane whose location is allowed, with its location, darokhane, route and one
        /// hospital attached.
        /// </summary>
        public DarokhaneAddress GetAllDarokhaneAddressesForDarokhane(int darokhaneId)
        {
            // Builds an Entity SQL filter "it.LocationID IN{...}" from the LocationResource list,
            // so the join below drops any address whose location is not in that list.
            var whereClause = "it.LocationID IN{" + _resourceManager.GetResManager<LocationResource>().LocationWhereIn + "}";
            using (var context = new GarratixObjectContext( ConnectionString))
            {
                var query = from da in context.DarokhaneAddresses
                            join l in context.Locations.Where(whereClause) on da.LocationID equals l.LocationID

                            orderby da.DarokhaneAddressID descending
                            where da.DarokhaneID == darokhaneId
                            select da;

                // The cast to ObjectQuery is what makes Include available; FirstOrDefault then
                // keeps only the top row, e.g. addresses 10 and 12 both in allowed locations give
                // address 12.
                var addresses = (query as System.Data.Objects.ObjectQuery<DarokhaneAddress>).Include("NpLocation")
                    .Include("NpDarokhane")
                    .Include("NpRoute")
                    .FirstOrDefault();

                // Loads every hospital link for the darokhane with its hospital, but only the
                // first one is used, in whatever order the database returns since no orderby is
                // applied.
                var darokhaneHospitalInfo = context.DarokhaneHospitals.Include("NpHospital")
                                        .Where(DH => DH.DarokhaneID == darokhaneId).ToList();

                var hospitalInfo = darokhaneHospitalInfo.FirstOrDefault();
                // The hospital is copied onto the address only when both exist; with no address
                // the method returns null, and with no hospital link NpHospital is left as loaded.
                if (hospitalInfo != null && addresses != null)
                {
                    addresses.NpHospital = hospitalInfo.NpHospital;
                    addresses.NpHospital.HospitalID = hospitalInfo.NpHospital.HospitalID;
                    addresses.NpHospital.Name = hospitalInfo.NpHospital.Name;
                }

                return addresses;
            }
        }

        public AllDarokhaneAddress GetAllDarokhaneAddressesForDarokhane_BySp(int darokhaneId, int userId)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // The stored procedure does the filtering, with userId taken from the caller
                // rather than from the current context; only its first row is returned, or null
                // when it yields none.
                var darokhaneAddressesResult = context.SP_MW_GetAllDarokhaneAddressesForDarokhane(darokhaneId, userId);

                var firstItem = darokhaneAddressesResult.FirstOrDefault();

                return firstItem;
            }
        }

        public DarokhaneAddress GetDarokhaneAddressById(int darokhaneAddressId)
        {
            // Same cache-aside lookup as the other by-id reads, keyed by
            // DAROKHANEADDRESSES_BY_ID_KEY.
            if (darokhaneAddressId == 0)
                return null;

            string key = string.Format(DAROKHANEADDRESSES_BY_ID_KEY, darokhaneAddressId);
            var obj = _cacheManager.Get(key);
            if (CacheEnabled && obj != null)
            {
                return (DarokhaneAddress)obj;
            }
            using (var context = new GarratixObjectContext( ConnectionString))
            {
                var query = context.DarokhaneAddresses.OrderByDescending(addr => addr.DarokhaneAddressID)
                    .Where(addr => addr.DarokhaneAddressID == darokhaneAddressId);

                var darokhaneAddress = query.FirstOrDefault();

                if (CacheEnabled)
                {
                    _cacheManager.Add(key, darokhaneAddress);
                }
                return darokhaneAddress;
            }
        }

        public List<DarokhaneAddress> GetDarokhaneAddressByIds_Tab(string darokhaneIds)
        {
            // darokhaneIds is a comma-separated list, e.g. "3,7,12" becomes [3, 7, 12]; an empty
            // string or an empty piece such as in "3,,7" makes Convert.ToInt32 throw
            // FormatException, and a null string throws on Split.
            var strdarokhaneIds = darokhaneIds.Split(',');
            int[] arrdarokhaneIds = new int[(strdarokhaneIds.Length)];
            for (int i = 0; i < strdarokhaneIds.Length; i++)
            {
                arrdarokhaneIds[i] = Convert.ToInt32(strdarokhaneIds[i]);
            }
            using (var context = new GarratixObjectContext( ConnectionString))
            {
                // Contains over the local array is turned into a set-membership filter in the
                // query, so all matching addresses come back in one round trip.
                var query = context.DarokhaneAddresses.Where(d => arrdarokhaneIds.Contains(d.DarokhaneID));

                var DarokhaneAddress = query.ToList();
                return DarokhaneAddress;
            }
        }
        public List<DarokhaneHospital> GetDarokhaneHospitalByIds_Tab(string darokhaneIds)
        {
            // Same comma-separated ID parsing as GetDarokhaneAddressByIds_Tab, with the same
            // exceptions on bad input.
            var strdarokhaneIds = darokhaneIds.Split(',');
            int[] arrdarokhaneIds = new int[(strdarokhaneIds.Length)];
            for (int i = 0; i < strdarokhaneIds.Length; i++)
            {
                arrdarokhaneIds[i] = Convert.ToInt32(strdarokhaneIds[i]);
            }
            using (var context = new GarratixObjectContext( ConnectionString))
            {
                // The inner join with Hospitals keeps only links whose HospitalID matches a
                // hospital row; Include then loads that hospital into NpHospital.
                var query = from d in context.DarokhaneHospitals
                            join h in context.Hospitals on d.HospitalID equals h.HospitalID
                            where (arrdarokhaneIds.Contains(d.DarokhaneID))
                            select d;

                var DarokhaneHospitalTab = (query as System.Data.Objects.ObjectQuery<DarokhaneHospital>).Include("NpHospital");
                return DarokhaneHospitalTab.ToList();
            }
        }
        public void UpdateDarokhaneAddress(DarokhaneAddress darokhaneAddress)
        {
            // The passed entity is changed in place: Address and PostCode are replaced by the
            // results of CommonHelper.EnsureMaximumLength with 250 and 50.
            darokhaneAddress.Address = CommonHelper.EnsureMaximumLength(darokhaneAddress.Address, 250);
            darokhaneAddress.PostCode = CommonHelper.EnsureMaximumLength(darokhaneAddress.PostCode, 50);


            // EditUserID is nullable, and both null and 0 mean "not set", so the current user is
            // filled in; an editor already set by the caller is kept.
            if (darokhaneAddress.EditUserID == null || darokhaneAddress.EditUserID == 0)
            {
                darokhaneAddress.EditUserID = GarratixContext.Current.User.UserID;
            }

            using (GarratixObjectContext context = new GarratixObjectContext( ConnectionString))
            {
                // The update goes through a stored procedure rather than SaveChanges, so only the
                // listed columns are sent.
                context.SP_MW_DarokhaneAddress_Up(darokhaneAddress.DarokhaneAddressID,
                                darokhaneAddress.DarokhaneID,
                                darokhaneAddress.LocationID,
                                darokhaneAddress.Address,
                                darokhaneAddress.PostCode,
                                darokhaneAddress.EditUserID,
                                darokhaneAddress.LAT,
                                darokhaneAddress.LANG,
                                darokhaneAddress.DarokhaneHospitalTogglingCode,
                                darokhaneAddress.RouteID);

                if (CacheEnabled)
                {
                    // The formatted by-id key is used as the removal pattern, so it targets this
                    // address's cached entry rather than every address entry.
                    _cacheManager.RemoveByPattern(string.Format(DAROKHANEADDRESSES_BY_ID_KEY, darokhaneAddress.DarokhaneAddressID));
                }
            }
        }

        public int CreateDarokhaneAddress(DarokhaneAddress darokhaneAddress)
        {
            // Receives the new address's ID from the insert procedure.
            System.Data.Objects.ObjectParameter darokhaneAddressID = new System.Data.Objects.ObjectParameter("DarokhaneAddressID", typeof(int));

            // Same in-place length handling as UpdateDarokhaneAddress, applied before the insert.
            darokhaneAddress.Address = CommonHelper.EnsureMaximumLength(darokhaneAddress.Address, 250);
            darokhaneAddress.PostCode = CommonHelper.EnsureMaximumLength(darokhaneAddress.PostCode, 50);

            using (GarratixObjectContext context = new GarratixObjectContext( ConnectionString))
            {
                context.SP_MW_DarokhaneAddress_Ins(darokhaneAddress.DarokhaneID,
                                darokhaneAddress.LocationID,
                                darokhaneAddress.Address,
                                darokhaneAddress.PostCode,
                                darokhaneAddress.LAT,
                                darokhaneAddress.LANG,
                                GarratixContext.Current.User.UserID, darokhaneAddress.RouteID, darokhaneAddressID);
                // The output value is converted through its string form, so a missing or
                // non-numeric value makes int.Parse throw.
                return int.Parse(darokhaneAddressID.Value.ToString());
            }
        }

        public void DeleteDarokhaneAddress(int darokhaneId, int darokhaneAddressId)
        {
            using (GarratixObjectContext context = new GarratixObjectContext( ConnectionString))
            {
                // The procedure gets both the darokhane and the address ID plus the current user;
                // afterwards only that address's cached entry is removed.
                context.SP_MW_DarokhaneAddress_Del(darokhaneId,
                                darokhaneAddressId,
                                GarratixContext.Current.User.UserID);

                if (CacheEnabled)
                {
                    _cacheManager.RemoveByPattern(string.Format(DAROKHANEADDRESSES_BY_ID_KEY, darokhaneAddressId));
                }
            }
        }
        #endregion Darokhane Address

        #region DarokhaneDoctors

        public List<DarokhaneDoctor> GetAllDarokhaneDoctorByIds_Tab(string darokhaneIds)
        {
            // Parses the comma-separated darokhane IDs exactly as the address and hospital tab
            // methods do.
            var strdarokhaneIds = darokhaneIds.Split(',');
            int[] arrdarokhanesIds = new int[(strdarokhaneIds.Length)];
            for (int i = 0; i < strdarokhaneIds.Length; i++)
            {
                arrdarokhanesIds[i] = Convert.ToInt32(strdarokhaneIds[i]);
            }
            using (var context = new GarratixObjectContext( ConnectionString))
            {
                var query = context.DarokhaneDoctors.Where(d => arrdarokhanesIds.Contains(d.DarokhaneID));


                var DarokhaneDoctor = query.ToList();
                return DarokhaneDoctor;
            }
        }

        /// <summary>
        /// Despite the singular name, returns every doctor link of one darokhane as a list, empty
        /// when there are none; zero is not treated specially here.
        /// </summary>
        public List<DarokhaneDoctor> GetDarokhaneDoctorById(int darokhaneId)
        {
            using (var context = new GarratixObjectContext( ConnectionString))
            {
                var query = context.DarokhaneDoctors
                    .Where(d => d.DarokhaneID == darokhaneId);

                var darokhaneDoctor = query.ToList();



                return darokhaneDoctor;
            }
        }

        #endregion Darokhane Doctors

        #region DarokhaneTimes
        /// <summary>
        /// Both IDs must match, so the result is the schedule of one address of one darokhane,
        /// sorted by DayOfWeek and then by SecondTimeInterval within each day.
        /// </summary>
        public List<DarokhaneTime> GetAllDarokhaneAddressTimes(int darokhaneId, int darokhaneAddressId)
        {
            using (var context = new GarratixObjectContext( ConnectionString))
            {
                var query = from dt in context.DarokhaneTimes
                            where
                                (
                                    (dt.DarokhaneID == darokhaneId) && (dt.DarokhaneAddressID == darokhaneAddressId)
                                )
                            orderby dt.DayOfWeek, dt.SecondTimeInterval
                            select dt;

                var darokhaneTimes = query.ToList();
                return darokhaneTimes;
            }
        }

        #endregion DarokhaneTimes
        #endregion Methods
    }
}
