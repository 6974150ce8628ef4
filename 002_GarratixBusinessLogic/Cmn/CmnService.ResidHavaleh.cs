/*
 * Reads product prices, products, locations and stock figures, and creates receipt and transfer
 * records through stored procedures. Each method opens its own GarratixObjectContext on
 * ConnectionString, runs one query or procedure, and disposes the context before it returns, so
 * the methods share no state and can be called in any order. Only GetProductPriceByID eager-loads
 * a related entity. The creating methods pass the current user's ID from GarratixContext.Current
 * and return the ID that the procedure writes to an output parameter. Four of them call the same
 * SP_MW_Havaleh_Ins procedure and differ only in two fixed integer arguments.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.ServiceModel;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic;
using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Foroshes;
using System.Data.SqlClient;
using Dapper;
using System.Data.Entity;
using System.Data.Objects;
using Garratix.BusinessLogic.Tours;
using System.Globalization;

namespace Garratix.BusinessLogic.Cmn
{
    public partial class CmnService : ICmnService
    {
        #region Fields


        #endregion

  
        public List<ProductPrice> GetProductPriceByID(int ProductID)
        {

            // Returns every price row for the product, across all price types and all dates.
            // NpProductPriceType is loaded in the same query because the context is disposed
            // before the caller uses the result.
            using (GarratixObjectContext objContext = new GarratixObjectContext(ConnectionString))
            {
                var query = from p in objContext.ProductPrices.Include("NpProductPriceType") where p.ProductID == ProductID select p;
                return query.ToList();
            }
        }

        public List<ProductPrice> GetAllProductPrices()
        {

            using (GarratixObjectContext objContext = new GarratixObjectContext(ConnectionString))
            {
                DateTime dt = DateTime.Now;
                PersianCalendar pc = new PersianCalendar();
                // Builds today's Persian calendar date as a yyyyMMdd integer. For example, year
                // 1402, month 7 and day 5 give "1402"+"07"+"05" = 14020705. Padding month and day
                // to two digits keeps numeric order equal to date order, and the filter below
                // depends on PriceDateID using the same form.
                int date_offset = int.Parse(pc.GetYear(dt).ToString() + (pc.GetMonth(dt)).ToString("00") + pc.GetDayOfMonth(dt).ToString("00"));
                // For each (ProductID, ProductPriceTypeID) pair, keeps only the row with the
                // highest PriceDateID that is not after today. A pair whose prices are all dated
                // in the future yields no row at all.
                var query =
                    from p in objContext.ProductPrices
                    group p by new { p.ProductID, p.ProductPriceTypeID } into g
                    from g1 in g
                    .OrderByDescending(x => x.PriceDateID)
                    .Where(x => x.PriceDateID <= date_offset)
                    .Take(1)
                    select g1;

                return query.ToList();
            }
        }

        public List<ForoshDaily> GetAllMojoodiForInvoice()
        {
            using (GarratixObjectContext objContext = new GarratixObjectContext(ConnectionString))
            {
                // Returns every ForoshDailies row with no filter.
                var query = from p in objContext.ForoshDailies
                            select p;
                return query.ToList();
            }
        }

        public List<PubProductPrice> GetPubProductPriceByID(int PubProductID)
        {
            using (GarratixObjectContext objContext = new GarratixObjectContext(ConnectionString))
            {
                // Filters by ID only. Unlike the product lookups below, this result can be empty.
                var query = from p in objContext.PubProductPrices where p.PubProductID == PubProductID select p; return query.ToList();
            }
        }

        public Product GetAllProductByID(int ProductID)
        {
            using (GarratixObjectContext objContext = new GarratixObjectContext(ConnectionString))
            {
                var query = from p in objContext.Products where p.ProductID == ProductID
                            select p;
                // SingleOrDefault returns null when no product matches and throws if more than one
                // row has the ID.
                return query.SingleOrDefault();
            }
        }
        public PubProduct GetPubProductByID(int PubProductID)
        {
            using (GarratixObjectContext objContext = new GarratixObjectContext(ConnectionString))
            {
                // Inactive products are filtered out, so this returns null for them.
                // GetAllPubProductByID returns them regardless of IsActive.
                var query = from pp in objContext.PubProducts where pp.PubProductID == PubProductID && pp.IsActive == true
                            select pp;
                return query.SingleOrDefault();
            }
        }
        public PubProduct GetAllPubProductByID(int PubProductID)
        {
            using (GarratixObjectContext objContext = new GarratixObjectContext(ConnectionString))
            {
                var query = from pp in objContext.PubProducts
                            where pp.PubProductID == PubProductID
                            select pp;
                return query.SingleOrDefault();
            }
        }
        public Location GetLocationByID_Resource(int LocationID)
        {
            using (GarratixObjectContext objContext = new GarratixObjectContext(ConnectionString))
            {
                var query = from l in objContext.Locations where l.LocationID == LocationID
                            select l;
                return query.SingleOrDefault();
            }
        }
        public Location GetParentlocationForOstan(int ParentID)
        {
            using (GarratixObjectContext objContext = new GarratixObjectContext(ConnectionString))
            {
                // ParentID is matched against LocationID, so this returns the location whose own
                // ID is ParentID. It is the same query as GetLocationByID_Resource.
                var query = from l in objContext.Locations where l.LocationID == ParentID
                            select l;
                return query.SingleOrDefault();
            }
        }

        public List<Kardex_Hamkaran> GetKardex_Hamkaran()
        {
            return null;
        }
        public int CreateResid(int AnbarID, int PakhshMarkazID, int PakhshID, int TarikhFormID, string kardexSatrDetailsStr)
        {
            using (GarratixObjectContext objContext = new GarratixObjectContext(ConnectionString))
            {
                ObjectParameter KardexOutID = new ObjectParameter("KardexOutID", typeof(Int32));

                // The procedure receives the current user's ID and the detail string as given. It
                // fills KardexOutID, which is read below as the new record's ID.
                var query = objContext.SP_MW_Resid_Ins(AnbarID, PakhshMarkazID, PakhshID, TarikhFormID, GarratixContext.Current.User.UserID, kardexSatrDetailsStr, KardexOutID);

                return Convert.ToInt32(KardexOutID.Value);
            }
        }

        public int CreateResidBack(int AnbarID, int PakhshMarkazID, int PakhshID, int TarikhFormID, string kardexSatrDetailsStr)
        {
            using (GarratixObjectContext objContext = new GarratixObjectContext(ConnectionString))
            {
                ObjectParameter ShomarehFormID = new ObjectParameter("ShomarehFormID", typeof(Int32));

                // Same pattern as CreateResid, but the procedure returns the new ID through
                // ShomarehFormID.
                var result = objContext.SP_MW_Resid_Back_Ins(AnbarID, PakhshMarkazID, PakhshID, TarikhFormID, GarratixContext.Current.User.UserID, kardexSatrDetailsStr, ShomarehFormID);

                return Convert.ToInt32(ShomarehFormID.Value);
            }
        }

        public int? GetMojodiCanBack(int AnbarGhesmatID, int TarikhFormID, int PupProductID)
        {
            using (GarratixObjectContext objContext =
                new GarratixObjectContext(ConnectionString))
            {
                // Calls the scalar SQL function ufn_Get_Mojodi_Resid_Back with the three IDs
                // concatenated into the SQL text. A scalar select returns one row, which satisfies
                // Single().
                var result = objContext.ExecuteStoreQuery<int?>
                    (
                    "select dbo.ufn_Get_Mojodi_Resid_Back(" + 
                    AnbarGhesmatID.ToString() + "," + 
                    TarikhFormID.ToString() + "," + 
                    PupProductID.ToString() +
                    " )").Single();
                // A NULL from the function becomes 0, so this method never returns null despite
                // its int? return type.
                return result.GetValueOrDefault();
            }
        }

        public int GetMojodiCanBackInNemaideHaval(int TourID, int SubTourTypeID, int PupProductID, int UserID)
        {
            using (GarratixObjectContext objContext =
               new GarratixObjectContext(ConnectionString))
            {
                IQueryable<TourUserPubProduct> query;
                // When TourID and SubTourTypeID are both -1, tour and sub-tour are ignored and
                // Take(1) keeps an arbitrary matching row, since there is no ordering. Otherwise
                // both must match. In either case, rows whose PubVisitMojodiNum is null or zero
                // are excluded.
                if (TourID == -1 && SubTourTypeID == -1)
                    query = objContext.TourUserPubProducts.Where(m => m.PubProductID == PupProductID && m.UserID == UserID && m.PubVisitMojodiNum != null && m.PubVisitMojodiNum != 0).Take(1);
                else
                    query = objContext.TourUserPubProducts.Where(m => m.TourID == TourID && (m.SubTourTypeID == SubTourTypeID) && m.PubProductID == PupProductID && m.UserID == UserID && m.PubVisitMojodiNum != null && m.PubVisitMojodiNum != 0);

                // Count runs as its own query before the fetch. A missing or zero balance
                // therefore returns 0.
                if (query.Count() == 0)
                    return 0;

                // Count was above zero and the filter excludes null, so the row and its value
                // exist here. In the tour-specific branch, more than one matching row makes
                // SingleOrDefault throw; the -1 branch is capped at one row by Take(1).
                return query.SingleOrDefault().PubVisitMojodiNum.Value;
            }
        }

        public List<AnbarGhesmatPubProduct> GetAnbarGhesmatByAnbarPubProductID(int PupProductID, int AnbarID)
        {
            using (GarratixObjectContext objContext = new GarratixObjectContext(ConnectionString))
            {
                // Returns the product's AnbarGhesmatPubProduct rows, keeping only those whose
                // AnbarGhesmat belongs to the given AnbarID.
                var query = from agh in objContext.AnbarGhesmatPubProducts
                            join a in objContext.AnbarGhesmats
                                on agh.AnbarGhesmatID equals a.AnbarGhesmatID
                            where (a.AnbarID == AnbarID && agh.PubProductID == PupProductID)
                            select agh;

                return query.ToList();
            }
        }

        public int Createhavaleh(int AnbarID, int PakhshMarkazID, int PakhshID, int TarikhFormID, int TourID, int? SubTourTypeID, int TahvilGirandeID, string kardexSatrDetailsStr)
        {
            using (GarratixObjectContext objContext = new GarratixObjectContext(ConnectionString))
            {
                ObjectParameter KardexOutID = new ObjectParameter("KardexOutID", typeof(Int32));

                // The two literals before kardexSatrDetailsStr are the only difference between the
                // four Havaleh methods: 3,2 here, 4,1 in CreatehavalehNemaindeBack, 7,1 in
                // CreateHavalehOutTourBack and 6,2 in CreatehavalehOutTour. SubTourTypeID is
                // nullable only in this method.
                var query = objContext.SP_MW_Havaleh_Ins
                    (AnbarID, PakhshMarkazID, PakhshID, TarikhFormID, TahvilGirandeID, TourID, SubTourTypeID, GarratixContext.Current.User.UserID, 3, 2, kardexSatrDetailsStr, KardexOutID);

                return Convert.ToInt32(KardexOutID.Value);
            }
        }

        public int CreatehavalehNemaindeBack(int AnbarID, int PakhshMarkazID, int PakhshID, int TarikhFormID, int TourID, int SubTourTypeID, int TahvilGirandeID, string kardexSatrDetailsStr)
        {
            using (GarratixObjectContext objContext = new GarratixObjectContext(ConnectionString))
            {
                ObjectParameter KardexOutID = new ObjectParameter("KardexOutID", typeof(Int32));

                // Same call as Createhavaleh with 4 and 1 as the fixed arguments. The new ID again
                // comes back through KardexOutID.
                var query = objContext.SP_MW_Havaleh_Ins(AnbarID, PakhshMarkazID, PakhshID, TarikhFormID, TahvilGirandeID, TourID, SubTourTypeID, GarratixContext.Current.User.UserID, 4, 1, kardexSatrDetailsStr, KardexOutID);

                return Convert.ToInt32(KardexOutID.Value);
            }
        }

        public int CreateHavalehOutTourBack(int AnbarID, int PakhshMarkazID, int PakhshID, int TarikhFormID, int TourID, int SubTourTypeID, int TahvilGirandeID, string kardexSatrDetailsStr)
        {
            using (GarratixObjectContext objContext = new GarratixObjectContext(ConnectionString))
            {
                ObjectParameter KardexOutID = new ObjectParameter("KardexOutID", typeof(Int32));

                // Same call with 7 and 1 as the fixed arguments.
                var query = objContext.SP_MW_Havaleh_Ins(AnbarID, PakhshMarkazID, PakhshID, TarikhFormID, TahvilGirandeID, TourID, SubTourTypeID, GarratixContext.Current.User.UserID, 7, 1, kardexSatrDetailsStr, KardexOutID);

                return Convert.ToInt32(KardexOutID.Value);
            }
        }


        public int CreatehavalehOutTour(int AnbarID, int PakhshMarkazID, int PakhshID, int TarikhFormID, int TourID, int SubTourTypeID, int TahvilGirandeID, string kardexSatrDetailsStr)
        {
            using (GarratixObjectContext objContext = new GarratixObjectContext(ConnectionString))
            {
                ObjectParameter KardexOutID = new ObjectParameter("KardexOutID", typeof(Int32));

                // Same call with 6 and 2 as the fixed arguments. It differs from
                // CreateHavalehOutTourBack only in these two values.
                var query = objContext.SP_MW_Havaleh_Ins(AnbarID, PakhshMarkazID, PakhshID, TarikhFormID, TahvilGirandeID, TourID, SubTourTypeID, GarratixContext.Current.User.UserID, 6, 2, kardexSatrDetailsStr, KardexOutID);

                return Convert.ToInt32(KardexOutID.Value);
            }
        }
    }

}
