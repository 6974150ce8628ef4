/*
 * Reads per-user lookup data, opening a new GarratixObjectContext on ConnectionString for each
 * call and materializing results with ToList before the context is disposed. The two action-plan
 * methods find the user's ActionPlanRangeID in UserPermissions and return the matching rows.
 * Doctors merges doctors reached through favorites and action plans. ProductPrices picks the
 * latest price in effect per product and price type, using a Persian-calendar date key.
 */
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Profile;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Garratix.BusinessLogic.App
{
    public partial class AppService : IAppService
    {
        public List<ActionPlanRange> ActionPlanRanges(int UserID)
        {
            IQueryable<ActionPlanRange> actionplan;
            using (GarratixObjectContext dc = new GarratixObjectContext(ConnectionString))
            {
                // Only the first permission row for the user is read; when it gives no range ID,
                // an empty list is returned without querying ranges.
                int? ActionPlanRangeID = dc.UserPermissions.Where(up => up.UserID == UserID).Select(up => up.ActionPlanRangeID).FirstOrDefault();
                if (!ActionPlanRangeID.HasValue)
                {
                    return new List<ActionPlanRange>();
                }
                actionplan = from r in dc.ActionPlanRanges where r.ActionPlanRangeID == ActionPlanRangeID select r;
                return actionplan.ToList();
            }
        }
        public List<ActionPlanRangeDetail> ActionPlanRangeDetails(int UserID)
        {
            IQueryable<ActionPlanRangeDetail> actionplan;
            using (GarratixObjectContext dc = new GarratixObjectContext(ConnectionString))
            {
                // Same lookup as in ActionPlanRanges, so both methods always agree on the user's
                // range.
                int? ActionPlanRangeID = dc.UserPermissions.Where(up => up.UserID == UserID).Select(up => up.ActionPlanRangeID).FirstOrDefault();
                if (!ActionPlanRangeID.HasValue)
                {
                    return new List<ActionPlanRangeDetail>();
                }
                actionplan = from r in dc.ActionPlanRangeDetails where r.ActionPlanRangeID == ActionPlanRangeID select r;
                return actionplan.ToList();
            }
        }
        public List<Doctor> Doctors(int UserID)
        {
            using (GarratixObjectContext dc = new GarratixObjectContext(ConnectionString))
            {

                // Doctors attached to darokhanes the user marked as favorite.
                var DarokhanTables = ( from d in dc.DarokhaneDoctors
                                       join fd in dc.FavoriteDarokhanes.Where(fd => fd.UserID == UserID) on d.DarokhaneID equals fd.DarokhaneID
                                       select new { d.DoctorID });

                // Action plans with EntityID 1 store a DarokhaneID in EntityObjectID, so their
                // darokhane's doctors are included.
                var DrDarokhan = (from d in dc.DarokhaneDoctors
                                  join p in dc.ActionPlans.Where(p => p.NemaiandeID == UserID && p.EntityID == 1) on d.DarokhaneID equals p.EntityObjectID
                                  select new { d.DoctorID });

                // Materializing the IDs lets the Contains below run against an in-memory list.
                List<int> darokhaneDoctors  = DarokhanTables.Union(DrDarokhan).Select(d => d.DoctorID).Distinct().ToList();

                var DrFavorite = (from d in dc.Doctors.Where(d => d.IsActive == true)
                                  join fd in dc.FavoriteDoctors.Where(fd => fd.UserID == UserID) on d.DoctorID equals fd.DoctorID
                                  select d);
                // Action plans with EntityID 2 store a DoctorID directly in EntityObjectID.
                var DrCreatedByQualitativePlanUser = (from d in dc.Doctors.Where(d => d.IsActive == true)
                                                      join p in dc.ActionPlans.Where(p => p.NemaiandeID == UserID && p.EntityID == 2) on d.DoctorID equals p.EntityObjectID
                                                      select d);

                // Every source is limited to active doctors, and Union plus Distinct drop doctors
                // reached by more than one path.
                return DrFavorite.Union(DrCreatedByQualitativePlanUser).Union(dc.Doctors.Where(d => d.IsActive == true && darokhaneDoctors.Contains(d.DoctorID))).Distinct().ToList();
            }

        }
        public List<ProductPrice> ProductPrices(int UserID)
        {

            using (var dc = new GarratixObjectContext(ConnectionString))
            {
                DateTime dt = DateTime.Now;
                PersianCalendar dtPresianCalendar = new PersianCalendar();
                // Builds year digits plus two-digit month and day, so month 3 day 7 ends in 0307
                // and the integers compare in date order.
                int date_offset = int.Parse(dtPresianCalendar.GetYear(dt).ToString() + dtPresianCalendar.GetMonth(dt).ToString("00") + dtPresianCalendar.GetDayOfMonth(dt).ToString("00"));
                // Per product and price type, prices dated after today are ignored and the newest
                // remaining one is kept; a group with only future prices contributes nothing.
                return dc.ProductPrices
                     .GroupBy(parameters => new { parameters.ProductID, parameters.ProductPriceTypeID })
                     .SelectMany(g => g.OrderByDescending(y => y.PriceDateID).Where(d => d.PriceDateID <= date_offset).Take(1)).ToList();
            }
        }  
    }
}
