/*
 * Reads per-user lookup lists from the database. Each method opens its own context on
 * ConnectionString and runs its query with ToList before the context is disposed. Doctor addresses
 * are limited to doctors the user reaches through favorites, action plans or linked darokhanes.
 */
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Doctors;
using Garratix.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Garratix.BusinessLogic.App
{
    public partial class AppService : IAppService
    {
        public List<DarokhaneProductAdoption> DarokhaneProductAdoptions(int UserID)
        {
            using (var db = new Data.GarratixObjectContext(ConnectionString))
            {
                // For each DarokhaneID and ProductID pair among the user's rows, keeps only the
                // row with the highest DarokhaneProductAdoptionID; rows 4 and 9 for one pair yield
                // just 9.
                return db.DarokhaneProductAdoptions.Where(a => a.UserID == UserID).GroupBy(a => new { a.DarokhaneID, a.ProductID })
                    .SelectMany(g => g.OrderByDescending(y=>y.DarokhaneProductAdoptionID).Take(1)).ToList();
            }
        }

        public List<Cmn.DepartmentGrade> DepartmentGrades(int UserID)
        {
            using (var db = new Data.GarratixObjectContext(ConnectionString))
            {
                // Applies no filter, so every grade row comes back.
                return (from s in db.DepartmentGrades
                        select s).ToList();
            }
        }

        public List<DoctorAddress> DoctorAddresses(int UserID)
        {
            using (var db = new Data.GarratixObjectContext(ConnectionString))
            {
                // Doctor IDs of darokhanes the user favorited or holds an EntityID 1 action plan
                // on; built as a list first so the next query can test it with Contains.
                var darokhaneDoctors = db.DarokhaneDoctors.Where(d =>
                    db.FavoriteDarokhanes.Any(fd => fd.UserID == UserID && fd.DarokhaneID == d.DarokhaneID)
                        || db.ActionPlans.Any(p => p.NemaiandeID == UserID && p.EntityObjectID == d.DarokhaneID && p.EntityID == 1)
                    ).Select(d => d.DoctorID).ToList();

                // An address qualifies if its doctor is a favorite, has an EntityID 2 action plan,
                // or belongs to a darokhane found above.
                return (from s in db.DoctorAddresses
                        where db.FavoriteDoctors.Any(fd => fd.UserID == UserID && fd.DoctorID == s.DoctorID)
                                || db.ActionPlans.Any(p => p.NemaiandeID == UserID && p.EntityObjectID == s.DoctorID && p.EntityID == 2)
                                || darokhaneDoctors.Contains(s.DoctorID)
                        select s).ToList();
            }
        }
    }
}
