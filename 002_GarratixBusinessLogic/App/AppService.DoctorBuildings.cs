/*
 * Fetches two user-specific lists: samples from the user's recent pharmacy visits, and
 * doctor-building links for doctors the user has favorited or has action plans for. Each method
 * opens its own context and materializes results before disposal.
 */
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Data;
using System.Collections.Generic;
using System.Linq;

namespace Garratix.BusinessLogic.App
{
    public partial class AppService : IAppService
    {
        public List<DarokhaneVisitSample> DarokhaneVisitSamples(int UserID)
        {
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                var visitIds =
                        GetAgentRecentVisitsLimited(UserID,VisitType.PharmacyVisit);

                // Only samples whose visit ID is in the returned list are kept; an empty list
                // yields an empty result.
                var query = from p in db.DarokhaneVisitSamples
                            where visitIds.Contains(p.DarokhaneVisitID)
                            select p;

                // ToList runs the query before the context is disposed.
                return query.ToList();
            }
        }
        public List<DoctorDoctorBuilding> DoctorDoctorBuildings(int UserID)
        {
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                // A link is kept when either subquery matches, so a doctor who is both favorited
                // and planned appears once per link.
                var query = from ddb in db.DoctorDoctorBuildings
                            where db.FavoriteDoctors.Any(fd => fd.UserID == UserID && fd.DoctorID == ddb.DoctorID) ||
                            db.ActionPlans.Any(p => p.NemaiandeID == UserID && p.EntityObjectID == ddb.DoctorID && p.EntityID == 2)
                            select ddb;

                return query.ToList();
            }
        }
    }
}
