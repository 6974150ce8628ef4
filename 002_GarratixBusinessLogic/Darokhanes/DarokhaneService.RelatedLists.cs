using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Profile;
using Garratix.Common;
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;

namespace Garratix.BusinessLogic.Darokhanes
{
	public partial class DarokhaneService : IDarokhaneService
	{
		/// <summary>
		/// Each comma-separated piece must be an integer or Convert.ToInt32 throws; IDs with no row
		/// are simply absent from the result.
		/// </summary>
		public List<Darokhane> GetAllDarokhaneByIds_Tab(string darokhaneIds)
		{
			var strdarokhaneIds = darokhaneIds.Split(',');
			int[] arrdarokhaneIds = new int[(strdarokhaneIds.Length)];
			for (int i = 0; i < strdarokhaneIds.Length; i++)
			{
				arrdarokhaneIds[i] = Convert.ToInt32(strdarokhaneIds[i]);
			}
			using (var context = new GarratixObjectContext(ConnectionString))
			{
				return context.Darokhanes.Where(d => arrdarokhaneIds.Contains(d.DarokhaneID)).ToList();
			}
		}

		/// <summary>
		/// Gets the SMS contact of each darokhane of the list
		/// </summary>
		public List<DarokhaneDarokhaneConatctInfo> GetAllDarokhaneByIdsSms(string darokhaneIds)
		{
			var result = new List<DarokhaneDarokhaneConatctInfo>();
			using (var context = new GarratixObjectContext(ConnectionString))
			{
				// One procedure call per ID, so results follow input order and a repeated ID
				// repeats its rows.
				foreach (var darokhaneId in darokhaneIds.Split(','))
				{
					result.AddRange(context.SP_MW_ShowDarokhaneSmsResult(Convert.ToInt32(darokhaneId)));
				}
			}
			return result;
		}

		public List<DarokhaneDepartmentGrade> GetAllDarokhaneDepartmentGrade(int darokhaneId)
		{
			using (var context = new GarratixObjectContext(ConnectionString))
			{
				return context.DarokhaneDepartmentGrades.Where(ddg => ddg.DarokhaneID == darokhaneId).ToList();
			}
		}

		/// <summary>
		/// Gets the active users that have the darokhane as favorite
		/// </summary>
		public List<User> GetAllDarokhaneFavUser(int darokhaneId)
		{
			using (var context = new GarratixObjectContext(ConnectionString))
			{
				var data = from df in context.FavoriteDarokhanes
						   join u in context.Users on df.UserID equals u.UserID
						   where (df.DarokhaneID == darokhaneId && u.IsActive == true)
						   orderby u.DisplayName
						   select u;
				return data.ToList();
			}
		}

		/// <summary>
		/// Gets the hamayeshes of the darokhane
		/// </summary>
		public List<Hamayesh> GetAllDarokhaneForHamyesh(int darokhaneId)
		{
			using (var context = new GarratixObjectContext(ConnectionString))
			{
				var data = from dh in context.DarokhaneHamayeshes
						   join h in context.Hamayeshes on dh.HamayeshID equals h.HamayeshID
						   where dh.DarokhaneID == darokhaneId
						   orderby h.Name
						   select h;
				return data.ToList();
			}
		}

		/// <summary>
		/// Gets the active doctors (moshref) of the darokhane
		/// </summary>
		public List<Doctor> GetAllDoctorsForDarokhane(int darokhaneId)
		{
			using (var context = new GarratixObjectContext(ConnectionString))
			{
				return DoctorsOfDarokhane(context, darokhaneId).ToList();
			}
		}

		/// <summary>
		/// First load: the doctors of the darokhane; else the doctors found by name and location
		/// that whereStr (e.g. it.DoctorID&lt;&gt;5 and it.DoctorID&lt;&gt;7, or 1=1) does not leave out
		/// </summary>
		public PagedList<Doctor> GetAllDoctorsForDarokhane(int darokhaneId, string locationTreeCode, string doctorName, string whereStr,
			int isFirstLoad, int startIndex, int pageSize)
		{
			using (var context = new GarratixObjectContext(ConnectionString))
			{
				IQueryable<Doctor> query;
				// Only 1 means first load; any other value runs the search branch.
				if (isFirstLoad == 1)
					query = DoctorsOfDarokhane(context, darokhaneId);
				else
					query = from d in context.Doctors.Where(whereStr)
							where d.IsActive == true && d.DisplayName.Contains(doctorName)
								  && d.NpDoctorAddresses.Any(a => a.NpLocation.TreeCode.StartsWith(locationTreeCode))
							orderby d.DisplayName
							select d;
				// Counted before paging, so totalCount is the full match count, e.g. 53 with
				// pageSize 20 and startIndex 40 still reports 53 and returns 13 rows.
				var totalCount = query.Count();
				// Both branches are ordered by DisplayName, which Skip needs under LINQ to
				// Entities.
				return new PagedList<Doctor>(query.Skip(startIndex).Take(pageSize).ToList(), startIndex, pageSize, totalCount);
			}
		}

		/// <summary>
		/// Shared by both overloads so the list and the first paged load return the same doctors in
		/// the same order.
		/// </summary>
		private static IQueryable<Doctor> DoctorsOfDarokhane(GarratixObjectContext context, int darokhaneId)
		{
			return from dd in context.DarokhaneDoctors
				   join d in context.Doctors on dd.DoctorID equals d.DoctorID
				   where dd.DarokhaneID == darokhaneId && d.IsActive == true
				   orderby d.DisplayName
				   select d;
		}

		public List<FavoritDarokhaneItem> GetFavoriteDarokhane(int darokhaneId)
		{
			using (var context = new GarratixObjectContext(ConnectionString))
			{
				return context.SP_MW_GetFavoriteDarokhane(darokhaneId).ToList();
			}
		}

		/// <summary>
		/// Gets the active action plans of all types the nemaiande has for darokhanes between the dates
		/// </summary>
		public List<ActionPlan> GetFavoriteDarokhaneForAllTypeActionPlan(int nemaiandeId, int statrtDate, int endDate)
		{
			using (var context = new GarratixObjectContext(ConnectionString))
			{
				// Both date bounds are inclusive and compared as date IDs.
				var query = from ac in context.ActionPlans
							where ac.IsActive == true && ac.EntityID == 1 && ac.NemaiandeID == nemaiandeId
								  && ac.StartDateID >= statrtDate && ac.StartDateID <= endDate
							select ac;
				return query.ToList();
			}
		}

		public List<DarokhaneVisitProductStatus> GetLastDarokhaneVisitProductByDarokhaneAndProductID(int DarokhaneID, int ProductOrBrandID, int UserID)
		{
			using (var context = new GarratixObjectContext(ConnectionString))
			{
				return context.SP_MW_GetLastDarokhaneVisitProductByDarokhaneAndProductID(DarokhaneID, ProductOrBrandID, UserID).ToList();
			}
		}
	}
}
