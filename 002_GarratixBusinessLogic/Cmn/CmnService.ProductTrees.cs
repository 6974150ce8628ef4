/*
 * Serves tree-shaped lookup lists (products, rival products, pub products, tours, pakhsh,
 * company/brand, anbar and routes) and keeps anbar-to-pub-product links up to date. Most methods
 * open their own GarratixObjectContext, make one SP_MW_ call that passes the current user's id,
 * fill a list while the context is still open, and return it. GetAnbarTree and GetTourByUserID
 * instead build LINQ queries and restrict them with id arrays read through the resource manager
 * field. GetAnbarTree builds a three-level tree from string ids prefixed "t", "a" and "g". The
 * paged search reads its total row count from an output parameter after the rows have been read.
 */
using System.Collections.Generic;
using System.Linq;
using Garratix.BusinessLogic.Caching;
using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Rs;
using Garratix.BusinessLogic.Security;
using Garratix.Common;
using System.Data.Entity;
using System.Data.Objects;
using System.Data.Objects.SqlClient;
using System.Data.SqlClient;
using System.Transactions;
using Garratix.BusinessLogic.Tours;
using System;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Doctors;
using System.ServiceModel;
using static Garratix.BusinessLogic.Rs.ResourceManager;
namespace Garratix.BusinessLogic.Cmn
{
    public partial class CmnService : ICmnService
    {

        /// <summary>
        /// Source of the id arrays (TourWhereArr, AnbarWhereArr) that limit which tours and anbars
        /// the LINQ-based methods return.
        /// </summary>
        readonly private ResourceManager _resourceManager;
        readonly private ICacheManager _cacheManager;

        public List<ProductTreeNode> GetProductTree()
        {
            using (GarratixObjectContext ctx = new GarratixObjectContext(ConnectionString))
            {

                // The nulls leave every filter unset; GetProductTreeResource makes the same call
                // with the caller's filters. ToList runs inside the using block because the
                // results must be read before the context is disposed.
                var lst = ctx.SP_MW_GetProductTree(GarratixContext.Current.User.UserID, null, null, null, null, null).ToList();
                return lst;
            }
        }

        public List<ProductTreeNode> GetProductTreeResource(string ProductName, string productCode, int PakhshID, int BrandID, int CompanyID)
        {
            using (GarratixObjectContext ctx = new GarratixObjectContext(ConnectionString))
            {

                var lst = ctx.SP_MW_GetProductTree(GarratixContext.Current.User.UserID, ProductName, productCode, PakhshID, BrandID, CompanyID).ToList();
                return lst;
            }
        }

        public List<ProductTreeNode> GetRivalProductTreeResource(string Name, int RivalBrandID, int RivalCompanyID)
        {
            using (GarratixObjectContext ctx = new GarratixObjectContext(ConnectionString))
            {

                var lst = ctx.SP_MW_GetRivalProductTree(GarratixContext.Current.User.UserID, Name, RivalBrandID, RivalCompanyID).ToList();
                return lst;
            }
        }

        public List<PubProductTreeNode> GetPubProductTreeResource(string PubProductName, string PubProductCode, int? SampleType)
        {
            using (GarratixObjectContext ctx = new GarratixObjectContext(ConnectionString))
            {
                // Unlike GetPubProductTree, this passes the caller's name, code and sample type
                // through unchanged.
                var lst = ctx.SP_MW_GetPubProductTree(GarratixContext.Current.User.UserID, PubProductName, PubProductCode, SampleType).ToList();
                return lst;
            }
        }
        public List<PubProductTreeNode> GetPubProductTree()
        {
            using (GarratixObjectContext ctx = new GarratixObjectContext(ConnectionString))
            {
                string PubProductName = "";
                string PubProductCode = "";
                // Passes an empty name and code and a null sample type.
                var lst = ctx.SP_MW_GetPubProductTree(GarratixContext.Current.User.UserID, PubProductName, PubProductCode, null).ToList();
                return lst;
            }
        }
        public List<PubProductTreeNode> GetPubProductTreeAnbarBase(int anbarID)
        {
            using (GarratixObjectContext ctx = new GarratixObjectContext(ConnectionString))
            {

                // Scoped by the current user and a single anbar id.
                var lst = ctx.SP_MW_GetPubProductTree_AnbarBase(GarratixContext.Current.User.UserID, anbarID).ToList();
                return lst;
            }
        }

        public List<PubProductTreeNode> GetPubProductTypeByAnbarGhesmatID(int AnbarGhesmatID)
        {
            using (GarratixObjectContext ctx = new GarratixObjectContext(ConnectionString))
            {

                var lst = ctx.SP_MW_GetPubProductTree_AnbarGhesmatBase(GarratixContext.Current.User.UserID, AnbarGhesmatID).ToList();
                return lst;
            }
        }

        public List<PubProductTreeNode> GetPubProductTypeByAnbarGhesmatIDForTour(int AnbarGhesmatID, int TourUserID, int? TourID, int? TourTypeID)
        {
            using (GarratixObjectContext ctx = new GarratixObjectContext(ConnectionString))
            {
                // Uses TourUserID rather than the signed-in user. The call takes TourTypeID before
                // TourID, the reverse of this method's parameter order, so keep that order if
                // either signature changes.
                var lst = ctx.SP_MW_GetPubProductTree_AnbarGhesmatBase_ForTour(TourUserID, AnbarGhesmatID, TourTypeID, TourID).ToList();
                return lst;
            }
        }

        public List<TourTreeNode> GetTourTree()
        {
            using (GarratixObjectContext ctx = new GarratixObjectContext(ConnectionString))
            {
                var lst = ctx.SP_MW_GetTourTree().ToList();
                return lst;
            }
        }

        public List<TourUserPubProduct> GetTourByUserID(int UserID)
        {

            var tourRes = _resourceManager.GetResManager<TourResource>();
            int[] arr;
            // Only tours whose TourID is in this array are returned; if the array is empty, the
            // result is empty.
            arr = tourRes.TourWhereArr;

            using (GarratixObjectContext ctx = new GarratixObjectContext(ConnectionString))
            {

                // Include("NpTour") loads the tour with each row, so the navigation is still
                // filled after the context is disposed. Contains on the local array becomes an IN
                // list in SQL.
                var lst = ctx.TourUserPubProducts.Include("NpTour")
                    .Where(t => t.UserID == UserID && arr.Contains(t.TourID)).Distinct().ToList();
                return lst;
            }
        }

        
        public List<PakhshTreeNode> GetPakhshTree()
        {
            using (GarratixObjectContext ctx = new GarratixObjectContext(ConnectionString))
            {
                var lst = ctx.SP_MW_GetPakhshTree(GarratixContext.Current.User.UserID).ToList();
                return lst;
            }
        }

        public List<CompanyBrandTreeNode> GetCompanyBrandTree(string companyName, string brandName, int isActive)
        {
            using (GarratixObjectContext ctx = new GarratixObjectContext(ConnectionString))
            {
                // The results are read with ToList on the next line, which is still inside the
                // using block.
                var lst = ctx.SP_MW_GetCompanyBrandTree_Resource(GarratixContext.Current.User.UserID, companyName, brandName, isActive);
                return lst.ToList();
            }
        }

        public List<AnbarTreeNode> GetAnbarTree()
        {
            using (GarratixObjectContext ctx = new GarratixObjectContext(ConnectionString))
            {
                var anbarTypeRes = _resourceManager.GetResManager<AnbarResource>();

                int[] arr;

                // Limits the anbar and ghesmat levels only. Type nodes are not filtered by it, so
                // an active type with no permitted anbar still appears as a childless root.
                arr = anbarTypeRes.AnbarWhereArr;

                // Each ctx set is loaded in full with ToList, so the filtering, joins and ordering
                // below run in memory. The "t" prefix keeps type ids from clashing with anbar and
                // ghesmat ids that share the same number.
                var at = from t in ctx.AnbarTypes.ToList()
                         where t.IsActive
                         orderby t.Name
                         select new AnbarTreeNode()
                         {
                             EntityID = "t" + t.AnbarTypeID.ToString(),
                             ParentID = null,
                             Text = t.Name,
                             FullText = t.Name
                         };

                // An anbar appears only if both it and its type are active and its id is in arr.
                // ParentID points at the type node, for example anbar 12 of type 3 gives EntityID
                // "a12" and ParentID "t3".
                var a = from t in ctx.Anbars.ToList()
                        join j in ctx.AnbarTypes.ToList() on t.AnbarTypeID equals j.AnbarTypeID
                        where t.IsActive
                        && j.IsActive
                        && arr.Contains(t.AnbarID)
                        orderby t.Name
                        select new AnbarTreeNode()
                        {
                            EntityID = "a" + t.AnbarID.ToString(),
                            ParentID = "t" + j.AnbarTypeID.ToString(),
                            Text = t.Name,
                            FullText = j.Name + " - " + t.Name
                        };

                // Ghesmat nodes need the ghesmat, its anbar and the anbar's type all active, plus
                // the anbar id in arr. Ghesmat 40 in anbar 12 gives EntityID "g40" with ParentID
                // "a12" and FullText "<anbar name> - <ghesmat name>".
                var g = from an in ctx.Anbars.ToList().Join(ctx.AnbarTypes.ToList(), o1 => o1.AnbarTypeID, o2 => o2.AnbarTypeID, (o1, o2) => new { a = o1, t = o2 })
                        join agh in ctx.AnbarGhesmats.ToList() on an.a.AnbarID equals agh.AnbarID
                        where agh.IsActive && an.t.IsActive && an.a.IsActive && arr.Contains(an.a.AnbarID)
                        orderby an.a.Name
                        select new AnbarTreeNode()
                        {
                            EntityID = "g" + agh.AnbarGhesmatID.ToString(),
                            ParentID = "a" + an.a.AnbarID.ToString(),
                            Text = agh.Name,
                            FullText = an.a.Name + " - " + agh.Name
                        };

                // LINQ to Objects Union yields the type nodes first, then anbars, then ghesmats,
                // each level keeping its name order. The result is one flat list that callers link
                // into a tree through ParentID.
                var m = at.Union(a).Union(g).ToList();

                return m;
            }
        }

        public List<AnbarTreeNode> GetAnbarTree_Resource(int SazmanID, int SazmanMarkazID, int AnbarTypeID, string AnbarName)
        {
            using (GarratixObjectContext ctx = new GarratixObjectContext(ConnectionString))
            {
                // The arguments are passed in a different order from this method's parameters:
                // name, type, sazman, markaz.
                var lst = ctx.SP_MW_GetAnbarTree(GarratixContext.Current.User.UserID, AnbarName, AnbarTypeID, SazmanID, SazmanMarkazID).ToList();
                return lst;
            }
        }

        public List<AnbarTreeNode> GetAnbarTreeWithChild()
        {
            using (GarratixObjectContext ctx = new GarratixObjectContext(ConnectionString))
            {
                var lst = ctx.SP_MW_GetAnbarTreeWithChild(GarratixContext.Current.User.UserID).ToList();
                return lst;
            }
        }

        public List<PubProductTreeNode> GetPubProductTreeWithChild()
        {
            using (GarratixObjectContext ctx = new GarratixObjectContext(ConnectionString))
            {
                var lst = ctx.SP_MW_GetPubProductTreeWithChild(GarratixContext.Current.User.UserID).ToList();
                return lst;
            }
        }


        public List<RouteTreeNode> GetRouteTree()
        {
            using (GarratixObjectContext ctx = new GarratixObjectContext(ConnectionString))
            {
                var m = from r in ctx.Routes
                        select new RouteTreeNode()
                        {
                            // LINQ to Entities cannot translate int.ToString, so the id goes
                            // through SqlFunctions.StringConvert. That function left-pads with
                            // spaces, which Trim removes: RouteID 42 becomes "42". Route nodes are
                            // all roots with no prefix, and rows are not filtered or ordered.
                            EntityID = SqlFunctions.StringConvert((double)r.RouteID).Trim(),
                            ParentID = null,
                            Text = r.Name,
                            FullText = r.Name
                        };

                return m.ToList();
            }
        }

        public List<VAnbarPubProduct> GetAnbarPubProduct(int AnbarTypeID, int AnbarID, int AnbarGhesmatID)
        {
            using (GarratixObjectContext ctx = new GarratixObjectContext(ConnectionString))
            {

                // Rows are selected by AnbarID.
                var lst = ctx.VAnbarPubProducts.Where(r => r.AnbarID == AnbarID).ToList();

                return lst;
            }
        }

        public List<VAnbarGhesmatPupProduct> GetAllAnbarPubProduct()
        {
            using (GarratixObjectContext ctx = new GarratixObjectContext(ConnectionString))
            {
                // Returns the whole view with no filter.
                var lst = ctx.VAnbarGhesmatPupProducts.Select(r => r).ToList();
                return lst;
            }
        }

        public List<Get_AnbarPubProduct> GetAnbarPubProductByAnbarAnbarGhesmatID(string AnbarIDs, string PubProductIDs)
        {
            using (GarratixObjectContext ctx = new GarratixObjectContext(ConnectionString))
            {
                // Both id strings go through as given; the called procedure defines their format.
                var lst = ctx.SP_MW_Get_AnbarPubProduct(AnbarIDs, PubProductIDs).ToList();
                return lst;
            }
        }

        public void DeleteAnbarPubProduct(int AnbarGhesmatID, int PubProductID)
        {
            using (GarratixObjectContext ctx = new GarratixObjectContext(ConnectionString))
            {
                // Runs as soon as it is called on the context; no SaveChanges follows.
                ctx.SP_MW_AnbarGhesmatPubProduct_Del(AnbarGhesmatID, PubProductID);
            }
        }

        public PagedList<AnbarGhesmatPubProduct_Search> GetAnbarPubProductById(string AnbarEntiryIDs, string PubProductTypeIDs, int StartIndex, int RecordNum)
        {
            // Output parameter that the search fills with the total number of matching rows, not
            // only those on the requested page.
            ObjectParameter TotalCount = new ObjectParameter("TotalCount", typeof(int));
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                // Empty strings are turned into null before the call, so "" and null reach the
                // search as the same value.
                var anbarPubProducts = context.SP_MW_AnbarGhesmatPubProduct_Search(AnbarEntiryIDs == "" ? null : AnbarEntiryIDs,
                PubProductTypeIDs == "" ? null : PubProductTypeIDs, StartIndex, RecordNum, TotalCount);

                // TotalCount.Value is read only after ToList. Entity Framework sets output
                // parameters once the result set has been fully read, so reading it before that
                // point would not give the count.
                var list = new PagedList<AnbarGhesmatPubProduct_Search>(anbarPubProducts.ToList(), StartIndex, RecordNum, (int)TotalCount.Value);
                return list;
            }
        }



        public void CreateAnbarPubProduct(string AnbarEntiryIDs, string PubProductTypeIDs)
        {
            using (GarratixObjectContext ctx = new GarratixObjectContext(ConnectionString))
            {
                // The current user's id is passed with the new links.
                ctx.SP_MW_AnbarPubProduct_Ins(AnbarEntiryIDs, PubProductTypeIDs, GarratixContext.Current.User.UserID);

            }
        }


      
    }
}
