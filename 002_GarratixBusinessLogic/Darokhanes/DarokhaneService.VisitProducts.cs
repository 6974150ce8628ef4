/*
 * Reads and writes visit product and visit sample rows and their view rows, opening a new
 * GarratixObjectContext for each call and materializing results with ToList or FirstOrDefault
 * before the context is disposed. The by-id lookups check _cacheManager first and store what they
 * load when CacheEnabled is set, while create and update clear entries by pattern key after
 * SaveChanges. Methods that take comma-separated id strings parse them into int arrays and filter
 * with Contains. The rest wraps stored procedures and store queries for reports, file and adoption
 * data, pakhsh code maintenance, swapping and related-info checks, and counts time and address
 * rows.
 */
using Garratix.BusinessLogic.Caching;
using Garratix.BusinessLogic.ComplexTypes;
using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Garratix.BusinessLogic.Darokhanes
{
	public partial class DarokhaneService : IDarokhaneService
	{
		#region DarokhaneVisitProduct

		/// <summary>
		/// Returns every visit product row, highest id first; ToList runs the query inside the
		/// using block, because a deferred query would fail once the context is disposed.
		/// </summary>
		public List<DarokhaneVisitProduct> GetAllDarokhaneVisitProducts()
		{
			using (var context = new GarratixObjectContext(ConnectionString))
			{
				return (from p in context.DarokhaneVisitProducts
						orderby p.DarokhaneVisitProductID descending
						select p).ToList();
			}
		}

		public DarokhaneVisitProduct GetDarokhaneVisitProductById(int darokhaneVisitProductId)
		{
			// An id of 0 returns null at once, without reading the cache or the database.
			if (darokhaneVisitProductId == 0)
				return null;

			// The cache key is the DAROKHANEVISITPRODUCTS_BY_ID_KEY format filled with the id, so
			// each id has its own entry.
			var key = string.Format(DAROKHANEVISITPRODUCTS_BY_ID_KEY, darokhaneVisitProductId);
			var darokhaneVisitProduct = _cacheManager.Get(key);
			// The cache is read on every call, but its value is used only when caching is enabled
			// and the value is not null; a null counts as a miss and falls through to the
			// database.
			if (CacheEnabled && darokhaneVisitProduct != null)
				return (DarokhaneVisitProduct)darokhaneVisitProduct;
			else
			{
				using (var context = new GarratixObjectContext(ConnectionString))
				{
					var P = from p in context.DarokhaneVisitProducts
							orderby p.DarokhaneVisitProductID descending
							where p.DarokhaneVisitProductID == darokhaneVisitProductId
							select p;
					// FirstOrDefault yields null when no row has this id.
					var productM = P.FirstOrDefault();
					// The result is stored even when it is null, but since a null from Get counts
					// as a miss, a missing id is queried again on every call.
					if (CacheEnabled)
						_cacheManager.Add(key, productM);
					return productM;
				}
			}
		}
		/// <summary>
		/// Updates the product
		/// </summary>
		/// <param name="darokhaneVisitProduct">Product</param>
		public void UpdateDarokhaneVisitProduct(DarokhaneVisitProduct darokhaneVisitProduct)
		{
			if (darokhaneVisitProduct == null)
				throw new ArgumentNullException("darokhaneVisitProduct");

			using (var context = new GarratixObjectContext(ConnectionString))
			{
				// The entity comes from outside this new context, so it is attached before its
				// state can be changed.
				if (!context.IsAttached(darokhaneVisitProduct))
					context.DarokhaneVisitProducts.Attach(darokhaneVisitProduct);
				// SetModified marks every property as changed, so SaveChanges writes the whole
				// row, not just the fields the caller edited.
				context.ObjectStateManager.GetObjectStateEntry(darokhaneVisitProduct).SetModified();
				context.SaveChanges();

				// After the save, entries matching the products pattern key are removed, so later
				// cached lookups under that pattern reload from the database.
				if (CacheEnabled)
				{
					//cache
					this._cacheManager.RemoveByPattern(DAROKHANEVISITPRODUCTS_PATTERN_KEY);
				}
			}
		}
		public void CreateDarokhaneVisitProducts(DarokhaneVisitProduct darokhaneVisitProduct)
		{
			if (darokhaneVisitProduct == null)
				throw new ArgumentNullException("darokhaneVisitProduct");

			using (var context = new GarratixObjectContext(ConnectionString))
			{
				// AddObject queues the insert and SaveChanges writes it; unlike update, nothing is
				// attached first because the object is new to the context.
				context.DarokhaneVisitProducts.AddObject(darokhaneVisitProduct);
				context.SaveChanges();

				if (CacheEnabled)
				{
					//cache
					this._cacheManager.RemoveByPattern(DAROKHANEVISITPRODUCTS_PATTERN_KEY);
				}
			}
		}
		/// <summary>
		/// Reads view rows for a single visit id, unordered and uncached.
		/// </summary>
		public List<VDarokhaneVisitProduct> GetAllVDarokhaneVisitProductById(int darokhaneVisitId)
		{
			using (var context = new GarratixObjectContext(ConnectionString))
			{
				return (from p in context.VDarokhaneVisitProducts
						where p.DarokhaneVisitID == darokhaneVisitId
						select p).ToList();
			}
		}

		/// <summary>
		/// Parses a list such as "3,7,12" into [3, 7, 12] and returns view rows for any of those
		/// visits; an empty entry, as in "3,,7" or a trailing comma, makes Convert.ToInt32 throw
		/// FormatException, and a null string throws before any query runs.
		/// </summary>
		public List<VDarokhaneVisitProduct> GetAllVDarokhaneVisitProductById(string darokhaneVisitIds)
		{
			var arrDarokhaneIds = new int[darokhaneVisitIds.Split(',').Length];
			for (int i = 0; i < darokhaneVisitIds.Split(',').Length; i++)
			{
				arrDarokhaneIds[i] = Convert.ToInt32(darokhaneVisitIds.Split(',')[i]);
			}

			using (var context = new GarratixObjectContext(ConnectionString))
			{
				// Contains over the local array is translated into a set-membership filter in the
				// database query rather than run in memory.
				return (from p in context.VDarokhaneVisitProducts
						where arrDarokhaneIds.Contains(p.DarokhaneVisitID)
						select p).ToList();
			}
		}

		/// <summary>
		/// Does the same parsing as the string overload above but reads table rows instead of view
		/// rows, so the result can be edited and passed to the update method.
		/// </summary>
		public List<DarokhaneVisitProduct> GetAllDarokhaneVisitProductById(string darokhaneVisitIds)
		{
			var arrDarokhaneIds = new int[darokhaneVisitIds.Split(',').Length];
			for (int i = 0; i < darokhaneVisitIds.Split(',').Length; i++)
			{
				arrDarokhaneIds[i] = Convert.ToInt32(darokhaneVisitIds.Split(',')[i]);
			}

			using (var context = new GarratixObjectContext(ConnectionString))
			{
				return (from p in context.DarokhaneVisitProducts
						where arrDarokhaneIds.Contains(p.DarokhaneVisitID)
						select p).ToList();
			}
		}
		#endregion DarokhaneVisitProduct

		#region DarokhaneVisitSample

		/// <summary>
		/// Returns every visit sample row, highest id first, materialized before the context is
		/// disposed.
		/// </summary>
		public List<DarokhaneVisitSample> GetAllDarokhaneVisitSamples()
		{
			using (var context = new GarratixObjectContext(ConnectionString))
			{
				return (from p in context.DarokhaneVisitSamples
						orderby p.DarokhaneVisitSampleID descending
						select p).ToList();
			}
		}

		/// <summary>
		/// Follows the same cache-then-database path as the product lookup, using the sample key
		/// format; id 0 returns null and a missing row is cached as null.
		/// </summary>
		public DarokhaneVisitSample GetDarokhaneVisitSampleById(int darokhaneVisitSampleId)
		{
			if (darokhaneVisitSampleId == 0)
				return null;

			var key = string.Format(DAROKHANEVISITSAMPLES_BY_ID_KEY, darokhaneVisitSampleId);
			var darokhaneVisitSample = _cacheManager.Get(key);
			if (CacheEnabled && darokhaneVisitSample != null)
				return (DarokhaneVisitSample)darokhaneVisitSample;
			else
			{
				using (var context = new GarratixObjectContext(ConnectionString))
				{
					var P = from p in context.DarokhaneVisitSamples
							orderby p.DarokhaneVisitSampleID descending
							where p.DarokhaneVisitSampleID == darokhaneVisitSampleId
							select p;
					var productM = P.FirstOrDefault();
					if (CacheEnabled)
						_cacheManager.Add(key, productM);
					return productM;
				}
			}
		}
		/// <summary>
		/// Updates the sample
		/// </summary>
		/// <param name="darokhaneVisitSample">Sample</param>
		public void UpdateDarokhaneVisitSample(DarokhaneVisitSample darokhaneVisitSample)
		{
			// Null input is rejected before a context is opened.
			if (darokhaneVisitSample == null)
				throw new ArgumentNullException("darokhaneVisitSample");

			using (var context = new GarratixObjectContext(ConnectionString))
			{
				// Attaches the detached sample, marks all its fields modified and saves, then
				// clears the samples cache pattern so later cached lookups under that pattern
				// reload.
				if (!context.IsAttached(darokhaneVisitSample))
					context.DarokhaneVisitSamples.Attach(darokhaneVisitSample);
				context.ObjectStateManager.GetObjectStateEntry(darokhaneVisitSample).SetModified();
				context.SaveChanges();

				if (CacheEnabled)
				{
					//cache
					this._cacheManager.RemoveByPattern(DAROKHANEVISITSAMPLES_PATTERN_KEY);
				}
			}
		}
		/// <summary>
		/// Inserts a new sample row and then clears cached sample entries the same way update does.
		/// </summary>
		public void CreateDarokhaneVisitSamples(DarokhaneVisitSample darokhaneVisitSample)
		{
			if (darokhaneVisitSample == null)
				throw new ArgumentNullException("darokhaneVisitSample");

			using (var context = new GarratixObjectContext(ConnectionString))
			{
				context.DarokhaneVisitSamples.AddObject(darokhaneVisitSample);
				context.SaveChanges();

				if (CacheEnabled)
				{
					//cache
					this._cacheManager.RemoveByPattern(DAROKHANEVISITSAMPLES_PATTERN_KEY);
				}
			}
		}
		/// <summary>
		/// Reads sample view rows for one visit id, unordered and uncached.
		/// </summary>
		public List<VDarokhaneVisitSample> GetAllVDarokhaneVisitSampleById(int darokhaneVisitId)
		{
			using (var context = new GarratixObjectContext(ConnectionString))
			{
				return (from p in context.VDarokhaneVisitSamples
						where p.DarokhaneVisitID == darokhaneVisitId
						select p).ToList();
			}
		}

		/// <summary>
		/// Parses the comma-separated visit ids as the product overloads do and returns editable
		/// sample table rows for any of them.
		/// </summary>
		public List<DarokhaneVisitSample> GetAllDarokhaneVisitSampleById(string darokhaneVisitIds)
		{
			var arrDarokhaneIds = new int[darokhaneVisitIds.Split(',').Length];
			for (int i = 0; i < darokhaneVisitIds.Split(',').Length; i++)
			{
				arrDarokhaneIds[i] = Convert.ToInt32(darokhaneVisitIds.Split(',')[i]);
			}

			using (var context = new GarratixObjectContext(ConnectionString))
			{
				return (from p in context.DarokhaneVisitSamples
						where arrDarokhaneIds.Contains(p.DarokhaneVisitID)
						select p).ToList();
			}
		}
		/// <summary>
		/// View-row counterpart of the method above; malformed or empty entries throw
		/// FormatException during parsing.
		/// </summary>
		public List<VDarokhaneVisitSample> GetAllVDarokhaneVisitSampleById(string darokhaneVisitIds)
		{
			var arrDarokhaneIds = new int[darokhaneVisitIds.Split(',').Length];
			for (int i = 0; i < darokhaneVisitIds.Split(',').Length; i++)
			{
				arrDarokhaneIds[i] = Convert.ToInt32(darokhaneVisitIds.Split(',')[i]);
			}

			using (var context = new GarratixObjectContext(ConnectionString))
			{
				return (from p in context.VDarokhaneVisitSamples
						where arrDarokhaneIds.Contains(p.DarokhaneVisitID)
						select p).ToList();
			}
		}

		//برای ایجاد تب عملکرد فراوانی ویزیتی
		public List<DarokhaneVisitFrequencyCalc> GetAllDarokhaneVisitFrequencyCalcByIds_Tab(string darokhaneIds, int userId)
		{
			// Array.ConvertAll with int.Parse turns "4,9" into [4, 9], and any non-numeric or
			// empty entry throws before the query.
			string[] darokhaneIdAsArray = darokhaneIds.Split(',');
			int[] arrDarokhaneIds = Array.ConvertAll(darokhaneIdAsArray, int.Parse);

			// Rows must match one of the given ids and belong to the given user, so the same ids
			// under another user return nothing.
			using (var context = new GarratixObjectContext(ConnectionString))
			{
				return (from d in context.DarokhaneVisitFrequencyCalcs
						where arrDarokhaneIds.Contains(d.DarokhaneID) &&
						d.UserID == userId
						select d).ToList();
			}
		}

		#endregion DarokhaneVisitSample

		#region Report
		/// <summary>
		/// The current user's id is read from GarratixContext.Current.User and passed to the search
		/// procedure along with the caller's filters, so a current user must be set.
		/// </summary>
		public List<Rpt_DarokhaneSearch> RptSearchDarokhanes(string name, string favoriteUserID, string locationIds, string address)
		{
			using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
			{
				var result = context.SP_MW_RPT_DarokhaneSearch(name, favoriteUserID, locationIds, GarratixContext.Current.User.UserID, address);
				return result.ToList();
			}


		}

		#region Darokhane adoption

		/// <summary>
		/// Each method in this region runs one stored procedure for a single darokhane id and
		/// returns its rows as a list built before the context closes.
		/// </summary>
		public List<DarokhaneFile> ShowDarokhaneVisitActionPlanCounter(int darokhaneId)
		{
			using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
			{
				var result = context.Sp_MW_DarokhaneFileVisit_ActionPlan(darokhaneId);
				return result.ToList();
			}
		}
		public List<DarokhaneFileDetails> ShowDarokhaneVisitDetail(int darokhaneId)
		{
			using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
			{
				var result = context.SP_MW_DarokhaneFileDetails(darokhaneId);
				return result.ToList();
			}
		}

		public List<DarokhaneFileForm> ShowDarokhaneFileForms(int darokhaneId)
		{
			using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
			{
				var result = context.SP_MW_DarokhaneFileForms(darokhaneId);
				return result.ToList();
			}
		}


		public List<DarokhaneFileProduct> ShowDarokhaneProductAdoption(int darokhaneId)
		{
			using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
			{
				var result = context.SP_MW_DarokhaneFileProductAdoptionGroup(darokhaneId);
				return result.ToList();
			}
		}

		public List<DarokhaneFileProductDetails> ShowDarokhaneAdoptionDetails(int darokhaneId)
		{
			using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
			{
				var result = context.SP_MW_DarokhaneFileProductAdoption(darokhaneId);
				return result.ToList();
			}
		}
		#endregion

		#region Darokhanepakhshcode
		/// <summary>
		/// Runs the delete procedure for the given code id and returns nothing.
		/// </summary>
		public void DarokhanePakhsCodeDel(int darokhanepakhshcodeId)
		{
			using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
			{
				context.SP_MW_DarokhanePakhsCodeDel(darokhanepakhshcodeId);
			}
		}

		/// <summary>
		/// Flips IsActive instead of only clearing it, so calling this on an inactive code makes it
		/// active again.
		/// </summary>
		public void DisableDarokhanePakhshdCode(int darokhanepakhshcodeId)
		{
			using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
			{
				DarokhanePakhshCode darokhanePakhshCode = (from dp in context.DarokhanePakhshCodes
														   where dp.DarokhanePakhshCodeID == darokhanepakhshcodeId
														   select dp).FirstOrDefault();

				darokhanePakhshCode.IsActive = !darokhanePakhshCode.IsActive;
				context.SaveChanges();
			}
		}

		public void DisableDarokhanePakhshCodeReason(int darokhanepakhshcodeId, int reason)
		{
			using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
			{
				DarokhanePakhshCode model = (from dp in context.DarokhanePakhshCodes
											 where dp.DarokhanePakhshCodeID == darokhanepakhshcodeId
											 select dp).FirstOrDefault();

				context.SaveChanges();
			}
		}

		public int? InsertDarokhanePakhshCode(int DarokhaneID, int PakhshID, int PakhshmarkazID, string Code, string VisitorName, string contactNumber, string moassesName, string address, int userID)
		{
			// The command text is loaded by script name, and its colon placeholders are replaced
			// below; Replace is case-sensitive, so placeholders must match exactly.
			string cmdText = IoC.GetScriptAction("SP_MW_DarokhanePakhsCode_Check_Ins");

			// Integer arguments are written into the text directly, since their string form holds
			// only digits and an optional sign.
			cmdText = cmdText.Replace(":DarokhaneID", DarokhaneID.ToString());
			cmdText = cmdText.Replace(":PakhshID", PakhshID.ToString());
			cmdText = cmdText.Replace(":PakhshmarkazID", PakhshmarkazID.ToString());
			// String arguments are replaced by @-names and bound through SqlParameter below
			// instead of being spliced into the text.
			cmdText = cmdText.Replace(":Code", "@Code");
			cmdText = cmdText.Replace(":VisitorName", "@VisitorName");
			cmdText = cmdText.Replace(":ContactNumber", "@ContactNumber");
			cmdText = cmdText.Replace(":MoassesName", "@MoassesName");
			cmdText = cmdText.Replace(":Address", "@Address");
			cmdText = cmdText.Replace(":UserID", userID.ToString());

			// Every string value is trimmed, so a null argument throws NullReferenceException
			// before the database is reached.
			var parameters = new object[]
			{
				new System.Data.SqlClient.SqlParameter("@Code", Code.Trim()),
				new System.Data.SqlClient.SqlParameter("@VisitorName", VisitorName.Trim()),
				new System.Data.SqlClient.SqlParameter("@ContactNumber", contactNumber.Trim()),
				new System.Data.SqlClient.SqlParameter("@MoassesName", moassesName.Trim()),
				new System.Data.SqlClient.SqlParameter("@Address", address.Trim())
			};

			using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
			{
				//this is the output
				int? id = context.ExecuteStoreQuery<int?>(cmdText, parameters).FirstOrDefault();
				// Returns the first value the script selects, or null when it selects no row or a
				// null value.
				return id;
			}
		}

		/// <summary>
		/// Parses the comma-separated darokhane ids, for example "5,8" into [5, 8], and returns
		/// every pakhsh code row for those darokhanes.
		/// </summary>
		public List<DarokhanePakhshCode> GetDarokhanePakhshCodeByIds_Tab(string darokhaneIds)
		{
			string[] darokhaneIdAsArray = darokhaneIds.Split(',');
			int[] arrdarokhaneIds = new int[darokhaneIdAsArray.Length];

			for (int i = 0; i < darokhaneIdAsArray.Length; ++i)
			{
				arrdarokhaneIds[i] = Convert.ToInt32(darokhaneIdAsArray[i]);
			}

			using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
			{
				var darokhanepakhshcode = from d in context.DarokhanePakhshCodes
										  where arrdarokhaneIds.Contains(d.DarokhaneID)
										  select d;
				return darokhanepakhshcode.ToList();
			}
		}
		#endregion

		#region Darokhane


		/// <summary>
		/// Passes the source id, the destination id and the user id to the swap procedure; any
		/// result it produces is not read.
		/// </summary>
		public void DarokhaneInfoSwap(int srcDarokhaneId, int dscDarokhaneId, int userId)
		{
			using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
			{
				context.SP_MW_DarokhaneInfoSwap(srcDarokhaneId, dscDarokhaneId, userId);
			}
		}

		/// <summary>
		/// Return the list of refrencs to darokhane from activity, visit and sample
		/// </summary>
		public string DarokhaneRelatedInfo(int darokhaneId)
		{
			using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
			{
				// Runs the procedure as a text command with a bound parameter and returns its
				// first string, or null when it returns no rows.
				var result = context.ExecuteStoreQuery<string>("SP_MW_DarokhaneRelatedInfo @DarokhaneID", new System.Data.SqlClient.SqlParameter("@DarokhaneID", darokhaneId)).FirstOrDefault();

				return result;
			}
		}

		public DarokhaneRelatedInfoCount GetDarokhaneRelatedInfoCount(int DarokhaneID)
		{
			using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
			{
				// Single throws unless the procedure returns exactly one row; the current user's
				// id is sent along with the darokhane id.
				var result = context.SP_MW_GetDarokhaneRelatedInfoCount(DarokhaneID, GarratixContext.Current.User.UserID).Single();
				return result;
			}
		}

		/// <summary>
		/// Returns the number of time rows for the darokhane, or -1 when there are none, so callers
		/// get -1 rather than 0 for an empty set; each Count call runs its own count query.
		/// </summary>
		public int GetDarokhaneTimeCount(int darokhaneId)
		{
			using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
			{
				var darokhaneTime = from dt in context.DarokhaneTimes
									where dt.DarokhaneID == darokhaneId
									select dt;
				if (darokhaneTime == null || darokhaneTime.Count() == 0)
					return -1;
				else
					return darokhaneTime.Count();
			}
		}

		/// <summary>
		/// Same rule for address rows: -1 when the darokhane has none, otherwise the row count.
		/// </summary>
		public int GetDarokhaneAddressCount(int darokhaneId)
		{
			using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
			{
				var darokhaneAddress = from dt in context.DarokhaneAddresses
									   where dt.DarokhaneID == darokhaneId
									   select dt;
				if (darokhaneAddress == null || darokhaneAddress.Count() == 0)
					return -1;
				else
					return darokhaneAddress.Count();
			}
		}
		#endregion

		#endregion
	}
}
