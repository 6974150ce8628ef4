using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Profile;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Garratix.BusinessLogic.Hospitals
{
    public partial class HospitalService : IHospitalService
    {
        public List<Hospital> GetAllHospitalByIds_Tab(string hospitalIds)
        {
            string[] idStrs = hospitalIds.Split(',');
            int[] arrhospitalIds = new int[idStrs.Length];
            for (int i = 0; i < idStrs.Length; i++)
            {
                // Each item is parsed with Convert.ToInt32, so an empty input or an item like ""
                // in "1,,2" throws FormatException. A null input throws before any query runs.
                // Contains becomes an SQL IN list, so "3,7" matches hospitals 3 and 7.
                arrhospitalIds[i] = Convert.ToInt32(idStrs[i]);
            }
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                var query = context.Hospitals.Where(h => arrhospitalIds.Contains(h.HospitalID));
                return query.ToList();
            }
        }

        /// <summary>
        /// GetAllHospitalFavUser کاربران فعال علاقمند
        /// </summary>
        /// <param name="hospitalId">HospitalID</param>
        public List<User> GetAllHospitalFavUser(int hospitalId)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // Only active users are returned, one entry per matching FavoriteHospitals row,
                // ordered by DisplayName.
                var users = from t in context.FavoriteHospitals
                            join u in context.Users on t.UserID equals u.UserID
                            where t.HospitalID == hospitalId && u.IsActive == true
                            orderby u.DisplayName
                            select u;
                return users.ToList();
            }
        }
    }
}
