/*
 * Returns doctor times for the user's favorite or action-planned doctors, plus the doctors of the
 * user's favorite or action-planned darokhanes.
 */
using Garratix.BusinessLogic.Data;
using Garratix.Common;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Garratix.BusinessLogic.Security;
using System.Dynamic;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Darokhanes;

namespace Garratix.BusinessLogic.App
{
    public partial class AppService : IAppService
    {
        public List<DoctorTime> DoctorTimes(int UserID)
        {
            using (GarratixObjectContext db = new GarratixObjectContext(ConnectionString))
            {
                // The doctor IDs are loaded into a list first so the second query can test them
                // with Contains, which Entity Framework sends as an IN list. An empty list adds no
                // matches.
                List<int> darokhaneDoctors = db.DarokhaneDoctors.Where(d => db.FavoriteDarokhanes.Any(fd => fd.UserID == UserID && fd.DarokhaneID == d.DarokhaneID) || db.ActionPlans.Any(p => p.NemaiandeID == UserID && p.EntityObjectID == d.DarokhaneID && p.EntityID == 1)).Select(d => d.DoctorID).ToList();

                // ToList runs inside the using block because the context is disposed when the
                // block exits.
                return db.DoctorTimes.Where(dt => db.FavoriteDoctors.Any(fd => fd.UserID == UserID && fd.DoctorID == dt.DoctorID) || db.ActionPlans.Any(p => p.NemaiandeID == UserID && p.EntityObjectID == dt.DoctorID && p.EntityID == 2) || darokhaneDoctors.Contains(dt.DoctorID)).ToList();
            }
        }
    }
}
