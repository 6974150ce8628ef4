/*
 * Serves fixed option lists for report filters and pickers over Web API. Each POST action builds
 * an array of JsonCmnList ID/Name pairs and wraps it in a JsonResponse with Success set to true.
 * Most actions build the array inline from literal string IDs and Persian labels. GetProductGrade,
 * GetDepartmentGrades and GetAllDarokhaneTypeDfnID instead map rows fetched from ICmnService,
 * which is resolved through IoC on each call. No state is shared between actions, and every call
 * allocates a fresh array, so a caller that changes what it receives does not affect later
 * responses. Many lists lead with a "-1" entry labelled with a dash.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.Web.API.DTO;
using Garratix.Web.API.DTO.Cmn;
using Garratix.Controllers.Filters;
namespace Garratix.Controllers
{
    /// <summary>
    /// The SessionTimeout attribute at class level applies to every action below. None of the
    /// actions take parameters or read request data.
    /// </summary>
    [SessionTimeout]
    public class ApiListController : ApiController
    {
        /// <summary>
        /// Returns the text keys KhalesFee and KhalesNum rather than numeric codes, labelled rial
        /// and count. The explicit [HttpPost] makes the action POST-only, overriding the Web API
        /// convention that maps a Get prefix to GET.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonCmnList[]> GetRialOrTedad()
        {
            // The array length must match the number of slots filled below. An extra assignment
            // throws IndexOutOfRangeException, and an unfilled slot stays null and is sent as a
            // null element. The same rule holds for every inline list in this class.
            var result = new JsonCmnList[2];
            result[0] = new JsonCmnList { ID = "KhalesFee", Name = "ریالی" };
            result[1] = new JsonCmnList { ID = "KhalesNum", Name = "تعدادی" };
            return new JsonResponse<JsonCmnList[]>() { Data = result, Success = true  };
        }
        /// <summary>
        /// Three pharmacy-scope choices keyed 0, 1 and 2, with no -1 placeholder. ID 0 is the
        /// all-pharmacies entry and comes first.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonCmnList[]> GetDarokhane()
        {
            var result = new JsonCmnList[3];
            result[0] = new JsonCmnList { ID = "0", Name = "همه داروخانه ها" };
            result[1] = new JsonCmnList { ID = "1", Name = "داروخانه های بیمارستانی" };
            result[2] = new JsonCmnList { ID = "2", Name = "داروخانه های غیر بیمارستانی" };
            return new JsonResponse<JsonCmnList[]>() { Data = result, Success = true  };
        }
        /// <summary>
        /// Date display choices: 0 is the Solar Hijri (shamsi) calendar and 1 is Gregorian. The
        /// blank line after the attribute does not detach it from the method.
        /// </summary>
        [HttpPost]

        public JsonResponse<JsonCmnList[]> GetDisplayDateType()
        {
            var result = new JsonCmnList[2];
            result[0] = new JsonCmnList { ID = "0", Name = "تاریخ شمسی" };
            result[1] = new JsonCmnList { ID = "1", Name = "تاریخ میلادی" };
        
            return new JsonResponse<JsonCmnList[]>() { Data = result, Success = true  };
        }

        /// <summary>
        /// Leads with -1 labelled with an underscore instead of the dash used by the other
        /// placeholders. ID 0 is labelled successful and 1 unsuccessful.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonCmnList[]> GetMissedCall()
        {
            var result = new JsonCmnList[3];
            result[0] = new JsonCmnList { ID = "-1", Name = "_" };
            result[1] = new JsonCmnList { ID = "0", Name = "موفق" };
            result[2] = new JsonCmnList { ID = "1", Name = "ناموفق" };
       
            return new JsonResponse<JsonCmnList[]>() { Data = result, Success = true  };
        }

        /// <summary>
        /// Here the -1 entry is labelled "all" rather than a dash, followed by IDs 1 to 3 in
        /// ascending order.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonCmnList[]> GetCityType()
        {
            var result = new JsonCmnList[4];
            result[0] = new JsonCmnList { ID = "-1", Name = "همه" };
            result[1] = new JsonCmnList { ID = "1", Name = "اصلی" };
            result[2] = new JsonCmnList { ID = "2", Name = "ماموریتی" };
            result[3] = new JsonCmnList { ID = "3", Name = "فاقد شهر اصلی" };
       
            return new JsonResponse<JsonCmnList[]>() { Data = result, Success = true  };
        }

        /// <summary>
        /// Two display modes: 1 shows all data and 2 shows only filtered data. There is no
        /// placeholder.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonCmnList[]> GetShowFiltersData()
        {
            var result = new JsonCmnList[2];
            result[0] = new JsonCmnList { ID = "1", Name = "نمایش تمامی اطلاعات" };
            result[1] = new JsonCmnList { ID = "2", Name = "نمایش اطلاعات فیلتر شده" };
            return new JsonResponse<JsonCmnList[]>() { Data = result, Success = true  };
        }

        /// <summary>
        /// ID 1 covers all doctors and ID 2 a narrower group of doctors tied to a pharmacy.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonCmnList[]> DoctorType()
        {
            var result = new JsonCmnList[2];

            result[0] = new JsonCmnList { ID = "1", Name = "همه پزشکان" };
            result[1] = new JsonCmnList { ID = "2", Name = "پزشکان دارای داروخانه مشرف" };

            return new JsonResponse<JsonCmnList[]>() { Data = result, Success = true  };
        }

        /// <summary>
        /// Lowercase action name. ID 1 is "all", and the label of ID 2 carries a leading space that
        /// reaches the client unchanged.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonCmnList[]> entities()
        {
            var result = new JsonCmnList[2];
            result[0] = new JsonCmnList { ID = "1", Name = "همه" };
            result[1] = new JsonCmnList { ID = "2", Name = " پزشک - داروخانه" };
            return new JsonResponse<JsonCmnList[]>() { Data = result, Success = true  };
        }

        /// <summary>
        /// Level IDs are 1, 2 and 4 with no 3, labelled province, city and region. The IDs
        /// therefore cannot be treated as a contiguous index.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonCmnList[]> GetLocationLevels()
        {
            var result = new JsonCmnList[3];
            result[0] = new JsonCmnList { ID = "1", Name = "استان" };
            result[1] = new JsonCmnList { ID = "2", Name = "شهر" };
            result[2] = new JsonCmnList { ID = "4", Name = "منطقه" };

            return new JsonResponse<JsonCmnList[]>() { Data = result, Success = true  };
        }

        /// <summary>
        /// A -1 dash placeholder, then 1 office, 2 hospital and 3 medical building.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonCmnList[]> VisitPlace()
        {
            var result = new JsonCmnList[4];

            result[0] = new JsonCmnList { ID = "-1", Name = "-" };

            result[1] = new JsonCmnList { ID = "1", Name = "مطب" };
            result[2] = new JsonCmnList { ID = "2", Name = "بیمارستان" };
            result[3] = new JsonCmnList { ID = "3", Name = "ساختمان پزشکان" };

            return new JsonResponse<JsonCmnList[]>() { Data = result, Success = true  };
        }

        /// <summary>
        /// IDs 1106 and 1107 are passed through as opaque strings. ForoshEntityBaseOn returns the
        /// same doctor and pharmacy labels with IDs 1103 and 1104, so the two lists are not
        /// interchangeable.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonCmnList[]> ForoshEntityBaseOnTree()
        {
            var result = new JsonCmnList[2];

            result[0] = new JsonCmnList { ID = "1106", Name = "پزشک" };
            result[1] = new JsonCmnList { ID = "1107", Name = "داروخانه" };

            return new JsonResponse<JsonCmnList[]>() { Data = result, Success = true  };
        }

        /// <summary>
        /// ID 1 limits to visited products and 2 covers all sold products. ProductTypeStatus offers
        /// similar choices under four-digit IDs.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonCmnList[]> GetProductType()
        {
            var result = new JsonCmnList[2];

            result[0] = new JsonCmnList { ID = "1", Name = "فقط محصولات ویزیت شده" };
            result[1] = new JsonCmnList { ID = "2", Name = "تمام محصولات فروش رفته" };

            return new JsonResponse<JsonCmnList[]>() { Data = result, Success = true  };
        }

        /// <summary>
        /// The second label has leading and trailing spaces, which are sent as-is.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonCmnList[]> ProductTypeStatus()
        {
            var result = new JsonCmnList[2];

            result[0] = new JsonCmnList { ID = "1071", Name = "محصولات ویزیت شده" };
            result[1] = new JsonCmnList { ID = "1105", Name = " فقط محصولات فروش رفته " };

            return new JsonResponse<JsonCmnList[]>() { Data = result, Success = true  };
        }

        /// <summary>
        /// Maps each grade row from the service to ID = ProductGradeID as text and Name = Code.
        /// ToArray runs the query here, so an empty source yields an empty array with Success still
        /// true. Any exception from the service call leaves this action uncaught.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonCmnList[]> GetProductGrade()
        {
            var result = IoC.Resolve<ICmnService>().GetAllProductGrades().Select(x => new JsonCmnList { ID = x.ProductGradeID.ToString(), Name = x.Code }).ToArray();
            return new JsonResponse<JsonCmnList[]>() { Data = result, Success = true  };
        }

        /// <summary>
        /// Same shape as GetProductGrade, but over department grades. The service is resolved anew
        /// on each call, and the output order is whatever order the service returns.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonCmnList[]> GetDepartmentGrades()
        {
            var result = IoC.Resolve<ICmnService>().GetAllDepartmentGrades().Select(x => new JsonCmnList { ID = x.DepartmentGradeID.ToString(), Name = x.Code }).ToArray();
            return new JsonResponse<JsonCmnList[]>() { Data = result, Success = true  };
        }

        /// <summary>
        /// Four kinds for doctor reports. The pharmacy counterpart below reuses the first three
        /// labels under IDs 1008, 1056 and 1029 and has no per-specialty fourth entry.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonCmnList[]> RptDoctorPrintReportKind()
        {
            var result = new JsonCmnList[4];
            result[0] = new JsonCmnList { ID = "1007", Name = "چاپی" };
            result[1] = new JsonCmnList { ID = "1033", Name = "پست" };
            result[2] = new JsonCmnList { ID = "1028", Name = "به تفکیک مناطق جغرافیایی" };
            result[3] = new JsonCmnList { ID = "1091", Name = "به تفکیک تخصص" };
            return new JsonResponse<JsonCmnList[]>() { Data = result, Success = true  };
        }

        /// <summary>
        /// Pharmacy report kinds: printed, post, and by geographic region. Because the IDs differ
        /// from the doctor list, a kind ID cannot be carried from one list to the other.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonCmnList[]> RptDarokhanePrintReportKind()
        {
            var result = new JsonCmnList[3];
            result[0] = new JsonCmnList { ID = "1008", Name = "چاپی" };
            result[1] = new JsonCmnList { ID = "1056", Name = "پست" };
            result[2] = new JsonCmnList { ID = "1029", Name = "به تفکیک مناطق جغرافیایی" };
            return new JsonResponse<JsonCmnList[]>() { Data = result, Success = true  };
        }

        /// <summary>
        /// Eight entries: a -1 placeholder, then days 0 to 6 running from Saturday (شنبه) to Friday
        /// (جمعه) in Persian week order. This numbering differs from System.DayOfWeek, where Sunday
        /// is 0, so Saturday is 0 here but 6 there.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonCmnList[]> DayOfWeek() {
            var result = new JsonCmnList[8];

            result[0] = new JsonCmnList { ID = "-1", Name = "-" };

            result[1] = new JsonCmnList { ID = "0", Name = "شنبه" };   
            result[2] = new JsonCmnList { ID = "1", Name = "یکشنبه" };
            result[3] = new JsonCmnList { ID = "2", Name = "دوشنبه" };
            result[4] = new JsonCmnList { ID = "3", Name = "سه شنبه" };
            result[5] = new JsonCmnList { ID = "4", Name = "چهارشنبه" };
            result[6] = new JsonCmnList { ID = "5", Name = "پنجشنبه" };
            result[7] = new JsonCmnList { ID = "6", Name = "جمعه" };

            return new JsonResponse<JsonCmnList[]>() { Data = result, Success = true  };
        }

        /// <summary>
        /// IDs are the strings True and False, matching what bool.ToString produces, next to a -1
        /// placeholder. bool.Parse accepts the first two but throws on -1.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonCmnList[]> VisitCheck()
        {
            var result = new JsonCmnList[3];

            result[0] = new JsonCmnList { ID = "-1", Name = "-" };
            
            result[1] = new JsonCmnList { ID = "True", Name = "ویزیت شده" };
            result[2] = new JsonCmnList { ID = "False", Name = "ویزیت نشده" };

            return new JsonResponse<JsonCmnList[]>() { Data = result, Success = true  };
        }

        /// <summary>
        /// Same True/False/-1 pattern as VisitCheck, labelled has and has not.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonCmnList[]> HasMobile()
        {
            var result = new JsonCmnList[3];

            result[0] = new JsonCmnList { ID = "-1", Name = "-" };
            result[1] = new JsonCmnList { ID = "True", Name = "دارد" };
            result[2] = new JsonCmnList { ID = "False", Name = "ندارد" };

            return new JsonResponse<JsonCmnList[]>() { Data = result, Success = true  };
        }

        /// <summary>
        /// IDs 1 and 3 with no 2: doctor scientific tour and pharmacy scientific tour.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonCmnList[]> TourList()
        {
            var result = new JsonCmnList[3];


            result[0] = new JsonCmnList { ID = "-1", Name = "-" };
            result[1] = new JsonCmnList { ID = "1", Name = "تور علمی پزشک" };
            result[2] = new JsonCmnList { ID = "3", Name = "تور علمی داروخانه" };

            return new JsonResponse<JsonCmnList[]>() { Data = result, Success = true  };
        }

        /// <summary>
        /// Eight choices keyed by four-digit numeric strings. The labels match ForoshView in the
        /// same order, but ForoshView keys them by column-style names. The last two IDs, 1054 then
        /// 1027, are not ascending, so list position is the only order kept.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonCmnList[]> DarokhaneView()
        {
            var result = new JsonCmnList[8];

            result[0] = new JsonCmnList { ID = "1021", Name = "داروخانه" };
            result[1] = new JsonCmnList { ID = "1022", Name = "پخش" };
            result[2] = new JsonCmnList { ID = "1023", Name = "مرکز پخش" };
            result[3] = new JsonCmnList { ID = "1024", Name = "کمپانی" };
            result[4] = new JsonCmnList { ID = "1025", Name = "برند" };
            result[5] = new JsonCmnList { ID = "1026", Name = "محصول" };
            result[6] = new JsonCmnList { ID = "1054", Name = "منطقه جغرافیایی" };
            result[7] = new JsonCmnList { ID = "1027", Name = "تاریخ فروش" };

            return new JsonResponse<JsonCmnList[]>() { Data = result, Success = true  };
        }

        /// <summary>
        /// IDs are column-style names such as DarokhaneName and ForoshDateP. LocationIDWithCodeName
        /// keys the region entry.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonCmnList[]> ForoshView()
        {
            var result = new JsonCmnList[8];

            result[0] = new JsonCmnList { ID = "DarokhaneName", Name = "داروخانه" };
            result[1] = new JsonCmnList { ID = "PakhshName", Name = "پخش" };
            result[2] = new JsonCmnList { ID = "PakhshMarkazName", Name = "مرکز پخش" };
            result[3] = new JsonCmnList { ID = "CompanyName", Name = "کمپانی" };
            result[4] = new JsonCmnList { ID = "BrandName", Name = "برند" };
            result[5] = new JsonCmnList { ID = "ProductName", Name = "محصول" };
            result[6] = new JsonCmnList { ID = "LocationIDWithCodeName", Name = "منطقه جغرافیایی" };
            result[7] = new JsonCmnList { ID = "ForoshDateP", Name = "تاریخ فروش" };

            return new JsonResponse<JsonCmnList[]>() { Data = result, Success = true  };
        }

        /// <summary>
        /// Shares the first six entries with ForoshView. It then puts ForoshDateP at index 6 and
        /// VisitorName (representative) at index 7, in place of the region entry.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonCmnList[]> ForoshParamView()
        {
            var result = new JsonCmnList[8];

            result[0] = new JsonCmnList { ID = "DarokhaneName", Name = "داروخانه" };
            result[1] = new JsonCmnList { ID = "PakhshName", Name = "پخش" };
            result[2] = new JsonCmnList { ID = "PakhshMarkazName", Name = "مرکز پخش" };
            result[3] = new JsonCmnList { ID = "CompanyName", Name = "کمپانی" };
            result[4] = new JsonCmnList { ID = "BrandName", Name = "برند" };
            result[5] = new JsonCmnList { ID = "ProductName", Name = "محصول" };
            result[6] = new JsonCmnList { ID = "ForoshDateP", Name = "تاریخ فروش" };
            result[7] = new JsonCmnList { ID = "VisitorName", Name = "نماینده" };

            return new JsonResponse<JsonCmnList[]>() { Data = result, Success = true  };
        }

        /// <summary>
        /// Seven entries: ForoshView without the sale-date entry, so the array is one slot shorter.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonCmnList[]> ForoshMoghayeseView()
        {
            var result = new JsonCmnList[7];

            result[0] = new JsonCmnList { ID = "DarokhaneName", Name = "داروخانه" };
            result[1] = new JsonCmnList { ID = "PakhshName", Name = "پخش" };
            result[2] = new JsonCmnList { ID = "PakhshMarkazName", Name = "مرکز پخش" };
            result[3] = new JsonCmnList { ID = "CompanyName", Name = "کمپانی" };
            result[4] = new JsonCmnList { ID = "BrandName", Name = "برند" };
            result[5] = new JsonCmnList { ID = "ProductName", Name = "محصول" };
            result[6] = new JsonCmnList { ID = "LocationIDWithCodeName", Name = "منطقه جغرافیایی" };

            return new JsonResponse<JsonCmnList[]>() { Data = result, Success = true  };
        }

        /// <summary>
        /// Table is ID 6 and chart is ID 20. ReportKindVisit uses 57 and 41 for the same two
        /// labels, so report-kind IDs are specific to each list.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonCmnList[]> ReportKindForosh()
        {
            var result = new JsonCmnList[2];
            result[0] = new JsonCmnList { ID = "6", Name = "جدول" };
            result[1] = new JsonCmnList { ID = "20", Name = "نمودار" };
            return new JsonResponse<JsonCmnList[]>() { Data = result, Success = true  };
        }

        /// <summary>
        /// Six chart choices keyed by column-style names, in an order unlike the other column
        /// lists: distributor, sale date, product, distribution center, representative, company.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonCmnList[]> NemodarBarHasbe()
        {
            var result = new JsonCmnList[6];
            result[0] = new JsonCmnList { ID = "Pakhshname", Name = "پخش" };
            result[1] = new JsonCmnList { ID = "ForoshDateP", Name = "تاریخ فروش" };
            result[2] = new JsonCmnList { ID = "ProductName", Name = "محصول" };
            result[3] = new JsonCmnList { ID = "PakhshMarkazname", Name = "مرکز پخش" };
            result[4] = new JsonCmnList { ID = "VisitorName", Name = "نماینده" };
            result[5] = new JsonCmnList { ID = "CompanyName", Name = "کمپانی" };
            return new JsonResponse<JsonCmnList[]>() { Data = result, Success = true  };
        }

        /// <summary>
        /// After the -1 placeholder, 0 is a scientific visit and 1 a promotional visit.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonCmnList[]> VisitKind()
        {
            var result = new JsonCmnList[3];
            result[0] = new JsonCmnList { ID = "-1", Name = "-" };
            result[1] = new JsonCmnList { ID = "0", Name = "ویزیت علمی" };
            result[2] = new JsonCmnList { ID = "1", Name = "ویزیت تبلیغاتی" };
            return new JsonResponse<JsonCmnList[]>() { Data = result, Success = true  };
        }

        /// <summary>
        /// The doctor entry has ID 1 and comes before the pharmacy entry with ID 0, so display
        /// order is not numeric order.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonCmnList[]> VisitKindD()
        {
            var result = new JsonCmnList[3];
            result[0] = new JsonCmnList { ID = "-1", Name = "-" };
            result[1] = new JsonCmnList { ID = "1", Name = "ویزیت پزشک" };
            result[2] = new JsonCmnList { ID = "0", Name = "ویزیت داروخانه" };
            return new JsonResponse<JsonCmnList[]>() { Data = result, Success = true  };
        }

        /// <summary>
        /// ID 1 is active and 2 inactive. RptActivation uses 1 and 0 for the same two states, so
        /// these codes cannot be shared between the lists.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonCmnList[]> ProductStatus()
        {
            var result = new JsonCmnList[3];

            result[0] = new JsonCmnList { ID = "-1", Name = "-" };

            result[1] = new JsonCmnList { ID = "1", Name = "فعال" };
            result[2] = new JsonCmnList { ID = "2", Name = "غیر فعال" };

            return new JsonResponse<JsonCmnList[]>() { Data = result, Success = true  };
        }

        /// <summary>
        /// Placeholder plus states 0 to 4 in ascending order: temporary save, sent to supervisor,
        /// returned from supervisor, not approved, approved.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonCmnList[]> CostUserStatus()
        {
            var result = new JsonCmnList[6];

            result[0] = new JsonCmnList { ID = "-1", Name = "-" };
            result[1] = new JsonCmnList { ID = "0", Name = "ثبت موقت" };
            result[2] = new JsonCmnList { ID = "1", Name = "ارسال به سرپرست" };
            result[3] = new JsonCmnList { ID = "2", Name = "برگشت از سرپرست" };
            result[4] = new JsonCmnList { ID = "3", Name = "عدم تایید" };
            result[5] = new JsonCmnList { ID = "4", Name = "تایید" };


            return new JsonResponse<JsonCmnList[]>() { Data = result, Success = true  };
        }

        /// <summary>
        /// ID 1 matches the tour and 2 deviates from it, after the -1 placeholder.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonCmnList[]> AccStatus()
        {
            var result = new JsonCmnList[3];
            result[0] = new JsonCmnList { ID = "-1", Name = "-" };
            result[1] = new JsonCmnList { ID = "1", Name = "مطابق تور" };
            result[2] = new JsonCmnList { ID = "2", Name = "انحراف از تور" };

            return new JsonResponse<JsonCmnList[]>() { Data = result, Success = true  };
        }

        /// <summary>
        /// Table 57 is listed before chart 41, so here too display order is not numeric order.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonCmnList[]> ReportKindVisit()
        {
            var result = new JsonCmnList[2];
            result[0] = new JsonCmnList { ID = "57", Name = "جدول" };
            result[1] = new JsonCmnList { ID = "41", Name = "نمودار" };
            return new JsonResponse<JsonCmnList[]>() { Data = result, Success = true  };
        }

        /// <summary>
        /// Warehouse document kinds 1 to 6 follow the placeholder in ascending order. Index i holds
        /// ID i for i from 1 to 6; for example result[3] is ID 3 (حواله).
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonCmnList[]> AnbarItems()
        {
            var result = new JsonCmnList[7];
            result[0] = new JsonCmnList { ID = "-1", Name = "-" };
            result[1] = new JsonCmnList { ID = "1", Name = "رسید" };
            result[2] = new JsonCmnList { ID = "2", Name = "برگشت از رسید" };
            result[3] = new JsonCmnList { ID = "3", Name = "حواله" };
            result[4] = new JsonCmnList { ID = "4", Name = "مرجوعی" };
            result[5] = new JsonCmnList { ID = "5", Name = "حواله خارج از تور" };
            result[6] = new JsonCmnList { ID = "6", Name = "مرجوعی حواله خارج از تور" };
            return new JsonResponse<JsonCmnList[]>() { Data = result, Success = true  };
        }

        /// <summary>
        /// ID 1 is inbound and 2 outbound, after the -1 placeholder.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonCmnList[]> AnbarImportExport()
        {
            var result = new JsonCmnList[3];
            result[0] = new JsonCmnList { ID = "-1", Name = "-" };
            result[1] = new JsonCmnList { ID = "1", Name = "ورودی" };
            result[2] = new JsonCmnList { ID = "2", Name = "خروجی" };
            return new JsonResponse<JsonCmnList[]>() { Data = result, Success = true  };
        }

        /// <summary>
        /// No placeholder: 1 is representative and 2 is remittance (حواله).
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonCmnList[]> NemaiandeHavale()
        {
            var result = new JsonCmnList[2];
            result[0] = new JsonCmnList { ID = "1", Name = "نماینده" };
            result[1] = new JsonCmnList { ID = "2", Name = "حواله" };
            return new JsonResponse<JsonCmnList[]>() { Data = result, Success = true  };
        }

        /// <summary>
        /// Three kinds: table 1006, two-level chart 1020 and regional chart 1053.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonCmnList[]> ReportKindForoshWithLocation()
        {
            var result = new JsonCmnList[3];
            result[0] = new JsonCmnList { ID = "1006", Name = "جدول" };
            result[1] = new JsonCmnList { ID = "1020", Name = "نموداری-دوسطحی" };
            result[2] = new JsonCmnList { ID = "1053", Name = "نموداری-منطقه جغرافیایی" };
            return new JsonResponse<JsonCmnList[]>() { Data = result, Success = true  };
        }

        /// <summary>
        /// Starts at 0 without a placeholder: 0 is tour and 1 is executive plan.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonCmnList[]> MasirAccStatus()
        {
            var result = new JsonCmnList[2];

            result[0] = new JsonCmnList { ID = "0", Name = "تور" };
            result[1] = new JsonCmnList { ID = "1", Name = "برنامه اجرایی" };

            return new JsonResponse<JsonCmnList[]>() { Data = result, Success = true  };
        }

        /// <summary>
        /// ForoshParamView without the pharmacy entry, giving seven entries. The last is labelled
        /// distribution representative rather than representative.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonCmnList[]> ForoshParameter()
        {
            var result = new JsonCmnList[7];

            result[0] = new JsonCmnList { ID = "PakhshName", Name = "پخش" };
            result[1] = new JsonCmnList { ID = "PakhshMarkazName", Name = "مرکز پخش" };
            result[2] = new JsonCmnList { ID = "CompanyName", Name = "کمپانی" };
            result[3] = new JsonCmnList { ID = "BrandName", Name = "برند" };
            result[4] = new JsonCmnList { ID = "ProductName", Name = "محصول" };
            result[5] = new JsonCmnList { ID = "ForoshDateP", Name = "تاریخ فروش" };
            result[6] = new JsonCmnList { ID = "VisitorName", Name = "نماینده پخش" };

            return new JsonResponse<JsonCmnList[]>() { Data = result, Success = true  };
        }

        /// <summary>
        /// Keys end in ID (PakhshID, LocationID and so on) instead of the Name-suffixed keys of the
        /// view lists, so they cannot be swapped with those lists.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonCmnList[]> ColDCustomerGroup()
        {
            var result = new JsonCmnList[6];

            result[0] = new JsonCmnList { ID = "PakhshID", Name = "پخش" };
            result[1] = new JsonCmnList { ID = "PakhshMarkazID", Name = "مرکز پخش" };
            result[2] = new JsonCmnList { ID = "CompanyID", Name = "کمپانی" };
            result[3] = new JsonCmnList { ID = "BrandID", Name = "برند" };
            result[4] = new JsonCmnList { ID = "ProductID", Name = "محصول" };
            result[5] = new JsonCmnList { ID = "LocationID", Name = "منطقه جغرافیایی" };

            return new JsonResponse<JsonCmnList[]>() { Data = result, Success = true  };
        }

        /// <summary>
        /// Doctor is 1075 and pharmacy is 1076.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonCmnList[]> CoverageKind()
        {
            var result = new JsonCmnList[2];
            result[0] = new JsonCmnList { ID = "1075", Name = "پزشک" };
            result[1] = new JsonCmnList { ID = "1076", Name = "داروخانه" };
            return new JsonResponse<JsonCmnList[]>() { Data = result, Success = true  };
        }

        /// <summary>
        /// Labels day, month and season under IDs 1 to 3.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonCmnList[]> JumpKind()
        {
            var result = new JsonCmnList[3];
            result[0] = new JsonCmnList { ID = "1", Name = "روز" };
            result[1] = new JsonCmnList { ID = "2", Name = "ماه" };
            result[2] = new JsonCmnList { ID = "3", Name = "فصل" };
            return new JsonResponse<JsonCmnList[]>() { Data = result, Success = true  };
        }

        /// <summary>
        /// ID 1 is doctor and 2 is pharmacy. ActionPlanEntityObjects assigns these two IDs the
        /// other way round.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonCmnList[]> VisitObjectKind()
        {
            var result = new JsonCmnList[3];

            result[0] = new JsonCmnList { ID = "-1", Name = "-" };

            result[1] = new JsonCmnList { ID = "1", Name = "پزشک" };
            result[2] = new JsonCmnList { ID = "2", Name = "داروخانه" };

            return new JsonResponse<JsonCmnList[]>() { Data = result, Success = true  };
        }

        /// <summary>
        /// ID 1 is purchase and 2 is return, after the -1 placeholder.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonCmnList[]> ProductPosition()
        {
            var result = new JsonCmnList[3];

            result[0] = new JsonCmnList { ID = "-1", Name = "-" };

            result[1] = new JsonCmnList { ID = "1", Name = "خرید" };
            result[2] = new JsonCmnList { ID = "2", Name = "مرجوعی" };

            return new JsonResponse<JsonCmnList[]>() { Data = result, Success = true  };
        }

        /// <summary>
        /// IDs appear as 1, 2, 4, 3: visited, dedicated-visited, not visited,
        /// dedicated-not-visited. Index 3 holds ID 4 and index 4 holds ID 3, so entries must be
        /// matched by ID, not by position.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonCmnList[]> VisitStatus()
        {
            var result = new JsonCmnList[5];

            result[0] = new JsonCmnList { ID = "-1", Name = "-" };

            result[1] = new JsonCmnList { ID = "1", Name = "ویزیت شده" };
            result[2] = new JsonCmnList { ID = "2", Name = "اختصاصی-ویزیت شده" };
            result[3] = new JsonCmnList { ID = "4", Name = "ویزیت نشده" };
            result[4] = new JsonCmnList { ID = "3", Name = "اختصاصی-ویزیت نشده" };

            return new JsonResponse<JsonCmnList[]>() { Data = result, Success = true  };
        }

        /// <summary>
        /// Department is 1005 and representative is 1077. RptGroupBy offers the same two labels as
        /// 2 and 1.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonCmnList[]> VisitShowBaseOn()
        {
            var result = new JsonCmnList[2];
            result[0] = new JsonCmnList { ID = "1005", Name = "دپارتمان" };
            result[1] = new JsonCmnList { ID = "1077", Name = "نماینده" };
            return new JsonResponse<JsonCmnList[]>() { Data = result, Success = true  };
        }

        /// <summary>
        /// Doctor is 1103 and pharmacy is 1104. ForoshEntityBaseOnTree uses 1106 and 1107 for the
        /// same labels.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonCmnList[]> ForoshEntityBaseOn()
        {
            var result = new JsonCmnList[2];

            result[0] = new JsonCmnList { ID = "1103", Name = "پزشک" };
            result[1] = new JsonCmnList { ID = "1104", Name = "داروخانه" };

            return new JsonResponse<JsonCmnList[]>() { Data = result, Success = true  };
        }

        /// <summary>
        /// Here 1 is pharmacy and 2 is doctor, the reverse of VisitObjectKind.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonCmnList[]> ActionPlanEntityObjects()
        {
            var result = new JsonCmnList[3];

            result[0] = new JsonCmnList { ID = "-1", Name = "-" };

            result[1] = new JsonCmnList { ID = "1", Name = "داروخانه" };
            result[2] = new JsonCmnList { ID = "2", Name = "پزشک" };

            return new JsonResponse<JsonCmnList[]>() { Data = result, Success = true  };
        }

        /// <summary>
        /// ID 1 is done and 2 not done, after the -1 placeholder.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonCmnList[]> ActionPlanEntitVisit()
        {
            var result = new JsonCmnList[3];

            result[0] = new JsonCmnList { ID = "-1", Name = "-" };

            result[1] = new JsonCmnList { ID = "1", Name = "انجام شده" };
            result[2] = new JsonCmnList { ID = "2", Name = "انجام نشده" };

            return new JsonResponse<JsonCmnList[]>() { Data = result, Success = true  };
        }

        /// <summary>
        /// Six grouping choices numbered 1 to 6. Labels 4 to 6 carry a leading space and join pairs
        /// with a dash or en dash, all sent verbatim.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonCmnList[]> RptVisitGroup()
        {
            var result = new JsonCmnList[6];

            result[0] = new JsonCmnList { ID = "1", Name = "رتبه" };
            result[1] = new JsonCmnList { ID = "2", Name = "منطقه جغرافیایی" };
            result[2] = new JsonCmnList { ID = "3", Name = "تخصص پزشک" };
            result[3] = new JsonCmnList { ID = "4", Name = " برند- محصول" };
            result[4] = new JsonCmnList { ID = "5", Name = " گروه محصول – محصول" };
            result[5] = new JsonCmnList { ID = "6", Name = " گروه کالای تبلیغاتی – کالای تبلیغاتی" };

            return new JsonResponse<JsonCmnList[]>() { Data = result, Success = true  };
        }

        /// <summary>
        /// Seven grouping choices numbered 1 to 7. Grade (رتبه) is ID 5 here but ID 1 in
        /// RptVisitGroup, so grouping IDs are specific to each list.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonCmnList[]> RptGroup()
        {
            var result = new JsonCmnList[7];

            result[0] = new JsonCmnList { ID = "1", Name = "نماینده" };
            result[1] = new JsonCmnList { ID = "2", Name = "پزشک" };
            result[2] = new JsonCmnList { ID = "3", Name = "داروخانه" };
            result[3] = new JsonCmnList { ID = "4", Name = " تخصص" };
            result[4] = new JsonCmnList { ID = "5", Name = " رتبه" };
            result[5] = new JsonCmnList { ID = "6", Name = " منطقه جغرافیایی" };
            result[6] = new JsonCmnList { ID = "7", Name = "محصول" };

            return new JsonResponse<JsonCmnList[]>() { Data = result, Success = true  };
        }

        /// <summary>
        /// ID 0 is inactive and 1 active, after the -1 placeholder.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonCmnList[]> RptActivation()
        {
            var result = new JsonCmnList[3];

            result[0] = new JsonCmnList { ID = "-1", Name = "-" };
            result[1] = new JsonCmnList { ID = "0", Name = "غیر فعال" };
            result[2] = new JsonCmnList { ID = "1", Name = "فعال" };

            return new JsonResponse<JsonCmnList[]>() { Data = result, Success = true  };
        }

        /// <summary>
        /// ID 1 is representative and 2 is department, after the placeholder.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonCmnList[]> RptGroupBy()
        {
            var result = new JsonCmnList[3];

            result[0] = new JsonCmnList { ID = "-1", Name = "-" };
            result[1] = new JsonCmnList { ID = "1", Name = "نماینده" };
            result[2] = new JsonCmnList { ID = "2", Name = "دپارتمان" };
            
            return new JsonResponse<JsonCmnList[]>() { Data = result, Success = true  };
        }

        /// <summary>
        /// ID 1 is registered and 2 not registered.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonCmnList[]> VisitPlaceInMap()
        {
            var result = new JsonCmnList[3];

            result[0] = new JsonCmnList { ID = "-1", Name = "-" };
            result[1] = new JsonCmnList { ID = "1", Name = "ثبت شده" };
            result[2] = new JsonCmnList { ID = "2", Name = "ثبت نشده" };

            return new JsonResponse<JsonCmnList[]>() { Data = result, Success = true  };
        }

        /// <summary>
        /// Fetches the child definitions of parent 175 and prepends a -1 dash entry. Select is
        /// lazy, so the returned sequence is only enumerated inside ToArray after Concat. An empty
        /// result still yields a one-element array holding just the placeholder.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonCmnList[]> GetAllDarokhaneTypeDfnID()
        {
            // Parent definition ID passed to the service; changing it selects a different set of
            // child definitions.
            int DfnDrugstoreType = 175;
            var result = IoC.Resolve<ICmnService>().GetDefinitionsByParentDfnID(DfnDrugstoreType).Select(d => new JsonCmnList { ID = d.DfnID.ToString(), Name = d.PName });
            // The placeholder always comes first, followed by one entry per definition with DfnID
            // as text and PName as the label.
            return new JsonResponse<JsonCmnList[]>() { Data = new JsonCmnList[] { new JsonCmnList { ID = "-1", Name = "-" } }.Concat(result).ToArray(), Success = true  };
        }
    }
}
