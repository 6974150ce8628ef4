/*
 * Collects contact records for darokhanes tied to a user by favorites, action plans or favorite
 * doctors.
 */
using Garratix.BusinessLogic.App;
using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Darokhanes;
using System.Collections.Generic;
using System.Linq;

namespace Garratix.BusinessLogic.App
{
    public partial class AppService : IAppService
    {
        public List<DarokhaneContactInfo> DarokhaneContactInfoes(int UserID)
        {
            // Both queries call ToList so their rows load before the context is disposed.
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                // Loaded first so the second query can test membership with Contains.
                var darokhanes = db.DarokhaneDoctors.Where(d => db.FavoriteDoctors.Any(fd => fd.UserID == UserID && fd.DoctorID == d.DoctorID)).Select(d => d.DarokhaneID).ToList();
                // Action plans count only when EntityID is 1.
                var darokhaneContactInfoes = db.DarokhaneContactInfoes.Where(
                    dci =>
                        (
                            db.FavoriteDarokhanes.Any(fd => fd.UserID == UserID && fd.DarokhaneID == dci.DarokhaneID )
                            ||
                            db.ActionPlans.Any(p => p.NemaiandeID == UserID && p.EntityObjectID == dci.DarokhaneID && p.EntityID == 1)

                        )
                        ||
                        darokhanes.Contains(dci.DarokhaneID)
                    ).ToList();
                // Empty list, not null, when nothing matches.
                return darokhaneContactInfoes;
            }
        }
    }
}
