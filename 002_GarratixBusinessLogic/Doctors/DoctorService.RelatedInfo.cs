/*
 * Implements part of the doctor service: it writes exception logs, reads and copies the shared
 * application cache, and counts the rows tied to one doctor across related tables, mostly through
 * stored procedures and LINQ queries. Each method opens its own GarratixObjectContext from
 * ConnectionString and disposes it before returning, so no database state is shared between calls.
 * Several methods pass GarratixContext.Current.User.UserID to stored procedures, so they need a
 * logged-in user on the current context. Most count methods return -1 instead of 0 when no rows
 * match.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Runtime.Serialization.Formatters.Binary;
using System.Web;
using System.Web.Caching;
using Garratix.BusinessLogic.Caching;
using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Doctors.Entities;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.BusinessLogic.Profile;
using Garratix.BusinessLogic.Rs;
using Garratix.BusinessLogic.Security;
using Garratix.Common;


namespace Garratix.BusinessLogic.Doctors
{
	public partial class DoctorService:IDoctorService
	{
		#region Method

		/// <summary>
		/// Saves the log row and returns the ID that SaveChanges fills in. Any failure is written
		/// to Trace and gives -1, so callers get a sentinel rather than an exception.
		/// </summary>
		public int CreateExeptionLog(ExceptionLog exceptionLog)
		{

			try
			{
				using (var context = new GarratixObjectContext(ConnectionString))
				{
					context.ExceptionLogs.AddObject(exceptionLog);

					context.SaveChanges();

					return exceptionLog.ExceptionLogID;
				}

			}
			catch (Exception ex1)
			{

				Trace.WriteLine($"Super unhandeled error:{ex1.Message}") ;
				return -1;
			}
		}

		public long GetCacheSizeKB()
		{
			// The cache manager must be an AppStaticCache; otherwise the `as` cast yields null and
			// reading Cache throws.
			var cache = (_resourceManager.CacheManager as AppStaticCache).Cache;
			// Serialize object

			long t = 0;


			object f = new object();
			using (Stream stream = new MemoryStream())
			{
				BinaryFormatter bf = new BinaryFormatter();
				bf.Serialize(stream, f);
				t = stream.Length;
			}



			return t;
		}

		/// <summary>
		/// Copies every entry of the application cache into a new dictionary. Each key is cast to
		/// string, so a non-string cache key makes the cast throw.
		/// </summary>
		public Dictionary<string, object> DumpCache()
		{
			var cache = (_resourceManager.CacheManager as AppStaticCache).Cache;

			var enumerator = cache.GetEnumerator();
			var cachDic = new Dictionary<string, object>();
			using (var context = new GarratixObjectContext(ConnectionString))
			{
				context.ContextOptions.LazyLoadingEnabled = false;
				while (enumerator.MoveNext())
				{
					cachDic.Add((string)enumerator.Key, enumerator.Value);
				}
				context.ContextOptions.LazyLoadingEnabled = true;
			}
			return cachDic;
		}

		/// <summary>
		/// The swap runs entirely inside the stored procedure; the user ID is passed along with
		/// both doctor IDs.
		/// </summary>
		public void DoctorInfoSwap(int srcDoctorId, int dscDoctorId, int userId)
		{
			using (var context = new GarratixObjectContext(this.ConnectionString))
			{
				context.SP_MW_DoctorInfoSwap(srcDoctorId, dscDoctorId, userId);
			}
		}

		/// <summary>
		/// Returns the first string column of the stored procedure's first row, or null when the
		/// procedure returns no rows.
		/// </summary>
		public string DoctorRelatedInfo(int doctorId)
		{
			using (var context = new GarratixObjectContext(this.ConnectionString))
			{
				var stringBuilder = context.ExecuteStoreQuery<string>("SP_MW_DoctorRelatedInfo @DoctorID",
					new System.Data.SqlClient.SqlParameter("@DoctorID", doctorId)).FirstOrDefault();
					

				return stringBuilder;
			}
		}

		/// <summary>
		/// Loads all users and devices into memory and matches them in code rather than in the
		/// database.
		/// </summary>
		public bool CheckUserDevice(string serialNumber, string userName)
		{
			var users = IoC.Resolve<IUserService>().GetAllUsersForLogin();
			var devices = GetAllDeviceForLogin();
			Device de = new Device();
			// The first device whose serial number equals serialNumber wins, because of the break.
			foreach (var item in devices)
			{
				if (item.SerialNumber == serialNumber)
				{
					de = item;
					break;
				}
			}
			User userMatched = new User();
			CheckLogin cl = new CheckLogin();
			// There is no break here, so when several users match, the last one in the list is
			// chosen. The comparison is against ProductChangeInfo(UserName), not the raw user
			// name.
			foreach (var item in users)
			{
				if (cl.ProductChangeInfo(item.UserName)==userName)
					userMatched = item;
			}
			if (userMatched == null) return false;
			using (var context = new GarratixObjectContext(ConnectionString))
			{
				IQueryable<DeviceUser> q = context.DeviceUsers.Where(du => du.DeviceID == de.DeviceID && du.UserID == userMatched.UserID);
				// A DeviceUsers row linking this device and user counts as success and records a
				// token for the pair before returning true.
				if (q.Count() > 0)
				{
					AddDeviceTocken(userMatched.UserID, serialNumber);
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// The inner join returns only devices with a DeviceUsers link to the given user. A device
		/// linked twice to that user appears twice.
		/// </summary>
		public List<Device> GetAllDeviceByUserId(int userId)
		{
			using (var context = new GarratixObjectContext(ConnectionString))
			{
				var query = from d in context.Devices
							join du in context.DeviceUsers on d.DeviceID equals du.DeviceID
							where du.UserID == userId
							select d;

				return query.ToList();
			}
		}

		public DoctorRelatedInfoCount GetDoctorRelatedInfoCount(int DoctorID)
		{
			using (var context = new GarratixObjectContext(this.ConnectionString))
			{
				// Single() throws unless the procedure returns exactly one row.
				return context.SP_MW_GetDoctorRelatedInfoCount(DoctorID, GarratixContext.Current.User.UserID).Single();
			}
		}

		public int GetFrequencyCount(int doctorId)
		{
			using (var context = new GarratixObjectContext(this.ConnectionString))
			{
				var t = context.DoctorVisitFrequencyDetails.Where(dvf => dvf.DoctorID == doctorId);
				// Unlike the other count methods below, this one returns 0 when no frequency rows
				// exist.
				var count = t == null ? -1 : t.Count();
				return count;
			}
		}

		public int GetDoctorSpecialZoneCount(int doctorId)
		{
			using (var context = new GarratixObjectContext(this.ConnectionString))
			{
				var t = context.DoctorTradeZones.Where(dt => dt.DoctorID == doctorId);
				// Each method of this form sends the count query to the database up to twice and
				// maps an empty result to -1. For example, 3 matching zones give 3, and none gives
				// -1.
				var count = t == null || t.Count() == 0 ? -1 : t.Count();
				return count;
			}
		}

		public int GetDoctorDrugStoreMoshrerfCount(int doctorId)
		{
			using (var context = new GarratixObjectContext(this.ConnectionString))
			{
				// Only links to active Darokhane rows are counted, because of the inner join on
				// DarokhaneID.
				var t = context.DarokhaneDoctors.Join(context.Darokhanes, dm => dm.DarokhaneID, da => da.DarokhaneID, (dm, da) => new { dm, da })
						.Where(h => h.dm.DoctorID == doctorId && h.da.IsActive == true).Select(h=> h.dm);
				var count = t == null || t.Count() == 0 ? -1 : t.Count();
				return count;
			}
		}

		public int GetDoctorProductGradeCount(int doctorId)
		{
			// Counts only grades for active products whose IDs are in the resource's
			// ProductWhereArr. Entity Framework turns arr.Contains into an IN list, so an empty
			// array matches nothing and gives -1.
			int[] arr = _resourceManager.GetResManager<ProductResource>().ProductWhereArr;

			using (var context = new GarratixObjectContext(this.ConnectionString))
			{
				var t = context.DoctorProductGrades.Join(context.Products, dp => dp.ProductID, p => p.ProductID, (dp, p) => new { dp, p })
						.Where(h => h.dp.DoctorID == doctorId && h.p.IsActive == true && arr.Contains(h.p.ProductID)).Select(h => h.dp);
				var count = t == null || t.Count() == 0 ? -1 : t.Count();
				return count;
			}
		}

		public int GetDoctorDepartmentUserGradeCount(int doctorId)
		{
			using (var context = new GarratixObjectContext(this.ConnectionString))
			{
				var t = context.DoctorDepartmentGrades.Where(dpg => dpg.DoctorID == doctorId);
				var count = t == null || t.Count() == 0 ? -1 : t.Count();
				return count;
			}
		}

		public int GetDoctorHamayeshCount(int doctorId)
		{
			using (var context = new GarratixObjectContext(this.ConnectionString))
			{
				var t = context.DoctorHamayeshs.Where(dh => dh.DoctorId == doctorId);
				var count = t == null || t.Count() == 0 ? -1 : t.Count();
				return count;
			}
		}

		public int GetDoctorFavoritCount(int doctorId)
		{
			using (var context = new GarratixObjectContext(this.ConnectionString))
			{
				// Favorites held by inactive users are left out by the join on Users.
				var t = context.FavoriteDoctors.Join(context.Users, udf => udf.UserID, u => u.UserID, (udf, u) => new { udf, u })
							.Where(h => h.udf.DoctorID == doctorId && h.u.IsActive == true ).Select(h => h.udf);
				var count = t == null || t.Count() == 0 ? -1 : t.Count();
				return count;
			}
		}

		public int GetDoctorContactInfoCount(int doctorId)
		{
			using (var context = new GarratixObjectContext(this.ConnectionString))
			{
				// Counts only contact rows of the Doctor personnel type.
				// GetDoctorSecretaryContactInfoCount does the same for Secretary rows, and
				// GetDoctorSecretaryContactInfoCountBoth counts rows of every type.
				var t = context.DoctorContactInfoes.Where(dc => dc.DoctorID == doctorId && dc.DoctorPersonnelTypeID == (int)DoctorPersonnelTypeCode.Doctor);
				var count = t == null || t.Count() == 0 ? -1 : t.Count();
				return count;

			}
		}

		public int GetDoctorSecretaryContactInfoCount(int doctorId)
		{
			using (var context = new GarratixObjectContext(this.ConnectionString))
			{
				var t = context.DoctorContactInfoes.Where(ds => ds.DoctorID == doctorId && ds.DoctorPersonnelTypeID == (int)DoctorPersonnelTypeCode.Secretary);
				var count = t == null || t.Count() == 0 ? -1 : t.Count();
				return count;

			}
		}

		public int GetDoctorSecretaryContactInfoCountBoth(int doctorId)
		{
			using (var context = new GarratixObjectContext(this.ConnectionString))
			{
				var t = context.DoctorContactInfoes.Where(ds => ds.DoctorID == doctorId);
				var count = t == null || t.Count() == 0 ? -1 : t.Count();
				return count;

			}
		}

		public GetGarratixVersion GetGarratixVersion()
		{
			return Versioning.GetGarratixVersion();
		}

		public List<DoctorDepartmentGrade_Show> GetDoctorDepartmanGradeByDoctor(int doctorId)
		{
			using (var context = new GarratixObjectContext(this.ConnectionString))
			{
				// The procedure is called with the current user's ID, and ToList forces its
				// results to load before the context is disposed.
				var dep = context.SP_MW_DoctorDepartmentGrade_Show(doctorId, GarratixContext.Current.User.UserID);
				return dep.ToList();
			}
		}

		public void DeleteDoctorDepUser(int DoctorDepartmentGradeID)
		{
			using (var context = new GarratixObjectContext(this.ConnectionString))
			{
				// Deletion is done by the stored procedure, which receives the current user's ID.
				context.SP_MW_DoctorDepartmentGrade_Del(DoctorDepartmentGradeID, GarratixContext.Current.User.UserID);
			}
		}
		#endregion
	}
}
