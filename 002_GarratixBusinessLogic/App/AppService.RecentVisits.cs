/*
 * Fetches, for one user or agent, what a client app needs about recent visits: RFM rows tied to
 * the user's favorites or plans, recent doctor and pharmacy visits, and the products, product
 * statuses, invoices, invoice details and samples of those visits. Each public method opens its
 * own GarratixObjectContext and returns a materialized list before the context is disposed. The
 * child-row methods first get visit IDs from GetAgentRecentVisitsLimited, then filter child tables
 * by those IDs. Status and invoice-detail rows go one level deeper, through a product or invoice
 * ID subquery.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Doctors;

namespace Garratix.BusinessLogic.App
{
    public partial class AppService:IAppService
    {
        /// <summary>
        /// Keeps an RFM row when its DarokhaneID matches any of three sources: a favorite Darokhane
        /// of the user, an ActionPlan with the user as NemaiandeID, EntityID 1 and that Darokhane
        /// as EntityObjectID, or a Darokhane linked to one of the user's favorite doctors. A row
        /// matching several sources is still returned once, because the filter runs over RFMs
        /// itself.
        /// </summary>
        public List<RFM> RFMs(int UserID)
        {
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                // This list is materialized first, so the later Contains is sent to the database
                // as a list of values. Repeated IDs, such as two favorite doctors at one
                // Darokhane, do not change the result.
                var darokhaneDoctors = db.DarokhaneDoctors
                    .Where(d => db.FavoriteDoctors.Any(fd => fd.UserID == UserID && fd.DoctorID == d.DoctorID))
                    .Select(d => d.DarokhaneID).ToList();

                return db.RFMs.Where(rfm =>
                        db.FavoriteDarokhanes.Any(fd => fd.UserID == UserID && fd.DarokhaneID == rfm.DarokhaneID) ||
                        db.ActionPlans.Any(p => p.NemaiandeID == UserID && p.EntityObjectID == rfm.DarokhaneID && p.EntityID == 1) ||
                        darokhaneDoctors.Contains(rfm.DarokhaneID)
                    )
                    .ToList();

            }
        }
        private List<DoctorVisits_App> GetAgentRecentDoctorVisitsLimitedSuccess(int AgentID)
        {
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                // The stored procedure decides which visits are included. ToList runs it before
                // the context is disposed.
                return db.SP_APP_GetAgentRecentDoctorVisitsLimitedSuccess(AgentID).ToList();
            }
        }
        /// <summary>
        /// Passes UserID through as the agent ID.
        /// </summary>
        public List<DoctorVisits_App> DoctorVisits(int UserID)
        {
            return GetAgentRecentDoctorVisitsLimitedSuccess(UserID);

        }

        private List<DarokhaneVisits_App> GetAgentRecentPharmacyVisitsLimitedSuccess(int AgentID)
        {
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                return db.SP_APP_GetAgentRecentPharmacyVisitsLimitedSuccess(AgentID).ToList();
            }
        }
        public List<DarokhaneVisits_App> DarokhaneVisits(int UserID)
        {
            return GetAgentRecentPharmacyVisitsLimitedSuccess(UserID);

        }






        /// <summary>
        /// Maps the visit type to a table-valued function and the ID column it returns, then
        /// selects that column from the function called with agentID. Any other VisitType throws
        /// ArgumentOutOfRangeException before a context is opened. For example, PharmacyVisit with
        /// agent 7 selects DarokhaneVisitID from
        /// ufn_GetAgentRecentPharmacyVisitsLimitedSuccessIds(7).
        /// </summary>
        private List<int> GetAgentRecentVisitsLimited(int agentID, VisitType visitType)
        {
            string procName = "";
            string idColumn = "";

            switch (visitType)
            {
                case VisitType.DoctorVisit:
                    procName = "ufn_GetAgentRecentDoctorVisitsLimitedSuccessIds";
                    idColumn = "DoctorVisitID";
                    break;
                case VisitType.PharmacyVisit:
                    procName = "ufn_GetAgentRecentPharmacyVisitsLimitedSuccessIds";
                    idColumn = "DarokhaneVisitID";
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(visitType), visitType, "Unsupported visit type.");
            }

            using (var db = new GarratixObjectContext(ConnectionString))
            {
                var visitIds = db.ExecuteStoreQuery<int>(string.Format("Select {0} from {1}({2})", idColumn, procName, agentID)).ToList();
                return visitIds;
            }
        }

        public List<DoctorVisitProduct> DoctorVisitProducts(int UserID)
        {
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                // The helper loads the IDs through its own context, so this context only runs the
                // product query. An empty ID list gives an empty result.
                var visitIds = GetAgentRecentVisitsLimited(UserID, VisitType.DoctorVisit);
                var query = db.DoctorVisitProducts.Where(p => visitIds.Contains(p.DoctorVisitID));
                return query.ToList();
            }

        }
        public List<DarokhaneVisitProduct> DarokhaneVisitProducts(int UserID)
        {
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                var visitIds = GetAgentRecentVisitsLimited(UserID, VisitType.PharmacyVisit);
                var query = db.DarokhaneVisitProducts.Where(p => visitIds.Contains(p.DarokhaneVisitID));
                return query.ToList();
            }

        }
        public List<DarokhaneVisitProductStatus> DarokhaneVisitProductsStatus(int UserID)
        {
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                var visitIds = GetAgentRecentVisitsLimited(UserID, VisitType.PharmacyVisit);
                // This query is not executed here. It is composed into the status query below as a
                // subquery, so both levels are resolved in one database query.
                var visit_products = db.DarokhaneVisitProducts
                    .Where(p => visitIds
                        .Contains(p.DarokhaneVisitID))
                    .Select(p => p.DarokhaneVisitProductID);
                var query = db.DarokhaneVisitProductsStatus.Where(s => visit_products.Contains(s.DarokhaneVisitProductID));
                return query.ToList();
            }

        }


        public List<DoctorVisitProductStatus> DoctorVisitProductsStatus(int UserID)
        {
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                var visitIds = GetAgentRecentVisitsLimited(UserID, VisitType.DoctorVisit);
                var visit_products = db.DoctorVisitProducts
                    .Where(p => visitIds.Contains(p.DoctorVisitID))
                    .Select(p => p.DoctorVisitProductID);
                // Follows the same chain as the pharmacy version: visit IDs lead to product IDs,
                // and product IDs lead to statuses.
                var query = db.DoctorVisitProductsStatus.Where(s => visit_products.Contains(s.DoctorVisitProductID));
                return query.ToList();
            }

        }

        public List<DarokhaneVisitInvoice> DarokhaneVisitInvoices(int UserID)
        {
            using (GarratixObjectContext db = new GarratixObjectContext(ConnectionString))
            {
                var visitIds = GetAgentRecentVisitsLimited(UserID, VisitType.PharmacyVisit);
                // Invoices are matched directly on the visit ID.
                var query = db.DarokhaneVisitInvoices.Where(p => visitIds.Contains(p.DarokhaneVisitID));
                return query.ToList();
            }

        }
        public List<DarokhaneVisitInvoiceDetail> DarokhaneVisitInvoiceDetails(int UserID)
        {
            using (GarratixObjectContext db = new GarratixObjectContext(ConnectionString))
            {
                var visitIds = GetAgentRecentVisitsLimited(UserID, VisitType.PharmacyVisit);
                var visit_invoice = db.DarokhaneVisitInvoices
                     .Where(p => visitIds
                         .Contains(p.DarokhaneVisitID))
                     .Select(p => p.DarokhaneVisitInvoiceID);
                // Details are reached through their invoice ID. The unexecuted invoice query
                // supplies those IDs as a subquery.
                var query = db.DarokhaneVisitInvoiceDetails.Where(id => visit_invoice.Contains(id.DarokhaneVisitInvoiceID));
                return query.ToList();
            }

        }
        public List<DoctorVisitSample> DoctorVisitSamples(int UserID)
        {
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                var visitIds = GetAgentRecentVisitsLimited(UserID, VisitType.DoctorVisit);
                // Samples are matched directly on the doctor visit ID, the same way products are.
                var query = db.DoctorVisitSamples.Where(p => visitIds.Contains(p.DoctorVisitID));
                return query.ToList();
            }

        }

    }
}
