using System;
using System.Collections.Generic;
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Profile;
using Garratix.BusinessLogic.Tours;
using Garratix.BusinessLogic.QGs;
using Garratix.BusinessLogic.ActionPlans;

namespace Garratix.BusinessLogic.App
{
    /// <summary>
    /// Declares the app's read operations (Download region) and write operations (Upload region).
    /// Nearly every read takes the UserID, but a few take no user, such as Config, Grades, i18n,
    /// Costs and the frequency lookups.
    /// </summary>
    public interface IAppService
    {
        #region Download

        /// <summary>
        /// Each GetXByID read returns a List rather than one entity, so callers must handle zero or
        /// several entries instead of assuming exactly one.
        /// </summary>
        List<Darokhane> GetDarokhaneByID(int UserID, int DarokhaneID);

        List<DarokhaneAddress> GetDarokhaneAddressByID(int UserID, int DarokhaneID);

        List<DarokhaneContactInfo> GetDarokhaneContactInfoByID(int UserID, int DarokhaneID);

        List<DarokhaneDepartmentGrade> GetDarokhaneDepartmentGradeByID(int UserID, int DarokhaneID);

        List<DarokhaneProductAdoption> GetDarokhaneProductAdoptionByID(int UserID, int DarokhaneID);

        List<Doctor> GetDoctorByID(int UserID, int DoctorID);

        List<DoctorAddress> GetDoctorAddressByID(int UserID, int DoctorID);

        List<DoctorHospital> GetDoctorHospitalByID(int UserID, int DoctorID);

        List<Hospital> GetHospitalByID(int UserID, int DoctorID);

        List<HospitalAddress> GetHospitalAddressByID(int UserID, int DoctorID);

        List<DoctorDoctorBuilding> GetDoctorDoctorBuildingByID(int UserID, int DoctorID);

        List<DoctorContactInfo> GetDoctorContactInfoByID(int UserID, int DoctorID);

        List<DoctorDepartmentGrade> GetDoctorDepartmentGradeByID(int UserID, int DoctorID);

        List<DoctorProductAdoption> GetDoctorProductAdoptionByID(int UserID, int DoctorID);

        List<DoctorProductGrade> GetDoctorProductGradeByID(int UserID, int DoctorID);

        List<DoctorSkill> GetDoctorSkillByID(int UserID, int DoctorID);

        /// <summary>
        /// Both keys and values are plain strings, so any ordering of versions is up to the caller
        /// to parse.
        /// </summary>
        Dictionary<string, string> GetLatestVersions(int UserID);

        /// <summary>
        /// برنامه عمل‌های بازاریاب
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        List<ActionPlan> ActionPlans(int UserID);

        /// <summary>
        /// بازه‌های تعریف شده برای برنامه عمل‌ها
        /// </summary>
        /// <returns></returns>
        List<ActionPlanClockSet> ActionPlanClocksets();

        /// <summary>
        /// انواع موجود در برنامه عمل
        /// </summary>
        /// <returns></returns>
        List<ActionPlanType> ActionPlanTypes();

        /// <summary>
        /// محدوده‌های پیشنهادی به بازاریاب برای تکمیل برنامه عمل
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        List<ActionPlanRange> ActionPlanRanges(int UserID);

        /// <summary>
        /// Takes the same UserID as ActionPlanRanges, so ranges and their details can be fetched
        /// for the same user.
        /// </summary>
        List<ActionPlanRangeDetail> ActionPlanRangeDetails(int UserID);

        /// <summary>
        /// تنظیمات سیستم
        /// </summary>
        /// <returns></returns>
        List<Config> Config();

        /// <summary>
        /// لیست داروخانه ها یا باشگاه مشتریان داروخانه
        /// </summary>
        /// <returns></returns>
        List<Darokhane> Darokhanes(int UserID);

        /// <summary>
        /// آدرس داروخانه ها
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        List<DarokhaneAddress> DarokhaneAddresses(int UserID);

        /// <summary>
        /// لیست راه‌های ارتباطی داروخانه‌ها
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        List<DarokhaneContactInfo> DarokhaneContactInfoes(int UserID);

        /// <summary>
        /// درجه بندی داروخانه‌ها و یا باشگاه مشتری
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        List<DarokhaneDepartmentGrade> DarokhaneDepartmentGrades(int UserID);

        /// <summary>
        /// داروخانه هایی که به پزشک وصل هستید
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        List<DarokhaneDoctor> DarokhaneDoctors(int UserID);

        /// <summary>
        /// نحوه پذیرش داروخانه از محصولات ما
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        List<DarokhaneProductAdoption> DarokhaneProductAdoptions(int UserID);

        /// <summary>
        /// تخصص‌ها
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        List<Department> Departments(int UserID);

        /// <summary>
        /// درجات داروخانه‌ها از نزد دپارتمان‌های مربوطه و برند های مربوطه
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        List<DepartmentGrade> DepartmentGrades(int UserID);

        /// <summary>
        /// لیست پزشکان
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        List<Doctor> Doctors(int UserID);

        /// <summary>
        /// Scoped by UserID like Products, so prices can be fetched for the same user as the
        /// product list.
        /// </summary>
        List<ProductPrice> ProductPrices(int UserID);


        /// <summary>
        /// لیست آدرس های ثبت شده پزشکان
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        List<DoctorAddress> DoctorAddresses(int UserID);

        /// <summary>
        /// مربوط به ارتباط تعریف شده پزشک با  ساختمان پزشکان
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        List<DoctorDoctorBuilding> DoctorDoctorBuildings(int UserID);

        /// <summary>
        /// مهارت‌های ثبت‌شده پزشکان
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        List<DoctorSkill> DoctorSkills(int UserID);

        /// <summary>
        /// راه‌های ارتباطی پزشکان
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        List<DoctorContactInfo> DoctorContactInfoes(int UserID);

        /// <summary>
        /// درجه‌بندی‌های پزشکان
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        List<DoctorDepartmentGrade> DoctorDepartmentGrades(int UserID);

        /// <summary>
        /// نحوه پذیرش پزشکان از محصولات مای
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        List<DoctorProductAdoption> DoctorProductAdoptions(int UserID);

        /// <summary>
        /// درجه‌بندی پزشکان با توجه به محصولات برند شماره یک و دو
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        List<DoctorProductGrade> DoctorProductGrades(int UserID);

        /// <summary>
        /// لیست‌ داروخانه‌های مورد علاقه بازاریاب
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        List<FavoriteDarokhane> FavoriteDarokhanes(int UserID);

        /// <summary>
        /// لیست پزشکان مورد علاقه بازاریاب
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        List<FavoriteDoctor> FavoriteDoctors(int UserID);

        /// <summary>
        /// درجات پزشکان
        /// </summary>
        /// <returns></returns>
        List<Grade> Grades();

        /// <summary>
        /// برند‌های دسترس‌پذیر برای کاربر
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        List<Brand> Brands(int UserID);

        /// <summary>
        /// ترجمه داده های موجود در سطح اپلیکیشن موبایل
        /// </summary>
        /// <returns></returns>
        List<i18n> i18n();

        /// <summary>
        /// محصولات قابل پزشک و داروخانه بر اساس برند
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        List<Product> Products(int UserID);

        /// <summary>
        /// لیست نحوه پذیرش پزشک و داروخانه و باشگاه پزشکان و باشگاه داروخانه‌های محصولات با توجه به دپارتمان
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        List<ProductAdoption> ProductAdoptions(int UserID);

        /// <summary>
        /// لیست درجه‌بندی‌های محصول برای پزشک، داروخانه و باشگاه‌ها
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        List<ProductGrade> ProductGrades(int UserID);

        /// <summary>
        /// لیست تخصص‌های پزشکان
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        List<Skill> Skills(int UserID);

        /// <summary>
        /// تعاریف موجود در سیستم
        /// </summary>
        /// <returns></returns>
        List<Definition> Definitions();

        /// <summary>
        /// Returns the same Definition type as Definitions(), so priorities can be handled by the
        /// same code as other definitions.
        /// </summary>
        List<Definition> VisitPriorities();

        /// <summary>
        /// نوع تماس بازاریاب
        /// </summary>
        /// <returns></returns>
        List<CallType> CallTypes();

        /// <summary>
        /// بازاریاب و سرپرست‌های تعریف‌شده در سیستم
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        List<User> Users(int UserID);

        /// <summary>
        /// user ids in under commander tree
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        int[] UserIDs(int UserID);

        /// <summary>
        /// نوع بازاریاب
        /// </summary>
        /// <returns></returns>
        List<UserType> UserTypes();

        /// <summary>
        /// تورمعرفی شده برای بازاریاب
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        List<TourData> Tours(int UserID);

        /// <summary>
        /// سواپرها و زیرتورهای تعریف شده در سیستم
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        List<TourVisitSubTour> TourVisitSubTours(int UserID);

        /// <summary>
        /// محصولات تبلیغاتی موجود در تور
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        List<TourVisitProduct> TourVisitProducts(int UserID);

        /// <summary>
        /// محصولات توزیعی موجود در تور
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        List<TourVisitPubProduct> TourVisitPubProducts(int UserID);

        /// <summary>
        /// محصولات موجود در سیستم (ایمنی زا)
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        List<PubProduct> PubProducts(int UserID);

        /// <summary>
        /// فرم های ویزیتی که ثبت شده.
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        List<DoctorVisits_App> DoctorVisits(int UserID);

        /// <summary>
        /// فرم های ویزیتی که ثبت شده.
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        List<DarokhaneVisits_App> DarokhaneVisits(int UserID);

        /// <summary>
        /// محصولات تبلیغاتی موجود در فرم های ویزیت ثبت شده پزشکان
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        List<DoctorVisitProduct> DoctorVisitProducts(int UserID);

        /// <summary>
        /// محصولات تبلیغاتی موجود در فرم های ویزیت ثبت شده داروخانه ها
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        List<DarokhaneVisitProduct> DarokhaneVisitProducts(int UserID);

        /// <summary>
        /// محصولات توزیعی موجود در فرم های ویزیت ثبت شده داروخانه ها
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        List<DarokhaneVisitInvoice> DarokhaneVisitInvoices(int UserID);

        /// <summary>
        /// وضعیت محصولات تبلیغاتی موجود در برنامه ویزیت ثبت شده داروخانه‌ها
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        List<DarokhaneVisitProductStatus> DarokhaneVisitProductsStatus(int UserID);

        /// <summary>
        /// محصولات توزیعی موجود در فرم های ویزیت ثبت شده داروخانه ها
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        List<DarokhaneVisitInvoiceDetail> DarokhaneVisitInvoiceDetails(int UserID);

        /// <summary>
        /// وضعیت محصولات تبلیغاتی موجود در فرم های ویزیت ثبت شده پزشکان
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        List<DoctorVisitProductStatus> DoctorVisitProductsStatus(int UserID);

        /// <summary>
        /// نمونه ها و هدایایی که به پزشکان داده شده
        /// </summary>
        /// <param name="UseID"></param>
        /// <returns></returns>
        List<DoctorVisitSample> DoctorVisitSamples(int UserID);

        /// <summary>
        /// نمونه ها و هدایایی که به داروخانه ها داده شده
        /// </summary>
        /// <param name="UseID"></param>
        /// <returns></returns>
        List<DarokhaneVisitSample> DarokhaneVisitSamples(int UserID);

        /// <summary>
        /// ارتباط پزشک با بیمارستان
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        List<DoctorHospital> DoctorHospitals(int UserID);

        /// <summary>
        /// بیمارستان های تعریف شده در سیستم
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        List<Hospital> Hospitals(int UserID);

        /// <summary>
        /// آدرس بیمارستان
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        List<HospitalAddress> HospitalAddresses(int UserID);

        /// <summary>
        /// ساختمان های معرفی شده برای کاربر
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        List<DoctorBuilding> DoctorBuildings(int UserID);

        /// <summary>
        /// محصولات توزیع تعریف شده برای کاربر
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        List<TourUserPubProduct_App> TourUserPubProducts(int UserID);

        /// <summary>
        /// تور معرفی شده برای بازاریاب
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        List<TourPackUser> TourPackUsers(int UserID);

        /// <summary>
        /// نقاطی که بازاریاب در منطقه جغرافیایی کاری خود ملزم به ویزیت آن‌هاست
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        List<Location> Locations(int UserID);

        /// <summary>
        /// ویزیت‌های دوگانه معرفی شده برای کاربر
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        List<UserDoubleVisit> UserDoubleVisits(int UserID);

        /// <summary>
        /// آیتم های قابل دسترس برای کاربر
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        List<UserPermission> UserPermissions(int UserID);

        /// <summary>
        /// تعاریف RFM
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        List<RFM> RFMs(int UserID);

        /// <summary>
        /// تاب داینامیک تعریف شده برای موبایل
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        List<ObjectWebMapper> ObjectWebMappers(int UserID);

        /// <summary>
        /// مربوط به مجوز های شناسایی داینامیک
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        List<ACLObject> ACLObjects(int UserID);

        /// <summary>
        /// مجوز استفاده از مجوز های شناسایی داینامیک
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        List<UserObjectTrustee> UserObjectTrustees(int UserID);

        /// <summary>
        /// زمان های دلخواه ویزیت پزشکان بنابه تقاضای پزشک
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        List<DoctorTime> DoctorTimes(int UserID);

        /// <summary>
        /// زمان های دلخواه ویزیت داروخانه ها بنابه تقاضای داروخانه
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        List<DarokhaneTime> DarokhaneTimes(int UserID);

        /// <summary>
        /// سطوح تماس با پزشک
        /// </summary>
        /// <returns></returns>
        List<CriticalLevel> CriticalLevels();

        /// <summary>
        /// فرم های ریسرچ
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        List<Form> Forms(int UserID);

        /// <summary>
        /// نوع هدف_های فرم های ریسرچ
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        List<FormEntity> FormEntities(int UserID);

        /// <summary>
        /// فرم_های ریسرچ
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        List<FormQuestion> FormQuestions(int UserID);

        /// <summary>
        /// پاسخ های تشریحی
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        List<FormQuestionAnswer> FormQuestionAnswers(int UserID);

        /// <summary>
        /// پرسش های مربوط به فرم های ریسرچ و فرم های تخصصی
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        List<FormQuestionAnswerDetail> FormQuestionAnswerDetails(int UserID);

        /// <summary>
        /// نوع پاسخ های موجود در فرم های ریسرچ و تخصصی
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        List<AnswerType> AnswerTypes(int UserID);

        /// <summary>
        /// لوک‌آپ‌های سیستم
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        List<LookUp> Lookups(int UserID);

        /// <summary>
        /// Takes no UserID, unlike CostUsers below. Nothing here scopes the result to a user.
        /// </summary>
        List<Cost> Costs();

        /// <summary>
        /// Per-user cost entries. CreateCostUser and ReturnCostUser write the same fields.
        /// </summary>
        List<CostUser> CostUsers(int UserID);

        /// <summary>
        /// Doctor and pharmacy frequency calcs are fetched per user. The detail and frequency lists
        /// below take no arguments.
        /// </summary>
        List<DoctorVisitFrequencyCalc> DoctorVisitFrequencyCalcs(int UserID);

        List<DarokhaneVisitFrequencyCalc> DarokhaneVisitFrequencyCalcs(int UserID);

        /// <summary>
        /// Takes no UserID, so nothing here scopes the result to a user.
        /// </summary>
        List<DoctorVisitFrequencyDetail> DoctorVisitFrequencyDetail();

        /// <summary>
        /// Takes no UserID, so nothing here scopes the result to a user.
        /// </summary>
        List<DarokhaneVisitFrequencyDetail> DarokhaneVisitFrequencyDetail();

        /// <summary>
        /// Takes no UserID, so nothing here scopes the result to a user.
        /// </summary>
        List<DoctorVisitFrequency> DoctorVisitFrequency();

        /// <summary>
        /// Takes no UserID, so nothing here scopes the result to a user.
        /// </summary>
        List<DarokhaneVisitFrequency> DarokhaneVisitFrequency();
        #endregion Download

        #region Upload

        /// <summary>
        /// ServerDateID and ServerTime are passed once for the whole batch, so every point in the
        /// array shares one server stamp rather than carrying its own.
        /// </summary>
        void CreateGpsPoint(GPSPoint[] points, int UserID, Int32 ServerDateID, String ServerTime);

        /// <summary>
        /// جستجو در پزشکان
        /// </summary>
        /// <param name="UserID">بازاریاب/ سرپرست</param>
        /// <param name="name">نام پزشک</param>
        /// <param name="nezam">شماره نظام پزشکی</param>
        /// <param name="skillName">مهارت</param>
        /// <param name="address">آدرس</param>
        /// <param name="ResultCount">تعداد نتایج رو برنمی گرداند به عنوان مثال اگر 30 باشد تا 30 رکورد مربوط به پزشکان را برمی گرداند</param>
        /// <returns></returns>
        List<DoctorSearch_Tab> SearchDoctors(string name, string nezam, string skillName, string address, int userID,  int? locationID, int? departmentID,int? nemaiandeID,string  code_DepartmentGrade, int ResultCount);

        /// <summary>
        /// جستجو در داروخانه ها
        /// </summary>
        /// <param name="UserID">بازاریاب/ سرپرست</param>
        /// <param name="name">نام داروخانه</param>
        /// <param name="address">آدرس</param>
        /// <param name="ResultCount">تعداد نتایج رو برنمی گرداند به عنوان مثال اگر 30 باشد تا 30 رکورد مربوط به داروخانه ها را برمی گرداند</param>
        /// <returns></returns>
        List<DarokhaneSearch_Tab> SearchDarokhanes(string name, string address, int userID, int? locationID, int? departmentID, int? nemaiandeID, string code_DepartmentGrade, int ResultCount);

        /// <summary>
        /// Each row is a name-to-value map with object values. The column set is not fixed by the
        /// type, so callers look values up by name and cast them. FromDateID and ToDateID are
        /// integer date IDs, not DateTime values.
        /// </summary>
        List<Dictionary<String, object>> VisitReport(Int32 UserID, Int32 FromDateID, Int32 ToDateID);

        /// <summary>
        /// Same row shape as VisitReport: name-to-value maps that callers must cast. The date range
        /// is again given as integer date IDs.
        /// </summary>
        List<Dictionary<String, object>> ActionPlanReport(Int32 UserID, Int32 FromDateID, Int32 ToDateID);

        /// <summary>
        /// Same row shape as VisitReport: name-to-value maps that callers must cast.
        /// </summary>
        List<Dictionary<String, object>> CostUserReport(Int32 UserID, Int32 FromDateID, Int32 ToDateID);

        /// <summary>
        /// Same row shape as VisitReport: name-to-value maps that callers must cast.
        /// </summary>
        List<Dictionary<String, object>> DashboardReport(Int32 UserID, Int32 FromDateID, Int32 ToDateID);

        /// <summary>
        /// برنامه عمل ایجاد کن
        /// </summary>
        /// <param name="UserID"></param>
        /// <param name="EntityID"></param>
        /// <param name="EntityObjectID"></param>
        /// <param name="StartDateID">تاریخ شروع و تاریخ پایان یکی هستند چون برنامه عمل بین 2 تاریخ نیستاچون فقط 1 روزه</param>
        /// <param name="ActionPlanClockSetID"></param>
        /// <param name="ActionPlanTypeID"></param>
        /// <param name="Description"></param>
        /// <param name="CallTypeID"></param>
        /// <param name="StartTime"></param>
        /// <param name="EndTime"></param>
        /// <returns></returns>
        int CreateActionPlan(int UserID, byte? EntityID, int? EntityObjectID, int StartDateID, byte ActionPlanClockSetID, int ActionPlanTypeID, string Description, int? CallTypeID, string StartTime, string EndTime, int? ActionPlanDeviceTypeID);

        /// <summary>
        /// Takes the UserID alongside the ActionPlanID, so callers must pass both.
        /// </summary>
        void DeleteActionPlan(int UserID, int ActionPlanID);

        /// <summary>
        /// ویزیت پزشک ایجاد کن
        /// </summary>
        /// <param name="UserID"></param>
        /// <param name="DoctorID"></param>
        /// <param name="VisitDateID"></param>
        /// <param name="VisitAddress"></param>
        /// <param name="SkillID"></param>
        /// <param name="VisitDesc"></param>
        /// <param name="LAT">موقعیت جغرافیایی</param>
        /// <param name="LANG">موقعیت جغرافیایی</param>
        /// <param name="TourID"></param>
        /// <param name="TourVisitSubTourID"></param>
        /// <param name="TourVisitPackNum"></param>
        /// <param name="LocationID"></param>
        /// <param name="ClientDateID"></param>
        /// <param name="ClientStartTime"></param>
        /// <param name="ClientEndTime"></param>
        /// <param name="HospitalID"></param>
        /// <param name="DoctorBuildingID"></param>
        /// <param name="IsMissedCall"></param>
        /// <param name="TourVisitProductsStr"></param>
        /// <param name="TourVisitProductIDsStr"></param>
        /// <param name="TourVisitPubProductsStr"></param>
        /// <param name="TourVisitPubProductIDsStr"></param>
        /// <param name="InvoiceStr"></param>
        /// <param name="ProductAdoptionStr"></param>
        /// <param name="ProductGradeStr"></param>
        /// <param name="DepartmentGradeStr"></param>
        /// <param name="CallTypeID"></param>
        /// <param name="ClockSetID"></param>
        /// <param name="DoubleNemaiandeID"></param>
        /// <param name="VisitImportance"></param>
        /// <param name="ActionPlanID"></param>
        /// <param name="VisitDeviceTypeID"></param>
        /// <param name="FormAnswerStr"></param>
        /// <param name="AddressLAT"></param>
        /// <param name="AddressLANG"></param>
        /// <param name="TourVersionID"></param>
        /// <returns></returns>
        int CreateDoctorVisit(int UserID,
                            int DoctorID,
                            int VisitDateID,
                            string VisitAddress,
                            int SkillID,
                            string VisitDesc,
                            double LAT,
                            double LANG,
                            int TourID,
                            int TourVisitSubTourID,
                            int? TourVisitPackNum,
                            int LocationID,
                            int ClientDateID,
                            string ClientStartTime,
                            string ClientEndTime,
                            int? HospitalID,
                            int? DoctorBuildingID,
                            bool IsMissedCall,
                            string TourVisitProductsStr,
                            string TourVisitProductIDsStr,
                            string TourVisitPubProductsStr,
                            string TourVisitPubProductIDsStr,
                            string InvoiceStr,
                            string ProductAdoptionStr,
                            string ProductGradeStr,
                            string DepartmentGradeStr,
                            int? CallTypeID,
                            byte? ClockSetID,
                            int? DoubleNemaiandeID,
                            int? VisitImportance,
                            int? ActionPlanID,
                            int? VisitDeviceTypeID,
                            string FormAnswerStr,
                            double? AddressLAT,
                            double? AddressLANG,
                            int TourVersionID,
                            string PubProductOverDraftStr);

        /// <summary>
        /// ویزیت داروخانه ایجاد کن
        /// </summary>
        /// <param name="UserID"></param>
        /// <param name="DarokhaneID"></param>
        /// <param name="VisitDateID"></param>
        /// <param name="VisitAddress"></param>
        /// <param name="VisitDesc"></param>
        /// <param name="LAT">موقعیت جغرافیایی</param>
        /// <param name="LANG">موقعیت جغرافیایی</param>
        /// <param name="TourID"></param>
        /// <param name="TourVisitSubTourID"></param>
        /// <param name="TourVisitPackNum"></param>
        /// <param name="LocationID"></param>
        /// <param name="ClientDateID"></param>
        /// <param name="ClientStartTime"></param>
        /// <param name="ClientEndTime"></param>
        /// <param name="IsMissedCall"></param>
        /// <param name="TourVisitProductsStr"></param>
        /// <param name="TourVisitProductIDsStr"></param>
        /// <param name="TourVisitPubProductsStr"></param>
        /// <param name="TourVisitPubProductIDsStr"></param>
        /// <param name="InvoiceStr"></param>
        /// <param name="ProductAdoptionStr"></param>
        /// <param name="DepartmentGradeStr"></param>
        /// <param name="CallTypeID"></param>
        /// <param name="ClockSetID"></param>
        /// <param name="DoubleNemaiandeID"></param>
        /// <param name="VisitImportance"></param>
        /// <param name="ActionPlanID"></param>
        /// <param name="VisitDeviceTypeID"></param>
        /// <param name="FormAnswerStr"></param>
        /// <param name="CauseNoInvoiceDfnID"></param>
        /// <param name="InvoiceDesc"></param>
        /// <param name="PaymentTypeDfnID"></param>
        /// <param name="OrdererName"></param>
        /// <param name="DeliveryDays"></param>
        /// <param name="DeliveryTime_From"></param>
        /// <param name="DeliveryTime_To"></param>
        /// <param name="AddressLAT"></param>
        /// <param name="AddressLANG"></param>
        /// <param name="TourVersionID"></param>
        /// <returns></returns>
        int CreateDarokhaneVisit(int UserID,
                            int DarokhaneID,
                            int VisitDateID,
                            string VisitAddress,
                            string VisitDesc,
                            double LAT,
                            double LANG,
                            int TourID,
                            int TourVisitSubTourID,
                            int? TourVisitPackNum,
                            int LocationID,
                            int ClientDateID,
                            string ClientStartTime,
                            string ClientEndTime,
                            bool IsMissedCall,
                            string TourVisitProductsStr,
                            string TourVisitProductIDsStr,
                            string TourVisitPubProductsStr,
                            string TourVisitPubProductIDsStr,
                            string ProductAdoptionStr,
                            string DepartmentGradeStr,
                            int? CallTypeID,
                            byte? ClockSetID,
                            int? DoubleNemaiandeID,
                            int? VisitImportance,
                            int? ActionPlanID,
                            int? VisitDeviceTypeID,
                            string FormAnswerStr,
                            string InvoiceStr,
                            int? CauseNoInvoiceDfnID,
                            string InvoiceDesc,
                            int? PaymentTypeDfnID,
                            string OrdererName,
                            string DeliveryDays,
                            string DeliveryTime_From,
                            string DeliveryTime_To,
                            double? AddressLAT,
                            double? AddressLANG,
                            int TourVersionID,
                            string PubProductOverDraftStr);

        /// <summary>
        /// Each of the four target IDs is nullable, so a caller may name any subset of them. LAT
        /// and LANG are not nullable, so a coordinate pair is always required.
        /// </summary>
        void UpdateEntityPoint(int? DarokhaneAddressID, int? DoctorAddressID, int? DoctorBuildingID, int? HospitalAddressID, int UserID, double LAT, double LANG);

        /// <summary>
        /// ایجاد داروخانه‌های مورد علاقه بازاریاب
        /// </summary>
        /// <param name="DarokhaneID"></param>
        /// <param name="UserID"></param>
        void CreateFavoriteDarokhane(int DarokhaneID, int UserID);

        /// <summary>
        /// ایجاد پزشکان مورد علاقه بازاریاب
        /// </summary>
        /// <param name="DarokhaneID"></param>
        /// <param name="UserID"></param>
        void CreateFavoriteDoctor(int DoctorID, int UserID);

        /// <summary>
        /// حذف داروخانه‌های مورد علاقه بازاریاب
        /// </summary>
        /// <param name="DarokhaneID"></param>
        /// <param name="UserID"></param>
        void DeleteFavoriteDarokhane(int DarokhaneID, int UserID);

        /// <summary>
        /// حذف پزشکان مورد علاقه بازاریاب
        /// </summary>
        /// <param name="DarokhaneID"></param>
        /// <param name="UserID"></param>
        void DeleteFavoriteDoctor(int DoctorID, int UserID);

        /// <summary>
        /// Amount is an int, so fractional amounts cannot be passed. DESC, CalcTypeID and
        /// LocationID are the optional parts.
        /// </summary>
        int CreateCostUser(int CostDateID, int CostID, int Amount, int? CalcTypeID, int? LocationID, string DESC, int UserID);

        /// <summary>
        /// Repeats every field of CreateCostUser plus CostUserID. Callers must resend the full set
        /// of values, not just the ones that differ.
        /// </summary>
        void ReturnCostUser(int CostUserID, int CostDateID, int CostID, int Amount, int? CalcTypeID, int? LocationID, string DESC, int UserID);



        /// <summary>
        /// Answers arrive as one string under the same FormAnswerStr name the visit-creation
        /// methods take, with no visit or entity ID alongside.
        /// </summary>
        void CreateGenericForm(string FormAnswerStr, int UserID);

        /// <summary>
        /// e.g. Token.LENGTH = 46 &amp;&amp;  (Token.LENGTH % 2) = 0
        /// </summary>
        /// <param name="Token"></param>
        /// <returns></returns>
        int ResolveUserID(string Token);

        /// <summary>
        /// Returns int? while ResolveUserID returns a plain int, so callers must handle a token
        /// that yields no device ID.
        /// </summary>
        int? ResolveDeviceID(string Token);

        /// <summary>
        /// Pairs a UserID with a device SerialNumber and answers only yes or no.
        /// </summary>
        bool CheckDeviceUser(int UserID, string SerialNumber);

        #endregion Upload

        /// <summary>
        /// System.Version compares component by component (major, minor, build, revision). For
        /// example, 1.10 is greater than 1.9, unlike an ordinal string comparison.
        /// </summary>
        System.Version GetGarratixVersion();

        /// <summary>
        /// Takes the same UserID and SerialNumber pair that CheckDeviceUser checks, and returns the
        /// token as a string.
        /// </summary>
        String GenerateToken(int UserID, String SerialNumber);

        /// <summary>
        /// Takes no UserID, so the log list is not scoped to a user by any argument.
        /// </summary>
        List<FetchLog> FetchLogs();

        /// <summary>
        /// The installed apps arrive as one string, with the device given as an int.
        /// </summary>
        void ReportInstalledApps(Int32 UserID, int Device, string Apps);

        /// <summary>
        /// Keyed by DeviceID as an int, the same type ResolveDeviceID yields once its result is not
        /// null.
        /// </summary>
        void SetDeviceFCMToken(Int32 DeviceID, string FCMToken);

        /// <summary>
        /// The DateID is supplied by the caller rather than passed as a DateTime.
        /// </summary>
        void CreateFeedback(int UserID, string Message, int DateID);

        /// <summary>
        /// Takes a list, so several action plans for currentUserId go through in one call.
        /// </summary>
        void UpdateActionPlan(int currentUserId, List<UpdateActionPlan> updateActionPlans);

        /// <summary>
        /// Takes exactly the same parameters as CreateActionPlan, so a temp plan carries the same
        /// fields as a final one.
        /// </summary>
        int CreateTempActionPlan(int UserID, byte? EntityID, int? EntityObjectID, int StartDateID, byte ActionPlanClockSetID, int ActionPlanTypeID, string Description, int? CallTypeID, string StartTime, string EndTime, int? ActionPlanDeviceTypeID);

        /// <summary>
        /// Acts on one entity type per call: entityId is a non-nullable byte here, unlike the
        /// nullable entityId in GetFilteredTempActionPlans.
        /// </summary>
        void SubmitTempActionPlans(int currentUserId, byte entityId, IList<ActionPlanSubmitKey> excludeKeys);

        /// <summary>
        /// returnAllData defaults to false. Optional-parameter defaults are compiled into each
        /// calling site, so changing the default takes effect only where callers are rebuilt.
        /// </summary>
        PaginatedList<DoctorWeeklyPlan> GetDoctorInfos(int currentUserId, int pageNumber, int pageSize, RequestDoctorActionPlanFilters actionPlanFilters, bool returnAllData = false);

        /// <summary>
        /// Same paging shape and returnAllData default as GetDoctorInfos. The same rule applies:
        /// the default is compiled into callers.
        /// </summary>
        PaginatedList<PharmacyWeeklyPlan> GetPharmacyInfos(int currentUserId, int pageNumber, int pageSize, RequestPharmaciesActionPlanFilters actionPlanFilters, bool returnAllData = false);

        /// <summary>
        /// Identifies a temp plan by entity, object, start date and clock set, the same key fields
        /// CreateTempActionPlan takes. No UserID is passed, and the result is a bool rather than
        /// void.
        /// </summary>
        bool DeleteTempActionPlan(byte entityId, int entityObjectId, int startDate, byte actionPlanClockSetId);

        /// <summary>
        /// The alternative to the key-based DeleteTempActionPlan: this one takes a single
        /// ActionPlanID and returns nothing.
        /// </summary>
        void DeleteTempActionPlanByActionPlanID(int actionPlanId);

        /// <summary>
        /// Uses the same key fields as DeleteTempActionPlan, with EntityID and EntityObjectID
        /// nullable. Type, call type and times are not parameters, so this method cannot change
        /// them.
        /// </summary>
        int UpdateTempActionPlan(int UserID,
                                byte? EntityID,
                                int? EntityObjectID,
                                int StartDateID,
                                byte ActionPlanClockSetID,
                                string description,
                                int? calcTypeId);

        /// <summary>
        /// Returns an ICollection with no page arguments, unlike the paginated GetPharmacyInfos.
        /// </summary>
        ICollection<PharmacyWeeklyPlanOffline> GetPharmacyInfosOffline(int currentUserId);

        /// <summary>
        /// entityId is nullable here, unlike the required byte in SubmitTempActionPlans.
        /// </summary>
        List<TempActionPlan> GetFilteredTempActionPlans(int currentUserId, byte? entityId);

        /// <summary>
        /// Same filter arguments as GetFilteredTempActionPlans, but returns the entity name with
        /// each plan.
        /// </summary>
        List<TempActionPlanWithEntityName> GetFilteredDoctorTempActionPlansWithEntityName(int currentUserId, byte? entityId);
    }
}
