/*
 * Reads darokhane visits and product adoptions through GarratixObjectContext, and saves adoptions
 * through a stored procedure. Each method opens its own context and disposes it before returning.
 * Both latest-adoption lookups use the same query: group adoptions by darokhane, product and user,
 * keep the highest adoption ID in each group, then join back to load the full rows. One overload
 * filters by a single darokhane, a user and a product list from the resource manager. The other
 * filters by comma-separated darokhane IDs and a user resolved from a token.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Garratix.Common;
using Garratix.BusinessLogic.Data;
using System.Data.SqlClient;
using Dapper;
using System.Data.Objects;
using Garratix.BusinessLogic.Rs;

namespace Garratix.BusinessLogic.Darokhanes
{
    public partial class DarokhaneService : IDarokhaneService
    {
        #region Data Access Methods

        public VDarokhaneVisit GetVDarokhaneVisitById(int darokhaneVisitId)
        {
            using (GarratixObjectContext ctx = new GarratixObjectContext(ConnectionString))
            {
                var query = from dv in ctx.VDarokhaneVisits where dv.DarokhaneVisitID == darokhaneVisitId select dv;
                // FirstOrDefault returns null when no visit has this ID, and it runs the query
                // before the context is disposed.
                return query.FirstOrDefault();
            }
        }

        public List<DarokhaneProductAdoption> GetLastDarokhaneProductAdoptionsForDarokhane(int darokhaneId, int nemaiandeId)
        {
            // Only adoptions whose product ID is in this resource array are considered by this
            // overload.
            int[] arr = _resourceManager.GetResManager<ProductResource>().ProductWhereArr;

            using (GarratixObjectContext ctx = new GarratixObjectContext(ConnectionString))
            {
                //Last Pick Darokhane product Adoption
                var query = (from dpa in ctx.DarokhaneProductAdoptions
                             where dpa.DarokhaneID == darokhaneId
                                 && dpa.UserID == nemaiandeId
                                 && arr.Contains(dpa.ProductID.Value)
                             group dpa by new { dpa.DarokhaneID, dpa.ProductID, dpa.UserID } into p
                             select new
                             {
                                 DarokhaneID = p.Key.DarokhaneID,
                                 ProductID = p.Key.ProductID,
                                 UserID = p.Key.UserID,
                                 DarokhaneProductAdoptionID = p.Max(p1 => p1.DarokhaneProductAdoptionID),
                             });
                var query2 = from dpa in ctx.DarokhaneProductAdoptions select dpa;
                // The grouped query only holds keys, so joining on all four values loads the full
                // adoption entity for each kept ID.
                var query1 = from a in query2
                             join q1 in query
                             on new { a.DarokhaneID, a.ProductID, a.UserID, a.DarokhaneProductAdoptionID }
                             equals new { q1.DarokhaneID, q1.ProductID, q1.UserID, q1.DarokhaneProductAdoptionID }
                             select a;
                // ToList runs the query while the context is still open.
                return query1.Distinct().ToList();
            }
        }
        public List<DarokhaneProductAdoption> GetLastDarokhaneProductAdoptionsForDarokhane(string token, string darokhaneIds)
        {
            // The user comes from the token, not from the current context user.
            int UserID = GarratixContext.Current.GetUser(token).UserID;
            // "3,7" becomes [3, 7]. An empty or non-numeric part, as in "3,,7", makes
            // Convert.ToInt32 throw a FormatException.
            int[] arrDarokhaneIds = new int[darokhaneIds.Split(',').Length];
            for (int i = 0; i < darokhaneIds.Split(',').Length; i++)
            {
                arrDarokhaneIds[i] = Convert.ToInt32(darokhaneIds.Split(',')[i]);
            }
            using (GarratixObjectContext ctx = new GarratixObjectContext(ConnectionString))
            {
                //Last Pick Darokhane product Adoption
                var query = (from dpa in ctx.DarokhaneProductAdoptions
                             where arrDarokhaneIds.Contains(dpa.DarokhaneID.Value)
                                 && dpa.UserID == UserID
                             group dpa by new { dpa.DarokhaneID, dpa.ProductID, dpa.UserID } into p
                             select new
                             {
                                 DarokhaneID = p.Key.DarokhaneID,
                                 ProductID = p.Key.ProductID,
                                 UserID = p.Key.UserID,
                                 DarokhaneProductAdoptionID = p.Max(p1 => p1.DarokhaneProductAdoptionID),
                             });
                // Unlike the other overload, this query has no product filter, so every product
                // adopted at the listed darokhanes is included.
                var query2 = from dpa in ctx.DarokhaneProductAdoptions select dpa;
                var query1 = from a in query2
                             join q1 in query
                             on new { a.DarokhaneID, a.ProductID, a.UserID, a.DarokhaneProductAdoptionID }
                             equals new { q1.DarokhaneID, q1.ProductID, q1.UserID, q1.DarokhaneProductAdoptionID }
                             select a;
                return query1.Distinct().ToList();
            }
        }
        public void CreateDarokhaneProductAdoptions(int darokhaneId, string darokhaneProductAdoptionStr, int nemaiandeId, string visitDate)
        {
            using (GarratixObjectContext ctx = new GarratixObjectContext(ConnectionString))
            {
                // The adoption string and visit date go to the procedure unchanged. The current
                // context user ID is passed as well as nemaiandeId.
                ctx.SP_MW_DarokhaneProductAdoption_InsUp(darokhaneId, darokhaneProductAdoptionStr, nemaiandeId, visitDate, GarratixContext.Current.User.UserID);
            }
        }
        #endregion
    }
}
