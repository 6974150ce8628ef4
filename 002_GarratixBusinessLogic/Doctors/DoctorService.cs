/*
 * Provides data access for action plans and action plan ranges. Each call opens its own
 * GarratixObjectContext over an Entity Framework connection string that the constructor builds
 * from GarratixConfig.ConnectionString. Reads use LINQ to Entities queries over the ActionPlans,
 * ActionPlanRanges and ActionPlanRangeDetails sets. Inserts, updates, deletes, confirmations and
 * paged searches go through SP_MW_ stored procedures, most of which receive the current user's ID
 * from GarratixContext.Current. Paged searches and range creation get totals or new IDs back
 * through ObjectParameter output values, and UpdateActionPlan clears cached action plan entries
 * after it writes.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Garratix.BusinessLogic.Configuration;
using Garratix.BusinessLogic.Caching;
using Garratix.BusinessLogic.Profile;
using Garratix.BusinessLogic.Rs;
using Garratix.Common;
using Garratix.Common.Utils;
using System.Data.Entity;
using Garratix.BusinessLogic.Data;
using System.Data.EntityClient;
using Garratix.BusinessLogic.Infrastructure;
using System.Data.Objects;

namespace Garratix.BusinessLogic.Doctors
{
	public partial class DoctorService : IDoctorService
	{
		#region Ctor
		
        /// <summary>
        /// Created in the constructor as an AppStaticCache rather than passed in. Within this file
        /// it is used only by UpdateActionPlan, to remove cached action plan entries.
        /// </summary>
        private readonly ICacheManager _cacheManager;
        private readonly ResourceManager _resourceManager;

        /// <summary>
        /// Stored from the constructor argument. The queries in this file build their own
        /// GarratixObjectContext instead of going through it.
        /// </summary>
        private readonly TELLEVELDbRepository _repository;

        /// <summary>
        /// Readonly and initialized to true, so the cache removal guarded by this flag always runs.
        /// </summary>
        private readonly bool CacheEnabled = true;
        /// <summary>
        /// Set once in the constructor to the full entity connection string. Every method passes it
        /// to a new GarratixObjectContext, so no context or connection is shared between calls.
        /// </summary>
        private string ConnectionString = "";

        public DoctorService(TELLEVELDbRepository repository)
		{
			// Entity Framework needs the provider name, the store connection string and the model
			// metadata resources together. A bare SQL connection string would not be enough to
			// open the object context.
			var entityConnectionStringBuilder = new EntityConnectionStringBuilder();
			entityConnectionStringBuilder.Provider = "System.Data.SqlClient";
			entityConnectionStringBuilder.ProviderConnectionString = GarratixConfig.ConnectionString;
			// The three resource paths point at the conceptual, storage and mapping parts of the
			// embedded GarratixModel. The context fails to open if any of them does not match an
			// embedded resource.
			entityConnectionStringBuilder.Metadata = @"res://*/Data.GarratixModel.csdl|res://*/Data.GarratixModel.ssdl|res://*/Data.GarratixModel.msl";
			ConnectionString = entityConnectionStringBuilder.ToString();


            // Both helpers are created here rather than supplied by the caller.
            _cacheManager = new AppStaticCache();
			_resourceManager = new ResourceManager();
            _repository = repository;
		}

		#endregion
		#region Cache Const
        /// <summary>
        /// By-id keys are filled with string.Format. For example, ACTIONPLANS_BY_ID_KEY with 7
        /// gives "Garratix.actionPlan.id-7".
        /// </summary>
        private const string ACTIONPLANS_BY_ID_KEY = "Garratix.actionPlan.id-{0}";
        private const string DOCTORS_BY_ID_KEY = "Garratix.doctor.id-{0}";
        private const string DOCTORADDRESSES_BY_ID_KEY = "Garratix.doctorAddress.id-{0}";
        private const string DOCTORBUILDINGS_BY_ID_KEY = "Garratix.doctorBuilding.id-{0}";
        private const string DOCTORCONTACTINFOES_BY_ID_KEY = "Garratix.doctorContactInfo.id-{0}";
        private const string DOCTORDOCTORBUILDINGS_BY_ID_KEY = "Garratix.doctorDoctorBuilding.id-{0}";
        private const string DOCTORHAMAYESHS_BY_ID_KEY = "Garratix.doctorHamayesh.id-{0}";
        private const string DOCTORHOSPITALS_BY_ID_KEY = "Garratix.doctorHospital.id-{0}";
        private const string DOCTORPRODUCTGRADES_BY_ID_KEY = "Garratix.doctorProductGrade.id-{0}";
        private const string DOCTORSKILLS_BY_ID_KEY = "Garratix.doctorSkill.id-{0}";
        private const string DOCTORTIMES_BY_ID_KEY = "Garratix.doctorTime.id-{0}";
        private const string DOCTORTRADEZONES_BY_ID_KEY = "Garratix.doctorTradeZone.id-{0}";
        private const string DOCTORVISITS_BY_ID_KEY = "Garratix.doctorVisit.id-{0}";
        private const string DOCTORVISITPRODUCTS_BY_ID_KEY = "Garratix.doctorVisitProduct.id-{0}";
        private const string DOCTORVISITSAMPLES_BY_ID_KEY = "Garratix.doctorVisitSample.id-{0}";
        private const string FAVORITEDOCTORS_BY_ID_KEY = "Garratix.favoriteDoctor.id-{0}";
        private const string ATIONTYPES_BY_ID_KEY = "Garratix.actionType.id-{0}";
        private const string USERS_BY_USERNAME_KEY = "Garratix.user.userName-{0}";
        private const string USERS_BY_ID_KEY = "Garratix.user.userId-{0}";
        private const string CURRSHAMASIDATE = "Garratix.currShamsiDate";
        private const string CURRSHAMASIDATEID = "Garratix.currShamsiDateID";
        private const string CURRYEARDATES_ALL = "Garratix.currYearDates.All";
        private const string DOCTOR_ACTIONTYPES_ALL = "Garratix.doctor.actionTypes.All";
        private const string DAROKHANE_ACTIONTYPES_ALL = "Garratix.darokhane.actionTypes.All";
        private const string HOSPITAL_ACTIONTYPES_ALL = "Garratix.hospital.actionTypes.All";
        private const string GRADES_ALL = "Garratix.Grades.All";
        private const string PRODUCTSHASGRADES_ALL = "Garratix.ProductHasGrade.All";
        private const string PRODUCTSHASADOPTION_ALL = "Garratix.ProductHasAdoption.All";
        private const string CALLTYPES_ALL = "Garratix.CallType.All";
        private const string ACTIONPLANCLOCKSET_ALL = "Garratix.ActionPlanClockSet.All";
        private const string CONFIG_ALL_FIELDS = "Garratix.Config.All.Feilds";
        private const string ACTIONPLANCTYPE_ALL = "Garratix.ActionPlanType.All";
        private const string PRODUCTADOPTIONS_ALL = "Garratix.ProductAdoption.All";
        private const string PAKHSHES_ALL = "Garratix.Pakhsh.All";
        private const string SAZMANS_ALL = "Garratix.Sazman.All";
        private const string PAKHSHMARKAZ_ALL = "Garratix.PakhshMarkaz.All";
        private const string SAZMANMARKAZ_ALL = "Garratix.SazmanMarkaz.All";
        /// <summary>
        /// Pattern keys are prefixes of the matching by-id keys and are passed to RemoveByPattern.
        /// "Garratix.doctor." is also a prefix of "Garratix.doctor.actionTypes.All", but not of
        /// "Garratix.doctorAddress.id-1", because of the dot after "doctor".
        /// </summary>
        private const string ACTIONPLANS_PATTERN_KEY = "Garratix.actionPlan.";
        private const string DOCTORS_PATTERN_KEY = "Garratix.doctor.";
        private const string DOCTORADDRESSES_PATTERN_KEY = "Garratix.doctorAddress.";
        private const string DOCTORBUILDINGS_PATTERN_KEY = "Garratix.doctorBuliding.";
        private const string DOCTORCONTACTINFOES_PATTERN_KEY = "Garratix.doctorContactInfo.";
        private const string DOCTORDOCTORBUILDINGS_PATTERN_KEY = "Garratix.doctorDoctorBuliding.";
        private const string DOCTORHAMAYESHS_PATTERN_KEY = "Garratix.doctorHamayesh.";
        private const string DOCTORHOSPITALS_PATTERN_KEY = "Garratix.doctorHospital.";
        private const string DOCTORPRODUCTGRADES_PATTERN_KEY = "Garratix.doctorProductGrade.";
        private const string DOCTORSKILLS_PATTERN_KEY = "Garratix.doctorSkill.";
        private const string DOCTORTIMES_PATTERN_KEY = "Garratix.doctorTime.";
        private const string DOCTORTRADEZONES_PATTERN_KEY = "Garratix.doctorTradeZone.";
        private const string DOCTORVISITS_PATTERN_KEY = "Garratix.doctorVisit.";
        private const string DOCTORVISITPRODUCTS_PATTERN_KEY = "Garratix.doctorVisitProduct.";
        private const string DOCTORVISITSAMPLES_PATTERN_KEY = "Garratix.doctorVisitSample.";
        private const string FAVORITEDOCTOR_PATTERN_KEY = "Garratix.favoriteDoctor.";
		#endregion
		#region Jadid
		/// <summary>
		/// nemaiandeIds is forwarded to the procedure as a single string. The result page is
		/// filtered for the current user, whose ID is read from GarratixContext.Current.
		/// </summary>
		public PagedList<ActionPlanSearch> SearchActionPlan(string fromDate, string toDate, int actionPlanClockSetId, int actionPlanCallTypeId, int actionPlanDone, int actionPlanNotDone, int actionPlanTypeId, string nemaiandeIds, int startIndex, int IsConfirmed, int pageSize)
		{
			using (var db = new GarratixObjectContext(ConnectionString))
			{
				// Output parameter that the procedure fills with the total row count before any
				// paging is applied.
				var TotalCount = new ObjectParameter("TotalCount", typeof(int));
				var result = db.SP_MW_ActionPlanSearch(fromDate, toDate, actionPlanClockSetId, actionPlanCallTypeId, actionPlanTypeId, actionPlanDone, actionPlanNotDone, nemaiandeIds, GarratixContext.Current.User.UserID, startIndex, IsConfirmed, pageSize, TotalCount);
				// result.ToList() is evaluated before TotalCount.Value is read. Entity Framework
				// only fills output parameters once the procedure's result set has been fully
				// read. The page index is startIndex / pageSize, so startIndex 40 with pageSize 20
				// gives page 2, and a pageSize of 0 throws DivideByZeroException.
				var retVal = new PagedList<ActionPlanSearch>(result.ToList(), startIndex / pageSize, pageSize, (int)TotalCount.Value);
				return retVal;
			}
		}

		/// <summary>
		/// Returns the first plan that already exists for this representative on fromDate for any
		/// object ID in arr, with the same entity type and clock set. It returns null when none
		/// exists.
		/// </summary>
		public ActionPlan CheckActionPlanForInsert(int[] arr, int nemaiandeId, int fromDate, int entityID, byte? actionPlanClockSetID)
		{
			using (var ctx = new GarratixObjectContext(ConnectionString))
			{
				// arr.Contains becomes an SQL IN list. The clock set test is a conditional so that
				// a null actionPlanClockSetID matches only rows whose clock set is null, rather
				// than depending on how an equality comparison with null is translated.
				var query = from a in ctx.ActionPlans
							where a.StartDateID == fromDate && a.NemaiandeID == nemaiandeId
									   && arr.Contains(a.EntityObjectID.Value) && a.EntityID == entityID
									   && (actionPlanClockSetID == null ? a.ActionPlanClockSetID == null : a.ActionPlanClockSetID == actionPlanClockSetID)
							select a;
				var retVal = query.FirstOrDefault();
				return retVal;
			}
		}

		/// <summary>
		/// Finds a plan of the same day and representative that conflicts with the one being saved.
		/// Plans of type 1 are ignored. actionplanID is excluded so that a plan being edited does
		/// not conflict with itself. Returns null when nothing conflicts.
		/// </summary>
		public ActionPlan CheckGeneralActionPlanForInsert(int nemaiandeId, int fromDate, int actionPlanTypeID, byte actionPlanClockSetID, int actionplanID)
        {
			using (var ctx = new GarratixObjectContext(ConnectionString))
			{
                // This placeholder is always replaced by a FirstOrDefault result, so the caller
                // gets null rather than an empty ActionPlan when there is no match.
                var retVal = new ActionPlan();
                if (actionPlanClockSetID == 3)
                {
                    // With clock set 3 the condition reduces to "any plan on clock set 3",
                    // whatever its type.
                    var query = from a in ctx.ActionPlans.Include("NpUser").Include("NpActionPlanType").Include("NpActionPlanClockSet")
                                where a.StartDateID == fromDate && a.NemaiandeID == nemaiandeId
                                    && a.ActionPlanTypeID != 1 && ((a.ActionPlanTypeID == actionPlanTypeID && a.ActionPlanClockSetID == 3) || a.ActionPlanClockSetID == 3)
                                    && a.ActionPlanID != actionplanID && a.ActionPlanID != 0
                                select a;
                    retVal = query.FirstOrDefault();
                }
                else
                { 
				// && binds tighter than ||, so this reads as clock set 3 OR (same clock set AND
				// same type). For example, with clock set 1 and type 5, a clash is any clock set 3
				// plan of that day or any clock set 1, type 5 plan.
				var query = from a in ctx.ActionPlans.Include("NpUser").Include("NpActionPlanType").Include("NpActionPlanClockSet")
							where a.StartDateID == fromDate && a.NemaiandeID == nemaiandeId 
								  && a.ActionPlanTypeID != 1 && (a.ActionPlanClockSetID == 3 || a.ActionPlanClockSetID == actionPlanClockSetID && a.ActionPlanTypeID == actionPlanTypeID)
								  && a.ActionPlanID != actionplanID && a.ActionPlanID != 0
							select a;
                    retVal = query.FirstOrDefault();
                }
                return retVal;
			}
        }

		/// <summary>
		/// Single-object form of CheckActionPlanForInsert. It matches one EntityObjectID instead of
		/// a list and uses the same null-aware clock set test.
		/// </summary>
		public ActionPlan CheckEachEntityForInsert(int objID, int nemaiandeId, int fromDate, int entityID, byte? actionPlanClockSetID)
		{
			using (var ctx = new GarratixObjectContext(ConnectionString))
			{
				var query = from a in ctx.ActionPlans
							where a.StartDateID == fromDate && a.NemaiandeID == nemaiandeId && objID == a.EntityObjectID.Value
									   && a.EntityID == entityID
									   && (actionPlanClockSetID == null ? a.ActionPlanClockSetID == null : a.ActionPlanClockSetID == actionPlanClockSetID)
							select a;
				var retVal = query.FirstOrDefault();
				return retVal;
			}
		}

        /// <summary>
        /// Looks for a plan like actionPlan on another date. It matches representative, entity,
        /// object, type and clock set, but takes the date from startDateID instead of
        /// actionPlan.StartDateID.
        /// </summary>
        public ActionPlan SearchActionPlanByDate(ActionPlan actionPlan, int? startDateID)
        {
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                // The clock set is copied to a local so that the conditional below can tell a null
                // clock set apart from a set one.
                var ipConst = actionPlan.ActionPlanClockSetID;
                // NpUser and NpActionPlanType are eager-loaded because the returned entity
                // outlives the context that is disposed here.
                var qiri = from apl in ctx.ActionPlans.Include("NpUser").Include("NpActionPlanType")
							where apl.StartDateID == startDateID
								  && apl.NemaiandeID == (int)actionPlan.NemaiandeID && apl.EntityID == actionPlan.EntityID
								  && apl.EntityObjectID == actionPlan.EntityObjectID && apl.ActionPlanTypeID == actionPlan.ActionPlanTypeID
								  && ( ipConst == null ? apl.ActionPlanClockSetID == null : apl.ActionPlanClockSetID == actionPlan.ActionPlanClockSetID )
                           select apl;
                return qiri.FirstOrDefault();
            }
        }



        /// <summary>
        /// Inserts a range with its details in one procedure call and returns the new
        /// ActionPlanRangeID that the procedure writes to the output parameter. The current user is
        /// recorded as the actor.
        /// </summary>
        public int CreateActionPlanRange(string Name, int Type, int Range, bool IsActive, string dayNums, int Limit)
        {
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                var UserID = GarratixContext.Current.User.UserID;
                var ActionPlanRangeID = new ObjectParameter("ActionPlanRangeID", typeof(int));
                // Arguments follow the procedure's order, so Limit comes before dayNums here even
                // though the method signature has them the other way round.
                db.SP_MW_ActionPlanRange_Detail_Ins(Name, Type, Range, Limit, dayNums, IsActive, UserID, ActionPlanRangeID);
                return (int)ActionPlanRangeID.Value;
            }
        }



        /// <summary>
        /// Updates the range and its details through the procedure as the current user. IsActive
        /// may be null and is forwarded as is.
        /// </summary>
        public void UpdateActionPlanRange(int ID, string Name, short Type, int Range, bool? IsActive, string dayNums, int Limit)
        {
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                int UserID = GarratixContext.Current.User.UserID;
                ObjectParameter ActionPlanRangeID = new ObjectParameter("ActionPlanRangeID", typeof(int));
                db.SP_MW_ActionPlanRange_Detail_Up(ID, Name, Type, Range, Limit, dayNums, IsActive, UserID);
            }
        }



        /// <summary>
        /// Paged search over ranges. The total row count comes back through the TotalCount output
        /// parameter.
        /// </summary>
        public PagedList<ActionPlanRangeSearch> SearchActionPlanRange(string Name, short Type, int Range, short IsActive, string dayNums, int Limit, int StartIndex , int RecordNum)
        {
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                var TotalCount = new ObjectParameter("TotalCount", typeof(int));
                // A Range or Limit of -1 is sent to the procedure as null.
                var result = db.SP_MW_ActionPlanRange_Search(Name, Type, Range == -1 ? (int?)null : Range, Limit == -1 ? (int?)null : Limit, IsActive, dayNums, StartIndex, RecordNum, TotalCount);
                // Unlike SearchActionPlan, StartIndex is passed to PagedList as the page index
                // without dividing by RecordNum.
                var retVal = new PagedList<ActionPlanRangeSearch>(result.ToList(), StartIndex, RecordNum, (int)TotalCount.Value);
                return retVal;
            }
        }


        public ActionPlanRange GetActionPlanRangeByID(int ID)
        {
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                var query = from apr in ctx.ActionPlanRanges
                            where apr.ActionPlanRangeID == ID
                            select apr;
                // SingleOrDefault returns null when no range has this ID and throws if more than
                // one row matches.
                var retVal = query.SingleOrDefault();
                return retVal;
            }
        }



        /// <summary>
        /// Returns every detail row of one range, or an empty list when the range has none.
        /// </summary>
        public List<ActionPlanRangeDetail> GetActionPlanRangeDetailsByID(int actionplanrangeID)
        {
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                var query = from aprd in ctx.ActionPlanRangeDetails
                            where aprd.ActionPlanRangeID == actionplanrangeID
                            select aprd;
                var retVal = query.ToList();
                return retVal;
            }
        }



        /// <summary>
        /// Returns only ranges with IsActive set, in the order the database returns them.
        /// </summary>
        public List<ActionPlanRange> GetAllActionplanRange()
        {
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                var qupp = from ac in ctx.ActionPlanRanges
                           where ac.IsActive
                           select ac;
                var st = qupp.ToList();
                return st;
            }
        }



        /// <summary>
        /// Deletes through the procedure, passing the current user's ID along with the range ID.
        /// </summary>
        public void DeleteActionPlanRangeByID(int ID)
        {
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                int UserID = GarratixContext.Current.User.UserID;
                db.SP_MW_ActionPlanRange_Del(ID , UserID);
            }
        }


        /// <summary>
        /// Applies the same active-only filter as GetAllActionplanRange.
        /// </summary>
        public List<ActionPlanRange> GetAllActionplanRange_Tab()
        {
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                var qupp = from ac in ctx.ActionPlanRanges
                           where ac.IsActive == true
                           select ac;
                var st = qupp.ToList();
                return st;
            }
        }

        /// <summary>
        /// Returns every detail row with no filter, including details of inactive ranges.
        /// </summary>
        public List<ActionPlanRangeDetail> GetAllActionplanRangeDetail_Tab()
        {
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                var qupp = from ac in ctx.ActionPlanRangeDetails
                           select ac;
                var st = qupp.ToList();
                return st;
            }
        }

        /// <summary>
        /// Unlike most calls here, the user ID comes from the caller rather than from
        /// GarratixContext.Current.
        /// </summary>
        public List<UserActionPlanRangeDetail> GetUserActionPlanRangeDetailById(int UserID)
        {
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                var result = db.SP_MW_GetUserActionPlanRangeDetailByUserID(UserID);
                return result.ToList();
            }
        }


		#endregion

        /// <summary>
        /// Active plans, newest ID first.
        /// </summary>
        public List<ActionPlan> GetAllActionPlans()
        {
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                var qupp = from ap in ctx.ActionPlans
                           where ap.IsActive == true
                           orderby ap.ActionPlanID descending
                           select ap;

                var st = qupp.ToList();
                return st;
            }
        }

        public ActionPlan GetActionPlanById(int actionPlanId)
        {
            // An ID of 0 returns null without opening a context.
            if (actionPlanId == 0)
                return null;

            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
		        // Inactive plans are treated as not found, so null is returned for them as well.
		        var query = from ap in ctx.ActionPlans 
					        where ap.ActionPlanID == actionPlanId && ap.IsActive == true
					        select ap;
		        var actionPlan = query.FirstOrDefault();
		        return actionPlan;
            }
        }

        /// <summary>
        /// opType is passed to the procedure unchanged, together with the current user as the
        /// confirming user.
        /// </summary>
        public void ActionPlanConfirmation(int actionPlanId, int opType)
        {
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                db.SP_MW_ActionPlanConfirm(actionPlanId, GarratixContext.Current.User.UserID, opType);
            }
        }

        /// <summary>
        /// Writes every field of actionPlan through SP_MW_ActionPlan_Up and then clears cached
        /// action plans. A null argument throws ArgumentNullException before any database work.
        /// </summary>
        public void UpdateActionPlan(ActionPlan actionPlan)
        {
            if (actionPlan == null)
                throw new ArgumentNullException("actionPlan");

            using (var db = new GarratixObjectContext(ConnectionString))
            {
                // Truncates EntityMsg to 128 characters and Description to 512 on the caller's own
                // object, so the caller sees the shortened values afterwards.
                actionPlan.EntityMsg = CommonHelper.EnsureMaximumLength(actionPlan.EntityMsg, 128);
                actionPlan.Description = CommonHelper.EnsureMaximumLength(actionPlan.Description, 512);
                // The two nulls take the place of StartTime and EndTime. A status of -1 is sent as
                // null, and the final argument is fixed at 1.
                db.SP_MW_ActionPlan_Up(GarratixContext.Current.User.UserID, actionPlan.ActionPlanID, actionPlan.ActionPlanTypeID, actionPlan.ActionPlanClockSetID, actionPlan.CallTypeID, actionPlan.StartDateID,
                    actionPlan.ToDateID, null, null, actionPlan.EntityID, actionPlan.EntityObjectID, actionPlan.Pri, actionPlan.NemaiandeID, actionPlan.ConfirmUserID, actionPlan.RecommendUserID, actionPlan.IsConfirmed, actionPlan.EntityMsg,
                    actionPlan.IsActive, actionPlan.EntityVisitID, actionPlan.EntityVisitAddressID, actionPlan.EntityVisitLocationID, actionPlan.EntityVisitDateID, actionPlan.EntityVisitTourID, actionPlan.EntityVisitClockSetID,
                    actionPlan.Description, actionPlan.ActionPlanStatusDfnID != -1 ? actionPlan.ActionPlanStatusDfnID : null, 1);
                }
            // Runs after the context is disposed, and only if the procedure call did not throw.
            // All entries whose keys start with "Garratix.actionPlan." are dropped.
            if (CacheEnabled)
            {
                _cacheManager.RemoveByPattern(ACTIONPLANS_PATTERN_KEY);
            }
        }

        // ویرایش یادداشت دکتر
        public ActionPlan UpdateActionPlanDescrition(int actionPlanId, string Descrition, int CallType)
        {
            // Loads the plan through this context, changes only Description and CallTypeID, and
            // saves. The entity is returned after the context that loaded it has been disposed.
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                var ActionPlan = (from ap in db.ActionPlans
                                  where ap.ActionPlanID == actionPlanId
                                  select ap).FirstOrDefault();

                ActionPlan.Description = Descrition;
                ActionPlan.CallTypeID = CallType;

                // A plan loaded by this query is already tracked by db, so the Attach branch is
                // skipped and SaveChanges picks up the two property changes.
                if (!db.IsAttached(ActionPlan)) db.ActionPlans.Attach(ActionPlan);
                db.SaveChanges();

                return ActionPlan;
            }
        }

		/// <summary>
		/// Batch insert: ids is handed to the procedure as a string alongside one template plan.
		/// StartTime and EndTime are sent as null and ActionPlanStatusDfnID is passed unchanged.
		/// </summary>
		public void CreateActionPlans(ActionPlan actionPlan, string ids, int opType)
		{
			using (var db = new GarratixObjectContext(ConnectionString))
			{
				// Same length limits as UpdateActionPlan, applied in place on the caller's object
				// before the insert.
				actionPlan.EntityMsg = CommonHelper.EnsureMaximumLength(actionPlan.EntityMsg, 128);
				actionPlan.Description = CommonHelper.EnsureMaximumLength(actionPlan.Description, 512);
				db.SP_MW_ActionPlan_Ins(GarratixContext.Current.User.UserID, ids, actionPlan.ActionPlanTypeID, actionPlan.ActionPlanClockSetID, actionPlan.CallTypeID, actionPlan.StartDateID, actionPlan.ToDateID, null, null, actionPlan.EntityID,
					 actionPlan.EntityObjectID, actionPlan.Pri, actionPlan.NemaiandeID, actionPlan.ConfirmUserID, actionPlan.RecommendUserID, actionPlan.IsConfirmed, actionPlan.EntityMsg, actionPlan.IsActive,
					 actionPlan.EntityVisitID, actionPlan.EntityVisitAddressID, actionPlan.EntityVisitLocationID, actionPlan.EntityVisitDateID, actionPlan.EntityVisitTourID, actionPlan.EntityVisitClockSetID,
					 actionPlan.Description, actionPlan.ActionPlanStatusDfnID, opType);
			}
		}

		/// <summary>
		/// Single insert: passes an empty ids string and, unlike CreateActionPlans, forwards
		/// StartTime and EndTime.
		/// </summary>
		public void CreateActionPlan(ActionPlan actionPlan, int opType)
        {
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                // The 128 and 512 character limits are applied to the caller's object before the
                // procedure call.
                actionPlan.EntityMsg = CommonHelper.EnsureMaximumLength(actionPlan.EntityMsg, 128);
                actionPlan.Description = CommonHelper.EnsureMaximumLength(actionPlan.Description, 512);
                db.SP_MW_ActionPlan_Ins(GarratixContext.Current.User.UserID, "", actionPlan.ActionPlanTypeID, actionPlan.ActionPlanClockSetID, actionPlan.CallTypeID, actionPlan.StartDateID, actionPlan.ToDateID, actionPlan.StartTime, actionPlan.EndTime, actionPlan.EntityID,
                     actionPlan.EntityObjectID, actionPlan.Pri, actionPlan.NemaiandeID, actionPlan.ConfirmUserID, actionPlan.RecommendUserID, actionPlan.IsConfirmed, actionPlan.EntityMsg, actionPlan.IsActive, 
					 actionPlan.EntityVisitID , actionPlan.EntityVisitAddressID , actionPlan.EntityVisitLocationID , actionPlan.EntityVisitDateID , actionPlan.EntityVisitTourID , actionPlan.EntityVisitClockSetID,
					 actionPlan.Description , actionPlan.ActionPlanStatusDfnID , opType);
            }
        }
	}
}
