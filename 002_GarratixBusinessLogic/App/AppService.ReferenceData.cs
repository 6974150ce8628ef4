/*
 * Read-only lookups of reference data (doctor product grades, grades, products, skills,
 * definitions, call types, departments, brands, users and user types) for the partial AppService.
 * Each method opens its own GarratixObjectContext on ConnectionString, runs one query and
 * materializes it with ToList or ToArray before the context is disposed. Most user-scoped lists
 * first take an array of allowed IDs from the resource manager for the caller, and the query keeps
 * only rows whose key is in that array.
 */
using System.Collections.Generic;
using System.Linq;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Profile;
using Garratix.BusinessLogic.Rs;

namespace Garratix.BusinessLogic.App
{
    public partial class AppService : IAppService
    {
        /// <summary>
        /// Keeps a grade row only if its product is in the caller's allowed product array and its
        /// doctor is either a favorite of the caller or has an action plan owned by the caller
        /// (NemaiandeID) with EntityID 2; both conditions must hold.
        /// </summary>
        public List<DoctorProductGrade> DoctorProductGrades(int UserID)
        {
            using (GarratixObjectContext db = new GarratixObjectContext(ConnectionString))
            {
                int[] arr = _resourceManager.GetResManager<ProductResource>(UserID).ProductWhereArr;

                IQueryable<DoctorProductGrade> query =
                    db.DoctorProductGrades.Where(
                        dpa =>
                            (db.FavoriteDoctors.Any(fd => fd.UserID == UserID && fd.DoctorID == dpa.DoctorID) ||
                             db.ActionPlans.Any(
                                 p => p.NemaiandeID == UserID && p.EntityObjectID == (int?) dpa.DoctorID &&
                                      p.EntityID == (int?) 2)) && arr.Contains(dpa.ProductID.Value));

                // ToList runs the query inside the using block; returning the IQueryable instead
                // would leave it bound to a disposed context.
                return query.ToList();
            }
        }

        public List<Grade> Grades()
        {
            using (GarratixObjectContext db = new GarratixObjectContext(ConnectionString))
            {
                return db.Grades.ToList();
            }
        }

        public List<Product> Products(int UserID)
        {
            using (GarratixObjectContext db = new GarratixObjectContext(ConnectionString))
            {
                int[] arr = _resourceManager.GetResManager<ProductResource>(UserID).ProductWhereArr;

                IQueryable<Product> query = db.Products.Where(p => arr.Contains(p.ProductID));

                return query.ToList();
            }
        }

        public List<ProductGrade> ProductGrades(int UserID)
        {
            using (GarratixObjectContext db = new GarratixObjectContext(ConnectionString))
            {
                return db.ProductGrades.ToList();
            }
        }

        public List<Skill> Skills(int UserID)
        {
            using (GarratixObjectContext db = new GarratixObjectContext(ConnectionString))
            {
                int[] arr = _resourceManager.GetResManager<SkillResource>(UserID).SkillWhereArr;

                IQueryable<Skill> query = db.Skills.Where(p => arr.Contains(p.SkillID));

                return query.ToList();
            }
        }

        public List<Definition> Definitions()
        {
            using (GarratixObjectContext db = new GarratixObjectContext(ConnectionString))
            {
                // Only active definitions are returned here.
                IQueryable<Definition> query = db.Definitions.Where(d => d.IsActive);

                return query.ToList();
            }
        }

        public List<Definition> VisitPriorities()
        {
            using (GarratixObjectContext db = new GarratixObjectContext(ConnectionString))
            {
                // Matches on a path substring and does not check IsActive, so inactive priority
                // definitions are included, unlike Definitions().
                IQueryable<Definition> query = db.Definitions.Where(d => d.Path.Contains(@"Dfn\VisitImportance\"));

                return query.ToList();
            }
        }

        public List<CallType> CallTypes()
        {
            using (GarratixObjectContext db = new GarratixObjectContext(ConnectionString))
            {
                return db.CallTypes.ToList();
            }
        }

        public List<Department> Departments(int UserID)
        {
            using (GarratixObjectContext db = new GarratixObjectContext(ConnectionString))
            {
                int[] arr = _resourceManager.GetResManager<DepartmentResource>(UserID).DepartmentWhereArr;

                IQueryable<Department> query =
                    db.Departments.Where(
                        b =>
                            arr.Contains(b.DepartmentID) &&
                            arr.Contains(b.DepartmentID));

                return query.ToList();
            }
        }

        public List<Brand> Brands(int UserID)
        {
            using (GarratixObjectContext db = new GarratixObjectContext(ConnectionString))
            {
                int[] arr = _resourceManager.GetResManager<BrandResource>(UserID).BrandWhereArr;

                IQueryable<Brand> query = db.Brands.Where(b => arr.Contains(b.BrandID));

                return query.ToList();
            }
        }

        public List<User> Users(int UserID)
        {
            using (GarratixObjectContext db = new GarratixObjectContext(ConnectionString))
            {
                int[] arr = _resourceManager.GetResManager<UserResource>(UserID).UserWhereArr;

                // A user passes either by being active and in the allowed array, or by being
                // linked to the caller in UserDoubleVisits; the second branch ignores both
                // IsActive and the array.
                IQueryable<User> query =
                    db.Users.Where(
                        u =>
                            (arr.Contains(u.UserID) && u.IsActive)
                            || db.UserDoubleVisits.Any(udv => udv.UserID == UserID && udv.UserDoubleVisitID == u.UserID));
                return query.ToList();
            }
        }

        public int[] UserIDs(int UserID)
        {
            using (GarratixObjectContext db = new GarratixObjectContext(ConnectionString))
            {
                // Maps the caller's UserWhere into three cases: "1=1" becomes null (no
                // restriction), "1=0" becomes "0" (nothing allowed), and anything else yields the
                // comma-separated UserWhereIn text.
                string userWhere =
                    db.UserRes.Where(userRes => userRes.UserID == UserID)
                        .Select(userRes => userRes.UserWhere == "1=1" ? null : userRes.UserWhere == "1=0" ? "0" : userRes.UserWhereIn)
                        .FirstOrDefault();

                // Null or empty means every user ID; this also applies when the caller has no
                // UserRes row, since FirstOrDefault then yields null.
                if (string.IsNullOrEmpty(userWhere))
                    return db.Users.Select(u => u.UserID).ToArray();

                // The "0" marker from the projection means no users are visible.
                if (userWhere == "0")
                    return new int[] {};

                // For example " 3, 7,,12 " becomes [3, 7, 12]; entries are trimmed and empty ones
                // skipped, but int.Parse throws FormatException on any non-numeric entry.
                return
                    userWhere.Split(',')
                        .Select(s => s.Trim())
                        .Where(s => (!string.IsNullOrEmpty(s)))
                        .Select(int.Parse)
                        .ToArray();
            }
        }

        public List<UserType> UserTypes()
        {
            using (GarratixObjectContext db = new GarratixObjectContext(ConnectionString))
            {
                // The identity Select returns every user type unfiltered.
                IQueryable<UserType> query = db.UserTypes.Select(d => d);

                return query.ToList();
            }
        }
    }
}
