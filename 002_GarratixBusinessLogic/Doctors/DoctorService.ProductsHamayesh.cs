/*
 * Provides the data access behind the service for Hamayesh records, links between doctors and
 * Hamayesh or Darokhane, cached lookup lists, and product and product-group searches. Every method
 * opens its own GarratixObjectContext on ConnectionString and disposes it before returning, so
 * every query is materialized with ToList or FirstOrDefault inside the using block. Creates,
 * updates and deletes go through stored procedures that also receive the current user's UserID
 * from GarratixContext.Current. Most product and product-group queries are limited to the ID
 * arrays that _resourceManager returns, and three lookup lists are kept in _cacheManager when
 * CacheEnabled is set.
 */
namespace Garratix.BusinessLogic.Doctors
{
    using Garratix.BusinessLogic.Data;
    using Garratix.BusinessLogic.Rs;
    using Garratix.BusinessLogic.Cmn;
    using Garratix.Common;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    //=========================================================
    public partial class DoctorService : IDoctorService
    {
        //======================================================
        /*DoctorHamayesh*/
        public List<DoctorHamayesh> GetAllHamayeshsForDoctor(string doctorIds)
        {
            // The array is sized from the number of comma-separated pieces, so "4,7,9" gives three
            // slots.
            var arrDoctorIds = new int[doctorIds.Split(',').Length];

            for (var i = 0; i < arrDoctorIds.Length; i++)
            {
                // Each pass splits the string again and converts piece i; an empty or non-numeric
                // piece such as the middle one in "4,,9" makes Convert.ToInt32 throw before any
                // query runs.
                arrDoctorIds[i] = Convert.ToInt32(doctorIds.Split(',')[i]);
            }
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // The join to Doctors keeps only link rows whose doctor row exists, and Contains
                // on the local array becomes an IN list in the generated SQL.
                var q = from dh in context.DoctorHamayeshs
                        join da in context.Doctors
                             on dh.DoctorId equals da.DoctorID
                        where arrDoctorIds.Contains(da.DoctorID)
                        select dh;

                // Materializing here is needed because a deferred query could not run once the
                // using block disposes the context.
                var qData = q.ToList();

                return qData;
            }
        }
        //======================================================
        /*Hamayesh*/
        public List<Hamayesh> GetAllHamayeshs()
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // Only active rows are returned, sorted by Name.
                var q = from h in context.Hamayeshes
                        where h.IsActive == true
                        orderby h.Name
                        select h;

                var qData = q.ToList();

                return qData;
            }
        }
        //-----------
        public List<Hamayesh> GetAllHamayeshsByName(string name)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // Contains becomes a substring match in SQL, and there is no IsActive filter here,
                // so inactive rows also match.
                var q = from h in context.Hamayeshes
                        where h.Name.Contains(name)
                        orderby h.Name
                        select h;

                var qData = q.ToList();

                return qData;
            }
        }
        public Hamayesh GetHamayeshById(int hamayeshId)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var q = from h in context.Hamayeshes
                        where h.HamayeshID == hamayeshId
                        orderby h.Name
                        select h;

                // Returns null when no row has that ID.
                var qData = q.FirstOrDefault();

                return qData;
            }
        }
        //-----------
        public int CreateHamayesh(string Name, bool IsActive, int? StartDateID, int? EndDateID, string HamayeshDesc)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // This output parameter is filled by the stored procedure with the new row's ID,
                // which is read once the call has finished.
                var newSubscriptionIDParam = new System.Data.Objects.ObjectParameter("HamayeshID", typeof(int));
                // Arguments are positional and follow the procedure's order, which puts IsActive
                // after HamayeshDesc and differs from this method's parameter order, so a reorder
                // here would silently swap values.
                context.SP_MW_Hamayesh_Ins(Name, StartDateID, EndDateID, HamayeshDesc, IsActive, GarratixContext.Current.User.UserID, newSubscriptionIDParam);

                return (int)newSubscriptionIDParam.Value;
            }
        }
        //----
        public void DeleteHamayesh(int HamayeshID)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                context.SP_MW_Hamayesh_Del(HamayeshID, GarratixContext.Current.User.UserID);
            }
        }
        //----
        public void UpdateHamayesh(int HamayeshID, string Name, int? StartDateID, int? EndDateID, string HamayeshDesc, bool IsActive)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // In this procedure the row ID comes last, after the current user's ID.
                context.SP_MW_Hamayesh_Up(Name, StartDateID, EndDateID, HamayeshDesc, IsActive, GarratixContext.Current.User.UserID, HamayeshID);
            }
        }
        //----
        public PagedList<Hamayesh_Search> SearchHamayeshes(string Name, int? StartDateID, int? EndDateID, string HamayeshDesc, int IsActive, int StartIndex, int RecordNum)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // The procedure writes the total number of matching rows to TotalCount, separate
                // from the page it returns.
                var retval = new System.Data.Objects.ObjectParameter("TotalCount", typeof(int));
                // ToList must run before retval.Value is read, because Entity Framework fills
                // output parameters only after the result set has been read to the end.
                var data = context.SP_MW_Hamayesh_Search(Name, StartDateID, EndDateID, HamayeshDesc, IsActive, StartIndex, RecordNum, retval).ToList();
                // The page rows, start index, page size and total are combined so that callers can
                // page without another query.
                var pagedList = new PagedList<Hamayesh_Search>(data, StartIndex, RecordNum, (int)retval.Value);
                return pagedList;
            }
        }
        public List<Hamayesh> GetAllHamayeshsByIds(string hamayeshIds)
        {
            // An empty string gives one empty piece, and int.Parse throws on it just as on any
            // other non-numeric piece.
            var hamayeshIdsSp = hamayeshIds.Split(',');

            var hamayeshIdsArray = new int[hamayeshIdsSp.Count()];

            for (var i = 0; i < hamayeshIdsSp.Count(); i++)
            {
                hamayeshIdsArray[i] = int.Parse(hamayeshIdsSp[i]);
            }

            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // IDs that do not exist or that belong to inactive rows are dropped without error,
                // so the result can be shorter than the input list.
                var q = from h in context.Hamayeshes
                        where hamayeshIdsArray.Contains(h.HamayeshID) && h.IsActive == true
                        select h;

                var qData = q.ToList();

                return qData;
            }
        }
        //======================================================
        /*ActionPlanClockSet*/
        public List<ActionPlanClockSet> GetAllActionPlanClockSets()
        {
            var key = ACTIONPLANCLOCKSET_ALL;
            // The cache is always consulted, but a hit is only used when CacheEnabled is true.
            var value = _cacheManager.Get(key);
            if (CacheEnabled && value != null)
            {
                // A hit returns the cached object itself, cast back to its list type.
                return (List<ActionPlanClockSet>)value;
            }
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var q = from actCS in context.ActionPlanClockSets
                        orderby actCS.ActionPlanClockSetID
                        select actCS;

                var qData = q.ToList();

                // After a miss the fresh list is stored under the same key, so later calls skip
                // the database while caching stays on.
                if (CacheEnabled)
                {
                    _cacheManager.Add(key, qData);
                }

                return qData;
            }
        }
        //======================================================
        /*ActionPlanType*/
        public List<ActionPlanType> GetAllActionPlanTypes()
        {
            // Follows the same cache-then-query pattern as GetAllActionPlanClockSets, under a
            // different key and ordered by PName descending.
            var key = ACTIONPLANCTYPE_ALL;
            var value = _cacheManager.Get(key);
            if (CacheEnabled && value != null)
            {
                return (List<ActionPlanType>)value;
            }
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var q = from apt in context.ActionPlanTypes
                        orderby apt.PName descending
                        select apt;

                var qData = q.ToList();

                if (CacheEnabled)
                {
                    _cacheManager.Add(key, qData);
                }

                return qData;
            }
        }
        //======================================================
        /*CallType*/
        public List<CallType> GetAllCallTypes()
        {
            // Follows the same cache-then-query pattern, keyed by CALLTYPES_ALL and ordered by
            // CallTypeID.
            var key = CALLTYPES_ALL;
            var value = _cacheManager.Get(key);
            if (CacheEnabled && value != null)
            {
                return (List<CallType>)value;
            }
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var q = from ct in context.CallTypes
                        orderby ct.CallTypeID
                        select ct;

                var qData = q.ToList();

                if (CacheEnabled)
                {
                    _cacheManager.Add(key, qData);
                }

                return qData;
            }
        }
        //======================================================
        /*DarokhaneDoctor*/
        public void DarokhaneDoctorDelIns(string darokhaneIDs, int doctorID)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // The comma-separated ID string is passed to the procedure as it is, without
                // parsing, so any handling of its format happens inside the procedure.
                context.SP_MW_DarokhaneDoctor_InsDel(GarratixContext.Current.User.UserID,doctorID, darokhaneIDs);
            }
        }

        public void DarokhaneDoctorDel(int darokhaneID, int doctorId)
        {
            int dDID = 0;
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // The link row is looked up first because the delete procedure takes the link's
                // own key and not the pair of IDs.
                var q2 = from d in context.DarokhaneDoctors
                         where d.DoctorID == doctorId && d.DarokhaneID == darokhaneID
                         select d;

                // First throws InvalidOperationException when the doctor has no link to that
                // Darokhane, and if several rows match, only the first one's key is passed on.
                var q2Data = q2.First();
                dDID = q2Data.DarokhaneDoctorID;

                context.SP_MW_DarokhaneDoctor_Del(GarratixContext.Current.User.UserID, dDID);
            }
        }

        public List<DarokhaneDoctor> GetAllDarokhaneDoctorByIds_Tab(string darokhaneIds)
        {


            // A trailing comma or a non-numeric piece makes Convert.ToInt32 throw in the loop
            // below.
            var darokhanesIds = darokhaneIds.Split(',');

            var arrdarokhanesIds = new int[darokhanesIds.Length];
            for (var i = 0; i < darokhanesIds.Length; i++)
                arrdarokhanesIds[i] = Convert.ToInt32(darokhanesIds[i]);

            using (var context = new GarratixObjectContext(ConnectionString))
            {

                // Returns links for every doctor of the listed Darokhane IDs, with no doctor
                // filter.
                var q = from d in context.DarokhaneDoctors
                        where arrdarokhanesIds.Contains(d.DarokhaneID)
                        select d;
                var qData = q.ToList();

                return qData;
            }
        }
        //======================================================
        /*Product*/
        public List<Product> GetAllProducts(string token)
        {
            // The allowed product IDs depend on the token passed to the resource manager, so
            // different tokens can see different products.
            var arr = _resourceManager.GetResManager<ProductResource>(token).ProductWhereArr;
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // Include loads NpBrand and NpProductCodes eagerly so that they can still be read
                // after the context is disposed, and products with no NpProductCodes are left out.
                var q = from p in context.Products.Include("NpBrand").Include("NpProductCodes")
                        where p.IsActive == true && arr.Contains(p.ProductID) && (p.NpProductCodes.Any())
                        orderby p.Name
                        select p;

                var qData = q.ToList();

                return qData;
            }
        }

        public List<Product> GetAllProducts_Resource()
        {
           
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // Unlike the other product queries, this one has no IsActive or resource filter,
                // so it returns every product along with its NpBrand.
                var q = from p in context.Products.Include("NpBrand") 
                        orderby p.Name
                        select p;

                var qData = q.ToList();

                return qData;
            }
        }

        public List<Product> GetAllProductsHasGrade(string token)
        {
            var arr = _resourceManager.GetResManager<ProductResource>(token).ProductWhereArr;
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // Keeps only active products flagged with HasGrade that are in the token's allowed
                // ID array.
                var q = from p in context.Products
                        where p.HasGrade == true && p.IsActive == true && arr.Contains(p.ProductID)
                        orderby p.Name
                        select p;

                var qData = q.ToList();

                return qData;
            }
        }

        public List<Product> GetAllProductsHasAdoption(string token)
        {
            // The cache key does not include the token, so while caching is on, the first list
            // stored is returned for every token.
            var key = PRODUCTSHASADOPTION_ALL;
            var value = _cacheManager.Get(key);
            if (CacheEnabled && value != null)
            {
                return (List<Product>)value;
            }
            // The allowed IDs are only resolved on a cache miss.
            var arr = _resourceManager.GetResManager<ProductResource>(token).ProductWhereArr;
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var q = from p in context.Products
                        where p.HasAdoption == true && p.IsActive == true && arr.Contains(p.ProductID)
                        orderby p.Name
                        select p;

                var qData = q.ToList();

                if (CacheEnabled)
                {
                    _cacheManager.Add(key, qData);
                }

                return qData;
            }
        }

        public Product GetProductById(int? productId)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var q = from p in context.Products
                        where p.ProductID == productId && p.IsActive == true
                        select p;

                // Returns null when the product does not exist or is inactive.
                var item = q.FirstOrDefault();

                return item;
            }
        }

        public List<AutoComplete> GetAllProductGproductByName(string name)
        {
            // Both ID arrays are fetched with an empty token, so these searches use whatever
            // restriction the resource manager gives for "".
            var Parr = _resourceManager.GetResManager<ProductResource>("").ProductWhereArr;
            var PGarr = _resourceManager.GetResManager<ProductGroupResource>("").ProductGroupWhereArr;
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // Products and product groups are merged into one AutoComplete list, and Type
                // marks each entry with "p" or "g", because a product and a group can share the
                // same numeric ID.
                var q = (from p in context.Products
                         where p.IsActive == true && p.CommonName.Contains(name) && Parr.Contains(p.ProductID)
                         select new AutoComplete()
                         {
                             ID = p.ProductID,
                             Value = p.CommonName,
                             Type = "p"
                         }).Union

                       (from pg in context.ProductGroups
                        where pg.IsActive == true && pg.Name.Contains(name) && PGarr.Contains(pg.ProductGroupID)
                        select new AutoComplete()
                        {
                            ID = pg.ProductGroupID,
                            Value = pg.Name,
                            Type = "g"
                        });

                // The materialized list is copied into a new list, which holds the same items.
                var qData = new List<AutoComplete>(q.ToList());

                return qData;
            }
        }
        public List<AutoComplete> GetAllFullNameProductByName(string name)
        {
            var Parr = _resourceManager.GetResManager<ProductResource>("").ProductWhereArr;

            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // The inner join drops any product whose ProductGroupID has no matching group row.
                var q = (from p in context.Products
                         join pg in context.ProductGroups on p.ProductGroupID equals pg.ProductGroupID

                         where p.IsActive == true && p.CommonName.Contains(name) && Parr.Contains(p.ProductID)
                         select new AutoComplete()
                         {
                             ID = p.ProductID,

                             Value = pg.ProductGroupFullText + "-" + p.CommonName,
                             Type = "p"
                         });
                // Count sends its own query to the database, separate from the ToList below.
                var x = q.Count();
                var qData = new List<AutoComplete>(q.ToList());

                return qData;
            }
        }

        public List<Product> GetAllProductsByName(string name)
        {
            var arr = _resourceManager.GetResManager<ProductResource>("").ProductWhereArr;
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // This is the same filter as the product half of the autocomplete search, but it
                // returns whole Product rows ordered by Name.
                var q = from p in context.Products
                        where p.IsActive == true && p.CommonName.Contains(name) && arr.Contains(p.ProductID)
                        orderby p.Name
                        select p;

                var qData = q.ToList();

                return qData;
            }
        }

        public List<ProductGroup> GetAllProductsGroupByName(string name)
        {
            // Group results are limited by the product-group resource array, fetched with an empty
            // token.
            var arr = _resourceManager.GetResManager<ProductGroupResource>("").ProductGroupWhereArr;
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var q = from p in context.ProductGroups
                        where p.IsActive == true && p.Name.Contains(name) && arr.Contains(p.ProductGroupID)
                        orderby p.Name
                        select p;

                var qData = q.ToList();

                return qData;
            }
        }

        //======================================================

    }
}
