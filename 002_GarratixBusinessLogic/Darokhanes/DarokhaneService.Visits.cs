/*
 * Reads and writes pharmacy (darokhane) opening times, addresses, visits and the products recorded
 * on those visits. Most methods open their own GarratixObjectContext on ConnectionString and call
 * ToList or FirstOrDefault before the context is disposed, so callers get fully loaded objects
 * that no longer depend on a live context. Reads use LINQ over entity sets and views, or stored
 * procedures; writes either call stored procedures or attach an entity, mark it Modified and save
 * it. Single-item lookups of times and visits go through _cacheManager under id-formatted keys,
 * and the matching update and create methods clear those entries by pattern. Methods that take a
 * deviceToken resolve the user from it, while the others use GarratixContext.Current.User.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Data;
using Garratix.BusinessLogic.Caching;
using Garratix.BusinessLogic.Data;
using Garratix.Common;

using Garratix.Common.Utils;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Hospitals;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Tours;
using Garratix.BusinessLogic.Darokhanes.Requests;

namespace Garratix.BusinessLogic.Darokhanes
{
    public partial class DarokhaneService : IDarokhaneService
    {
        #region DarokhaneTimes
        /// <summary>
        /// The join matches on DarokhaneID only, so the hospital filter decides whether rows come
        /// back at all, not which time rows come back. If the pair is linked, every time row of the
        /// darokhane is returned, ordered by DayOfWeek and then SecondTimeInterval. If they are not
        /// linked, the list is empty.
        /// </summary>
        public List<DarokhaneTime> GetAllDarokhaneHospitalTimes(int darokhaneId, int hospitalId)
        {
            using (GarratixObjectContext Context = new GarratixObjectContext(ConnectionString))
            {
                var query =
                   (from dt in Context.DarokhaneTimes
                    join dh in Context.DarokhaneHospitals on dt.DarokhaneID equals dh.DarokhaneID
                    where (dh.DarokhaneID == darokhaneId && dh.HospitalID == hospitalId)
                    orderby dt.DayOfWeek, dt.SecondTimeInterval
                    select dt);
                return query.ToList();
            }
        }

        /// <summary>
        /// Returns the first matching address, or null when the darokhane has none. The query has
        /// no ordering, so when there are several rows the database decides which one comes first.
        /// </summary>
        public DarokhaneAddress GetDarokhaneAddress(int darokhaneid)
        {
            using (GarratixObjectContext Context = new GarratixObjectContext(ConnectionString))
            {
                var query =
                    from dar in Context.DarokhaneAddresses
                    where dar.DarokhaneID == darokhaneid
                    select dar;
                var DarAdd = query.FirstOrDefault();
                return DarAdd;
            }
        }

        /// <summary>
        /// Returns an empty list rather than null when the visit has no sample rows in the view.
        /// </summary>
        public List<VDarokhaneVisitSample> DarokhaneVisitSampleByDarokhaneVisitID(int darokhanevisitid)
        {
            using (GarratixObjectContext Context = new GarratixObjectContext(ConnectionString))
            {
                var query =
                           from d in Context.VDarokhaneVisitSamples
                           where d.DarokhaneVisitID == darokhanevisitid
                           select d;

                return query.ToList();
            }
        }

        public List<DarokhaneVisitProductStatus> GetDarokhaneVisitProductsStatus(int darokhanevisitid)
        {
            using (GarratixObjectContext Context = new GarratixObjectContext(ConnectionString))
            {
                // The ObjectResult from a stored procedure can be read only once and needs the
                // open context, so it is copied into a list inside the using block.
                var result = Context.SP_MW_GetDarokhaneVisitProductsStatus(darokhanevisitid);
                return result.ToList();
            }
        }

        public List<DarokhaneVisitProduct> GetDarokhaneProductStatusByDarokhaneVisitId(int darokhanevisitid)
        {
            // An id of 0 returns null, not an empty list, so callers must check for null before
            // they iterate.
            if (darokhanevisitid == 0)
            {
                return null;
            }
            else
            {
                using (GarratixObjectContext Context = new GarratixObjectContext(ConnectionString))
                {
                    // NpProduct and NpBrand are loaded eagerly because the context is disposed on
                    // return, so these navigation properties could not be loaded later. Rows are
                    // ordered with the highest DarokhaneVisitProductID first.
                    var query = (from c in Context.DarokhaneVisitProducts.Include("NpProduct").Include("NpBrand")
                                 where c.DarokhaneVisitID == darokhanevisitid
                                 orderby c.DarokhaneVisitProductID descending
                                 select c);
                    return query.ToList();

                }
            }
        }

        /// <summary>
        /// Despite the method name, rows are filtered by DarokhaneVisitID, and the parameter is a
        /// visit id.
        /// </summary>
        public List<VDarokhaneVisitProduct> DarokhaneVisitProductByDarokhaneID(int darokhanevisitid)
        {
            using (GarratixObjectContext Context = new GarratixObjectContext(ConnectionString))
            {
                var query =
                           from d in Context.VDarokhaneVisitProducts
                           where d.DarokhaneVisitID == darokhanevisitid
                           select d;

                return query.ToList();
            }
        }

        public List<DarokhaneVisitProductByUserTourDarokhane> GetAllDarokhaneVisitProductByUserTourDarokhane(string deviceToken, string darokhaneIds, string tourIds)
        {
            // The device token identifies the calling user, and only that user's id is sent to the
            // procedure.
            int userId = GarratixContext.Current.GetUser(deviceToken).UserID;
            using (GarratixObjectContext Context = new GarratixObjectContext(ConnectionString))
            {
                // The procedure takes tourIds before darokhaneIds, which is the reverse of this
                // method's parameter order.
                ObjectResult<DarokhaneVisitProductByUserTourDarokhane> result = Context.SP_MW_GetAllDarokhaneVisitProductByUserTourDarokhane(userId, tourIds, darokhaneIds);
                return result.ToList();
            }
        }

        public List<DarokhaneVisitByUserTourDarokhane> GetAllDarokhaneVisitByUserTourDarokhane(string deviceToken, string darokhaneIds, string tourIds)
        {
            int userId = GarratixContext.Current.GetUser(deviceToken).UserID;
            using (GarratixObjectContext Context = new GarratixObjectContext(ConnectionString))
            {
                // Same argument swap as the product variant: tourIds is passed before
                // darokhaneIds.
                ObjectResult<DarokhaneVisitByUserTourDarokhane> result = Context.SP_MW_GetAllDarokhaneVisitByUserTourDarokhane(userId, tourIds, darokhaneIds);
                return result.ToList();
            }
        }

        public DarokhaneTime GetDarokhaneTimeById(int darokhaneTimeId)
        {
            // An id of 0 is treated as "no time" and returns null without touching the cache or
            // the database.
            if (darokhaneTimeId == 0)
                return null;

            string key = string.Format(DAROKHANETIMES_BY_ID_KEY, darokhaneTimeId);
            // The cache is read even when caching is off, but the cached value is used only when
            // CacheEnabled is true and the value is not null.
            object obj2 = _cacheManager.Get(key);
            if (this.CacheEnabled && (obj2 != null))
            {
                return (DarokhaneTime)obj2;
            }

            using (GarratixObjectContext Context = new GarratixObjectContext(ConnectionString))
            {


                var query =
                    (from c in Context.DarokhaneTimes.OrderByDescending(c => c.DarokhaneTimeID)
                     where c.DarokhaneTimeID == darokhaneTimeId
                     select c);

                // Returns null when no row has this id. With caching on, that result is also
                // handed to the cache under the same key.
                DarokhaneTime darokhaneTime = query.FirstOrDefault();
                if (CacheEnabled)
                {
                    _cacheManager.Add(key, darokhaneTime);
                }

                return darokhaneTime;
            }
        }



        public List<PakhshForDarokhane> DarokhanePakhshCodeByDarokhaneID(int darokhaneId)
        {
            using (GarratixObjectContext Context = new GarratixObjectContext(ConnectionString))
            {
                // Copies the procedure's pakhsh rows for the darokhane into a list before the
                // context is disposed.
                var result = Context.SP_MW_GetAllPakhshForDarokhane(darokhaneId);
                return result.ToList();
            }
        }

        public void UpdateDarokhaneTime(DarokhaneTime darokhaneTime)
        {
            if (darokhaneTime == null)
                throw new ArgumentNullException("darokhaneTime");

            // Start and end times are passed through EnsureMaximumLength with a limit of 5
            // characters, the length of an "HH:mm" value such as "08:30".
            darokhaneTime.EndTime = CommonHelper.EnsureMaximumLength(darokhaneTime.EndTime, 5);
            darokhaneTime.StartTime = CommonHelper.EnsureMaximumLength(darokhaneTime.StartTime, 5);

            using (GarratixObjectContext Context = new GarratixObjectContext(ConnectionString))
            {
                // Attach is skipped when the entity is already tracked, so the same instance is
                // not attached twice. Marking it Modified makes SaveChanges write all of its
                // columns.
                if (!Context.IsAttached(darokhaneTime))
                    Context.DarokhaneTimes.Attach(darokhaneTime);
                Context.ObjectStateManager.ChangeObjectState(darokhaneTime, EntityState.Modified);

                Context.SaveChanges();

                if (CacheEnabled)
                {
                    // After a successful save, every cached time entry is removed by pattern, so
                    // GetDarokhaneTimeById reloads the row instead of returning the old copy.
                    _cacheManager.RemoveByPattern(DAROKHANETIMES_PATTERN_KEY);
                }
            }
        }

        public List<DarokhaneLevenshtain> CheckDuplicateDarokhane(string DarokhaneName, string Address, int CityID)
        {
            using (GarratixObjectContext Context = new GarratixObjectContext(ConnectionString))
            {
                // The procedure compares the name, address and city with existing pharmacies and
                // returns candidate matches as a list.
                var queryResult = Context.SP_DarokhaneLevenshtein(DarokhaneName, Address, CityID);
                List<DarokhaneLevenshtain> result = queryResult.ToList();
                return result;
            }
        }

        public void CreateDarokhaneTimes(int darokhaneId, string timeType, int idForTime, string darokhaneTimesStr)
        {
            using (GarratixObjectContext Context = new GarratixObjectContext(ConnectionString))
            {
                // A single procedure call inserts, updates and deletes the times encoded in
                // darokhaneTimesStr for the given owner id and time type. The current user is
                // recorded as the actor.
                Context.SP_MW_DarokhaneTime_InsUpDel(darokhaneId, idForTime, timeType, darokhaneTimesStr, GarratixContext.Current.User.UserID);
            }
        }

        public PagedList<DoctorWithDarokhaneSearch> GetAllDoctorsForDarokhane_Address(int darokhaneId, string locationTreeCode, string doctorName, string whereStr,
            int isFirstLoad, int startIndex, int pageSize, int FlagFirstLoad)
        {
            using (GarratixObjectContext Context = new GarratixObjectContext(ConnectionString))
            {
                ObjectResult<DoctorWithDarokhaneSearch> result;

                // The procedure returns every matching row, so paging happens in memory after the
                // full list is loaded.
                result = Context.SP_MW_DoctorWithDarokhane_Search(
                    locationTreeCode,
                    doctorName,
                    darokhaneId,
                    GarratixContext.Current.User.UserID,
                    FlagFirstLoad);

                List<DoctorWithDarokhaneSearch> resultList = result.ToList();

                // The page index is startIndex / pageSize using integer division. For example,
                // startIndex 40 with pageSize 20 gives page 2. A pageSize of 0 throws
                // DivideByZeroException.
                PagedList<DoctorWithDarokhaneSearch> paging = new PagedList<DoctorWithDarokhaneSearch>(resultList, startIndex / pageSize, pageSize);
                return paging;
            }

        }

        public List<DoctorAddressTakmili> GetAllDoctorAddress(int doctorid, int userid)
        {
            using (GarratixObjectContext Context = new GarratixObjectContext(ConnectionString))
            {
                ObjectResult<DoctorAddressTakmili> result = null;
                // Returns the procedure's address rows for the given doctor and user as a list.
                result = Context.SP_MW_DoctorAddress_Takmili(doctorid, userid);
                List<DoctorAddressTakmili> resultList = result.ToList();
                return resultList;
            }
        }

        public PagedList<DarokhaneVisitSearch> SearchDarokhaneVisits(
           string visitDateFrom, string visitDateTo,
           string visitInsertDateFrom, string visitInsertDateTo,
           string visitAddress,
           int visitInsertUser,
           string darokhaneName, int darokhaneGrade, int darokhaneActionType,
           bool isElmiVisit, bool isPubVisit, bool isMoreThanOneVisitInDay,
           string locationIds, string nemaiandeIds, string tourIds, string productIds, 
           string productGroupIds, string pubProductIds, string pubProductTypeIds,
           int startIndex, int IsMissedCall, int pageSize,
          int visitActionPlanClockSet, int callTypeID, int VisitImportanceDfnID,
          string DoubleNemaiandeID, string RouteIds, string visitDescription, 
          string hospitalsIds, int? cityType = null)
        {

            // Output parameter that the procedure fills with the number of matching rows across
            // all pages. It is read only after the result set has been consumed.
            ObjectParameter totalCount = new ObjectParameter("TotalCount", typeof(int));

            using (GarratixObjectContext Context = new GarratixObjectContext(ConnectionString))
            {
                // The "from" and "to" visit dates are converted to date ids through the resolved
                // IDoctorService, while the insert-date strings are passed through unchanged.
                // Paging is done inside the procedure using startIndex and pageSize.
                ObjectResult<DarokhaneVisitSearch> result = Context.SP_MW_DarokhaneVisitSearch(IoC.Resolve<IDoctorService>().GetShamsiDateID(visitDateFrom), IoC.Resolve<IDoctorService>().GetShamsiDateID(visitDateTo),
                                                                                              visitInsertDateFrom, visitInsertDateTo,
                                                                                               visitAddress,
                                                                                              visitInsertUser,
                                                                                              darokhaneName, darokhaneGrade, darokhaneActionType, isElmiVisit, isPubVisit, isMoreThanOneVisitInDay,
                                                                                              locationIds, nemaiandeIds, tourIds, productIds, 
                                                                                              productGroupIds, pubProductIds, pubProductTypeIds, IsMissedCall, visitActionPlanClockSet, callTypeID, VisitImportanceDfnID, 
                                                                                              DoubleNemaiandeID,RouteIds, visitDescription, hospitalsIds,
                                                                                              GarratixContext.Current.User.UserID, startIndex, pageSize, cityType, totalCount);
                                                                                              

                

                 // C# evaluates arguments left to right, so result.ToList() reads the whole result
                 // set before totalCount.Value is read. Output parameters only hold their value
                 // after the results are consumed. The page index is startIndex / pageSize, so 60
                 // / 20 gives page 3.
                 PagedList<DarokhaneVisitSearch> paging = new PagedList<DarokhaneVisitSearch>(result.ToList(), startIndex / pageSize, pageSize, (int)totalCount.Value);
                return paging;


            }
        }

        public List<DarokhaneVisit> GetDarokhaneVisitByVisitDate_Tab(string deviceToken, int selectedDate_From, int selectedDate_To)
        {
            // The user is resolved from the device token, and only that user's visits as
            // representative (NemaiandeID) are returned.
            int userId = GarratixContext.Current.GetUser(deviceToken).UserID;

            using (GarratixObjectContext Context = new GarratixObjectContext(ConnectionString))
            {
                // Both date-id bounds are inclusive, and visits are returned in ascending
                // VisitDateID order.
                var query1 = from vs in Context.DarokhaneVisits
                             where
                             vs.NemaiandeID == userId
                             && (vs.VisitDateID >= selectedDate_From && vs.VisitDateID <= selectedDate_To)
                             orderby vs.VisitDateID
                             select vs;



                return query1.ToList();

            }
        }

        public List<DarokhaneVisit> GetAllDarokhaneVisits()
        {
            using (GarratixObjectContext Context = new GarratixObjectContext(ConnectionString))
            {
                // Loads every visit in the table, with the highest DarokhaneVisitID first.
                var query =
                    (from c in Context.DarokhaneVisits.OrderByDescending(c => c.DarokhaneVisitID)
                     select c);
                var darokhaneVisits = query.ToList();

                return darokhaneVisits;
            }
        }

        public DarokhaneVisit GetDarokhaneVisitById(int darokhaneVisitId)
        {
            // An id of 0 returns null right away. Other ids follow the same cache-then-database
            // path as GetDarokhaneTimeById.
            if (darokhaneVisitId == 0)
                return null;

            string key = string.Format(DAROKHANEVISITS_BY_ID_KEY, darokhaneVisitId);
            object obj2 = _cacheManager.Get(key);
            if (this.CacheEnabled && (obj2 != null))
            {
                return (DarokhaneVisit)obj2;
            }

            using (GarratixObjectContext Context = new GarratixObjectContext(ConnectionString))
            {
                var query =
                    (from c in Context.DarokhaneVisits.OrderByDescending(c => c.DarokhaneVisitID)
                     where c.DarokhaneVisitID == darokhaneVisitId
                     select c);

                DarokhaneVisit darokhaneVisit = query.FirstOrDefault();
                if (CacheEnabled)
                {
                    _cacheManager.Add(key, darokhaneVisit);
                }
                return darokhaneVisit;
            }


        }

        public void UpdateDarokhaneVisit(DarokhaneVisit darokhaneVisit)
        {
            if (darokhaneVisit == null)
                throw new ArgumentNullException("darokhaneVisit");

            // Before saving, the text fields are capped at 255 characters for the address, 1000
            // for the description and 6 for the visit time.
            darokhaneVisit.VisitAddress = CommonHelper.EnsureMaximumLength(darokhaneVisit.VisitAddress, 255);
            darokhaneVisit.VisitDesc = CommonHelper.EnsureMaximumLength(darokhaneVisit.VisitDesc, 1000);
            darokhaneVisit.VisitTime = CommonHelper.EnsureMaximumLength(darokhaneVisit.VisitTime, 6);

            using (GarratixObjectContext Context = new GarratixObjectContext(ConnectionString))
            {
                // Attaching and then marking the entity Modified makes SaveChanges write every
                // column of the detached visit.
                if (!Context.IsAttached(darokhaneVisit))
                    Context.DarokhaneVisits.Attach(darokhaneVisit);
                Context.ObjectStateManager.ChangeObjectState(darokhaneVisit, EntityState.Modified);

                Context.SaveChanges();

                if (CacheEnabled)
                {
                    // All cached visit entries are cleared by pattern, so lookups by id reload the
                    // saved values.
                    _cacheManager.RemoveByPattern(DAROKHANEVISITS_PATTERN_KEY);
                }
            }
        }

        public void DeleteDarokhaneVisits(DeleteDarokhaneVisitsRequest request)
        {
            // Delegates to the repository, which takes the whole request object, and opens no
            // context in this method.
            _repository.SP_MW_DeleteDarokhaneVisits(request);
        }

        public int CreateDarokhaneVisit(DarokhaneVisit darokhaneVisit, int? tourVisitPackNum, int subTourTypeId, 
            string tourVisitProductsStr, string tourVisitPubProductsStr, 
            int visitFromActionPlanID, int isOutOfTourPubProduct, string tourVisitProductIDsStr,
            string tourVisitPubProductIDsStr, string InvoiceStr, int CauseNoInvoiceDfnID, string InvoiceDesc,
            int? PaymentTypeDfnID, string OrdererName, string DeliveryDays, string DeliveryTime_From, string DeliveryTime_To,
            int insertUserId, string DarokhaneProductAdoptionsStr,
            string formAnswersStr, string darokhaneDepartmentGradeStr,
       int tourVersionID, string pubProductOverDraftStr)
        {
            // darokhaneVisit is not null-checked, so passing null throws NullReferenceException
            // here. In this method VisitTime is capped at 10 characters.
            darokhaneVisit.VisitAddress = CommonHelper.EnsureMaximumLength(darokhaneVisit.VisitAddress, 255);
            darokhaneVisit.VisitDesc = CommonHelper.EnsureMaximumLength(darokhaneVisit.VisitDesc, 1000);
            darokhaneVisit.VisitTime = CommonHelper.EnsureMaximumLength(darokhaneVisit.VisitTime, 10);

            // DateTime.Parse uses the current culture and throws if either client time string is
            // null or cannot be parsed, and this happens before any database work.
            DateTime startTime = DateTime.Parse(darokhaneVisit.ClientStartTime);
            DateTime endTime = DateTime.Parse(darokhaneVisit.ClientEndTime);


            // Only the time of day is kept, and without zero padding. For example, 09:05:03
            // becomes "9:5:3".
            string sTime = string.Format("{0}:{1}:{2}", startTime.Hour, startTime.Minute, startTime.Second);
            string eTime = string.Format("{0}:{1}:{2}", endTime.Hour, endTime.Minute, endTime.Second);

            // Output parameter through which the insert procedure returns the new visit's id.
            ObjectParameter darokhaneVisitID = new ObjectParameter("DarokhaneVisitID", typeof(int));
            using (GarratixObjectContext Context = new GarratixObjectContext(ConnectionString))
            {
                // The visit row and all of its encoded product, invoice, adoption, form-answer,
                // department-grade and overdraft strings are written by one procedure call.
                Context.SP_MW_DarokhaneVisit_Ins(darokhaneVisit.DarokhaneID, darokhaneVisit.VisitAddress,
                  darokhaneVisit.IsMissedCall, darokhaneVisit.CallTypeID, darokhaneVisit.ClockSetID,
                  darokhaneVisit.LocationID, darokhaneVisit.NemaiandeID,
                  darokhaneVisit.VisitDateID, darokhaneVisit.VisitTime, darokhaneVisit.DoubleNemaiandeID,
                  darokhaneVisit.VisitImportanceDfnID, darokhaneVisit.TourID, darokhaneVisit.TourVisitSubTourID,
                  darokhaneVisit.IsPubVisit, darokhaneVisit.VisitDesc, visitFromActionPlanID, insertUserId, subTourTypeId, tourVisitPackNum,
                  tourVisitProductsStr, tourVisitPubProductsStr, InvoiceStr, CauseNoInvoiceDfnID, InvoiceDesc, PaymentTypeDfnID, OrdererName, DeliveryDays, DeliveryTime_From, DeliveryTime_To, DarokhaneProductAdoptionsStr, isOutOfTourPubProduct, tourVisitProductIDsStr, tourVisitPubProductIDsStr,
                  darokhaneDepartmentGradeStr, darokhaneVisit.LAT, darokhaneVisit.LANG,
                  darokhaneVisit.ClientDateID,
                  sTime, eTime, darokhaneVisit.VisitDeviceTypeID, darokhaneVisit.RouteID,
                  formAnswersStr, darokhaneVisit.AddressLAT, darokhaneVisit.AddressLANG, tourVersionID, pubProductOverDraftStr,
                  darokhaneVisitID);


                // Cached visit entries are cleared after the insert, even though the new row has
                // no cached entry of its own yet.
                if (CacheEnabled)
                {
                    _cacheManager.RemoveByPattern(DAROKHANEVISITS_PATTERN_KEY);
                }
                // The cast throws if the procedure leaves the output parameter unset, because its
                // value is then DBNull rather than an int.
                return (int)darokhaneVisitID.Value;
            }
        }

        public DarokhaneVisit CheckVisitForInsert(int id, int nemaiandeId, int fromDate)
        {
            using (GarratixObjectContext Context = new GarratixObjectContext(ConnectionString))
            {
                // Finds a visit by the same representative to the same darokhane on the same date
                // id. A non-null result means such a visit already exists.
                var query = (from dv in Context.DarokhaneVisits
                             where dv.DarokhaneID == id && dv.NemaiandeID == nemaiandeId &&
                                 dv.VisitDateID == fromDate
                             select dv);


                DarokhaneVisit result = query.FirstOrDefault();
                return result;

            }
        }

        public void EditDarokhaneVisit(byte clockSetId, string visitTime, string visitDesc, int darokhaneVisitId)
        {

            using (GarratixObjectContext Context = new GarratixObjectContext(ConnectionString))
            {
                // Updates the clock set, time and description through a procedure and records the
                // current user as the editor. The cache is not touched.
                Context.SP_MW_DarokhaneVisit_Up(GarratixContext.Current.User.UserID, clockSetId, visitTime, visitDesc, darokhaneVisitId);
            }
        }
        public List<DarokhaneVisitDesc> GetDarokhaneVisitDescByUserIDAndDarokhaneID(int userId, string darokhaneIds)
        {
            using (GarratixObjectContext Context = new GarratixObjectContext(ConnectionString))
            {
                // ExecuteStoreQuery sends {0} and {1} as parameters. RANK gives tied dates the
                // same rank, so each darokhane can return more than three rows. For example, dates
                // D1, D2, D2, D2 rank 1, 2, 2, 2 and all four are kept, while D1, D1, D2, D3 rank
                // 1, 1, 3, 4 and three are kept. Rows without a VisitDateID are excluded.
                var queryResult = Context.ExecuteStoreQuery<DarokhaneVisitDesc>(@"SELECT DarokhaneID, VisitDateID, VisitDesc
                FROM (
                    SELECT DarokhaneID, VisitDateID, VisitDesc, Rank() 
                      over (Partition BY DarokhaneID
                            ORDER BY VisitDateID DESC ) AS Rank
	                FROM dbo.Tbl_DarokhaneVisit
	                WHERE	NemaiandeID = {0}
			                AND DarokhaneID IN ( Select ID From dbo.ufn_ItemCommaSeperator({1}) )
                            And VisitDateID is not null 
                    ) AS T 
                WHERE Rank <= 3", userId, darokhaneIds);
                return queryResult.ToList();
            }
        }


        /// <summary>
        /// Get Name By DfnID
        /// </summary>
        public string GetVisitImportancebyDFNID(int VisitImportanceDfnID)
        {
            using (GarratixObjectContext Context = new GarratixObjectContext(ConnectionString))
            {
                // Returns the PName of the definition whose DfnID matches, or null when there is
                // none.
                var query = Context.Definitions
                     .Where(c => c.DfnID == VisitImportanceDfnID)
                     .Select(c => c.PName);



                return query.FirstOrDefault();
            }
        }


        #endregion



    }
}
