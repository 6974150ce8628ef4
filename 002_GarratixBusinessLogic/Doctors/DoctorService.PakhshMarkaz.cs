/*
 * Reads PakhshMarkaz, Pakhsh and ProductGroup rows for lookups and autocomplete lists. Each method
 * opens its own GarratixObjectContext on ConnectionString and materializes results with ToList or
 * FirstOrDefault before the using block disposes it. Most PakhshMarkaz and ProductGroup queries
 * first fetch an allowed-ID array from _resourceManager and keep only rows whose ID is in it;
 * GetPakhshMarkazById, GetProductGroupById and GetAllProductGroups_Resource skip that filter. The
 * autocomplete methods join each PakhshMarkaz to its Pakhsh and build one display string from both
 * names, while the remaining methods hand the work to stored procedures.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Garratix.BusinessLogic.Data;
using System.Runtime.CompilerServices;
using Garratix.BusinessLogic.Rs;

namespace Garratix.BusinessLogic.Doctors
{
    public partial class DoctorService : IDoctorService
    {
        #region using in references
        #region common


        /// <summary>
        /// Gets PakhshMarkaz Entity By Id By Prefix Text.
        /// </summary>
        public AutoComplete GetPakhshMarkazByIDFormGenerator(int pakhshMarkazId)
        {
            // The allowed-ID array is a local int array; the query tests membership with Contains,
            // which the LINQ provider turns into a set test in the database query.
            var PakhshMarkazWhereArr = _resourceManager.GetResManager<PakhshMarkazResource>("").PakhshMarkazWhereArr;

            using (var db = new GarratixObjectContext(ConnectionString))
            {
                IQueryable<AutoComplete> result;
                // A row must pass all of these: the center and its parent Pakhsh are active, and
                // the ID is both allowed and equal to pakhshMarkazId. An inactive, disallowed or
                // unknown ID therefore yields an empty result.
                result = (from pm in db.PakhshMarkazs
                          join p in db.Pakhshes
                          on pm.PakhshID equals p.PakhshID
                          where (pm.IsActive == true && p.IsActive == true
                         && (PakhshMarkazWhereArr.Contains(pm.PakhshMarkazID) && pm.PakhshMarkazID == pakhshMarkazId))
                          select new AutoComplete()
                          {
                              ID = pm.PakhshMarkazID,
                              Value = ("پخش " + p.Name) + "-" + "مرکز " + pm.MarkazName,
                          });
                // FirstOrDefault returns null when the filters exclude the ID, so callers must
                // handle a null AutoComplete.
                var a = result.FirstOrDefault();
               
                return a;
            }
        }

        /// <summary>
        /// Gets PakhshMarkaz Entities By Name.
        /// </summary>
        public List<AutoComplete> GetAllPakhshMarkazByNameFormGenerator(string name)
        {
            var PakhshMarkazWhereArr = _resourceManager.GetResManager<PakhshMarkazResource>("").PakhshMarkazWhereArr;

            using (var db = new GarratixObjectContext(ConnectionString))
            {
                IQueryable<AutoComplete> result;
                // A center matches when the search text occurs in either its Pakhsh's name or its
                // own MarkazName. It must also pass the same active and allowed-ID checks as the
                // single-ID lookup.
                result = (from pm in db.PakhshMarkazs
                          join p in db.Pakhshes
                          on pm.PakhshID equals p.PakhshID
                          where (pm.IsActive == true && p.IsActive == true
                         && ((p.Name.Contains(name) || (pm.MarkazName).Contains(name)) && PakhshMarkazWhereArr.Contains(pm.PakhshMarkazID)))
                          select new AutoComplete()
                          {
                              ID = pm.PakhshMarkazID,
                              Value = "پخش " + p.Name + "-" + "مرکز " + pm.MarkazName,
                          });
                // ToList runs the query while the context is still open; returning the unexecuted
                // IQueryable would fail once the context is disposed.
                var _obj = new List<AutoComplete>(result.ToList());
                return _obj;
            }
        }

        /// <summary>
        /// Gets PakhshMarkaz Entities By Name.
        /// </summary>
        public List<AutoComplete> GetAllPakhshMarkazByNameForm(string name)
        {
            var PakhshMarkazWhereArr = _resourceManager.GetResManager<PakhshMarkazResource>("").PakhshMarkazWhereArr;

            using (var db = new GarratixObjectContext(ConnectionString))
            {
                IQueryable<AutoComplete> result;
                // The first half matches centers as in GetAllPakhshMarkazByNameFormGenerator and
                // tags them "pam". It is unioned with active Pakhsh rows whose own name matches,
                // tagged "pak", and that second half is not limited by the allowed-ID array. The
                // Type tag keeps a center and a Pakhsh with the same numeric ID apart, and Union
                // drops rows identical in ID, Value and Type. Searching "North" with Pakhsh
                // "North" and its center "Main" returns both a "pam" row and a "pak" row.
                result = (from pm in db.PakhshMarkazs
                          join p in db.Pakhshes
                          on pm.PakhshID equals p.PakhshID
                          where (pm.IsActive == true && p.IsActive == true
                         && ((p.Name.Contains(name) || (pm.MarkazName).Contains(name)) && PakhshMarkazWhereArr.Contains(pm.PakhshMarkazID)))
                          select new AutoComplete()
                          {
                              ID = pm.PakhshMarkazID,
                              Value = "پخش " + p.Name + "-" + "مرکز " + pm.MarkazName,
                              Type="pam"
                          }).Union(db.Pakhshes.Where(p => p.IsActive == true && p.Name.Contains(name)).Select(p => new AutoComplete()
                              {
                                  ID = p.PakhshID,
                                  Value = "پخش " + p.Name,
                                  Type = "pak"
                              }));
                var _obj = new List<AutoComplete>(result.ToList());
                return _obj;
            }
        }

        /// <summary>
        /// Gets PakhshMarkaz Entities By PakhshId.
        /// </summary>
        public List<PakhshMarkaz> GetPakhshMarkazByPakhsID(int pakhshId)
        {
            int[] arrPakhshMarkaz = _resourceManager.GetResManager<PakhshMarkazResource>().PakhshMarkazWhereArr;
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                IOrderedQueryable<PakhshMarkaz> result;
                // Unlike the name lookups, this query has no IsActive test, so inactive centers of
                // the Pakhsh are returned too. Results are ordered by MarkazName.
                result = from p in db.PakhshMarkazs
                         where ((p.PakhshID == pakhshId) && (arrPakhshMarkaz.Contains(p.PakhshMarkazID)))
                         orderby
                             p.MarkazName
                         select p;

                return result.ToList();

            }
        }

        /// <summary>
        /// Gets PakhshMarkaz Entities By Name.
        /// </summary>
        public List<PakhshMarkaz> GetPakhshMarkazByNames(string name)
        {
            int[] arrPakhshMarkaz = _resourceManager.GetResManager<PakhshMarkazResource>().PakhshMarkazWhereArr;
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                IQueryable<PakhshMarkaz> result;
                // Only MarkazName is searched here, not the parent Pakhsh name, and the result has
                // no ordering.
                result = from p in db.PakhshMarkazs
                         where p.IsActive == true && p.MarkazName.Contains(name) && arrPakhshMarkaz.Contains(p.PakhshMarkazID)
                        select p;
                return result.ToList();
            }
        }

        /// <summary>
        /// Gets PakhshMarkaz Entities By PakhshMarkazIds.
        /// </summary>
        public List<PakhshMarkaz> GetPakhshMarkazByIds(string pakhshMarkazIds)
        {
            // The input is a comma-separated ID list. For "3,5,8", arr becomes {3,5,8}. int.Parse
            // throws on any piece that is not a number, such as the empty piece in "3,,5". A null
            // string fails at Split.
            string[] arrStringPakhshMarkaz = pakhshMarkazIds.Split(',');
            int[] arrPakhshMarkaz = _resourceManager.GetResManager<PakhshMarkazResource>().PakhshMarkazWhereArr;
            int[] arr = new int[arrStringPakhshMarkaz.Count()];
            for (int i = 0; i < arrStringPakhshMarkaz.Count(); i++)
            {
                arr[i] = int.Parse(arrStringPakhshMarkaz[i]);
            }
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                IOrderedQueryable<PakhshMarkaz> result;
                // The result is the intersection of the requested IDs with the allowed IDs,
                // limited to active centers and ordered by MarkazName. A repeated requested ID
                // returns its row once, because the IDs are only used in a membership test.
                result = from c in db.PakhshMarkazs
                         where (arr.Contains(c.PakhshMarkazID) && arrPakhshMarkaz.Contains(c.PakhshMarkazID)) && c.IsActive == true
                         orderby
                             c.MarkazName
                         select c;

                return result.ToList();

            }
        }

        /// <summary>
        /// Gets PakhshMarkaz Entity By Id.
        /// </summary>
        public PakhshMarkaz GetPakhshMarkazById(int pakhshMarkazId)
        {
            // No allowed-ID or IsActive filter is applied; the method returns null when the ID
            // does not exist.
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                IQueryable<PakhshMarkaz> result;
                result = from f in db.PakhshMarkazs
                         where f.PakhshMarkazID == pakhshMarkazId
                         select f;
                return result.FirstOrDefault();
            }
        }


        #region py ProductGroup
        /// <summary>
        /// Gets ProductGroup Entities allowed for the user of the token.
        /// </summary>
        public List<ProductGroup> GetAllProductGroups(string token)
        {
            // Unlike the other resource calls in this class, this one passes the caller's token to
            // GetResManager. Groups are returned in TreeCode order.
            int[] arrProductGroupWhere = _resourceManager.GetResManager<ProductGroupResource>(token).ProductGroupWhereArr;
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                IOrderedQueryable<ProductGroup> result;
                result = from pg in db.ProductGroups
                         where (arrProductGroupWhere.Contains(pg.ProductGroupID))
                         orderby pg.TreeCode
                         select pg;
                List<ProductGroup> _obj = new List<ProductGroup>(result.ToList());
                return _obj;
            }
        }

        /// <summary>
        /// Returns every ProductGroup, with no allowed-ID or IsActive filter, ordered by TreeCode.
        /// </summary>
        public List<ProductGroup> GetAllProductGroups_Resource()
        {

            using (var db = new GarratixObjectContext(ConnectionString))
            {
                IOrderedQueryable<ProductGroup> result;
                result = from pg in db.ProductGroups
                         orderby pg.TreeCode
                         select pg;
                List<ProductGroup> _obj = new List<ProductGroup>(result.ToList());
                return _obj;
            }
        }
        public List<GetAllTreeCodeTypeOrder> GetAllProductGroups_order(string token)
        {
            // The user ID taken from the token goes to the stored procedure with the fixed second
            // argument 2. GetAllProductGroups_order_Form is identical except that it passes 7.
            int UserID = GarratixContext.Current.GetUser(token).UserID;
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                var result = db.SP_MW_GetAllTreeCodeTypeOrder(UserID, 2);
                List<GetAllTreeCodeTypeOrder> _obj = new List<GetAllTreeCodeTypeOrder>(result.ToList());
                return _obj;
            }
        }

        public List<GetAllTreeCodeTypeOrder> GetAllProductGroups_order_Form(string token)
        {
            int UserID = GarratixContext.Current.GetUser(token).UserID;
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                // The only difference from GetAllProductGroups_order is the second argument, 7
                // instead of 2.
                var result = db.SP_MW_GetAllTreeCodeTypeOrder(UserID, 7);
                List<GetAllTreeCodeTypeOrder> _obj = new List<GetAllTreeCodeTypeOrder>(result.ToList());
                return _obj;
            }
        }

        /// <summary>
        /// Gets ProductGroup Entity By Id.
        /// </summary>
        public ProductGroup GetProductGroupById(int productGroupId)
        {
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                IQueryable<ProductGroup> result;
                result = from pg in db.ProductGroups
                         where pg.ProductGroupID == productGroupId
                         select pg;
                // Returns null when no group has this ID; there is no allowed-ID or IsActive
                // check.
                ProductGroup _obj = result.FirstOrDefault();
                return _obj;
            }
        }

        /// <summary>
        /// Gets ProductGroup Entities By Name.
        /// </summary>
        public List<ProductGroup> GetAllProductGroupsByName(string name)
        {
            int[] arrProductGroupWhere = _resourceManager.GetResManager<ProductGroupResource>("").ProductGroupWhereArr;
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                IOrderedQueryable<ProductGroup> result;
                // A group must be active, contain the search text in its Name and be in the
                // allowed-ID array. Unlike GetAllProductGroups, results are ordered by Name rather
                // than TreeCode.
                result = from c in db.ProductGroups
                         where c.IsActive == true
                         && c.Name.Contains(name) &&
                         arrProductGroupWhere.Contains(c.ProductGroupID)
                         orderby c.Name
                         select c;
                List<ProductGroup> _obj = new List<ProductGroup>(result.ToList());
                return _obj;
            }
        }

         
        /// <summary>
        /// Gets AllProducts for ProductGroup Entities By ProductGroupId.
        /// </summary>
        public List<ChildProductGroup> GetChildProductByProductGroupId(int productGroupID)
        { 
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                
                // The stored procedure result is enumerated with ToList before the context is
                // disposed, so the caller receives a filled list rather than a deferred result
                // tied to a closed connection.
                return db.SP_MW_GetChildProductGroupProduct(productGroupID).ToList();
            }
        }
        #endregion




        #endregion
        #endregion
    }
}
