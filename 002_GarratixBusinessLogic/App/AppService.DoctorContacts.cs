/*
 * Collects contact records for doctors tied to a user through the user's favourites or action
 * plans, either directly or through a linked darokhane; the first query's doctor IDs feed the
 * second query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Doctors;

namespace Garratix.BusinessLogic.App
{
    public partial class AppService : IAppService
    {
        public List<DoctorContactInfo> DoctorContactInfoes(int UserID)
        {
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                // Covers darokhanes the user favourited or has an Aftartamarkaz action plan for;
                // ToList loads the IDs into a list the next query tests with Contains.
                var darokhaneDoctors = db.DarokhaneDoctors
                    .Where(d => 
                        db.FavoriteDarokhanes.Any(fd => fd.UserID == UserID && fd.DarokhaneID == d.DarokhaneID) ||
                        db.ActionPlans.Any(p => p.NemaiandeID == UserID && p.EntityObjectID == d.DarokhaneID && p.EntityID == (int)GarratixAPlanEntityID.Aftartamarkaz))
                    .Select(d => d.DoctorID)
                    .ToList();

                // Each contact row appears at most once, even when several conditions match it,
                // because the filter only tests rows.
                var doctors = db.DoctorContactInfoes
                    .Where(dci => 
                        db.FavoriteDoctors.Any(fd => fd.UserID == UserID && fd.DoctorID == dci.DoctorID) ||
                        db.ActionPlans.Any(p => p.NemaiandeID == UserID && p.EntityObjectID == dci.DoctorID && p.EntityID == (int)GarratixAPlanEntityID.PezeshkMotekhasese) ||
                        darokhaneDoctors.Contains(dci.DoctorID))
                    .ToList();

                // ToList has already loaded the rows, so they stay usable after the context is
                // disposed.
                return doctors;
            }
        }
    }
}
