namespace Garratix.Web.API.DTO.Tablet.DoctorVisit
{
    /// <summary>
    /// Pairs a row ID with a count, and an omitted count reads 0.
    /// </summary>
    public class TourVisitPubProductStr:BaseJsonObject
    {
        /// <summary>
        ///ردیف از جدول محصولات پخشی درتور پخش
        /// </summary>
        public int TourVisitPubProductID { set; get; }

        /// <summary>
        ///تعداد محصول پخشی
        /// </summary>
        public int TourVisitPubProductNum { set; get; }
    }
}
