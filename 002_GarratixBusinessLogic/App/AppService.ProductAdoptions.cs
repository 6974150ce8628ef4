/*
 * Loads user-scoped lists of Darokhane department grades, Darokhane doctor links and product
 * adoption rows. Each method opens its own GarratixObjectContext and calls ToList inside the using
 * block, so rows are materialized before the context is disposed.
 */
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Rs;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Garratix.BusinessLogic.App
{
    public partial class AppService : IAppService
    {
        public List<DarokhaneDepartmentGrade> DarokhaneDepartmentGrades(int UserID)
        {
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                var userRes = _resourceManager.GetResManager<UserResource>(UserID).UserWhereArr;
                var depRes = _resourceManager.GetResManager<DepartmentResource>(UserID).DepartmentWhereArr;

                // Active user IDs are fetched into an array first so the main query can test
                // membership with Contains; a grade whose UserID is null passes regardless.
                var activeUserIds = db.Users
                    .Where(u => u.IsActive == true && userRes.Contains(u.UserID))
                    .Select(u => u.UserID).ToArray();

                // A grade is kept when the user favorites its Darokhane or is the NemaiandeID on
                // an action plan for it with EntityID 1, and its department is among the user's
                // allowed departments.
                return db.DarokhaneDepartmentGrades
                .Where(ddg =>
                    ((db.FavoriteDarokhanes.Any(fd =>
                        fd.UserID == UserID && fd.DarokhaneID == ddg.DarokhaneID))
                    || (db.ActionPlans.Any(p =>
                        p.NemaiandeID == UserID && p.EntityID == 1 && p.EntityObjectID == ddg.DarokhaneID)))
                    && (
                        ddg.UserID == null ||
                        activeUserIds.Contains(ddg.UserID.Value)
                    )
                    && depRes.Contains((int)ddg.DepartmentID)
                )
                .ToList();
            }
        }

        public List<DarokhaneDoctor> DarokhaneDoctors(int UserID)
        {
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                // A link is kept when the user favorites either its doctor or its Darokhane.
                return db.DarokhaneDoctors
                .Where(d =>
                    (db.FavoriteDoctors.Any(fd =>
                        fd.UserID == UserID && fd.DoctorID == d.DoctorID))
                    || (db.FavoriteDarokhanes.Any(fd =>
                        fd.UserID == UserID && fd.DarokhaneID == d.DarokhaneID))


                )
                .ToList();
            }
        }
        public List<ProductAdoption> ProductAdoptions(int UserID)
        {
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                return db.ProductAdoptions.ToList();
            }
        }
        public List<DoctorProductAdoption> DoctorProductAdoptions(int UserID)
        {
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                // For each doctor and product pair, only the row with the highest
                // DoctorProductAdoptionID is kept; rows 4 and 9 for one pair yield just 9.
                return db.DoctorProductAdoptions
                .Where(a => a.UserID == UserID)
                .GroupBy(a => new { a.DoctorID, a.ProductID })
                .SelectMany(g => g.OrderByDescending(y => y.DoctorProductAdoptionID).Take(1))
                .ToList();
            }
        }
    }
}
