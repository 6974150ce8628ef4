/*
 * Reads and records doctor product adoptions, and looks up brands, for DoctorService. Each method
 * opens its own GarratixObjectContext and runs its query to a list or single result before the
 * context is disposed. The adoption read is limited to the user resolved from the token. Most
 * brand lookups keep only active rows, and some also keep only IDs in the brand resource's
 * BrandWhereArr.
 */
using System.Collections.Generic;
using System.Linq;
using Garratix.BusinessLogic.Data;
using System;
using Garratix.BusinessLogic.Rs;

namespace Garratix.BusinessLogic.Doctors {
    public partial class DoctorService : IDoctorService {

        #region DoctorProductAdoption

        public List<DoctorProductAdoption> GetLastDoctorProductAdoptionsForDoctor(string token, string doctorIds) {
            int UserID = GarratixContext.Current.GetUser(token).UserID;
            // doctorIds is a comma-separated list, and each part goes through Convert.ToInt32. A
            // non-numeric part throws. An empty string yields one empty part and also throws.
            var arrDoctorIds = new int[doctorIds.Split(',').Length];
            for (int i = 0; i < doctorIds.Split(',').Length; i++) {
                arrDoctorIds[i] = Convert.ToInt32(doctorIds.Split(',')[i]);
            }
            using (var context = new GarratixObjectContext(ConnectionString)) {
                // For each doctor, product and user, only the highest DoctorProductAdoptionID is
                // kept. For example, rows 5 and 9 for doctor 3 and product 7 reduce to 9.
                var lst1 = context.DoctorProductAdoptions.Where(dpa => arrDoctorIds.Contains(dpa.DoctorID) && dpa.UserID == UserID)
                    .GroupBy(p => new { p.DoctorID, p.ProductID, p.UserID })
                    .Select(p => new { p.Key.DoctorID, p.Key.ProductID, p.Key.UserID, DoctorProductAdoptionID = p.Max(p1 => p1.DoctorProductAdoptionID) });
                var lst1_1 = context.DoctorProductAdoptions.Select(dpa => dpa);

                // Joins back on all four key values to recover the full rows for the kept IDs,
                // since the grouped projection holds only keys.
                var lst2 = lst1_1.Join(lst1, a => new { a.DoctorID, a.ProductID, a.UserID, a.DoctorProductAdoptionID }, q1 => new { q1.DoctorID, q1.ProductID, q1.UserID, q1.DoctorProductAdoptionID }, (a, q1) => a);
                // ToList runs the query while the context is still open.
                var lst = lst2.Distinct().ToList();

                return lst;
            }
        }

        public void CreateDoctorProductAdoptions(int doctorId,
            string doctorProductAdoptionStr,
            int nemaiandeId,
            string visitDate) {
            using (var context = new GarratixObjectContext(ConnectionString)) {
                // The stored procedure does the insert or update. The user ID comes from
                // GarratixContext.Current.User, not from a token.
                context.SP_MW_DoctorProductAdoption_InsUp(doctorId,
                    doctorProductAdoptionStr, nemaiandeId,
                    visitDate, GarratixContext.Current.User.UserID);
            }
        }

        #endregion
        #region Brand
        /// <summary>
        /// Returns null when no active brand has this ID.
        /// </summary>
        public Brand GetBrandById(int? brandId) {
            using (var context = new GarratixObjectContext(ConnectionString)) {
                var lst = context.Brands.Where(p => p.BrandID == brandId && p.IsActive == true);
                var result = lst.FirstOrDefault();
                return result;
            }
        }
        /// <summary>
        /// Same lookup without the IsActive filter, so inactive brands are returned too.
        /// </summary>
        public Brand GetAllBrandById(int? brandId) {
            using (var context = new GarratixObjectContext(ConnectionString)) {
                var lst = context.Brands.Where(p => p.BrandID == brandId);
                var result = lst.FirstOrDefault();
                return result;
            }
        }
        public List<Brand> GetAllBrandsByIds(string brandsIds) {
            // The result is the intersection of the requested IDs and BrandWhereArr. With input
            // "1,2,3" and an array of {2,3,4}, only active brands 2 and 3 come back. Int32.Parse
            // throws on a non-numeric part.
            int[] arrBrand = this._resourceManager.GetResManager<BrandResource>().BrandWhereArr;
            var inputArr = brandsIds.Split(',').ToArray();
            var arrnum = new int[inputArr.Count()];
            for (var i = 0; i < inputArr.Count(); i++) {
                arrnum[i] = Int32.Parse(inputArr[i]);
            }
            using (var context = new GarratixObjectContext(ConnectionString)) {
                var obj = context.Brands.Where(p => arrnum.Contains(p.BrandID) && p.IsActive == true && arrBrand.Contains(p.BrandID));
                var lst = obj.ToList();
                return lst;
            }
        }

        /// <summary>
        /// Returns null unless the brand and its company are both active and the brand is in
        /// BrandWhereArr. Value has the form "CompanyName-BrandName".
        /// </summary>
        public AutoComplete GetBrandByIDFormGenerator(int brandId) {
            int[] arrBrand = this._resourceManager.GetResManager<BrandResource>().BrandWhereArr;

            using (var context = new GarratixObjectContext(ConnectionString)) {
                return context.Brands.Join(context.Companies, b => b.CompanyID, c => c.CompanyID, (b, c) => new { b, c })
                .Where(h => h.b.IsActive == true && h.c.IsActive == true && h.b.BrandID == brandId && arrBrand.Contains(h.b.BrandID))
                .Select(h => new AutoComplete { ID = h.b.BrandID, Value = h.c.Name + "-" + h.b.Name }).FirstOrDefault();
            }
        }

        /// <summary>
        /// Keeps a brand only when both it and its company are active.
        /// </summary>
        public List<Brand> GetBrandByCompanyID(int CompanyID) {
            using (var context = new GarratixObjectContext(ConnectionString)) {
                var obj = context.Brands.Join(context.Companies, b => b.CompanyID, c => c.CompanyID, (b, c) => new { b, c })
                    .Where(h => h.b.IsActive == true && h.c.IsActive == true && h.c.CompanyID == CompanyID)
                    .Select(h => h.b);
                var lst = obj.ToList();
                return lst;
            }
        }
        /// <summary>
        /// No active filters here. The inner join still drops brands whose CompanyID has no
        /// matching company.
        /// </summary>
        public List<Brand> GetAllBrandByCompanyID(int CompanyID) {
            using (var context = new GarratixObjectContext(ConnectionString)) {
                var obj = context.Brands.Join(context.Companies, b => b.CompanyID, c => c.CompanyID, (b, c) => new { b, c })
                    .Where(h => h.c.CompanyID == CompanyID)
                    .Select(h => h.b);
                var lst = obj.ToList();
                return lst;
            }
        }

        #endregion
    }
}
