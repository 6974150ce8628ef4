/*
 * Loads per-user tour and product data for the app. Each method opens its own
 * GarratixObjectContext and filters rows in one of three ways: by the user's TourPackUsers links
 * (matched on TourVisitSubTourID), through a stored procedure, or by a resource-supplied ID list.
 * It returns a materialized list, and no state is shared between calls, so they can run in any
 * order.
 */
using Garratix.BusinessLogic.Rs;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Garratix.BusinessLogic.App
{
    public partial class AppService : IAppService
    {
        public List<Tours.TourVisitSubTour> TourVisitSubTours(int UserID)
        {
            using (Data.GarratixObjectContext db = new Data.GarratixObjectContext(ConnectionString))
            {
          
                var query = from TVST in db.TourVisitSubTours
                            where db.TourPackUsers.Any(TPU => TPU.UserID == UserID && TPU.TourVisitSubTourID == TVST.TourVisitSubTourID)
                            select TVST;

                // ToList runs the query here, inside the using block, because the context is
                // disposed when the block ends.
                return query.ToList();
            }
        }
        public List<Tours.TourVisitProduct> TourVisitProducts(int UserID)
        {
            using (Data.GarratixObjectContext db = new Data.GarratixObjectContext(ConnectionString))
            {

                // Both active flags must be true. Any acts as an existence check, so a product
                // still appears once even when the user has several links to its sub-tour.
                var query = from TVP in db.TourVisitProducts
                            where TVP.IsPackActive && TVP.IsProActive && db.TourPackUsers.Any(TPU => TPU.UserID == UserID && TPU.TourVisitSubTourID == TVP.TourVisitSubTourID)
                            orderby TVP.NpProduct.Name
                            select TVP;

                return query.ToList();
            }
        }

        public List<Tours.TourVisitPubProduct> TourVisitPubProducts(int UserID)
        {
            using (Data.GarratixObjectContext db = new Data.GarratixObjectContext(ConnectionString))
            {

                var query = from TVPP in db.TourVisitPubProducts
                            where db.TourPackUsers.Any(TPU => TPU.UserID == UserID && TPU.TourVisitSubTourID == TVPP.TourVisitSubTourID)
                            select TVPP;

                return query.ToList();
            }
        }

        public List<Doctors.TourUserPubProduct_App> TourUserPubProducts(int UserID)
        {
            using (Data.GarratixObjectContext db = new Data.GarratixObjectContext(ConnectionString))
            {
                // All filtering happens in the stored procedure, and its rows are copied to a list
                // while the context is open.
                return db.SP_APP_GetTourUserPubProducts(UserID).ToList();
            }
        }
        public List<Tours.TourPackUser> TourPackUsers(int UserID)
        {
            using (Data.GarratixObjectContext db = new Data.GarratixObjectContext(ConnectionString))
            { 
                // Unlike the Any checks above, only links with a positive VisitPackDarsad count,
                // so zero or negative values drop out.
                var query = from TPU in db.TourPackUsers
                                where TPU.UserID == UserID && TPU.VisitPackDarsad > 0
                                select TPU;

            return query.ToList();
              }
           }
        
        public List<Doctors.PubProduct> PubProducts(int UserID)
        {
            using (Data.GarratixObjectContext db = new Data.GarratixObjectContext(ConnectionString))
            {
                // The allowed PubProductID values come from the user's resource manager, and an
                // empty array yields an empty list.
                var arr = _resourceManager.GetResManager<PubProductResource>(UserID).PubProductWhereArr;
                var query = from b in db.PubProducts
                            where arr.Contains(b.PubProductID)
                                  && (b.IsActive)
                            select b;

                return query.ToList();
            }
        }
    }
  
}
