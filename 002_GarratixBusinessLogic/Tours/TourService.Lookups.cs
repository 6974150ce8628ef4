using System;
using System.Collections.Generic;
using System.Linq;
using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Profile;

namespace Garratix.BusinessLogic.Tours
{
    public partial class TourService : ITourService
    {
        /// <summary>
        /// Returns the first sub tour of the tour whose SubTourTypeID equals TourTypeID, or null
        /// when there is none.
        /// </summary>
        public TourVisitSubTour GetTourVisitSubTourByTourID(int TourID, int TourTypeID)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var result = from tvs in context.TourVisitSubTours
                             where tvs.TourID == TourID && tvs.SubTourTypeID == TourTypeID
                             select tvs;
                return result.FirstOrDefault();
            }
        }

        /// <summary>
        /// Gets the sub tour types the tour has
        /// </summary>
        public List<SubTourType> GetSubTourByTourID(int tourID)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // The Any test lists each type once, even when several sub tours of the tour share
                // it.
                var query = from d in context.SubTourTypes
                            where context.TourVisitSubTours.Any(tvs => tvs.TourID == tourID && tvs.SubTourTypeID == d.SubTourTypeID)
                            orderby d.SubTourTypeID
                            select d;
                return query.ToList();
            }
        }

        /// <summary>
        /// Doctor and darokhane visits share one check. The visit kind comes only from
        /// subTourTypeId.
        /// </summary>
        public List<Tour> CheckTourForDoctorVisit(int? visitDateId, int subTourTypeId, int nemayandeId)
        {
            return CheckTourForVisit(visitDateId, subTourTypeId, nemayandeId);
        }

        public List<Tour> CheckTourForDarokhaneVisit(int? visitDateId, int subTourTypeId, int nemayandeId)
        {
            return CheckTourForVisit(visitDateId, subTourTypeId, nemayandeId);
        }

        /// <summary>
        /// The active tours on the visit date that have the sub tour type (visit kind) and a pack of the nemayande
        /// </summary>
        private List<Tour> CheckTourForVisit(int? visitDateId, int subTourTypeId, int nemayandeId)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // Both date bounds are inclusive. A null visitDateId, or a tour with a null start
                // or end, fails the test in SQL, so no tour is returned. The tour needs both a sub
                // tour of the type and a pack row of the nemayande for that type.
                var query = from t in context.Tours
                            where t.IsActive == true && t.StartDateID <= visitDateId && t.EndDateID >= visitDateId
                                  && context.TourVisitSubTours.Any(tvs => tvs.TourID == t.TourID && tvs.SubTourTypeID == subTourTypeId)
                                  && context.TourPackUsers.Any(tpu => tpu.TourID == t.TourID && tpu.SubTourTypeID == subTourTypeId && tpu.UserID == nemayandeId)
                            orderby t.Name
                            select t;
                return query.ToList();
            }
        }

        /// <summary>
        /// Gets the years the tours run in
        /// </summary>
        public List<TourDate> GetAllTourPYears()
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // Pairs each tour with every date in its range. Distinct lists a year once however
                // many tours or days cover it, and ordering runs in SQL before ToList.
                var query = (from t in context.Tours
                             from d in context.Dates
                             where d.DateID >= t.StartDateID && d.DateID <= t.EndDateID
                             select d.PYear).Distinct().OrderBy(y => y);
                return query.ToList().Select(y => new TourDate { PYear = y }).ToList();
            }
        }

        /// <summary>
        /// Gets the months (with their year) the tours run in
        /// </summary>
        public List<TourDate> GetAllTourPYearMonths()
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // Same range pairing as GetAllTourPYears, made distinct per year and month pair.
                // For example, tours covering two months of one year give two items.
                var query = (from t in context.Tours
                             from d in context.Dates
                             where d.DateID >= t.StartDateID && d.DateID <= t.EndDateID
                             select new { d.PYear, d.PMonthID }).Distinct().OrderBy(m => m.PYear).ThenBy(m => m.PMonthID);
                return query.ToList().Select(m => new TourDate { PYear = m.PYear, PMonthID = m.PMonthID }).ToList();
            }
        }

        /// <summary>
        /// Gets the products of the tours' packs that the user (token) has, with product and brand
        /// </summary>
        public List<TourVisitProduct> GetAllTourVisitProductsForTour_Tab(string tourIds, string token)
        {
            // tourIds is comma separated, e.g. "4,9". A bad item throws before any query runs.
            int[] arrTourIds = TourIdsOf(tourIds);
            User User = GarratixContext.Current.GetUser(token);
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // Keeps a product only when the user has a pack row in one of the listed tours
                // with the same TourVisitSubTourID and TourVisitPackNum. Include loads product and
                // brand now, because the context is disposed on return.
                var query = from tvp in context.TourVisitProducts.Include("NpProduct").Include("NpBrand")
                            where context.TourPackUsers.Any(tpu => tpu.UserID == User.UserID && arrTourIds.Contains(tpu.TourID)
                                                                   && tpu.TourVisitSubTourID == tvp.TourVisitSubTourID
                                                                   && tpu.TourVisitPackNum == tvp.TourVisitPackNum)
                            select tvp;
                return query.ToList();
            }
        }

        /// <summary>
        /// Has no user filter: every pub product of every sub tour of the listed tours.
        /// </summary>
        public List<TourVisitPubProduct> GetAllTourVisitPubProductsForTour_Tab(string tourIds)
        {
            int[] arrTourIds = TourIdsOf(tourIds);
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var query = from tvp in context.TourVisitPubProducts
                            where context.TourVisitSubTours.Any(tvs => tvs.TourVisitSubTourID == tvp.TourVisitSubTourID && arrTourIds.Contains(tvs.TourID))
                            select tvp;
                return query.ToList();
            }
        }

        /// <summary>
        /// Turns "1,2,3" into {1,2,3}. An empty item, as from a trailing comma in "1,2,", makes
        /// Convert.ToInt32 throw FormatException.
        /// </summary>
        private static int[] TourIdsOf(string tourIds)
        {
            string[] strTourIds = tourIds.Split(',');
            int[] arrTourIds = new int[strTourIds.Length];
            for (int i = 0; i < strTourIds.Length; i++)
            {
                arrTourIds[i] = Convert.ToInt32(strTourIds[i]);
            }
            return arrTourIds;
        }
    }
}
