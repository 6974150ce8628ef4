/*
 * Wraps one ProductID; both tablet visit types hold lists of it.
 */
namespace Garratix.Web.API.DTO.Tablet.DoctorVisit
{
    public   class TourVisitProduct:BaseJsonObject
    {
        /// <summary>
        ///محصول
        /// </summary>
        public int ProductID { set; get; }
    }
}
