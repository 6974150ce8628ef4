/*
 * Reads a user's favorite darokhanes and their addresses; each method opens its own
 * GarratixObjectContext from ConnectionString and calls ToList before disposal, so callers get
 * fully loaded lists.
 */
using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Darokhanes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Objects;
using System.Transactions;

namespace Garratix.BusinessLogic.App
{
    public partial class AppService : IAppService
    {
        public List<FavoriteDarokhane> FavoriteDarokhanes(int UserID)
        {
            using (GarratixObjectContext db = new GarratixObjectContext(ConnectionString))
            {
                ObjectSet<FavoriteDarokhane> FavoriteDarokhanes = db.FavoriteDarokhanes;
                ObjectSet<Darokhane> Darokhanes = db.Darokhanes;
                // The inner join drops favorites whose darokhane is inactive or missing, then
                // returns the favorite rows themselves.
                return FavoriteDarokhanes.Join(Darokhanes, fd => fd.DarokhaneID, d => d.DarokhaneID, (fd, d) => new { fd, d }).Where(h => h.fd.UserID == UserID && h.d.IsActive == true).Select(h => h.fd).ToList();
            }
        }

        public List<Darokhane> FavoriteDarokhaneOfUser(int UserID)
        {
            using (GarratixObjectContext db = new GarratixObjectContext(ConnectionString))
            {
                ObjectSet<FavoriteDarokhane> FavoriteDarokhanes = db.FavoriteDarokhanes;
                ObjectSet<Darokhane> Darokhanes = db.Darokhanes;
                // Same filter as FavoriteDarokhanes but projects the joined Darokhane, so both
                // return equally many items.
                return FavoriteDarokhanes.Join(Darokhanes, fd => fd.DarokhaneID, d => d.DarokhaneID, (fd, d) => new { fd, d }).Where(h => h.fd.UserID == UserID && h.d.IsActive == true).Select(h => h.d).ToList();
            }
        }

        public List<DarokhaneAddress> DarokhaneAddresses(int UserID)
        {
            using (GarratixObjectContext db = new GarratixObjectContext(ConnectionString))
            {
                // Loaded first so the next query can test membership with Contains; an ID repeats
                // when several favorite doctors share a darokhane, which Contains tolerates.
                var darokhaneDoctors = db.DarokhaneDoctors.Where(d => db.FavoriteDoctors.Any(fd => fd.UserID == UserID && fd.DoctorID == d.DoctorID)).Select(d => d.DarokhaneID).ToList();
                // An address qualifies through a favorite darokhane, this user's action plan with
                // EntityID 1 on it, or a favorite doctor's darokhane.
                return db.DarokhaneAddresses.Where(d => db.FavoriteDarokhanes.Any(fd => fd.UserID == UserID && fd.DarokhaneID == d.DarokhaneID)
                || db.ActionPlans.Any(p => p.NemaiandeID == UserID && p.EntityObjectID == (int)d.DarokhaneID && p.EntityID == 1) || darokhaneDoctors.Contains(d.DarokhaneID)).ToList();
            }
        }
    }
}
