using System.Xml.Serialization;

namespace Garratix.Web.API.DTO.Tablet.DoctorVisit
{
    /// <summary>
    /// One product row of a visit, keyed by TourVisitProductID. OTCCount and RXCount are float?,
    /// while the other counts are int?. darokhaneOrderCount and doctorOrderCount start with a
    /// lower-case letter, and serializers write each name as declared. DoctorPrescriptionNum is
    /// non-nullable, so an omitted value reads 0 rather than null.
    /// </summary>
    public   class TourVisitProductStr : BaseJsonObject
    {
        /// <summary>
        ///ردیف از جدول محصولات درتور پخش
        /// </summary>
        public int TourVisitProductID { set; get; }

        /// <summary>
        ///تعداد نسخه پزشک
        /// </summary>
        public int DoctorPrescriptionNum { set; get; }

        /// <summary>
        ///وضعیت موجودی محصول پزشک
        /// </summary>
        public int? AvailibilityDfnID { set; get; }

        /// <summary>
        ///وضعیت فروش محصول پزشک
        /// </summary>
        public int? SalesDfnID { set; get; }

        /// <summary>
        ///تعداد نسخه های بدون نیاز به نسخه
        /// </summary>
        public float? OTCCount { set; get; }

        /// <summary>
        ///تعداد نسخه های مجاز برای دارو
        /// </summary>
        public float? RXCount { set; get; }

        /// <summary>
        ///تعداد موجودی در انبار دارو خانه1
        /// </summary>
        public int? darokhaneOrderCount { set; get; }

        /// <summary>
        ///تعداد موجودی در انبار دارو خانه2
        /// </summary>
        public int? StockCount { set; get; }

        /// <summary>
        ///توضیحات
        /// </summary>
        public string Comment { set; get; }

        /// <summary>
        ///تعداد موجودی روی قفسه
        /// </summary>
        public int? ShelfDfnID { set; get; }

        ///در دارویی نمایش محصول

        /// <summary>
        ///تعداد فعالیت انجام شده برای محصول
        /// </summary>
        public int? ActivityDfnID { set; get; }

        /// <summary>
        ///علاقه نسبت به پیگیری موضوع تاسیس دارو
        /// </summary>
        public int? DarokhaneInterestDfnID { set; get; }

        /// <summary>
        ///آشنایی داشتن با محصول
        /// </summary>
        public int? AwarenessDfnID { set; get; }

        /// <summary>
        ///استفاده از محصول
        /// </summary>
        public int? UseDfnID { set; get; }

        /// <summary>
        ///علاقه مندی به محصول
        /// </summary>
        public int? InterestDfnID { set; get; }

        /// <summary>
        ///نمونه گذاشته شده برای محصول
        /// </summary>
        public int? TrialDfnID { set; get; }

        /// <summary>
        ///تعداد سفارش خانه پزشک برای این محصول
        /// </summary>
        public int? doctorOrderCount { set; get; }
    }
}
