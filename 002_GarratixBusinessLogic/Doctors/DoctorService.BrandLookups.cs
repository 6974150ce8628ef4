/*
 * Lookup queries over products, brands, companies and Pakhsh records that return either
 * AutoComplete pairs of ID and display text or entity lists. Each method opens its own
 * GarratixObjectContext on ConnectionString and runs one LINQ to Entities query filtered on
 * IsActive. Most methods also take an ID array from _resourceManager and keep only rows whose ID
 * is in it. Every query is materialized before the context is disposed, so callers get detached
 * objects rather than deferred queries.
 */
using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Rs;
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;

namespace Garratix.BusinessLogic.Doctors
{
    public partial class DoctorService : IDoctorService
    {
        public AutoComplete GetProductByIDFormGenerator(int productID)
        {
            var arrProduct = _resourceManager.GetResManager<ProductResource>().ProductWhereArr;
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                // Returns null when the product is inactive, its product group is inactive, or no
                // row has that ID. Value joins group name and common name, so group "G" and
                // product "N" give "G-N".
                return (from p in db.Products
                        join pg in db.ProductGroups on p.ProductGroupID equals pg.ProductGroupID
                        where p.IsActive == true && pg.IsActive == true && p.ProductID == productID
                        select new AutoComplete
                        {
                            ID = p.ProductID,
                            Value = pg.Name + "-" + p.CommonName
                        }).FirstOrDefault();
            }
        }

        /// <summary>
        /// Builds a brand list and a company list and merges them with Union. A brand matches when
        /// either its own name or its company's name contains the search text. Company rows are
        /// filtered only by IsActive and name, not by the brand array.
        /// </summary>
        public List<AutoComplete> GetAllBrandsByName(string name, string token)
        {
            var arrBrand = _resourceManager.GetResManager<BrandResource>().BrandWhereArr;
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                var temp = (from b in db.Brands
                            join c in db.Companies on b.CompanyID equals c.CompanyID
                            where b.IsActive == true && c.IsActive == true && (c.Name.Contains(name) || b.Name.Contains(name))
                                && arrBrand.Contains(b.BrandID)
                            select new AutoComplete()
                            {
                                ID = b.BrandID,
                                Value = c.Name + "-" + b.Name,
                                Type = "b"
                            }).Union(
                            from c in db.Companies
                            where c.IsActive == true && c.Name.Contains(name)
                            select new AutoComplete()
                            {
                                ID = c.CompanyID,
                                Value = c.Name,
                                Type = "c"
                            });
                var n = temp.Count();
                // ToList runs the deferred query. It must run inside the using block, because
                // enumerating after the context is disposed would fail.
                var result = new List<AutoComplete>(temp.ToList());
                return result;
            }
        }

        /// <summary>
        /// Returns only the brand half of GetAllBrandsByName, with Type left unset, so no company
        /// rows appear.
        /// </summary>
        public List<AutoComplete> GetAllBrandsByNameFormGenerator(string name, string token)
        {
            var arrBrand = _resourceManager.GetResManager<BrandResource>().BrandWhereArr;
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                var temp = (from b in db.Brands
                            join c in db.Companies on b.CompanyID equals c.CompanyID
                            where b.IsActive == true && c.IsActive == true && (c.Name.Contains(name) || b.Name.Contains(name))
                                && arrBrand.Contains(b.BrandID)
                            select new AutoComplete()
                            {
                                ID = b.BrandID,
                                Value = c.Name + "-" + b.Name
                            });
                var n = temp.Count();
                var result = new List<AutoComplete>(temp.ToList());
                return result;
            }
        }

        /// <summary>
        /// Same query as GetAllBrandsByName, except the Type codes are "bra" and "com".
        /// </summary>
        public List<AutoComplete> GetAllBrandsByNameForm(string name, string token)
        {
            var arrBrand = _resourceManager.GetResManager<BrandResource>().BrandWhereArr;
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                var temp = (from b in db.Brands
                            join c in db.Companies on b.CompanyID equals c.CompanyID
                            where b.IsActive == true && c.IsActive == true && (c.Name.Contains(name) || b.Name.Contains(name))
                                && arrBrand.Contains(b.BrandID)
                            select new AutoComplete()
                            {
                                ID = b.BrandID,
                                Value = c.Name + "-" + b.Name,
                                Type = "bra"
                            }).Union(
                            from c in db.Companies
                            where c.IsActive == true && c.Name.Contains(name)
                            select new AutoComplete()
                            {
                                ID = c.CompanyID,
                                Value = c.Name,
                                Type = "com"
                            });

                var n = temp.Count();
                var result = new List<AutoComplete>(temp.ToList());
                return result;
            }
        }

        public List<Brand> GetAllBrand()
        {
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                // Unlike the name searches, this returns every active brand without applying the
                // resource ID array.
                return db.Brands.Where(c => c.IsActive == true).OrderBy(c => c.BrandID).ToList();
            }
        }

        public List<Brand> GetAllBrandByName(string name)
        {
            var arrBrand = _resourceManager.GetResManager<BrandResource>().BrandWhereArr;
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                // Contains(name) becomes a SQL LIKE test, and arrBrand.Contains becomes an IN list
                // over the allowed IDs.
                return db.Brands.Where(c => c.IsActive == true && arrBrand.Contains(c.BrandID) && c.Name.Contains(name)).OrderBy(c => c.BrandID).ToList();
            }
        }

        public List<Pakhsh> GetAllPakhshByNameForm(string name)
        {
            var arrPakhsh = _resourceManager.GetResManager<PakhshResource>().PakhshWhereArr;
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                return db.Pakhshes.Where(c => c.IsActive == true && arrPakhsh.Contains(c.PakhshID) && c.Name.Contains(name)).OrderBy(c => c.PakhshID).ToList();
            }
        }

        public List<Pakhsh> GetAllPakhshByIds(string pakhshIds)
        {
            // Expects a comma-separated ID list: "3,7" becomes [3, 7]. An empty entry, as in
            // "3,,7" or a trailing comma, makes Int32.Parse throw FormatException, and a null
            // argument fails at Split.
            string[] arr = pakhshIds.Split(',');
            var arrPakhsh = _resourceManager.GetResManager<PakhshResource>().PakhshWhereArr;
            int[] arrIut = new int[arr.Count()];
            for (int i = 0; i < arr.Count(); i++)
            {
                arrIut[i] = Int32.Parse(arr[i]);
            }
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                // A Pakhsh is returned only if its ID is both requested and in the allowed array,
                // and it is active. Results are sorted by name, not by ID.
                return db.Pakhshes.Where(c => arrIut.Contains(c.PakhshID) && arrPakhsh.Contains(c.PakhshID) && c.IsActive == true).OrderBy(c => c.Name).ToList();

            }
        }

        public List<Brand> GetAllBrandsFromCompany()
        {
            var arrBrand = _resourceManager.GetResManager<BrandResource>().BrandWhereArr;
            var arrCompany = _resourceManager.GetResManager<CompanyResource>().CompanyWhereArr;
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                // The join drops brands whose company is missing or inactive. A brand is kept only
                // when its own ID and its company's ID each appear in their allowed arrays. Only
                // the Brand entity is selected.
                var brands = (from b in db.Brands
                              join c in db.Companies on b.CompanyID equals c.CompanyID
                              where b.IsActive == true && c.IsActive == true
                                  && arrBrand.Contains(b.BrandID) && arrCompany.Contains(c.CompanyID)
                              select b).ToList();
                return brands;
            }
        }
    }
}
