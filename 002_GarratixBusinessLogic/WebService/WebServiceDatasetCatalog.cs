/*
 * Declares a fixed catalog of web service datasets. Each entry ties a key to a stored procedure
 * name, a title, two flags and an ordered list of output fields with optional labels. The catalog
 * is built once, when the class is first used, through the helpers F and D. It is then read
 * through All or looked up by key with Find. The entries only describe the procedures and their
 * columns, and each field list keeps the order in which D received it.
 */
using System.Collections.Generic;
using System.Linq;

namespace Garratix.BusinessLogic.WebService
{
    /// <summary>
    /// One output column of a dataset: Name is the camelCase column name and Label is its display
    /// text.
    /// </summary>
    public class WebServiceField
    {
        public string Name { get; set; }

        /// <summary>
        /// Null when the field was declared with F and a single argument, as with
        /// tourVisitProductId in TourBrandProducts, so readers of Label must allow for a missing
        /// value.
        /// </summary>
        public string Label { get; set; }
    }

    /// <summary>
    /// Describes one catalog entry; every entry in All is built by D from positional arguments.
    /// </summary>
    public class WebServiceDataset
    {
        /// <summary>
        /// Key that Find matches while ignoring case, so Visits and visits select the same entry.
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// Name of the stored procedure for the dataset, for example SP_MW_WS_GetVisits for the
        /// Visits key.
        /// </summary>
        public string StoredProcedure { get; set; }

        public string Title { get; set; }

        /// <summary>
        /// True for six entries in the catalog: Visits, ActionPlans and the four Warehouse
        /// datasets. It is false for Tours, the three Tour detail sets, Users and Routes.
        /// </summary>
        public bool IsDated { get; set; }

        /// <summary>
        /// True for ActionPlans alone among the twelve catalog entries.
        /// </summary>
        public bool SupportsTypes { get; set; }

        /// <summary>
        /// Ordered field list copied from the params array of D; its order follows the argument
        /// order in the catalog.
        /// </summary>
        public List<WebServiceField> Fields { get; set; }
    }

    /// <summary>
    /// Static catalog of twelve datasets, with lookup by key through Find.
    /// </summary>
    public static class WebServiceDatasetCatalog
    {
        /// <summary>
        /// Builds one field. The label defaults to null so that id columns can be listed by name
        /// alone, as in F("shiftId").
        /// </summary>
        private static WebServiceField F(string name, string label = null)
        {
            return new WebServiceField { Name = name, Label = label };
        }

        /// <summary>
        /// Builds one dataset from positional values in the order key, procedure, title, the
        /// IsDated flag and the SupportsTypes flag. The params fields are copied into a new list
        /// with ToList, so the entry does not share an array with the caller. A call with no fields
        /// gives an empty list.
        /// </summary>
        private static WebServiceDataset D(string key, string sp, string title, bool dated, bool types, params WebServiceField[] fields)
        {
            return new WebServiceDataset
            {
                Key = key,
                StoredProcedure = sp,
                Title = title,
                IsDated = dated,
                SupportsTypes = types,
                Fields = fields.ToList()
            };
        }

        /// <summary>
        /// Filled by the static initializer before the first use of the class. The twelve keys are
        /// all distinct, so a key never maps to two entries. Labels belong to each entry, not to a
        /// field name: quantity has one label in WarehouseReceipts and WarehouseReceiptReturns but
        /// different ones in WarehouseTransfers and WarehouseRepReturns.
        /// </summary>
        public static readonly IReadOnlyList<WebServiceDataset> All = new List<WebServiceDataset>
        {
            D("Tours", "SP_MW_WS_GetTours", "تور جدید", false, false,
                F("tourId", "TourID"), F("tourName", "نام تور"), F("workDayNum", "تعداد روز کاری"),
                F("startDateId", "از تاریخ"), F("endDateId", "تا تاریخ"), F("isActive", "فعال"),
                F("hasDoctorScientificVisit", "علمی پزشک"), F("hasPharmacyScientificVisit", "علمی داروخانه"),
                F("hasDoctorPromoVisit", "تبلیغاتی پزشک"), F("hasPharmacyPromoVisit", "تبلیغاتی داروخانه"),
                F("isOverDraftEnabled", "قابلیت اضافه برداشت"), F("tourDescription", "توضیحات تور"),
                F("accLevel", "سطح دسترسی"), F("insertDateId", "تاریخ ثبت"), F("editDateId", "تاریخ ویرایش")),

            D("TourBrandProducts", "SP_MW_WS_GetTourBrandProducts", "تور علمی پزشک - برند و محصول", false, false,
                F("tourVisitProductId"), F("tourId", "TourID"), F("tourName", "نام تور"),
                F("subTourTypeId", "SubTourTypeID"), F("subTourTypeName", "نوع تور"),
                F("tourVisitSubTourId"), F("packNum", "شماره بسته"), F("packName", "نام بسته"),
                F("companyId"), F("brandId", "BrandID"), F("brandName", "برند"),
                F("productId", "ProductID"), F("productName", "محصول"),
                F("isForced", "اجباری"), F("visitLevel", "سطح ویزیت"), F("visitPackPercent", "درصد بسته"),
                F("isPackActive", "وضعیت بسته"), F("isProductActive", "وضعیت محصول"),
                F("insertDateId", "تاریخ ثبت"), F("editDateId", "تاریخ ویرایش")),

            D("TourGifts", "SP_MW_WS_GetTourGifts", "تور علمی پزشک - هدایا و نمونه اهدایی ویزیت", false, false,
                F("tourVisitPubProductId"), F("tourId", "TourID"), F("tourName", "نام تور"),
                F("subTourTypeId", "SubTourTypeID"), F("subTourTypeName", "نوع تور"),
                F("tourVisitSubTourId"), F("packNum", "شماره بسته"), F("packName", "نام بسته"),
                F("pubProductId", "PubProductID"), F("pubProductName", "هدایا و نمونه اهدایی ویزیت"),
                F("quantity", "تعداد"), F("pubProductPercent", "درصد"),
                F("isForced", "اجباری"), F("isActive", "وضعیت"),
                F("isOverDraftEnabled", "اضافه برداشت"), F("gradeId", "GradeID"),
                F("gradePercent", "درصد گرید"), F("visitPackPercent", "درصد بسته"),
                F("isPackActive", "وضعیت بسته"), F("insertDateId", "تاریخ ثبت"), F("editDateId", "تاریخ ویرایش")),

            D("TourSkills", "SP_MW_WS_GetTourSkills", "تور علمی پزشک - تخصص هدف", false, false,
                F("tourVisitSkillId"), F("tourId", "TourID"), F("tourName", "نام تور"),
                F("subTourTypeId", "SubTourTypeID"), F("subTourTypeName", "نوع تور"),
                F("tourVisitSubTourId"), F("packNum", "شماره بسته"), F("packName", "نام بسته"),
                F("skillId", "SkillID"), F("skillName", "تخصص هدف"),
                F("skillPercent", "درصد تخصص"), F("isSkillActive", "وضعیت تخصص"),
                F("visitPackPercent", "درصد بسته"), F("isPackActive", "وضعیت بسته"),
                F("insertDateId", "تاریخ ثبت"), F("editDateId", "تاریخ ویرایش")),

            D("Users", "SP_MW_WS_GetUsers", "اطلاعات کاربر", false, false,
                F("userId", "UserID"), F("userName", "نام کامل"), F("firstName", "نام"), F("lastName", "نام خانوادگی"),
                F("departmentId", "DepartmentID"), F("departmentName", "دپارتمان"),
                F("userTypeId", "UserTypeID"), F("userTypeName", "نوع کاربر"),
                F("isActive", "وضعیت"), F("personnelCode", "کد پرسنلی"), F("joinDateId", "تاریخ شروع به کار"),
                F("region", "منطقه"), F("city", "شهر"), F("province", "استان"),
                F("employmentEndDate", "تاریخ غیر فعال شدن کاربر"), F("insertDateId", "تاریخ ثبت"), F("editDateId", "تاریخ ویرایش")),

            D("Routes", "SP_MW_WS_GetRoutes", "اطلاعات مسیر", false, false,
                F("userRouteId", "تخصیص مسیر به نماینده"), F("userRouteDetailId"),
                F("userId", "UserID"), F("userName", "نام نماینده"), F("routeId", "RouteID"), F("routeName", "نام مسیر"),
                F("routeIsActive", "وضعیت مسیر"), F("accessTypeId"), F("accessTypeName", "نوع محدوده (هفتگی / ماهیانه)"),
                F("rangeText", "محدوده"), F("weekOfMonthId"), F("weekOfMonthName", "هفته ماه"),
                F("dayOfWeekId"), F("dayOfWeekName", "روز هفته"), F("dayOfMonth", "روز ماه"),
                F("insertDateId", "تاریخ ثبت"), F("editDateId", "تاریخ ویرایش")),

            D("Visits", "SP_MW_WS_GetVisits", "ویزیت", true, false,
                F("visitType", "VisitType"), F("userId", "UserID"), F("userName", "نام نماینده"),
                F("visitId", "DoctorVisitID / DarokhaneVisitID"), F("visitDateId", "تاریخ ویزیت"),
                F("visitTime", "ساعت ویزیت"), F("entityId", "DoctorID / DarokhaneID"), F("entityName", "نام پزشک / داروخانه"),
                F("actionPlanId", "ActionPlanID"), F("isPlanned", "برحسب پلن"), F("visitStatus", "وضعیت"),
                F("isMissedCall", "ناموفق"), F("pharmacyGln", "GLN داروخانه ویزیت شده"),
                F("shiftId"), F("shiftName", "شیفت ویزیت"), F("visitTimeShift", "شیفت ساعت ویزیت (صبح / عصر / خارج از شیفت)"),
                F("priorityId"), F("priorityName", "اولویت ویزیت"),
                F("callTypeId"), F("callTypeName", "روش ویزیت"),
                F("deviceTypeId"), F("deviceTypeName", "دستگاه ثبت ویزیت"),
                F("lastVisitMorning", "زمان ثبت آخرین ویزیت قبلی - صبح"),
                F("lastVisitEvening", "زمان ثبت آخرین ویزیت قبلی - عصر"),
                F("lastVisitOutOfShift", "زمان ثبت آخرین ویزیت قبلی - خارج از بازه زمانی"),
                F("stopInRoute", "توقف در مسیر"),
                F("description", "توضیحات ویزیت"), F("locationId"),
                F("provinceName", "استان"), F("cityName", "شهر"), F("tourId", "TourID"),
                F("isPromoVisit", "ویزیت تبلیغاتی"), F("insertDateId", "تاریخ ثبت")),

            D("ActionPlans", "SP_MW_WS_GetActionPlans", "پلن", true, true,
                F("actionPlanId", "ActionPlanID"), F("actionPlanTypeId"), F("actionPlanTypeName", "نوع پلن"),
                F("userId", "UserID"), F("userName", "نام نماینده"),
                F("startDateId", "تاریخ شروع پلن"), F("toDateId", "تاریخ پایان پلن"),
                F("startTime", "ساعت شروع"), F("endTime", "ساعت پایان"),
                F("shiftId"), F("shiftName", "شیفت"),
                F("entityType", "نوع (پزشک / داروخانه)"), F("entityId", "DoctorID / DarokhaneID"), F("entityName", "نام پزشک / داروخانه"),
                F("callTypeId"), F("callTypeName", "روش ویزیت"),
                F("statusId"), F("statusName", "وضعیت پلن"),
                F("description", "توضیحات پلن"), F("isActive", "فعال"),
                F("isConfirmed", "تایید شده"), F("visitId"), F("visitDateId"),
                F("insertDateId", "تاریخ ثبت")),

            D("WarehouseReceipts", "SP_MW_WS_GetWarehouseReceipts", "انبار-رسید جدید", true, false,
                F("kardexId"), F("formNumber", "شماره فرم"), F("pakhshId", "PakhshID"), F("pakhshName", "سازمان"),
                F("pakhshMarkazId", "PakhshMarkazID"), F("pakhshMarkazName", "نام سازمان"),
                F("receiptDateId", "تاریخ رسید"),
                F("anbarId", "AnbarID"), F("anbarName", "انبار"), F("anbarGhesmatId", "AnbarGhesmatID"), F("anbarGhesmatName", "انبار قسمت"),
                F("pubProductId", "PubProductID"), F("pubProductName", "کالای تبلیغاتی"),
                F("quantity", "تعداد"), F("productionDate", "تاریخ تولید"), F("expiryDate", "تاریخ انقضا"),
                F("batchNumber", "شماره بچ"), F("lotNumber", "شماره لات"),
                F("description", "توضیحات"), F("insertDateId", "تاریخ ثبت")),

            D("WarehouseTransfers", "SP_MW_WS_GetWarehouseTransfers", "انبار-حواله جدید", true, false,
                F("kardexId"), F("formNumber", "شماره فرم"), F("transferDateId", "تاریخ حواله"),
                F("tourId", "TourID"), F("tourName", "نام تور"),
                F("userId", "UserID"), F("userName", "نام تحویل گیرنده"),
                F("subTourTypeId", "SubTourTypeID"), F("subTourTypeName", "نوع تور"),
                F("anbarId", "AnbarID"), F("anbarName", "انبار"), F("anbarGhesmatId", "AnbarGhesmatID"), F("anbarGhesmatName", "انبار قسمت"),
                F("pubProductId", "PubProductID"), F("pubProductName", "کالای تبلیغاتی"),
                F("stock", "موجودی"), F("quantity", "تعداد حواله"),
                F("description", "توضیحات"), F("insertDateId", "تاریخ ثبت")),

            D("WarehouseRepReturns", "SP_MW_WS_GetWarehouseRepReturns", "انبار-مرجوعی از نماینده", true, false,
                F("kardexId"), F("formNumber", "شماره فرم"), F("returnDateId", "تاریخ مرجوعی"),
                F("userId", "UserID"), F("userName", "نام تحویل گیرنده"),
                F("subTourTypeId", "SubTourTypeID"), F("subTourTypeName", "نوع تور"),
                F("tourId", "TourID"), F("tourName", "نام تور"),
                F("anbarId", "AnbarID"), F("anbarName", "انبار"), F("anbarGhesmatId", "AnbarGhesmatID"), F("anbarGhesmatName", "انبار قسمت"),
                F("pubProductId", "PubProductID"), F("pubProductName", "کالای تبلیغاتی"),
                F("quantity", "تعداد مرجوعی"), F("description", "توضیحات"), F("insertDateId", "تاریخ ثبت")),

            D("WarehouseReceiptReturns", "SP_MW_WS_GetWarehouseReceiptReturns", "انبار-برگشت از رسید", true, false,
                F("kardexId"), F("formNumber", "شماره فرم"),
                F("pakhshId", "PakhshID"), F("pakhshName", "سازمان"),
                F("pakhshMarkazId", "PakhshMarkazID"), F("pakhshMarkazName", "نام سازمان"),
                F("returnDateId", "تاریخ برگشت از رسید"),
                F("anbarId", "AnbarID"), F("anbarName", "انبار"), F("anbarGhesmatId", "AnbarGhesmatID"), F("anbarGhesmatName", "انبار قسمت"),
                F("pubProductId", "PubProductID"), F("pubProductName", "کالای تبلیغاتی"),
                F("stock", "موجودی انبار"), F("quantity", "تعداد"),
                F("description", "توضیحات"), F("insertDateId", "تاریخ ثبت"))
        };

        /// <summary>
        /// Returns the entry whose key equals the argument while ignoring case, or null for a null,
        /// empty or unknown key. For example, Find("actionplans") returns the ActionPlans entry,
        /// whose IsDated and SupportsTypes are both true.
        /// </summary>
        public static WebServiceDataset Find(string key)
        {
            // A null or empty key gives the same null result as a key with no match, but returns
            // before scanning the list.
            if (string.IsNullOrEmpty(key))
                return null;
            // OrdinalIgnoreCase compares characters without culture rules, so a key matches in any
            // casing. FirstOrDefault stops at the first match, and that match is the only one
            // because the keys are distinct.
            return All.FirstOrDefault(d => string.Equals(d.Key, key, System.StringComparison.OrdinalIgnoreCase));
        }
    }
}
