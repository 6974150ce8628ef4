/*
 * Reads and writes doctor records and doctor addresses for the DoctorService partial class, using
 * LINQ queries over GarratixObjectContext and imported stored procedures. Each method opens its
 * own context inside a using block and calls ToList or FirstOrDefault before the block ends, so
 * results are already loaded when the context is disposed. Lookups by id go through _cacheManager,
 * keyed with DOCTORS_BY_ID_KEY or DOCTORADDRESSES_BY_ID_KEY. Doctor writes clear every entry that
 * matches DOCTORS_PATTERN_KEY, while an address update clears only that address's key. Many calls
 * scope data to the current user, taken from GarratixContext.Current or resolved from a token,
 * together with the resource manager's Where values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using Garratix.BusinessLogic.Profile;
using Garratix.Common.Utils;
using Garratix.BusinessLogic.Caching;
using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.Common;
using Garratix.BusinessLogic.Rs;
using System.Data.Objects;
using Dapper;

namespace Garratix.BusinessLogic.Doctors
{
    public partial class DoctorService : IDoctorService
    {
        /// <summary>
        /// Runs the visit search procedure and returns one page of rows, chosen by startIndex and
        /// pageSize. The procedure also receives the current user id and the location, skill and
        /// user Where values from _resourceManager, which restrict the rows to what that user may
        /// see.
        /// </summary>
        public List<VisitDoctorSearch> VisitSearchDoctors(string name, string nezam, string locationIds, string skillIds, int doctorId, int NemaiandeID, int startIndex, int pageSize)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // The procedure fills this output parameter with a total count. The method returns
                // only the row list, so this value is not passed back to the caller.
                ObjectParameter totalCount = new ObjectParameter("TotalCount", typeof(int));
                // string.Format("{0}", x) turns a null name or nezam into an empty string, so the
                // procedure never gets a null for these two arguments. For example, a null name is
                // sent as "". ToList runs the procedure while the context is still open.
                var result = context.SP_MW_VisitDoctorSearch(string.Format("{0}", name),
                                                             string.Format("{0}", nezam), GarratixContext.Current.User.UserID, _resourceManager.GetResManager<LocationResource>().LocationWhere,
                                                             locationIds, _resourceManager.GetResManager<SkillResource>().SkillWhere, skillIds,
                                                             _resourceManager.GetResManager<UserResource>().UserWhere, doctorId,NemaiandeID, startIndex, pageSize, totalCount).ToList();
                return result;
            }
        }
        /// <summary>
        /// Returns null for id 0 without checking the cache or the database. The cache is read
        /// before CacheEnabled is checked, but a cached value is used only when caching is on. On a
        /// miss the doctor is loaded from the database and then cached. With a key format such as
        /// "doctor-{0}", id 42 would use "doctor-42".
        /// </summary>
        public Doctor GetDoctorById(int doctorId)
        {
            if (doctorId == 0)
                return null;
            string key = string.Format(DOCTORS_BY_ID_KEY, doctorId);
            object obj2 = _cacheManager.Get(key);
            if (CacheEnabled && (obj2 != null))
                return (Doctor)obj2;
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                var query = from o in context.Doctors
                            where o.DoctorID == doctorId
                            select o;
                var doctor = query.FirstOrDefault();
                // FirstOrDefault yields null when no doctor has this id. In that case the null
                // result is what gets handed to the cache.
                if (CacheEnabled)
                {
                    _cacheManager.Add(key, doctor);
                }
                return doctor;
            }
        }

        /// <summary>
        /// Works the same way as the int overload. Only a value equal to 0 returns early; a null id
        /// does not compare equal to 0, so it goes on to the cache and the database query.
        /// </summary>
        public Doctor GetDoctorById(int? doctorId)
        {
            if (doctorId == 0)
                return null;
            string key = string.Format(DOCTORS_BY_ID_KEY, doctorId);
            object obj2 = _cacheManager.Get(key);
            if (CacheEnabled && (obj2 != null))
                return (Doctor)obj2;
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                var query = from o in context.Doctors
                            where o.DoctorID == doctorId
                            select o;
                var doctor = query.FirstOrDefault();
                if (CacheEnabled)
                {
                    _cacheManager.Add(key, doctor);
                }
                return doctor;
            }
        }
        /// <summary>
        /// Returns active doctors whose Nezam equals the given value, leaving out the doctor with
        /// doctorId. Passing 0 for doctorId excludes no real doctor. The Include calls load the
        /// grade, the action type, the doctor skills and each skill's NpSkill in the same query, so
        /// callers can read them after the context is disposed.
        /// </summary>
        public List<Doctor> GetDoctorByNezam(string nezam, int doctorId)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                var query = from o in context.Doctors
                            .Include("NpGrade")
                            .Include("NpActionType")
                            .Include("NpDoctorSkills")
                            .Include("NpDoctorSkills.NpSkill")
                            where o.Nezam == nezam && o.IsActive == true && o.DoctorID != doctorId
                            select o;
                return query.ToList();
            }
        }
        /// <summary>
        /// Contains becomes a substring match in the database, so "ali" matches any active doctor
        /// whose DisplayName has "ali" anywhere in it.
        /// </summary>
        public List<Doctor> GetDoctorByDisplayName(string displayName)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                var query = from o in context.Doctors
                            where o.DisplayName.Contains(displayName) && o.IsActive == true
                            select o;
                return query.ToList();
            }
        }
        /// <summary>
        /// Loads the tracked doctor, sets its fax and website, and saves. The doctor must exist,
        /// because FirstOrDefault returns null for an unknown id and the next lines use the result
        /// directly. Every doctor cache entry is cleared afterwards so that GetDoctorById does not
        /// return the old values.
        /// </summary>
        public void UpdateDoctorFaxAndWebSiteById(int doctorId, string faxNumber, string website)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                var query = from d in context.Doctors
                            where d.DoctorID == doctorId
                            select d;
                Doctor doc = query.FirstOrDefault();
                doc.FaxNumber = faxNumber;
                doc.WebSite = website;
                context.Doctors.Attach(doc);
                context.SaveChanges();

                if (CacheEnabled)
                {
                    _cacheManager.RemoveByPattern(DOCTORS_PATTERN_KEY);
                }
            }
        }

        /// <summary>
        /// Records a visit frequency for the doctor and user through a stored procedure. The
        /// procedure's output id is not read. Doctor cache entries are cleared after the call.
        /// </summary>
        public void UpdateDoctorUserFrequencyById(int doctorId, int frequency, int userId)
        {
           ObjectParameter doctorVisitFrequencyResult = new ObjectParameter("DoctorVisitFrequencyDetailID", typeof(int));
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                context.SP_MW_DoctorFrequency_Ins(doctorId, frequency, userId, doctorVisitFrequencyResult);
                if (CacheEnabled) 
                    _cacheManager.RemoveByPattern(DOCTORS_PATTERN_KEY);
            }
        }
        /// <summary>
        /// Uses two write paths. The stored procedure updates most fields from _doctor, such as
        /// display name, birth date, grade, action type, description, gender and Monshi. The fax,
        /// website and Monshi values set on the tracked entity are then written by SaveChanges.
        /// SingleOrDefault throws if more than one row matches, and the doctor must exist because
        /// _doc is used without a null check.
        /// </summary>
        public void UpdateDoctor(Doctor _doctor)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                var doctors = from d in context.Doctors
                              where d.DoctorID == _doctor.DoctorID
                              select d;
                var _doc = doctors.SingleOrDefault();
                // The limits here are 50 characters for fax and website and 100 for Monshi. The
                // Monshi value passed to the procedure is the truncated _doc.Monshi, not
                // _doctor.Monshi.
                _doc.FaxNumber = CommonHelper.EnsureMaximumLength(_doctor.FaxNumber, 50);
                _doc.WebSite = CommonHelper.EnsureMaximumLength(_doctor.WebSite, 50);
                _doc.Monshi = CommonHelper.EnsureMaximumLength(_doctor.Monshi, 100);
                 context.SP_MW_Doctor_Up(_doc.DoctorID, _doctor.DisplayName, _doctor.BirthDate, _doctor.Nezam,
                    _doctor.GradeID, _doctor.IsActive, _doctor.ActionTypeID, _doctor.DocDesc, GarratixContext.Current.User.UserID, _doctor.Gender, _doc.Monshi);
                context.SaveChanges();

                if (CacheEnabled) 
                    _cacheManager.RemoveByPattern(DOCTORS_PATTERN_KEY);
            }
        }

        /// <summary>
        /// Truncates the text fields, inserts the doctor through SP_MW_Doctor_Ins, and returns the
        /// new DoctorID from the output parameter as a string. The current user id is set as
        /// InsertUserID and is also passed to the procedure.
        /// </summary>
        public string CreateDoctor(Doctor doctor)
        {
            if (doctor == null)
                throw new ArgumentNullException("doctor");
            // The procedure writes the new id into this parameter. Its Value is read only after
            // the procedure has run.
            ObjectParameter doctorResult = new ObjectParameter("DoctorID", typeof(int));
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                //make sure data won't have an error on database level
                doctor.BirthDate = CommonHelper.EnsureMaximumLength(doctor.BirthDate, 10);
                doctor.DisplayName = CommonHelper.EnsureMaximumLength(doctor.DisplayName, 100);
                doctor.DocDesc = CommonHelper.EnsureMaximumLength(doctor.DocDesc, 1000);
                doctor.FaxNumber = CommonHelper.EnsureMaximumLength(doctor.FaxNumber, 50);
                doctor.FName = CommonHelper.EnsureMaximumLength(doctor.FName, 30);
                // UserID is converted to a string and parsed back, which gives the same integer
                // value.
                doctor.InsertUserID = int.Parse(GarratixContext.Current.User.UserID.ToString());
                doctor.LName = CommonHelper.EnsureMaximumLength(doctor.LName, 50);
                // Monshi is cut to 50 characters here. The 100-character limit applied further
                // down cannot lengthen it again, so Monshi reaches the procedure with at most 50
                // characters.
                doctor.Monshi = CommonHelper.EnsureMaximumLength(doctor.Monshi, 50);
                doctor.Nezam = CommonHelper.EnsureMaximumLength(doctor.Nezam, 128);
                doctor.WebSite = CommonHelper.EnsureMaximumLength(doctor.WebSite, 50);
                doctor.Monshi = CommonHelper.EnsureMaximumLength(doctor.Monshi, 100);
                context.SP_MW_Doctor_Ins(doctor.DisplayName, doctor.BirthDate, doctor.Nezam,
                  doctor.GradeID, doctor.IsActive, doctor.ActionTypeID, doctor.DocDesc, GarratixContext.Current.User.UserID, doctor.Monshi, doctor.Gender, doctorResult);
                if (CacheEnabled)
                {
                    _cacheManager.RemoveByPattern(DOCTORS_PATTERN_KEY);
                }
                if (CacheEnabled)
                    _cacheManager.RemoveByPattern(DOCTORS_PATTERN_KEY);

                return doctorResult.Value.ToString();
            }
        }

        /// <summary>
        /// The delete runs in a stored procedure with the current user id as the acting user; the
        /// token argument is not used in this body. All doctor cache entries are dropped
        /// afterwards.
        /// </summary>
        public void DeleteDoctor(int doctorId, string token)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                context.SP_MW_Doctor_Del(doctorId, GarratixContext.Current.User.UserID);
                if (CacheEnabled)
                    _cacheManager.RemoveByPattern(DOCTORS_PATTERN_KEY);
            }
        }

        /// <summary>
        /// Sets the grade and the edit stamp on the tracked doctor and saves. The current Shamsi
        /// date id is fetched through the IoC-resolved IDoctorService before the context is opened.
        /// The doctor must exist, since _doc is used without a null check.
        /// </summary>
        public void UpdateDoctorGrade(int doctorId, int gradeId)
        {
            int editDateID = IoC.Resolve<IDoctorService>().GetCurrShamsiDateID();
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {


                var doctors = from d in context.Doctors
                              where d.DoctorID == doctorId
                              select d;
                var _doc = doctors.SingleOrDefault();
                _doc.GradeID = gradeId;
                _doc.EditDateID = editDateID;
                _doc.EditUserID = GarratixContext.Current.User.UserID;
                context.SaveChanges();

                if (CacheEnabled)
                {
                    _cacheManager.RemoveByPattern(DOCTORS_PATTERN_KEY);
                }
            }
        }

        /// <summary>
        /// Runs the favorite-doctor procedure for an action plan. It takes one date id for each
        /// weekday, Shanbe through Jome, plus the filters on product grade, adoption, doctor grade,
        /// department grade and frequency.
        /// </summary>
        public List<ActionPlanFavoriteDoctor> GetFavoriteDoctorForActionPlan(int nemaiandeId, int shanbeDateId, int yekShanbeDateId, 
                                                                             int doShanbeDateId, int seShanbeDateId, int chaharShanbeDateId, 
                                                                             int panjShanbeDateId, int jomeDateId, string address, string locationIds, int DoctorProductGradeProductID, int? DoctorProductGradeCode,
                                                                             int DoctorProductAdoptionProductID, int DoctorProductAdoptionProductAdoptionID, int DoctorGradeID, string doctorDepartmentGradeDepartmentUserID,
                                                                             int doctorDepartmentGradeCode, int frequencyResult)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // The call passes arguments by position in a different order from the method
                // signature: address and locationIds come before the seven date ids. Any change
                // must follow the generated method's parameter order.
                var query = context.SP_MW_ActionPlanFavoriteDoctor(nemaiandeId, address, locationIds, shanbeDateId, yekShanbeDateId, doShanbeDateId,
                                                                    seShanbeDateId, chaharShanbeDateId, panjShanbeDateId, jomeDateId,
                                                                    DoctorProductGradeProductID, DoctorProductGradeCode, DoctorProductAdoptionProductID, DoctorProductAdoptionProductAdoptionID, DoctorGradeID, doctorDepartmentGradeDepartmentUserID, doctorDepartmentGradeCode, frequencyResult
                                                                    );
               
                return query.ToList();
            }
        }

        /// <summary>
        /// Resolves the user from the token and returns that user's active action plans. The
        /// StartDateID range includes both ends, so startdateid 100 and enddateid 107 return plans
        /// starting on 100 through 107.
        /// </summary>
        public List<ActionPlan> GetActionPlanByUserTab(string token, int startdateid, int enddateid)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                var userid = GarratixContext.Current.GetUser(token).UserID;
                var query = from ac in context.ActionPlans
                            where ac.IsActive == true && ac.StartDateID >= startdateid && ac.StartDateID <= enddateid && ac.NemaiandeID==userid 
                        select ac;
                return query.ToList();
            }
        }

        /// <summary>
        /// Passes the seven weekday date ids in the same order as the signature and returns the
        /// procedure's rows for that week.
        /// </summary>
        public List<OtherActionPlanFavoriteDoctor> GetOtherTypeOfActionPlan(int nemaiandeId, int shanbeDateId, int yekShanbeDateId, int doShanbeDateId,
                                                                             int seShanbeDateId, int chaharShanbeDateId, int panjShanbeDateId, int jomeDateId)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                var query = context.SP_MW_OtherActionPlanFavoriteDoctor(nemaiandeId, shanbeDateId, yekShanbeDateId, doShanbeDateId,
                                                                    seShanbeDateId, chaharShanbeDateId, panjShanbeDateId, jomeDateId);

                return query.ToList();
            }
        }

        /// <summary>
        /// Calls the scalar database function ufn_GetDoctorAddress. ExecuteStoreQuery sends {0} and
        /// {1} as command parameters, not as text pasted into the SQL. Single throws unless exactly
        /// one row comes back.
        /// </summary>
        public string CheckDoctorAddress(int DoctorID, int nemaiandeId)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
               string xresult=  context.ExecuteStoreQuery<string>("select dbo.ufn_GetDoctorAddress({0},{1})", DoctorID, nemaiandeId)
                                .Single().ToString();
                return xresult;
            }
        }

        /// <summary>
        /// Autocomplete search by name. The current user id is passed so the procedure can scope
        /// the matches to that user.
        /// </summary>
        public List<SearchDoctorsAutoComplete> GetAllDoctorsByName(string name)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                var query = context.SP_MW_SearchDoctorsAutoComplete(name, GarratixContext.Current.User.UserID);
                return query.ToList();
            }
        }
        /// <summary>
        /// Returns the doctor's address rows that the procedure produces for the given nemaiandeId.
        /// </summary>
        public List<AllDoctorAdressesByID> GetAllDoctorAddressesForDoctor_BySp(int doctorID, int nemaiandeId)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                var query = context.SP_MW_GetDoctorAddress(doctorID, nemaiandeId);
                return query.ToList();
            }
        }
        /// <summary>
        /// doctorIDs is passed unchanged as one string. Parsing it is left to
        /// SP_MW_GetPointsDoctor.
        /// </summary>
        public List<DoctorPointsSearch> GetAllPointsDoctor(string doctorIDs)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                var query = context.SP_MW_GetPointsDoctor(doctorIDs);
                return query.ToList();
            }
        }

        /// <summary>
        /// Searches visit points with many filters, most of them passed straight to
        /// SP_MW_DoctorVisitPointSearch. The user Where value from _resourceManager is added to
        /// restrict the results to the current user's scope.
        /// </summary>
        public List<DoctorVisitPointSearch> SearchDoctorVisitPoints(string visitDateFrom, string visitDateTo, string visitInsertDateFrom, string visitInsertDateTo, string visitAddress, int visitInsertUser,
                                                                    string doctorNezam, string doctorDisplayName, int doctorGrade, int doctorActionType, bool isElmiVisit, bool isPubVisit, bool isMoreThanOneVisitInDay,
                                                                    string locationIds, string skillIds, string nemaiandeIds, string tourIds, string productIds, string productGroupIds, string pubProductIds,
                                                                     string pubProductTypeIds, int IsMissedCall, int visitActionPlanClockSet, int VisitImportanceDfnID, int callTypeID, string DoubleNemaiandeID, string RouteIds,
                                                                     string visitDescription,string hospitalsIds, bool visitPointType)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // Only the visit date bounds are converted to Shamsi date ids with
                // GetShamsiDateID. The insert date bounds go to the procedure as raw strings. The
                // call passes callTypeID before VisitImportanceDfnID, the reverse of the
                // signature, so the generated method's parameter order decides which value each
                // one fills.
                var query = context.SP_MW_DoctorVisitPointSearch(GetShamsiDateID(visitDateFrom),
                                                                GetShamsiDateID(visitDateTo),
                                                                visitInsertDateFrom,
                                                                visitInsertDateTo,
                                                                visitAddress,
                                                                visitInsertUser,
                                                                doctorNezam,
                                                                doctorDisplayName,
                                                                doctorGrade,
                                                                doctorActionType,
                                                                isElmiVisit,
                                                                isPubVisit,
                                                                isMoreThanOneVisitInDay,
                                                                locationIds,
                                                                skillIds,
                                                                nemaiandeIds,
                                                                tourIds,
                                                                productIds,
                                                                productGroupIds,
                                                                pubProductIds,
                                                                pubProductTypeIds,
                                                                _resourceManager.GetResManager<UserResource>().UserWhere,
                                                                IsMissedCall,
                                                                visitActionPlanClockSet,
                                                                callTypeID,
                                                                VisitImportanceDfnID, DoubleNemaiandeID, RouteIds, visitDescription, hospitalsIds, visitPointType);
                return query.ToList();
            }
        }

        /// <summary>
        /// Returns every doctor address without any user or location filter, with the highest
        /// DoctorAddressID first.
        /// </summary>
        public List<DoctorAddress> GetAllDoctorAddresses()
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                var query = from doctorAddress in context.DoctorAddresses
                            orderby doctorAddress.DoctorAddressID descending
                            select doctorAddress;

                return query.ToList();
            }
        }
        /// <summary>
        /// Limits the results to locations in the current user's LocationWhereArr. Contains on the
        /// array becomes an IN list in the database, so an empty array returns no addresses.
        /// NpLocation and NpRoute are loaded eagerly in the same query.
        /// </summary>
        public List<DoctorAddress> GetAllDoctorAddressesForDoctor(int doctorId)
        {
            int[] locationRes = _resourceManager.GetResManager<LocationResource>().LocationWhereArr;
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                var query = from doctorAddress in context.DoctorAddresses
                            .Include("NpLocation")
                            .Include("NpRoute")
                            where doctorAddress.DoctorID == doctorId && locationRes.Contains(doctorAddress.NpLocation.LocationID)
                            orderby doctorAddress.DoctorAddressID descending
                            select doctorAddress;
                return query.ToList();
            }
        }
        /// <summary>
        /// Resolves the user from the token and gets the doctor's addresses from the procedure,
        /// scoped to that user's id.
        /// </summary>
        public List<AllDoctorAddress> GetAllDoctorAddressesForDoctor_BySp(int doctorId, string token)
        {

            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                var user = GarratixContext.Current.GetUser(token);
                var allDoctorAddresses = context.SP_MW_GetAllDoctorAddressesForDoctor(doctorId, user.UserID).ToList();
                return allDoctorAddresses;
            }
        }
        /// <summary>
        /// Parses a comma-separated id list, so "12,7" becomes [12, 7]. Any part that is not
        /// numeric, including the single empty part produced by an empty string, makes
        /// Convert.ToInt32 throw FormatException before the database is queried.
        /// </summary>
        public List<DoctorAddress> GetAllDoctorAddressesForDoctor(string doctorIds, string token)
        {
            int[] arrDoctorIds = new int[doctorIds.Split(',').Length];
            for (int i = 0; i < doctorIds.Split(',').Length; i++)
            {
                arrDoctorIds[i] = Convert.ToInt32(doctorIds.Split(',')[i]);
                
            }
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // The inner join with Locations leaves out addresses whose LocationID has no
                // Location row. The query is cast to ObjectQuery so that Include can be applied
                // after the where and orderby clauses.
                var query = ((from doctorAddress in context.DoctorAddresses
                              join location in context.Locations on doctorAddress.LocationID equals location.LocationID
                              where arrDoctorIds.Contains(doctorAddress.DoctorID)
                              orderby doctorAddress.DoctorAddressID descending
                              select doctorAddress) as ObjectQuery<DoctorAddress>)
                            .Include("NpLocation")
                            .Include("NpRoute");
                return query.ToList();
            }
        }
        /// <summary>
        /// Uses the same caching pattern as GetDoctorById: id 0 returns null, a cached value is
        /// used only when caching is enabled, and on a miss the address loaded from the database
        /// (possibly null) is added to the cache.
        /// </summary>
        public DoctorAddress GetDoctorAddressById(int doctorAddressId)
        {
            if (doctorAddressId == 0)
                return null;

            string key = string.Format(DOCTORADDRESSES_BY_ID_KEY, doctorAddressId);
            object obj2 = _cacheManager.Get(key);
            if (CacheEnabled && (obj2 != null))
            {
                return (DoctorAddress)obj2;
            }

            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                var query = (from doctorAddress in context.DoctorAddresses.OrderByDescending(o => o.DoctorAddressID)
                             where doctorAddress.DoctorAddressID == doctorAddressId
                             select doctorAddress);
                var doctorAddresse = query.FirstOrDefault();
                if (CacheEnabled)
                {
                    _cacheManager.Add(key, doctorAddresse);
                }
                return doctorAddresse;
            }
        }

        /// <summary>
        /// Truncates the text fields to the column limits (Address 250, PostCode 50, Telephone 70)
        /// and updates the address through the stored procedure. The truncation changes the
        /// caller's object in place.
        /// </summary>
        public void UpdateDoctorAddress(DoctorAddress doctorAddress)
        {
            //make sure data won't have an error on database level
            doctorAddress.Address = CommonHelper.EnsureMaximumLength(doctorAddress.Address, 250);
            doctorAddress.PostCode = CommonHelper.EnsureMaximumLength(doctorAddress.PostCode, 50);
            doctorAddress.Telephone = CommonHelper.EnsureMaximumLength(doctorAddress.Telephone, 70);

            //ensure that editUserId is set
            if (doctorAddress.EditUserID == null || doctorAddress.EditUserID == 0)
            {
                doctorAddress.EditUserID = GarratixContext.Current.User.UserID;
            }

            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                context.SP_MW_DoctorAddress_Up(doctorAddress.DoctorAddressID,
                                                doctorAddress.DoctorID,
                                                doctorAddress.LocationID,
                                                doctorAddress.Address,
                                                doctorAddress.PostCode,
                                                doctorAddress.Telephone,
                                                doctorAddress.EditUserID,
                                                doctorAddress.LAT,
                                                doctorAddress.LANG,
                                                doctorAddress.RouteID);
                // Only cache entries matching this address's own key are removed. Doctor entries
                // under DOCTORS_PATTERN_KEY are left as they are.
                if (CacheEnabled)
                    _cacheManager.RemoveByPattern(string.Format(DOCTORADDRESSES_BY_ID_KEY, doctorAddress.DoctorAddressID));
            }
        }

        /// <returns>0:موفق
        /// 1: وجود به تعداد بیش ازیک نوع آدرس شبکه ای
        /// 2: عدم وجود  آدرس شبکه ای قبلی
        /// </returns>
        public int CreateDoctorAddress(DoctorAddress doctorAddress)
        {
            // The stored procedure sets this output parameter, and the method returns its value
            // parsed as an int.
            ObjectParameter doctorAddresResult = new ObjectParameter("DoctorAddressID", typeof(int));

            //make sure data won't have an error on database level
            doctorAddress.Address = CommonHelper.EnsureMaximumLength(doctorAddress.Address, 250);
            doctorAddress.PostCode = CommonHelper.EnsureMaximumLength(doctorAddress.PostCode, 50);
            // Uses the same length limits as UpdateDoctorAddress. The current user id is always
            // passed as the inserting user, whatever values the object carries.
            doctorAddress.Telephone = CommonHelper.EnsureMaximumLength(doctorAddress.Telephone, 70);

            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                context.SP_MW_DoctorAddress_Ins(doctorAddress.DoctorID,
                                                doctorAddress.LocationID,
                                                doctorAddress.Address,
                                                doctorAddress.PostCode,
                                                doctorAddress.Telephone,
                                                doctorAddress.LAT,
                                                doctorAddress.LANG,
                                                GarratixContext.Current.User.UserID,
                                                doctorAddress.RouteID, doctorAddresResult);
                return int.Parse(doctorAddresResult.Value.ToString());
                
            }
        }
        /// <summary>
        /// Sends doctoraddressStr to SP_MW_DoctorAddress_InsUpDel as a single string, along with
        /// the doctor and user ids, and returns the output value parsed as an int.
        /// </summary>
        public int CreateDoctorAddress(string doctoraddressStr, int DoctorId, int UserId)
        {
            ObjectParameter doctorAddresResult = new ObjectParameter("DoctorAddressID", typeof(int));

            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                context.SP_MW_DoctorAddress_InsUpDel(doctoraddressStr, DoctorId, UserId, doctorAddresResult);
            }
            // The value stays on the ObjectParameter after the context is disposed, so it can be
            // read outside the using block.
            return int.Parse(doctorAddresResult.Value.ToString());
        }
    }
}
