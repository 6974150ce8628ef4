/*
 * Declares the per-user lookups that AppService implements, each taking a user ID and returning a
 * list of tour or product records for that user.
 */
using System.Collections.Generic;

namespace Garratix.BusinessLogic.App
{
    public interface IAppService
    {
        List<Tours.TourVisitSubTour> TourVisitSubTours(int UserID);
        List<Tours.TourVisitProduct> TourVisitProducts(int UserID);
        List<Tours.TourVisitPubProduct> TourVisitPubProducts(int UserID);
        List<Doctors.TourUserPubProduct_App> TourUserPubProducts(int UserID);
        List<Tours.TourPackUser> TourPackUsers(int UserID);
        List<Doctors.PubProduct> PubProducts(int UserID);


    }

}
