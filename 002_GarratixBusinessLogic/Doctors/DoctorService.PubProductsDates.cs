/*
 * Reads products, product groups, pub products, their types and Shamsi calendar dates from the
 * database. Each database call opens its own GarratixObjectContext on ConnectionString and
 * materializes results with ToList, FirstOrDefault or Single before the context is disposed. Most
 * list lookups also intersect rows with an ID array from _resourceManager (the WhereArr
 * properties), so rows missing from that array are dropped even when they match. Date conversion
 * is left to SQL scalar functions, and GetAllYearShamsiDates keeps the current year's dates in
 * _cacheManager when CacheEnabled.
 */
using Garratix.BusinessLogic.Caching;
using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Rs;
using Garratix.Common;
using Dapper;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace Garratix.BusinessLogic.Doctors
{
    public partial class DoctorService : IDoctorService
    {
        public List<ProductGroup> GetAllProductsGroupByIds(string productsGroupIds)
        {
           // The comma list is turned into ints by int.Parse, which tolerates surrounding spaces
           // ("3, 5" works) but throws FormatException on an empty entry, so "3,,5", a trailing
           // comma or an empty input string fails before any query runs.
           var arrProductGroup =  productsGroupIds.Split(',');
           var   arrRes = _resourceManager.GetResManager<ProductGroupResource>("").ProductGroupWhereArr;
           int[] arr = new int[arrProductGroup.Count()];
            for (int i = 0; i < arrProductGroup.Count() ; i++)
            {
                arr[i] = int.Parse(arrProductGroup[i]);
            }

            using (var db = new GarratixObjectContext(this.ConnectionString))
            {
                // Both Contains calls become IN filters, so the result is the intersection of
                // requested and resource-listed IDs: requesting "1,2,3" with a resource array of
                // {2,3,4} returns at most groups 2 and 3, and only if active; no ordering is
                // applied.
                var Query = db.ProductGroups.Where(c => arr.Contains(c.ProductGroupID) && arrRes.Contains(c.ProductGroupID) &&  c.IsActive == true);
                return Query.ToList();
            }
        }

        /// <summary>
        /// Same parse-and-intersect pattern as GetAllProductsGroupByIds, but over Products, using
        /// ProductWhereArr, and sorted by Name.
        /// </summary>
        public List<Product> GetAllProductsByIds(string ProductIds)
        {
            var arrProduct = ProductIds.Split(',');
            var arrP = _resourceManager.GetResManager<ProductResource>("").ProductWhereArr;
            int[] arr = new int[arrProduct.Count()];
            for (int i = 0; i < arrProduct.Count(); i++)
            {
                arr[i] = int.Parse(arrProduct[i]);
            }

            using (var db = new GarratixObjectContext(this.ConnectionString))
            {
                var Query = db.Products.Where(c => arr.Contains(c.ProductID) && arrP.Contains(c.ProductID) && c.IsActive == true).OrderBy(c => c.Name);
                return Query.ToList();
            }
        }

        /// <summary>
        /// Returns null when no active row has this ID; unlike the list lookups, no resource ID
        /// array is applied.
        /// </summary>
        public PubProduct GetPubProductById(int? pubProductId)
        {
            using (var db = new GarratixObjectContext(this.ConnectionString))
            {
                var Query =
                    db.PubProducts
                        .Where(p => p.PubProductID == pubProductId && p.IsActive == true);

                var p1 = Query.FirstOrDefault();
                return p1;
            }
        }

        public List<PubProduct> GetAllPupProductsByName(string name)
        {
            var arrPub = _resourceManager.GetResManager<PubProductResource>("").PubProductWhereArr;
            using (var db = new GarratixObjectContext(this.ConnectionString))
            {
                // Name.Contains becomes a substring match in SQL, and results are also limited to
                // IDs in PubProductWhereArr and ordered by name.
                var Query =
                    db.PubProducts
                         .Where(c => c.IsActive == true
                         && c.Name.Contains(name)
                         && arrPub.Contains(c.PubProductID)
                         ).OrderBy(c => c.Name);
                var list = Query.ToList();
                return list;
            }
        }
        public List<PubProduct> GetAllPupProductsByName_Report(string name)
        {
            var arrPub = _resourceManager.GetResManager<PubProductResource>("").PubProductWhereArr;
            using (var db = new GarratixObjectContext(this.ConnectionString))
            {
                // Inner join on type, so a pub product whose type row is missing is excluded; the
                // name may match either the product or its type, but only the product entity is
                // returned and the type's IsActive is not checked.
                var Query = db.PubProducts.Join(db.PubProductTypes,
                    c => c.PubProductTypeID,
                    t => t.PubProductTypeID,
                    (c, t) => new { c, t }
                    ).Where(c => c.c.IsActive == true
                    && (c.c.Name.Contains(name) || c.t.Name.Contains(name))
                    && arrPub.Contains(c.c.PubProductID)
                    ).OrderBy(c => c.c.Name).Select(c => c.c);

                var list = Query.ToList();
                return list;
            }
        }
        public List<PubProductType> GetAllPubProductsGroupByName(string name)
        {
            var arrPub = _resourceManager.GetResManager<PubProductTypeResource>("").PubProductTypeWhereArr;
            using (var db = new GarratixObjectContext(this.ConnectionString))
            {
                // Filters types by substring, active flag and PubProductTypeWhereArr, ordered by
                // name.
                var Query =
                    db.PubProductTypes
                        .Where(c => c.IsActive == true
                            && c.Name.Contains(name) && arrPub.Contains(c.PubProductTypeID)
                        ).OrderBy(c => c.Name);
                var list = Query.ToList();
                return list;
            }
        }

        public List<AutoComplete> GetAllPubProductTPubproductByName(string name)
        {
            var arrP = _resourceManager.GetResManager<PubProductResource>("").PubProductWhereArr;
            var arrPt = _resourceManager.GetResManager<PubProductTypeResource>("").PubProductTypeWhereArr;
            using (var db = new GarratixObjectContext(this.ConnectionString))
            {
                // Products and types are merged into one AutoComplete list, with Type "p" or "t"
                // marking the source table; Union drops a row only when ID, Value and Type all
                // match, so a product and a type sharing an ID and name both remain.
                var Query = (from p in db.PubProducts
                             where p.IsActive == true && p.Name.Contains(name) && arrP.Contains(p.PubProductID)
                             select new AutoComplete { ID = p.PubProductID, Value = p.Name, Type = "p" }).Union(
                             from c in db.PubProductTypes
                             where c.IsActive == true && c.Name.Contains(name) && arrPt.Contains(c.PubProductTypeID)
                             select new AutoComplete { ID = c.PubProductTypeID, Value = c.Name, Type = "t" });
                // ToList runs the combined query while the context is still open; the outer List
                // copy just wraps that result.
                var list = new List<AutoComplete>(Query.ToList());
                return list;
            }
        }


        public List<AutoComplete> GetAllFullNamePubProductByName(string name)
        {
            var Parr = _resourceManager.GetResManager<PubProductResource>("").PubProductWhereArr;
            var Ptarr = _resourceManager.GetResManager<PubProductTypeResource>("").PubProductTypeWhereArr;
            using (var db = new GarratixObjectContext(this.ConnectionString))
            {
                // Only the product is checked against its resource array and active flag; the
                // joined type supplies PubProductTypeFullText so Value reads as "<type full
                // text>-<product name>".
                var Query = from p in db.PubProducts
                            join pg in db.PubProductTypes
                            on p.PubProductTypeID equals pg.PubProductTypeID

                            where p.IsActive == true
                            && p.Name.Contains(name)
                            && Parr.Contains(p.PubProductID)
                            select new AutoComplete
                            {
                                ID = p.PubProductID,
                                Value = pg.PubProductTypeFullText + "-" + p.Name,
                                Type = "p"
                            };
                var list = new List<AutoComplete>(Query.ToList());
                return list;
            }
        }

        /// <summary>
        /// Returns the single active product with an active type, labelled "&lt;type
        /// name&gt;-&lt;product name&gt;", or null when none matches; Type is left unset and no
        /// resource ID filter is applied in the query.
        /// </summary>
        public AutoComplete GetPubProductByIDFormGenerator(int pubproductID)
        {
            var Parr = _resourceManager.GetResManager<PubProductResource>("").PubProductWhereArr;
            using (var db = new GarratixObjectContext(this.ConnectionString))
            {
                var Query = from p in db.PubProducts
                            join pg in db.PubProductTypes
                            on p.PubProductTypeID equals pg.PubProductTypeID

                            where p.IsActive == true
                            && pg.IsActive == true
                            && p.PubProductID == pubproductID
                            select new AutoComplete
                            {
                                ID = p.PubProductID,
                                Value = pg.Name + "-" + p.Name,
                            };
                return Query.FirstOrDefault();
            }
        }



        /// <summary>
        /// Unlike the other lookups, the caller's token is passed to GetResManager, so the resource
        /// array used for filtering may vary per token.
        /// </summary>
        public List<PubProduct> GetAllPubProducts(string token)
        {
            var arrPub = _resourceManager.GetResManager<PubProductResource>(token).PubProductWhereArr;
            using (var db = new GarratixObjectContext(this.ConnectionString))
            {
                var Query =
                    db.PubProducts
                        .Where(pg =>
                            pg.IsActive == true
                            && arrPub.Contains(pg.PubProductID)
                            );

                var list = Query.ToList();
                return list;
            }
        }
        /// <summary>
        /// Returns every pub product row, inactive ones included, with no resource filtering,
        /// ordered by name.
        /// </summary>
        public List<PubProduct> GetAllPubProducts_Resource()
        {
            using (var db = new GarratixObjectContext(this.ConnectionString))
            {
                var Query =
                    db.PubProducts.OrderBy(pg => pg.Name);
                var list = Query.ToList();

                return list;
            }
        }

        public List<PubProduct> GetAllPubProductsByIds(string pubProductds)
        {
            var arrProductType = pubProductds.Split(',');
            // Parse-and-intersect as in GetAllProductsByIds, calling GetResManager with no token
            // argument.
            var arrPub = _resourceManager.GetResManager<PubProductResource>().PubProductWhereArr;
            int[] arr = new int[arrProductType.Count()];
            for (int i = 0; i < arrProductType.Count(); i++)
            {
                arr[i] = int.Parse(arrProductType[i]);
            }

            using (var db = new GarratixObjectContext(this.ConnectionString))
            {
                var Query = db.PubProducts.Where(c => arr.Contains(c.PubProductID) && arrPub.Contains(c.PubProductID) && c.IsActive == true).OrderBy(c => c.Name);
                return Query.ToList();
            }
        }

        public List<PubProduct> GetAllPubProductsByTypeId(int pubProductTypeID)
        {
            using (var db = new GarratixObjectContext(this.ConnectionString))
            {
                // No active flag or resource array filter: every pub product of the type is
                // returned.
                var Query = db.PubProducts.Where(c => c.PubProductTypeID == pubProductTypeID);
                return Query.ToList();
            }
        }

        public List<ChildPubProductType> GetChildPubProductByPubProductTypeId(int PubProductTypeID)
        {
            using (var db = new GarratixObjectContext(this.ConnectionString))
            {
                // The stored procedure result is materialized here because the context is disposed
                // when the using block ends.
                var Query = db.SP_MW_GetChildPubProductTypePubProduct(PubProductTypeID).ToList();
                return Query;
            }
        }

        #region Getting

        public List<Date> GetAllYearShamsiDates()
        {
            List<Date> listOfDate;
            string cacheEntryName = CURRYEARDATES_ALL;
            int currYearNo;



            // The cache is read before CacheEnabled is checked, but a cached value is used only
            // when caching is enabled; otherwise the database is always queried.
            object listOfDates = _cacheManager.Get(cacheEntryName);    //get value from cache if exists
            if (CacheEnabled && listOfDates != null)
            {
                listOfDate = (List<Date>)listOfDates;
            }
            else
            {
                // The year is taken as the first four characters of the server's Shamsi date
                // string; this opens a separate context through GetCurrShamsiDate before the one
                // below.
                currYearNo = int.Parse(GetCurrShamsiDate().Substring(0, 4));

                using (var db = new GarratixObjectContext(this.ConnectionString))
                {
                    var Query = db.Dates.Where(d => d.PYear == currYearNo);

                    var Query1 = Query
                        .OrderByDescending(d => d.DateID);
                    // Dates of that year come back newest first by DateID.
                    listOfDate = Query1.AsQueryable().ToList();

                    if (CacheEnabled)
                    {
                        // The cache key is the fixed CURRYEARDATES_ALL, so the stored list is
                        // returned as is on later calls until the cache manager drops it, without
                        // rechecking the year.
                        _cacheManager.Add(cacheEntryName, listOfDate);
                    }
                }
            }

            return listOfDate;
        }

        public string GetCurrShamsiDate()
        {
            using (var db = new GarratixObjectContext(this.ConnectionString))
            {
                // GetDate() is evaluated on the database server, so the date follows the server
                // clock; Single throws if the function yields no row or more than one.
                string shamsiDate = db.ExecuteStoreQuery<string>("select dbo.ufn_GetShamsiDate(GetDate())").Single().ToString();
                return shamsiDate;
            }
        }

        public Date GetPFullShamsiDate(int dataID)
        {
            using (var db = new GarratixObjectContext(this.ConnectionString))
            {
                var Query =
                    db.Dates.Where(d => d.DateID == dataID);
                return Query.FirstOrDefault();
            }
        }

        public int GetCurrShamsiDateID()
        {
            using (var db = new GarratixObjectContext(this.ConnectionString))
            {
                // Same server-clock behaviour as GetCurrShamsiDate, returning the date's ID
                // instead of its text.
                int currShamsiDateId = db.ExecuteStoreQuery<int>("select dbo.ufn_GetShamsiDateID(GetDate())").Single();
                return currShamsiDateId;
            }
        }

        public DateTime GetEFullDate(int dataID)
        {
            using (var db = new GarratixObjectContext(this.ConnectionString))
            {
                // The {0} placeholder is sent as a parameter; when no row comes back
                // FirstOrDefault gives default(DateTime), i.e. DateTime.MinValue.
                var e = Convert.ToDateTime(db.ExecuteStoreQuery<DateTime>
                                               ("SELECT dbo.ufn_GetEfullDate({0})",
                                               dataID).FirstOrDefault());
                return e;
            }
        }

        public int? GetShamsiDateID(string date)
        {
            // Null or empty input short-circuits to null without touching the database.
            if (date == null || date == "")
            {
                return null;
            }
            else
            {
                // Slashes are inserted at positions 4 and 7 unless the string is already ten
                // characters with slashes there: "12345678" becomes "1234/5678" then "1234/56/78".
                // Input shorter than four characters makes Insert throw
                // ArgumentOutOfRangeException outside the try below.
                if (!(date.Length == 10 && date.Substring(4, 1) == "/") || date.Substring(7, 1) != "/")
                {
                    date = date.Insert(4, "/");
                    date = date.Insert(7, "/");
                }
                using (var db = new GarratixObjectContext(this.ConnectionString))
                {
                    try
                    {
                        // FirstOrDefault yields 0, not null, when the function returns no row.
                        var Query = (db.ExecuteStoreQuery<int>("select dbo.ufn_GetDateID({0})", date).FirstOrDefault());
                        return Query;
                    }
                    catch (Exception ex)
                    {
                        // Any database or conversion error is replaced by this generic exception,
                        // so callers see only this message.
                        throw new Exception("Input date is invalid ()");
                    }
                }
            }
        }
        #endregion
    }
}
