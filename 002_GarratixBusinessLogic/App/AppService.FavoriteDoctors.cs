/*
 * Reads a user's favorites through a new GarratixObjectContext per call, built from
 * ConnectionString and disposed on return, so each query is run with ToList first. Darokhanes
 * finds active darokhanes linked to the user directly or through doctors. The other two methods
 * join favorites to active doctors and return either side of the join.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Doctors;


namespace Garratix.BusinessLogic.App
{
    public partial class AppService : IAppService
    {
        //--------------------------------------------------------------------------------
        public List<Darokhanes.Darokhane> Darokhanes(int UserID)
        {
            using (GarratixObjectContext db = new GarratixObjectContext(ConnectionString))
            {
                // Collects DarokhaneIDs for doctors the user favorited or has in ActionPlans with
                // EntityID 2; a DarokhaneID can repeat, which is harmless for the Contains below.
                List<int> darokhaneDoctors = db.DarokhaneDoctors.Where(
                    d => db.FavoriteDoctors.Any(fd => fd.UserID == UserID && fd.DoctorID == d.DoctorID)
                    ||
                    db.ActionPlans.Any(p => p.NemaiandeID == UserID && p.EntityObjectID == d.DoctorID && p.EntityID == 2)
                    ).Select(d => d.DarokhaneID).ToList();

                // A darokhane qualifies only when active and matched by any of three links;
                // filtering Darokhanes itself returns each match once even if several links hold.
                var darokhanes = db.Darokhanes.Where(
                    d =>
                        d.IsActive == true &&
                        (db.FavoriteDarokhanes.Any(fd => fd.UserID == UserID && fd.DarokhaneID == d.DarokhaneID) ||
                        db.ActionPlans.Any(p => p.NemaiandeID == UserID && p.EntityObjectID == d.DarokhaneID && p.EntityID == 1) ||
                        darokhaneDoctors.Contains(d.DarokhaneID))
                    );

                // Runs the query while db is still open.
                return darokhanes.ToList();
            }
        }

        //---------------------------------------------------------------------------------------------
        public List<FavoriteDoctor> FavoriteDoctors(int UserID)
        {
            using (GarratixObjectContext db = new GarratixObjectContext(ConnectionString))
            {
                // The inner join drops favorites whose doctor row is missing or inactive.
                List<FavoriteDoctor> result = db.FavoriteDoctors.Join(db.Doctors, fd => fd.DoctorID, d => d.DoctorID,
                    (fd, d) => new { fd, d })
                  .Where(h => h.fd.UserID == UserID && h.d.IsActive == true).
                  Select(h => h.fd).
                  ToList();

                return result;
            }
        }

        //---------------------------------------------------------------------------------
        public List<Doctor> FavoriteDoctorOfUser(int UserID)
        {
            using (GarratixObjectContext db = new GarratixObjectContext(ConnectionString))
            {
                // Same filter as FavoriteDoctors, projecting the Doctor instead.
                List<Doctor> result = db.FavoriteDoctors.Join(db.Doctors, fd => fd.DoctorID, d => d.DoctorID,
                    (fd, d) => new { fd, d })
                  .Where(h => h.fd.UserID == UserID && h.d.IsActive == true).
                  Select(h => h.d).ToList();

                return result;
            }
        }
    }
}
