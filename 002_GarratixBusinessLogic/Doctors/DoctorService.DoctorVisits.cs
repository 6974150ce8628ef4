/*
 * Reads and writes doctor times, doctor trade zones, doctor visits and doctor visit products for
 * DoctorService, using GarratixObjectContext. Each method opens its own context from
 * ConnectionString and disposes it before returning, so returned entities are detached and later
 * writes must attach them again. The by-id getters share one read-through cache pattern: they look
 * up a key built from a format constant, and on a miss they query and store the result. Entity
 * updates and creates then drop every key matching that entity's pattern key. Most other writes
 * call stored procedures and pass the current user's ID as the acting user; those methods do not
 * touch the cache.
 */
using System;
using System.Data;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Caching;
using Garratix.BusinessLogic.Configuration;
using Garratix.BusinessLogic.Data;
using Garratix.Common.Utils;
using Garratix.BusinessLogic.Doctors.Requests;
using System.Collections.Generic;
using System.Linq;
using Garratix.Common;
using System.Data.Objects;

namespace Garratix.BusinessLogic.Doctors
{
    public partial class DoctorService : IDoctorService
    {
        #region Methods

        #region DoctorTime

        /// <summary>
        /// Returns null for id 0 without touching the cache or database. Otherwise it returns the
        /// cached object when caching is on and an entry exists. If not, it queries by id and
        /// caches whatever it finds. A null result, if stored, reads back as null and so queries
        /// the database again on the next call.
        /// </summary>
        public DoctorTime GetDoctorTimeById(int doctorTimeId)
        {
            if (doctorTimeId == 0)
                return null;
            string key = string.Format(DOCTORTIMES_BY_ID_KEY, doctorTimeId);
            object obj2 = _cacheManager.Get(key);
            // The cache is read even when caching is off, but the value is used only when
            // CacheEnabled is true.
            if (CacheEnabled && (obj2 != null))
            {
                return (DoctorTime)obj2;
            }
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                var query = from c in context.DoctorTimes
                    orderby c.DoctorTimeID descending
                    where c.DoctorTimeID == doctorTimeId
                    select c;
                var doctorTime = query.FirstOrDefault();

                if (CacheEnabled)
                    _cacheManager.Add(key, doctorTime);
                return doctorTime;
            }
        }

        /// <summary>
        /// Throws ArgumentNullException for null. The entity may come from another, disposed
        /// context, so it is attached here and marked Modified as a whole, which makes SaveChanges
        /// write every mapped column, not just changed ones.
        /// </summary>
        public void UpdateDoctorTime(DoctorTime doctorTime)
        {
            if (doctorTime == null)
                throw new ArgumentNullException("doctorTime");
            // Both times are cut to 5 characters before saving, which fits a value shaped like
            // "08:30".
            doctorTime.EndTime = CommonHelper.EnsureMaximumLength(doctorTime.EndTime, 5);
            doctorTime.StartTime = CommonHelper.EnsureMaximumLength(doctorTime.StartTime, 5);
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                if (!context.IsAttached(doctorTime))
                    context.DoctorTimes.Attach(doctorTime);
                context.ObjectStateManager.ChangeObjectState(doctorTime, EntityState.Modified);
                context.SaveChanges();
            }

            // The cache is cleared only after SaveChanges succeeds; if saving throws, cached
            // DoctorTime entries stay in place.
            if (CacheEnabled)
            {
                _cacheManager.RemoveByPattern(DOCTORTIMES_PATTERN_KEY);
            }
        }

        /// <summary>
        /// All inserts, updates and deletes for the doctor's times go through one stored procedure,
        /// which gets doctorTimesStr as a single string. No cache keys are removed, so a DoctorTime
        /// cached by GetDoctorTimeById can outlive this call.
        /// </summary>
        public void CreateDoctorTimes(int doctorId, string timeType, int idForTime, string doctorTimesStr)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                context.SP_MW_DoctorTime_InsUpDel(doctorId, idForTime, timeType, doctorTimesStr, GarratixContext.Current.User.UserID);
            }
        }
        #endregion 

        #region DoctorTradeZone

        /// <summary>
        /// Same cache-then-query flow as GetDoctorTimeById: id 0 gives null, a cache hit is
        /// returned only when caching is enabled, and a miss is queried and then cached.
        /// </summary>
        public DoctorTradeZone GetDoctorTradeZoneById(int doctorTradeZoneId)
        {
            if (doctorTradeZoneId == 0)
                return null;
            string key = string.Format(DOCTORTRADEZONES_BY_ID_KEY, doctorTradeZoneId);
            object obj2 = _cacheManager.Get(key);
            if (CacheEnabled && (obj2 != null))
            {
                return (DoctorTradeZone)obj2;
            }
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                var query = from c in context.DoctorTradeZones
                    orderby c.DoctorTradeZoneId descending
                    where c.DoctorTradeZoneId == doctorTradeZoneId
                    select c;
                var doctorTradeZone = query.FirstOrDefault();

                if (CacheEnabled)
                    _cacheManager.Add(key, doctorTradeZone);
                return doctorTradeZone;
            }
        }

        /// <summary>
        /// Passes the whole tradeZondIDs string to the stored procedure along with the doctor and
        /// the current user's ID. Any parsing of that string is done by the procedure.
        /// </summary>
        public void DoctorTradeZoneDelIns(string tradeZondIDs, int doctorID)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                context.SP_MW_DoctorTradeZone_InsDel(GarratixContext.Current.User.UserID,doctorID, tradeZondIDs);
            }
        }

        /// <summary>
        /// Despite its plural name, tradeZondIDs is a single trade zone id here. The method looks
        /// up the DoctorTradeZone row that links it to the doctor, then deletes that row through a
        /// stored procedure.
        /// </summary>
        public void DoctorTradeZoneDel(int tradeZondIDs, int doctorID)
        {
            int doctorTradeZoneID = 0;
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // First() throws InvalidOperationException when the doctor has no row for this
                // trade zone, so nothing is deleted in that case.
                var bb = (from dtz in context.DoctorTradeZones
                          where dtz.DoctorID == doctorID && dtz.TradeZoneID == tradeZondIDs
                          select dtz.DoctorTradeZoneId).First();
                doctorTradeZoneID = bb;

                context.SP_MW_DoctorTradeZone_Del(doctorTradeZoneID, GarratixContext.Current.User.UserID);
            }
        }
        #endregion

        #region DoctorVisit

        /// <summary>
        /// Runs the paged search procedure with the current user's ID and every filter from
        /// visit_params, and wraps the returned page in a PagedList.
        /// </summary>
        public PagedList<DoctorVisitSearch> SearchDoctorVisits(DoctorVisitSearchParameters visit_params)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // Output parameter that the procedure fills with the total number of matching
                // rows, not just the rows on this page.
                ObjectParameter totalCount = new ObjectParameter("TotalCount", typeof(int));

                // The visit dates go through GetShamsiDateID, but the insert dates are passed to
                // the procedure as given.
                var doctorVisitTour = context.SP_MW_DoctorVisitSearch(
                    GetShamsiDateID(visit_params.visitDateFrom),
                    GetShamsiDateID(visit_params.visitDateTo),
                    visit_params.visitInsertDateFrom,
                    visit_params.visitInsertDateTo,
                    visit_params.visitAddress,
                    visit_params.visitInsertUser,
                    visit_params.doctorNezam,
                    visit_params.doctorDisplayName,
                    visit_params.doctorGrade,
                    visit_params.doctorActionType,
                    visit_params.isElmiVisit,
                    visit_params.isPubVisit,
                    visit_params.isMoreThanOneVisitInDay,
                    visit_params.locationIds,
                    visit_params.skillIds,
                    visit_params.nemaiandeIds,
                    visit_params.tourIds,
                    visit_params.productIds,
                    visit_params.productGroupIds,
                    visit_params.pubProductIds,
                    visit_params.pubProductTypeIds,
                    visit_params.IsMissedCall,
                    visit_params.visitActionPlanClockSet,
                    visit_params.callTypeID,
                    visit_params.VisitImportanceDfnID,
                    visit_params.DoubleNemaiandeID,
                    visit_params.RouteIds,
                    visit_params.visitDescription,
                    visit_params.hospitalsIds,
                    GarratixContext.Current.User.UserID,
                    visit_params.startIndex,
                    visit_params.pageSize,
                    visit_params.CityType,totalCount);
               
                // C# evaluates arguments left to right, so ToList() reads the results before
                // totalCount.Value is read. Entity Framework fills output parameters only after
                // the result reader has been consumed. The page index is startIndex / pageSize:
                // for example, startIndex 40 and pageSize 20 give page 2. A pageSize of 0 throws
                // DivideByZeroException.
                var vs = new PagedList<DoctorVisitSearch>(doctorVisitTour.ToList(), visit_params.startIndex / visit_params.pageSize, visit_params.pageSize,
                                                          (int)totalCount.Value);
                return vs;
            }
        }

        /// <summary>
        /// Resolves the user from deviceToken, not from the current context user. It returns that
        /// user's visits whose VisitDateID falls within the inclusive range, in ascending date
        /// order. If From is greater than To, the list is empty.
        /// </summary>
        public List<DoctorVisit> GetDoctorVisitDoctorByVisitDate_Tab(string deviceToken, int selectedDate_From, int selectedDate_To)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                int userid = GarratixContext.Current.GetUser(deviceToken).UserID;
                var query = from d in context.DoctorVisits
                            where d.NemaiandeID == userid && d.VisitDateID >= selectedDate_From
                             && d.VisitDateID <= selectedDate_To
                            orderby d.VisitDateID

                            select d;
                return query.ToList();
            }
        }

        /// <summary>
        /// Calls a scalar SQL function through ExecuteStoreQuery, which sends {0} as a database
        /// parameter rather than pasting it into the text. FirstOrDefault yields 0 if no row comes
        /// back.
        /// </summary>
        public int GetDoctorVisitByTourID(int TourID)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                int countt = context.ExecuteStoreQuery<int>(@"select dbo.ufn_GetCountDoctorvitiByTourID ({0}) ", TourID).FirstOrDefault();
                return countt;
            }
        }

        /// <summary>
        /// Same pattern as GetDoctorVisitByTourID, but it calls the Darokhane counting function
        /// instead.
        /// </summary>
        public int GetDarokhaneVisitByTourID(int TourID)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                int countt = context.ExecuteStoreQuery<int>(@"select dbo.ufn_GetCountDarokhanevitiByTourID ({0}) ", TourID).FirstOrDefault();
                return countt;
            }
        }

        /// <summary>
        /// Returns every VDoctorVisitSample row for the visit, or an empty list when there are
        /// none.
        /// </summary>
        public List<VDoctorVisitSample> DoctorVisitSampleByDoctorVisitID(int doctorvisitid)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {

                var query = from c in context.VDoctorVisitSamples
                            where c.DoctorVisitID == doctorvisitid
                            select c;
                return query.ToList();
            }
        }

        /// <summary>
        /// Loads the whole DoctorVisits set into memory, newest id first, without paging or
        /// caching.
        /// </summary>
        public List<DoctorVisit> GetAllDoctorVisits()
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                var query = from c in context.DoctorVisits
                            orderby c.DoctorVisitID descending
                            select c;
                var doctorVisits = query.ToList();
                return doctorVisits;
            }

        }

        /// <summary>
        /// Same cache-then-query flow as the other by-id getters, keyed by DOCTORVISITS_BY_ID_KEY.
        /// </summary>
        public DoctorVisit GetDoctorVisitById(int doctorVisitId)
        {
            if (doctorVisitId == 0)
                return null;

            string key = string.Format(DOCTORVISITS_BY_ID_KEY, doctorVisitId);
            object obj2 = _cacheManager.Get(key);
            if (CacheEnabled && (obj2 != null))
            {
                return (DoctorVisit)obj2;
            }

            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                var query = from c in context.DoctorVisits
                            orderby c.DoctorVisitID descending
                            where c.DoctorVisitID == doctorVisitId
                            select c;
                var doctorVisit = query.FirstOrDefault();

                if (CacheEnabled)
                    _cacheManager.Add(key, doctorVisit);
                return doctorVisit;
            }
        }

        /// <summary>
        /// Throws ArgumentNullException for null. Text fields are cut to their column limits:
        /// VisitTime to 6 characters here, while CreateDoctorVisit allows 10. The entity is then
        /// attached if needed, marked fully Modified and saved, and all DoctorVisit cache keys are
        /// cleared afterwards.
        /// </summary>
        public void UpdateDoctorVisit(DoctorVisit doctorVisit)
        {
            if (doctorVisit == null)
                throw new ArgumentNullException("doctorVisit");
            doctorVisit.VisitAddress = CommonHelper.EnsureMaximumLength(doctorVisit.VisitAddress, 255);
            doctorVisit.VisitDesc = CommonHelper.EnsureMaximumLength(doctorVisit.VisitDesc, 1000);
            doctorVisit.VisitTime = CommonHelper.EnsureMaximumLength(doctorVisit.VisitTime, 6);
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                if (!context.IsAttached(doctorVisit))
                    context.DoctorVisits.Attach(doctorVisit);
                context.ObjectStateManager.ChangeObjectState(doctorVisit, EntityState.Modified);
                context.SaveChanges();
            }
            if (CacheEnabled)
            {
                _cacheManager.RemoveByPattern(DOCTORVISITS_PATTERN_KEY);
            }
        }

        /// <summary>
        /// Delegates entirely to _repository; no cache keys are removed here.
        /// </summary>
        public void DeleteDoctorVisits(DeleteDoctorVisitsRequest request)
        {
            _repository.SP_MW_DeleteDoctorVisits(request);         
        }

        /// <summary>
        /// Inserts a visit and its related data with one stored procedure call. It returns the new
        /// DoctorVisitID, or -1 with SPError set when the call throws. SPError is null on success.
        /// The many string arguments go to the procedure unchanged.
        /// </summary>
        public int CreateDoctorVisit(DoctorVisit doctorVisit, int? tourVisitPackNum, int subTourTypeId, string tourVisitProductsStr, string tourVisitPubProductsStr, int visitFromActionPlanID, int isOutOfTourPubProduct, string tourVisitProductIDsStr, string tourVisitPubProductIDsStr, string InvoiceStr,int insertUserId, string dotorProductAdoptionsStr, string doctorProductGradesStr, string FormAnswersStr, string doctorDepartmentGradeStr,int tourVersionID, string pubProductOverDraftStr, out string SPError)
        {
            doctorVisit.VisitAddress = CommonHelper.EnsureMaximumLength(doctorVisit.VisitAddress, 255);
            doctorVisit.VisitDesc = CommonHelper.EnsureMaximumLength(doctorVisit.VisitDesc, 1000);
            doctorVisit.VisitTime = CommonHelper.EnsureMaximumLength(doctorVisit.VisitTime, 10);

            // DateTime.Parse runs outside the try block and uses the current culture. A missing or
            // unparseable ClientStartTime or ClientEndTime throws to the caller instead of
            // returning -1.
            DateTime startTime = DateTime.Parse(doctorVisit.ClientStartTime);
            DateTime endTime = DateTime.Parse(doctorVisit.ClientEndTime);
            // The parts are not zero-padded, so 09:05:03 becomes "9:5:3". Only the time of day is
            // kept; the date part of the client value is dropped here.
            string startTimeStr = string.Format("{0}:{1}:{2}", startTime.Hour.ToString(), startTime.Minute.ToString(), startTime.Second.ToString());
            string endTimeStr = string.Format("{0}:{1}:{2}", endTime.Hour.ToString(), endTime.Minute.ToString(), endTime.Second.ToString());
            // Output parameter that receives the id the procedure assigns to the new visit.
            ObjectParameter doctorVisitIdParameter = new ObjectParameter("DoctorVisitID", typeof(Int32));
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {

                try
                {
                    context.SP_MW_DoctorVisit_Ins(doctorVisit.DoctorID, doctorVisit.VisitAddress,
                        doctorVisit.HospitalID, doctorVisit.DoctorBuildingID, doctorVisit.SkillID, doctorVisit.IsMissedCall,
                        doctorVisit.CallTypeID, doctorVisit.ClockSetID, doctorVisit.LocationID, doctorVisit.NemaiandeID, doctorVisit.VisitDateID, doctorVisit.VisitTime,
                        doctorVisit.DoubleNemaiandeID, doctorVisit.VisitImportanceDfnID, doctorVisit.TourID, doctorVisit.TourVisitSubTourID,
                        doctorVisit.IsPubVisit, doctorVisit.VisitDesc, visitFromActionPlanID, insertUserId, subTourTypeId, tourVisitPackNum, tourVisitProductsStr, tourVisitPubProductsStr,
                        InvoiceStr, isOutOfTourPubProduct, tourVisitProductIDsStr, tourVisitPubProductIDsStr,
                         dotorProductAdoptionsStr, doctorProductGradesStr, doctorDepartmentGradeStr,
                        doctorVisit.LAT, doctorVisit.LANG, doctorVisit.ClientDateID, startTimeStr, endTimeStr,
                        doctorVisit.VisitDeviceTypeID, doctorVisit.RouteID,
                         FormAnswersStr, doctorVisit.AddressLAT, doctorVisit.AddressLANG, tourVersionID, pubProductOverDraftStr,
                         doctorVisitIdParameter);
                }
                catch (Exception ex)
                {
                    // The inner exception's message is preferred because database errors raised
                    // inside the procedure usually reach the caller wrapped in an Entity Framework
                    // exception.
                    SPError = (ex.InnerException ?? ex).Message.ToString();
                    return -1;
                }
                // The cache is cleared only on success; the failure path returns before this
                // point.
                if (CacheEnabled)
                {
                    _cacheManager.RemoveByPattern(DOCTORVISITS_PATTERN_KEY);
                }

                SPError = null;
                return (int)doctorVisitIdParameter.Value;
            }
        }



        /// <summary>
        /// Returns any existing visit with the same doctor, user id and date, or null if none
        /// exists. Callers can use it to detect a same-day duplicate before inserting.
        /// </summary>
        public DoctorVisit CheckVisitForInsert(int id, int nemaiandeId, int fromDate)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                var query = from d in context.DoctorVisits
                            where d.DoctorID == id && d.NemaiandeID == nemaiandeId && d.VisitDateID == fromDate
                            select d;
             
                var doctorVisit = query.FirstOrDefault();

                return doctorVisit;
            }
        }

        /// <summary>
        /// get doctor visit desc
        /// </summary>
        /// <param name="userId">user id</param>
        /// <param name="doctorIds"> doctor id list </param>
        /// <returns> list of doctor visit description </returns>
        public List<DoctorVisitDesc> GetDoctorVisitDescByUserIDAndDoctorID(int userId, string doctorIds)
        {
            // Rank() gives tied rows the same rank, so a doctor can get more than three rows. For
            // example, VisitDateIDs 5, 5, 4, 4 rank 1, 1, 3, 3, and all four pass "Rank <= 3".
            // Visits with a null date are excluded.
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
               // The whole doctorIds string is sent as one parameter to ufn_ItemCommaSeperator,
               // and its ID column supplies the IN list. userId and doctorIds are parameters, not
               // text joined into the SQL.
               var c = context.ExecuteStoreQuery<DoctorVisitDesc>(
                        @"SELECT DoctorID, VisitDateID, VisitDesc
                FROM (
                    SELECT DoctorID, VisitDateID, VisitDesc, Rank() 
                      over (Partition BY DoctorID
                            ORDER BY VisitDateID DESC ) AS Rank
	                FROM dbo.Tbl_DoctorVisit
	                WHERE	NemaiandeID = {0}
			                AND DoctorID IN ( Select ID From dbo.ufn_ItemCommaSeperator({1}) )
                            AND VisitDateID is not null
                    ) AS T 
                WHERE Rank <= 3", userId, doctorIds);

                return c.ToList();
            }
        }

        /// <summary>
        /// Returns the PName of the matching definition, or null when no definition has that DfnID.
        /// </summary>
        public string GetVisitImportancebyDFNID(int VisitImportanceDfnID )
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                var select = context.Definitions
                    .Where(c => c.DfnID == VisitImportanceDfnID )
                    .Select(c => c.PName);
                return select.FirstOrDefault();
            }
           
        }


        /// <summary>
        /// ToList() pulls every matching view row into memory before FirstOrDefault picks the
        /// first, so the result is null when the id has no row.
        /// </summary>
        public VDoctorVisit GetVDoctorVisitById(int doctorVisitId)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                var query = from dv in context.VDoctorVisits
                            where dv.DoctorVisitID == doctorVisitId
                            orderby dv.DoctorVisitID descending
                            select dv;

                var doctorVisit = query.ToList().FirstOrDefault();

                return doctorVisit;
            }
        }

        /// <summary>
        /// Turns the comma-separated doctorIds into an int array so the query can use Contains,
        /// which Entity Framework translates into an IN list. For example, "3,7" becomes [3, 7].
        /// </summary>
        public List<VDoctorVisit> GetVDoctorVisitByDoctorId(string doctorIds)
        {

            // The string is split again on each pass of the loop. A null doctorIds throws
            // NullReferenceException. An empty or non-numeric piece, as in "3,,7", makes
            // Convert.ToInt32 throw FormatException before any query runs.
            int[] arrDoctorIds = new int[doctorIds.Split(',').Length];
            for (int i = 0; i < doctorIds.Split(',').Length; i++)
            {

                arrDoctorIds[i] =  Convert.ToInt32(doctorIds.Split(',')[i]);
            }

            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                var query = from dv in context.VDoctorVisits
                            where (arrDoctorIds.Contains(dv.DoctorID))

                            orderby dv.DoctorVisitID descending
                            select dv;

                var doctorVisit = query.ToList();

  
                return doctorVisit;
            }
        }

        /// <summary>
        /// Resolves the user from deviceToken, then passes the tourIds and doctorIds strings
        /// unchanged to the stored procedure and materializes its rows before the context is
        /// disposed.
        /// </summary>
        public List<DoctorVisitByUserTourDoctor> GetAllDoctorVisitByUserTourDoctor(string deviceToken, string doctorIds, string tourIds)
        {
            int userId = GarratixContext.Current.GetUser(deviceToken).UserID;
       

            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                var query = context.SP_MW_GetAllDoctorVisitByUserTourDoctor(userId, tourIds, doctorIds);
                var DoctorVisitByUserTourDoctor = query.ToList();
                return DoctorVisitByUserTourDoctor;
            }
        }

        /// <summary>
        /// Same flow as GetAllDoctorVisitByUserTourDoctor, but it returns the product rows from a
        /// second procedure.
        /// </summary>
        public List<DoctorVisitProductByUserTourDoctor> GetAllDoctorVisitProductByUserTourDoctor(string deviceToken,
         string doctorIds,string tourIds)
        {
            int userId = GarratixContext.Current.GetUser(deviceToken).UserID;
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                var query = context.SP_MW_GetAllDoctorVisitProductByUserTourDoctor(userId, tourIds, doctorIds);
                var DoctorVisitProductByUserTourDoctor = query.ToList();
                return DoctorVisitProductByUserTourDoctor;
            }
        }
        /// <summary>
        /// Despite the name, it filters on DoctorVisitID, not DoctorID. It returns null when there
        /// is no such visit, and it skips the cache that GetDoctorVisitById uses.
        /// </summary>
        public DoctorVisit GetDoctorVisitByDoctorId(int doctorVisitId)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                var query = from dv in context.DoctorVisits
                            where dv.DoctorVisitID == doctorVisitId
                            select dv;

                var doctorVisit = query.FirstOrDefault();
                return doctorVisit;
            }
        }

        /// <summary>
        /// Updates only the clock set, time and description through a stored procedure, with the
        /// current user's ID. Unlike UpdateDoctorVisit, it applies no length limits and removes no
        /// cache keys.
        /// </summary>
        public void EditDoctorVisit(byte clockSetId, string visitTime, string visitDesc, int doctorVisitId)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                context.SP_MW_DoctorVisit_Up(GarratixContext.Current.User.UserID, clockSetId, visitTime, visitDesc, doctorVisitId);
            }
   
        }



        #endregion

        #region DoctorVisitProduct

        /// <summary>
        /// Loads every DoctorVisitProduct into memory, newest id first, without paging or caching.
        /// </summary>
        public List<DoctorVisitProduct> GetAllDoctorVisitProducts()
        {

            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                var query = from c in context.DoctorVisitProducts
                            orderby c.DoctorVisitProductID descending
                            select c;
                var doctorVisitProducts = query.ToList();
                return doctorVisitProducts;
            }

        }

        /// <summary>
        /// Same cache-then-query flow as the other by-id getters, keyed by
        /// DOCTORVISITPRODUCTS_BY_ID_KEY.
        /// </summary>
        public DoctorVisitProduct GetDoctorVisitProductById(int doctorVisitProductId)
        {
            if (doctorVisitProductId == 0)
                return null;

            string key = string.Format(DOCTORVISITPRODUCTS_BY_ID_KEY, doctorVisitProductId);
            object obj2 = _cacheManager.Get(key);
            if (CacheEnabled && (obj2 != null))
            {
                return (DoctorVisitProduct)obj2;
            }

            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                var query = from c in context.DoctorVisitProducts
                            orderby c.DoctorVisitProductID descending
                            where c.DoctorVisitProductID == doctorVisitProductId
                            select c;
                var doctorVisitProduct = query.FirstOrDefault();

                if (CacheEnabled)
                    _cacheManager.Add(key, doctorVisitProduct);
                return doctorVisitProduct;
            }
        }

        /// <summary>
        /// Throws ArgumentNullException for null. It attaches the entity if needed, marks it fully
        /// Modified and saves. No string fields are cut first, and the product cache is cleared
        /// inside the using block only after the save succeeds.
        /// </summary>
        public void UpdateDoctorVisitProduct(DoctorVisitProduct doctorVisitProduct)
        {
            if (doctorVisitProduct == null)
                throw new ArgumentNullException("doctorVisitProduct");

            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                if (!context.IsAttached(doctorVisitProduct))
                    context.DoctorVisitProducts.Attach(doctorVisitProduct);
                context.ObjectStateManager.ChangeObjectState(doctorVisitProduct, EntityState.Modified);
                context.SaveChanges();
                if (CacheEnabled)
                {
                    _cacheManager.RemoveByPattern(DOCTORVISITPRODUCTS_PATTERN_KEY);
                }
            }
        }

        /// <summary>
        /// Throws ArgumentNullException for null. It adds the product as a new row, saves, and then
        /// clears all DoctorVisitProduct cache keys so later by-id lookups read the database again.
        /// </summary>
        public void CreateDoctorVisitProducts(DoctorVisitProduct doctorVisitProduct)
        {
            if (doctorVisitProduct == null)
                throw new ArgumentNullException("doctorVisitProduct");

            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                context.DoctorVisitProducts.AddObject(doctorVisitProduct);
                context.SaveChanges();
            }
            if (CacheEnabled)
            {
                _cacheManager.RemoveByPattern(DOCTORVISITPRODUCTS_PATTERN_KEY);
            }
        }


        /// <summary>
        /// Despite the name, it returns every VDoctorVisitProduct row for the given visit, or an
        /// empty list when the visit has none.
        /// </summary>
        public List<VDoctorVisitProduct> GetAllVDoctorVisitProductById(int doctorVisitId)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                var query = from p in context.VDoctorVisitProducts
                            where p.DoctorVisitID == doctorVisitId
                            select p;
                var vdoctorVisitProducts = query.ToList();
                return vdoctorVisitProducts;
            }


        }

        #endregion

        #endregion


    }
}
