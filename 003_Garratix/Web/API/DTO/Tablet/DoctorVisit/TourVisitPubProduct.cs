/*
 * Wraps one PubProductID; both tablet visit types hold lists of it.
 */
namespace Garratix.Web.API.DTO.Tablet.DoctorVisit
{
    public class TourVisitPubProduct : BaseJsonObject
    {
        /// <summary>
        ///محصول پخشی
        /// </summary>
        public int PubProductID { set; get; }
    }
}
