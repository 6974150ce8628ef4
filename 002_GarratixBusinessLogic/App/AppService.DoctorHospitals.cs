/*
 * Returns the hospital links of every doctor the user favorited or planned with EntityID 2, plus
 * doctors of any darokhane the user favorited or planned with EntityID 1.
 */
using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Doctors;
using System.Collections.Generic;
using System.Linq;

namespace Garratix.BusinessLogic.App
{
    public partial class AppService : IAppService
    {
        #region Methods       

        public List<DoctorHospital> DoctorHospitals(int UserID)
        {
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                // Darokhane doctor IDs are loaded into memory first, so the final query can test
                // them with Contains; duplicates do no harm.
                var darokhaneDoctors = db.DarokhaneDoctors.Where(d => db.FavoriteDarokhanes.Any(fd => fd.UserID == UserID && fd.DarokhaneID == d.DarokhaneID) || db.ActionPlans.Any(p => p.NemaiandeID == UserID && p.EntityObjectID == d.DarokhaneID && p.EntityID == 1)).Select(d => d.DoctorID).ToList();

                // ToList runs the query before the context is disposed.
                return db.DoctorHospitals.Where(dh => db.FavoriteDoctors.Any(fd => fd.UserID == UserID && fd.DoctorID == dh.DoctorID) || db.ActionPlans.Any(p => p.NemaiandeID == UserID && p.EntityObjectID == dh.DoctorID && p.EntityID == 2) || darokhaneDoctors.Contains(dh.DoctorID)).ToList();
            }
        }

        #endregion
    }
}
