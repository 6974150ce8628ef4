using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using Garratix.Common;
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Profile;
using Garratix.BusinessLogic.Rs;

namespace Garratix.BusinessLogic.Doctors
{
    public partial class DoctorService : IDoctorService
    {
        /// <summary>
        /// Without RemoveEmptyEntries, a trailing comma or an empty string throws FormatException.
        /// "4,9" gives [4, 9].
        /// </summary>
        public List<Doctor> GetAllDoctorByIds_Tab(string doctorIds)
        {
            var strDoctorsIds = doctorIds.Split(',');
            int[] arrdoctorsIds = new int[strDoctorsIds.Length];
            for (int i = 0; i < strDoctorsIds.Length; i++)
            {
                arrdoctorsIds[i] = Convert.ToInt32(strDoctorsIds[i]);
            }
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                var query = from d in ctx.Doctors
                            where arrdoctorsIds.Contains(d.DoctorID)
                            select d;

                return query.ToList();
            }
        }

        /// <summary>
        /// Gets the buildings of the doctor with their location and route
        /// </summary>
        /// <param name="doctorId"></param>
        /// <param name="token">Not used in query(only for editing page load)</param>
        public List<DoctorBuilding> GetDoctorBuildingsForDoctor(int doctorId, string token)
        {
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                // The location and route are eager-loaded because the context is disposed before
                // the caller reads them.
                var query = from b in ctx.DoctorBuildings.Include("NpLocation").Include("NpRoute")
                            where b.NpDoctorDoctorBuildings.Any(ddb => ddb.DoctorID == doctorId)
                            orderby b.BuildingName
                            select b;

                return query.ToList();
            }
        }

        public int GetDoctorBuildingCount(int doctorId)
        {
            using (var context = new GarratixObjectContext(this.ConnectionString))
            {
                var t = context.DoctorDoctorBuildings.Where(ddb => ddb.DoctorID == doctorId);
                // When the doctor has no building links, -1 is returned instead of 0, so callers
                // must not treat the result as a plain count.
                var count = t == null || t.Count() == 0 ? -1 : t.Count();
                return count;
            }
        }

        public int GetDoctorClinicCount(int doctorId)
        {
            using (var context = new GarratixObjectContext(this.ConnectionString))
            {
                var t = context.DoctorAddresses.Where(da => da.DoctorID == doctorId);
                // Returns -1, not 0, when the doctor has no addresses.
                var count = t == null || t.Count() == 0 ? -1 : t.Count();
                return count;
            }
        }

        public int GetDoctorHospitalCount(int doctorId)
        {
            using (var context = new GarratixObjectContext(this.ConnectionString))
            {
                // Only links to active hospitals count; with none, the result is -1.
                var t = context.DoctorHospitals.Join(context.Hospitals, dh => dh.HospitalID, h => h.HospitalID, (dh, h) => new { dh, h })
                        .Where(x => x.dh.DoctorID == doctorId && x.h.IsActive == true).Select(x => x.dh);
                var count = t == null || t.Count() == 0 ? -1 : t.Count();
                return count;
            }
        }

        /// <summary>
        /// Gets the visit frequency the user has for the doctor (0 when none)
        /// </summary>
        public int FindDoctorUserFrequencyById(int? doctorId, int userId)
        {
            using (var context = new GarratixObjectContext(this.ConnectionString))
            {
                var query = from c in context.DoctorVisitFrequencyCalcs
                            where c.DoctorID == doctorId && c.UserID == userId && c.IsLast == true
                            select c.Frequency;
                // There is no ordering, so if several rows have IsLast set, any one of them may be
                // returned.
                return query.FirstOrDefault();
            }
        }

        /// <summary>
        /// Gets the active users that have the doctor as favorite
        /// </summary>
        public List<User> GetAllDoctorFavUser(int doctorid)
        {
            using (var context = new GarratixObjectContext(this.ConnectionString))
            {
                var query = from fd in context.FavoriteDoctors
                            join u in context.Users on fd.UserID equals u.UserID
                            where fd.DoctorID == doctorid && u.IsActive == true
                            orderby u.DisplayName
                            select u;
                return query.ToList();
            }
        }

        /// <summary>
        /// Gets the hamayeshes of the doctor
        /// </summary>
        public List<Hamayesh> GetAllDoctorForHamyesh(int doctorId)
        {
            using (var context = new GarratixObjectContext(this.ConnectionString))
            {
                var query = from dh in context.DoctorHamayeshs
                            join h in context.Hamayeshes on dh.HamayeshId equals h.HamayeshID
                            where dh.DoctorId == doctorId
                            orderby h.Name
                            select h;
                return query.ToList();
            }
        }

        public List<FavoritDoctorsItem> GetFavoriteDoctor(int doctorId)
        {
            using (var context = new GarratixObjectContext(this.ConnectionString))
            {
                return context.SP_MW_GetFavoriteDoctor(doctorId).ToList();
            }
        }

        /// <summary>
        /// Gets the active action plans of all types the nemaiande has for doctors between the dates
        /// </summary>
        public List<ActionPlan> GetFavoriteDoctorForAllTypeActionPlan(int nemaiandeId, int statrtDate, int endDate)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // Both date bounds are inclusive and are compared against StartDateID only.
                var query = from ac in context.ActionPlans
                            where ac.IsActive == true && ac.EntityID == 2 && ac.NemaiandeID == nemaiandeId
                                  && ac.StartDateID >= statrtDate && ac.StartDateID <= endDate
                            select ac;
                return query.ToList();
            }
        }

        public List<ActionPlanPure> ShowActionPlanById(int actionplanId)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                return context.SP_MW_ShowActionPlanById(actionplanId).ToList();
            }
        }

        public List<DoctorVisitProductStatus> GetLastDoctorVisitProductByDoctorAndProductID(int DoctorID, int ProductID, int UserID)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                return context.SP_MW_GetLastDoctorVisitProductByDoctorAndProductID(DoctorID, ProductID, UserID).ToList();
            }
        }

        /// <summary>
        /// Gets the active doctors found by name, city of their address and skill
        /// </summary>
        public List<Doctor> GetOrthopedits(string name, string city, string speciality)
        {
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                // A doctor must have at least one address whose location name contains city and at
                // least one skill whose name contains speciality.
                var query = from d in ctx.Doctors
                            where d.IsActive == true && d.DisplayName.Contains(name)
                                  && d.NpDoctorAddresses.Any(a => a.NpLocation.Name.Contains(city))
                                  && d.NpDoctorSkills.Any(s => s.NpSkill.Name.Contains(speciality))
                            orderby d.DisplayName
                            select d;
                return query.ToList();
            }
        }

        /// <summary>
        /// Gets the active darokhanes found by name and location, with their addresses
        /// </summary>
        public PagedList<Darokhane> GetAllDarokhanesSearch(string locationTreeCode, string darokhaneName, int isFirstLoad, int startIndex, int pageSize)
        {
            int[] locationArr = _resourceManager.GetResManager<LocationResource>().LocationWhereArr;
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                // Include carries each address's location with the result, so it can be read after
                // the context closes.
                var query = from d in ctx.Darokhanes.Include("NpDarokhaneAddresses.NpLocation")
                            where d.IsActive == true && d.Name.Contains(darokhaneName)
                                  && d.NpDarokhaneAddresses.Any(a => locationArr.Contains((int)a.LocationID)
                                                                     && a.NpLocation.TreeCode.StartsWith(locationTreeCode))
                            orderby d.Name
                            select d;
                // Count and the page run as two separate queries. LINQ to Entities needs the
                // orderby above before Skip.
                var totalCount = query.Count();
                // startIndex counts rows, not pages: startIndex 20 with pageSize 10 returns rows
                // 21 to 30.
                return new PagedList<Darokhane>(query.Skip(startIndex).Take(pageSize).ToList(), startIndex, pageSize, totalCount);
            }
        }

        public PagedList<TradeZone> GetAllTradeZonesSearch(string locationTreeCode, string tradeZoneName, int isFirstLoad, int startIndex, int pageSize)
        {
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                var query = TradeZonesSearch(ctx, locationTreeCode, tradeZoneName);
                var totalCount = query.Count();
                // startIndex is a row offset, as in the darokhane search.
                return new PagedList<TradeZone>(query.Skip(startIndex).Take(pageSize).ToList(), startIndex, pageSize, totalCount);
            }
        }

        public List<TradeZone> GetRptAllTradeZonesSearch(string locationTreeCode, string tradeZoneName)
        {
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                return TradeZonesSearch(ctx, locationTreeCode, tradeZoneName).ToList();
            }
        }

        /// <summary>
        /// Trade zones found by name that lie in the location tree and in the user's locations
        /// </summary>
        private IQueryable<TradeZone> TradeZonesSearch(GarratixObjectContext ctx, string locationTreeCode, string tradeZoneName)
        {
            // The returned query is bound to ctx, so callers must enumerate it inside their using
            // block.
            int[] locationArr = _resourceManager.GetResManager<LocationResource>().LocationWhereArr;
            return from tz in ctx.TradeZones
                   where tz.TradeZoneName.Contains(tradeZoneName)
                         && tz.NpTradeZoneLocations.Any(tzl => locationArr.Contains((int)tzl.LocationID)
                                                               && tzl.NpLocation.TreeCode.StartsWith(locationTreeCode))
                   orderby tz.TradeZoneName
                   select tz;
        }

        /// <summary>
        /// Gets the active departments of the current user's sazman
        /// </summary>
        public List<Department> GetAllDepartmentsForSazman()
        {
            int userId = GarratixContext.Current.User.UserID;
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                // pakhshIds stays an IQueryable, so it runs as a subquery in the same database
                // call as the departments.
                var pakhshIds = from u in ctx.Users
                                join d in ctx.Departments on u.DepartmentID equals d.DepartmentID
                                where u.UserID == userId
                                select d.PakhshID;
                return DepartmentsOfSazmans(ctx, pakhshIds).ToList();
            }
        }

        /// <summary>
        /// Gets the active departments of the sazmans of the users (double visit)
        /// </summary>
        public List<Department> GetAllDepartmentsForSazmanForDoubleUser(string userIds)
        {
            // Empty entries are dropped, so "3,,5," gives [3, 5]. An empty string gives no IDs and
            // so no departments.
            var strUserIds = userIds.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            int[] arrUserIds = new int[strUserIds.Length];
            for (int i = 0; i < strUserIds.Length; i++)
            {
                arrUserIds[i] = Convert.ToInt32(strUserIds[i]);
            }
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                var pakhshIds = from u in ctx.Users
                                join d in ctx.Departments on u.DepartmentID equals d.DepartmentID
                                where arrUserIds.Contains(u.UserID)
                                select d.PakhshID;
                return DepartmentsOfSazmans(ctx, pakhshIds).ToList();
            }
        }

        /// <summary>
        /// Departments with a null PakhshID are never returned, whatever the users' departments
        /// hold.
        /// </summary>
        private static IQueryable<Department> DepartmentsOfSazmans(GarratixObjectContext ctx, IQueryable<int?> pakhshIds)
        {
            return from d in ctx.Departments
                   where d.IsActive == true && d.PakhshID != null && pakhshIds.Contains(d.PakhshID)
                   orderby d.Name
                   select d;
        }
    }
}
