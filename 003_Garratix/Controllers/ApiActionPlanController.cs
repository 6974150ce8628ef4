using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Web;
using System.Web.Http;
using Newtonsoft.Json.Linq;
using Garratix.API.DTO.Cmn;
using Garratix.API.DTO.Doctors;
using Garratix.API.DTO.Profile;
using Garratix.API.DTO.Tablet;
using Garratix.BusinessLogic;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.BusinessLogic.Profile;
using Garratix.Models;
using Garratix.Web.API.DTO;
using Garratix.Web.API.DTO.Dashboards;
using Garratix.Web.API.DTO.Darokhanes;
using Garratix.Web.API.DTO.Doctors;

namespace Garratix.Controllers
{
    /// <summary>
    /// Every action in this controller is a POST and runs under the SessionTimeout filter. Most
    /// actions read their inputs by key from a JObject body, and they report results through
    /// JsonResponse's Success, HasPermission and Message fields.
    /// </summary>
    [Controllers.Filters.SessionTimeout]
    public class ApiActionPlanController : ApiController
    {
        #region ActionPlanRange Section
        /// <summary>
        /// دریافت لیست بازه اجرایی
        /// </summary>
        /// <returns>مقدار برگشتی متغیری به نام
        /// Dat به ازای هر بازه اجرایی ، یک شی از کلاس JsonActionPlanRange دارد
        /// و سایر مقادیر می باشند DayNums و Range,Limit,Type,Name اعضای این کلاس عبارتند از </returns>
        [HttpPost]
        public JsonResponse<JsonActionPlanRange[]> GetAllActionplanRange()
        {
            JsonActionPlanRange[] result = GarratixMapper.Map<BusinessLogic.Doctors.ActionPlanRange, JsonActionPlanRange>(IoC.Resolve<IDoctorService>().GetAllActionplanRange());
            return new JsonResponse<JsonActionPlanRange[]> { Data = result, Message = "", Success = true };
        }

        /// <summary>
        /// افزودن بازه اجرایی
        /// </summary>
        /// <param name="args">ورودی به شکل خطی
        /// Args["Name"] باشد همانند مثال Name هک این ورودی باید شامل شی  باشد، ورودی به ما می دهند Json موضوع به این شکل است که وب سرویس های نگارش
        /// سایر پارامترهای ورودی از این قاعده تبعیت می کند
        /// </param>
        /// <returns>مقدار برگشتی مقدار آخرین بازه اجرایی ضبط شده می باشد</returns>
        [HttpPost]
        public JsonResponse<int> CreateActionPlanRange([FromBody]JObject args)
        {
            // Every key read here must be present in the body. A missing key makes args[...] null,
            // and the ToObject call then throws. The same holds for every args lookup in this
            // controller.
            string Name = args["Name"].ToObject<string>();
            int Type = args["Type"].ToObject<int>();
            int Range = args["Range"].ToObject<int>();
            bool IsActive = args["IsActive"].ToObject<bool>();
            string dayNums = args["dayNums"].ToObject<string>();
            int Limit = args["Limit"].ToObject<int>();

            JsonResponse<int> result = new JsonResponse<int>();
            int id = IoC.Resolve<IDoctorService>().CreateActionPlanRange(Name, Type, Range, IsActive, dayNums, Limit);
            result.Data = id;
            result.Success = true;
            result.HasPermission = true;
            return result;
        }

        /// <summary>
        /// ویرایش بازه اجرایی></summary>
        /// <param name="args">ورودی به شکل خطی
        /// Args["Name"] باشد همانند مثال Name هک این ورودی باید شامل شی  باشد، ورودی به ما می دهند Json موضوع به این شکل است که وب سرویس های نگارش.
        /// سایر پارامترهای ورودی از این قاعده تبعیت می کند</param>
        /// <returns>مقدار برگشتی مقدار آخرین بازه اجرایی ضبط شده می باشد</returns>
        [HttpPost]
        public JsonResponse UpdateActionPlanRange([FromBody]JObject args)
        {
            int ID = args["ID"].ToObject<int>();
            string Name = args["Name"].ToObject<string>();
            short Type = args["Type"].ToObject<short>();
            int Range = args["Range"].ToObject<int>();
            // IsActive is read as a nullable bool, so a JSON null is accepted here. The key itself
            // must still be present.
            bool? IsActive = args["IsActive"].ToObject<bool?>();
            string dayNums = args["dayNums"].ToObject<string>();

            int Limit = args["Limit"].ToObject<int>();
            JsonResponse result = new JsonResponse();
            IoC.Resolve<IDoctorService>().UpdateActionPlanRange(ID, Name, Type, Range, IsActive, dayNums, Limit);
            result.Success = true;
            result.HasPermission = true;
            return result;
        }

        /// <summary>
        /// جستجونگر بازه اجرایی
        /// </summary>
        /// <param name="args">ورودی به شکل خطی
        /// Args["Name"] باشد همانند مثال Name هک این ورودی باید شامل شی  باشد، ورودی به ما می دهند Json موضوع به این شکل است که وب سرویس های نگارش
        /// سایر پارامترهای ورودی از این قاعده تبعیت می کند
        ///  IsActive و همچنین Recordnum و startindex پارامتر های 
        ///  که به ترتیب نشان دهنده سطر شروع و تعدادی که در هر صفحه گرید باید نمایش داده شوند می باشند اضافه شده اند 
        ///  شده است short در شی ورودی بازه اجرایی از نوع IsActive به دلیل دو حالته بودن 
        /// </param>
        /// <returns>مقدار برگشتی از نوع لیست بازه اجرایی می باشد
        /// که شامل اطلاعاتی همانند نوع، بازه و نام می باشد</returns>
        [HttpPost]
        public JsonResponse<JsonActionPlanRangeSearch[]> SearchActionPlanRange([FromBody]JObject args)
        {
            string Name = args["Name"].ToObject<string>();
            short Type = args["Type"].ToObject<short>();
            int Range = args["Range"].ToObject<int>();
            string dayNums = args["dayNums"].ToObject<string>();
            int Limit = args["Limit"].ToObject<int>();
            short IsActive = args["IsActive"].ToObject<short>();
            int startIndex = args["StartIndex"].ToObject<int>();
            int recordNum = args["RecordNum"].ToObject<int>();

            var PagedListResult = IoC.Resolve<IDoctorService>().SearchActionPlanRange(Name, Type, Range, IsActive, dayNums, Limit, startIndex, recordNum);

            JsonActionPlanRangeSearch[] result = GarratixMapper.Map<BusinessLogic.Doctors.ActionPlanRangeSearch, JsonActionPlanRangeSearch>(PagedListResult);
            // TotalCount comes from the paged result rather than from the array length, so the
            // grid can page through every match.
            return new JsonResponse<JsonActionPlanRangeSearch[]> { Data = result, TotalCount = PagedListResult.TotalCount, Message = "", Success = true };
        }

        /// <summary>
        /// دریافت بازه اجرایی با استفاده از شناسه
        /// </summary>
        /// <param name="args">ورودی به شکل خطی
        /// Args["Name"] باشد همانند مثال Name هک این ورودی باید شامل شی  باشد، ورودی به ما می دهند Json موضوع به این شکل است که وب سرویس های نگارش
        /// سایر پارامترهای ورودی از این قاعده تبعیت می کند
        /// </param>
        /// <returns>شی ای از دسته بازه اجرایی می باشد
        /// که شامل مشخصاتی همانند شناسه، نوع، بازه و نام می باشد</returns>
        [HttpPost]
        public JsonResponse<JsonActionPlanRange> GetActionPlanRangeByID([FromBody]JObject args)
        {
            int id = args["ID"].ToObject<int>();
            ActionPlanRange actionPlanRanges = IoC.Resolve<IDoctorService>().GetActionPlanRangeByID(id);
            JsonActionPlanRange result = new JsonActionPlanRange();
            result = GarratixMapper.Map<BusinessLogic.Doctors.ActionPlanRange, JsonActionPlanRange>(actionPlanRanges);
            return new JsonResponse<JsonActionPlanRange> { Data = result, Message = "", Success = true };
        }

        /// <summary>
        /// دریافت بازه اجرایی با دقت بر شناسه
        /// </summary>
        /// <param name="args">ورودی به شکل خطی
        /// Args["Name"] باشد همانند مثال Name هک این ورودی باید شامل شی  باشد، ورودی به ما می دهند Json موضوع به این شکل است که وب سرویس های نگارش
        /// سایر پارامترهای ورودی از این قاعده تبعیت می کند
        /// </param>
        /// <returns>نوع برگشتی لیست چهار بازه اجرایی رزرو شده می باشد</returns>
        [HttpPost]
        public JsonResponse<JsonActionPlanRangeDetail[]> GetActionPlanRangeDetailsByID([FromBody]JObject args)
        {
            int actionplanrangeID = args["actionplanrangeID"].ToObject<int>();
            JsonActionPlanRangeDetail[] result = GarratixMapper.Map<BusinessLogic.Doctors.ActionPlanRangeDetail, JsonActionPlanRangeDetail>(IoC.Resolve<IDoctorService>().GetActionPlanRangeDetailsByID(actionplanrangeID));
            return new JsonResponse<JsonActionPlanRangeDetail[]> { Data = result, Message = "", Success = true };
        }

        /// <summary>
        /// حذف بازه اجرایی با استفاده از شناسه آن
        /// </summary>
        /// <param name="args">ورودی به شکل خطی
        /// Args["Name"] باشد همانند مثال Name هک این ورودی باید شامل شی  باشد، ورودی به ما می دهند Json موضوع به این شکل است که وب سرویس های نگارش
        /// سایر پارامترهای ورودی از این قاعده تبعیت می کند
        /// </param>
        [HttpPost]
        public JsonResponse DeleteActionPlanRangeByID([FromBody]JObject args)
        {
            int id = args["ID"].ToObject<int>();
            JsonResponse result = new JsonResponse();
            // The permission checked is the DeleteActionPlanRange URL, and the user is taken from
            // GetUser with an empty token.
            if (IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.GetUser("").UserID, "/WebAPI/ApiActionPlan/DeleteActionPlanRange") == false)
            {
                result.Success = false;
                result.HasPermission = false;
                result.Message = "شما دسترسی به این عملیات را ندارید.";
                return result;
            }
            try
            {
                IoC.Resolve<IDoctorService>().DeleteActionPlanRangeByID(id);
            }
            catch (Exception)
            {
                // Every exception from the delete is reported with this in-use message, with
                // HasPermission left true.
                result.Message = "حذف این برنامه اجرایی به علت استفاده برای کاربر امکانپذیر نیست";
                result.Success = false;
                result.HasPermission = true;
                return result;
            }

            result.HasPermission = true;
            result.Message = "";
            result.Success = true;

            return result;
        }

        /// <summary>
        /// دریافت بازه اجرایی کاربر
        /// </summary>
        /// <param name="args">ورودی به شکل خطی
        /// Args["Name"] باشد همانند مثال Name هک این ورودی باید شامل شی  باشد، ورودی به ما می دهند Json موضوع به این شکل است که وب سرویس های نگارش
        /// سایر پارامترهای ورودی از این قاعده تبعیت می کند
        /// </param>
        [HttpPost]
        public JsonResponse<JsonUserActionPlanRangeDetail[]> GetUserActionPlanRangeDetailById([FromBody]JObject args)
        {
            int UserID = args["UserID"].ToObject<int>();

            // 0 stands for the current session user.
            if (UserID == 0)
            {
                UserID = GarratixContext.Current.User.UserID;

            }

            JsonResponse<JsonUserActionPlanRangeDetail[]> result = new JsonResponse<JsonUserActionPlanRangeDetail[]>();
            // The user name is compared case-insensitively. For the two names listed, no lookup is
            // made, and the response goes back with Data unset and Success at its default.
            if (((GarratixContext.Current.User.ClearUserName.ToLower() != "admin") && (GarratixContext.Current.User.ClearUserName.ToLower() != "zennoria")))
            {
                JsonUserActionPlanRangeDetail[] resultt = GarratixMapper.Map<BusinessLogic.Profile.UserActionPlanRangeDetail, JsonUserActionPlanRangeDetail>(IoC.Resolve<IDoctorService>().GetUserActionPlanRangeDetailById(UserID));
                result.Data = resultt;
                result.Success = true;
                return result;
            }
            return result;
        }

        /// <summary>
        /// بازه های اجرایی عادی تب جدید
        /// </summary>
        /// <returns>مقدار برگشتی متغیری به نام
        /// Dat به ازای هر بازه اجرایی ، یک شی از کلاس JsonActionPlanRange دارد
        /// و سایر مقادیر می باشند DayNums و Range,Limit,Type,Name اعضای این کلاس عبارتند از </returns>
        [HttpPost]
        public JsonResponse<JsonActionPlanRange[]> GetAllActionplanRange_Tab()
        {
            JsonActionPlanRange[] result = GarratixMapper.Map<BusinessLogic.Doctors.ActionPlanRange, JsonActionPlanRange>(IoC.Resolve<IDoctorService>().GetAllActionplanRange_Tab());
            return new JsonResponse<JsonActionPlanRange[]> { Data = result, Message = "", Success = true };
        }

        /// <summary>
        /// بازه های اجرایی عادی تب جدید
        /// </summary>
        /// <returns>مقدار برگشتی متغیری به نام
        /// Dat به ازای هر بازه اجرایی ، یک شی از کلاس JsonActionPlanRange دارد
        /// و سایر مقادیر می باشند DayNums و Range,Limit,Type,Name اعضای این کلاس عبارتند از </returns>
        [HttpPost]
        public JsonResponse<JsonActionPlanRangeDetail[]> GetAllActionplanRangeDetail_Tab()
        {
            JsonActionPlanRangeDetail[] result = GarratixMapper.Map<BusinessLogic.Doctors.ActionPlanRangeDetail, JsonActionPlanRangeDetail>(IoC.Resolve<IDoctorService>().GetAllActionplanRangeDetail_Tab());
            return new JsonResponse<JsonActionPlanRangeDetail[]> { Data = result, Message = "", Success = true };
        }
        #endregion


        #region ActionPlan Section
        /// <summary>
        /// تایید برنامه اجرایی
        /// </summary>
        /// <param name="args">ورودی به شکل خطی
        /// Args["Name"] باشد همانند مثال Name هک این ورودی باید شامل شی  باشد، ورودی به ما می دهند Json موضوع به این شکل است که وب سرویس های نگارش
        /// سایر پارامترهای ورودی از این قاعده تبعیت می کند
        /// </param>
        [HttpPost]
        public JsonResponse ActionPlanConfirm([FromBody]JObject args)
        {
            int actionPlanId = args["actionPlanId"].ToObject<int>();
            JsonResponse result = new JsonResponse();
            // A denied call still reports Success = true, so callers tell a denial apart only by
            // HasPermission = false. The same pattern is used by the other permission checks
            // below.
            if (IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiActionPlan/ActionPlanConfirm") == false)
            {
                result.Success = true;
                result.HasPermission = false;
                return result;
            }
            // The second argument selects the outcome: 1 confirms the plan and
            // ActionPlanNotConfirm passes 2. Both endpoints share the ActionPlanConfirm permission
            // URL.
            IoC.Resolve<IDoctorService>().ActionPlanConfirmation(actionPlanId, 1);
            result.Success = true;
            result.HasPermission = true;
            return result;
        }

        /// <summary>
        /// عدم تایید برنامه اجرایی
        /// </summary>
        [HttpPost]
        public JsonResponse ActionPlanNotConfirm([FromBody]JObject args)
        {
            int actionPlanId = args["actionPlanId"].ToObject<int>();
            JsonResponse result = new JsonResponse();
            if (IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiActionPlan/ActionPlanConfirm") == false)
            {
                result.Success = true;
                result.HasPermission = false;
                return result;
            }
            IoC.Resolve<IDoctorService>().ActionPlanConfirmation(actionPlanId, 2);
            result.Success = true;
            result.HasPermission = true;
            return result;
        }

        /// <summary>
        /// ایجاد برنامه اجرایی بازه ای
        /// </summary>
        /// <param name="args">ورودی به شکل خطی
        /// Args["Name"] باشد همانند مثال Name هک این ورودی باید شامل شی  باشد، ورودی به ما می دهند Json موضوع به این شکل است که وب سرویس های نگارش
        /// سایر پارامترهای ورودی از این قاعده تبعیت می کند
        /// </param>
        [HttpPost]
        public JsonResponse CreateActionPlans([FromBody]JObject args)
        {
            JsonActionPlan jsonActionPlan = args["jsonActionPlan"].ToObject<JsonActionPlan>();
            string ids = args["ids"].ToObject<string>(); //Ids = actionPlanGeneralIds or DarokhaneIds or doctorIds
            JsonResponse result = new JsonResponse();

            #region Actionplan Section
            // Only one trailing comma is removed. The ids string must be present, since a null
            // value throws here.
            if (ids.EndsWith(","))
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            jsonActionPlan.Pri = 1;
            jsonActionPlan.IsActive = true;
            jsonActionPlan.IsConfirmed = true;
            jsonActionPlan.RecommendUserID = GarratixContext.Current.User.UserID;
            // Both date ids must be set before mapping and validation, because
            // ActionPlansInsertErrors and the service work with the numeric StartDateID rather
            // than the date string.
            jsonActionPlan.StartDateID = IoC.Resolve<IDoctorService>().GetShamsiDateID(jsonActionPlan.StartDateStr);
            jsonActionPlan.ToDateID = IoC.Resolve<IDoctorService>().GetShamsiDateID(jsonActionPlan.ToDateStr);

            // The trailing comma has already been removed, so every split element is a number. For
            // "12,15," the ids become "12,15" and the loop sees 12 and 15. Convert.ToInt32 throws
            // on an empty or non-numeric element.
            int[] ActionPlanIds = new int[ids.Split(',').Length];
            List<BusinessLogic.Doctors.ActionPlan> actionPlans = new List<BusinessLogic.Doctors.ActionPlan>();
            for (int i = 0; i < ids.Split(',').Length; i++)
            {
                ActionPlanIds[i] = Convert.ToInt32(ids.Split(',')[i]);
                // The same jsonActionPlan is reused for every id. Mapping right after setting
                // EntityObjectID gives each list entry its own entity id. After the loop,
                // jsonActionPlan.EntityObjectID holds the last id in the list.
                jsonActionPlan.EntityObjectID = ActionPlanIds[i];
                actionPlans.Add(GarratixMapper.Map<JsonActionPlan, BusinessLogic.Doctors.ActionPlan>(jsonActionPlan));
            }

            BusinessLogic.Doctors.ActionPlan searchModel = new BusinessLogic.Doctors.ActionPlan();
            searchModel.ActionPlanID = jsonActionPlan.ActionPlanID;
            searchModel.StartDateID = jsonActionPlan.StartDateID;
            searchModel.EntityObjectID = jsonActionPlan.EntityObjectID;
            searchModel.EntityID = jsonActionPlan.EntityID;
            searchModel.NemaiandeID = jsonActionPlan.NemaiandeID;
            searchModel.ActionPlanStatusDfnID = jsonActionPlan.ActionPlanStatusDfnID;
            BusinessLogic.Doctors.ActionPlan actionPlan = GarratixMapper.Map<JsonActionPlan, BusinessLogic.Doctors.ActionPlan>(jsonActionPlan);
            // The whole batch is validated before anything is written. A single non-empty error
            // string blocks the creation of every entry in ids.
            var errors = ActionPlansInsertErrors(actionPlans, jsonActionPlan.StartDateID.GetValueOrDefault());
            if (errors == "")
            {
                var actionPlan2 = GarratixMapper.Map<JsonActionPlan, BusinessLogic.Doctors.ActionPlan>(jsonActionPlan);

                // The ids string is passed through unchanged, without its trailing comma. The
                // final argument 1 selects this batch mode of CreateActionPlans; CopyActionPlans
                // passes 3.
                IoC.Resolve<IDoctorService>().CreateActionPlans(actionPlan2, ids, 1);
                result.Success = true;
            }
            else
            {
                result.Message = errors;
                result.Success = false;
                return result;
            }
            #endregion

            return result;
        }

        /// <summary>
        /// ایجاد برنامه اجرایی
        /// </summary>
        /// <param name="jsonActionPlan">شی ورودی از دسته برنامه اجرایی
        /// که شامل مشخصاتی همانند تاریخ شروع، تا تاریخ، ساعت و نماینده می باشد</param>
        /// <returns>نوع بازگشتی مشخص می کند که ثبت اطلاعات با چه موفقیتی همراه بوده است که دارای دو حالت
        /// فال و تسر می باشد</returns>
        [HttpPost]
        public JsonResponse CreateActionPlan([FromBody]JsonActionPlan jsonActionPlan)
        {
            JsonResponse result = new JsonResponse();

            if (IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiActionPlan/CreateActionPlanSingle") == false)
            {
                result.Success = true;
                result.HasPermission = false;
                return result;
            }

            jsonActionPlan.Pri = 1;
            jsonActionPlan.IsActive = true;
            // Plans made here start unconfirmed and are settled through ActionPlanConfirm or
            // ActionPlanNotConfirm.
            jsonActionPlan.IsConfirmed = false;
            jsonActionPlan.RecommendUserID = GarratixContext.Current.User.UserID;
            jsonActionPlan.StartDateID = IoC.Resolve<IDoctorService>().GetShamsiDateID(jsonActionPlan.StartDateStr);
            jsonActionPlan.ToDateID = IoC.Resolve<IDoctorService>().GetShamsiDateID(jsonActionPlan.ToDateStr);
            var actionPlan = GarratixMapper.Map<JsonActionPlan, BusinessLogic.Doctors.ActionPlan>(jsonActionPlan);
            // Passes 0 as the plan id when checking for an overlapping general plan. Any match
            // blocks the insert.
            if (IoC.Resolve<IDoctorService>().CheckGeneralActionPlanForInsert(actionPlan.NemaiandeID, actionPlan.StartDateID.GetValueOrDefault(), actionPlan.ActionPlanTypeID.GetValueOrDefault(), actionPlan.ActionPlanClockSetID.GetValueOrDefault(), 0) == null)
            {
                IoC.Resolve<IDoctorService>().CreateActionPlan(actionPlan, 2);
            }
            else
            {
                // A conflict is reported with Success and HasPermission both false and an empty
                // Message.
                result.Success = false;
                result.HasPermission = false;
                result.Message = "";
                return result;
            }
            result.Success = true;
            result.HasPermission = true;
            return result;
        }

        /// <summary>
        ///  ایجاد برنامه اجرایی خاص
        /// </summary>
        /// <param name="jsonActionPlan"> شی ورودی از دسته برنامه اجرایی
        /// که شامل مشخصاتی همانند تاریخ شروع، تا تاریخ، ساعت و نماینده می باشد</param>
        /// <returns>نوع بازگشتی مشخص می کند که ثبت اطلاعات با چه موفقیتی همراه بوده است که دارای دو حالت
        /// فال و تسر می باشد</returns>
        [HttpPost]
        public JsonResponse CreateGeneralActionPlan([FromBody]JsonActionPlan jsonActionPlan)
        {
            JsonResponse result = new JsonResponse();

            if (IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiActionPlan/CreateActionPlanGeneral") == false)
            {
                result.Success = true;
                result.HasPermission = false;
                return result;
            }

            jsonActionPlan.Pri = 1;
            jsonActionPlan.IsActive = true;
            jsonActionPlan.IsConfirmed = false;
            jsonActionPlan.RecommendUserID = GarratixContext.Current.User.UserID;
            jsonActionPlan.StartDateID = IoC.Resolve<IDoctorService>().GetShamsiDateID(jsonActionPlan.StartDateStr);
            jsonActionPlan.ToDateID = IoC.Resolve<IDoctorService>().GetShamsiDateID(jsonActionPlan.ToDateStr);


            //INSERT DONE WITH NEW SETTING
            ActionPlanClockSet someClockset = IoC.Resolve<IDoctorService>().GetActionPlanClockSetByID(jsonActionPlan.ActionPlanClockSetID);
            // Only an empty string triggers the default here, and the clock set's times are
            // written as TimeSpan text such as "08:00:00". This must happen before validation,
            // because ActionPlansInsertErrors parses both fields.
            if (jsonActionPlan.StartTime == "")
            {
                jsonActionPlan.StartTime = someClockset.StartTime.ToString();
            }
            if (jsonActionPlan.EndTime == "")
            {
                jsonActionPlan.EndTime = someClockset.EndTime.ToString();
            }
            var actionPlan = GarratixMapper.Map<JsonActionPlan, BusinessLogic.Doctors.ActionPlan>(jsonActionPlan);
            List<BusinessLogic.Doctors.ActionPlan> actionPlans = new List<BusinessLogic.Doctors.ActionPlan>();
            actionPlans.Add(actionPlan);
            var errors = ActionPlansInsertErrors(actionPlans, jsonActionPlan.StartDateID.GetValueOrDefault());
            if (errors == "")
            {
                IoC.Resolve<IDoctorService>().CreateActionPlan(actionPlan, 2);
                result.Success = true;
                result.HasPermission = true;
                return result;
            }
            else
            {
                result.Success = false;
                result.Message = errors;
                result.HasPermission = true;
                return result;
            }
        }

        /// <summary>
        /// ایجاد برنامه اجرایی به صورت تکی
        /// </summary>
        /// <param name="jsonActionPlan">شی ورودی از دسته برنامه اجرایی
        /// که شامل مشخصاتی همانند تاریخ شروع، تا تاریخ، ساعت و نماینده می باشد</param>
        /// <returns>نوع بازگشتی مشخص می کند که ثبت اطلاعات با چه موفقیتی همراه بوده است که دارای دو حالت
        /// فال و تسر می باشد</returns>
        [HttpPost]
        public JsonResponse CreateActionPlanSingle([FromBody]JsonActionPlan jsonActionPlan)
        {
            jsonActionPlan.RecommendUserID = GarratixContext.Current.User.UserID;
            jsonActionPlan.InsertUserID = GarratixContext.Current.User.UserID;
            // The device type is looked up by definition path on every call, which marks plans
            // from this endpoint as created on the web.
            jsonActionPlan.ActionPlanDeviceTypeID = Convert.ToInt32(IoC.Resolve<ICmnService>().GetDefinitionByPath("Dfn\\VisitDeviceType\\Web").DfnID);

            return CreateActionPlanSingleFunc(jsonActionPlan);
        }

        /// <summary>
        /// ایجاد برنامه اجرایی سایر
        /// </summary>
        /// <param name="jsonActionPlan">شی ورودی از دسته برنامه اجرایی
        /// که شامل مشخصاتی همانند تاریخ شروع، تا تاریخ، ساعت و نماینده می باشد</param>
        /// <returns>نوع بازگشتی مشخص می کند که ثبت اطلاعات با چه موفقیتی همراه بوده است که دارای دو حالت
        /// فال و تسر می باشد</returns>
        [HttpPost]
        public JsonResponse CreateOtherActionPlanSingle([FromBody]JsonActionPlan jsonActionPlan)
        {
            jsonActionPlan.RecommendUserID = GarratixContext.Current.User.UserID;
            jsonActionPlan.InsertUserID = GarratixContext.Current.User.UserID;
            return CreateActionPlanSingleFunc(jsonActionPlan);
        }

        /// <summary>
        /// ایجاد برنامه اجرایی تکی تب جدید
        /// </summary>
        /// <param name="jsonActionPlan">شی ورودی از دسته برنامه اجرایی
        /// DeviceTockenID که شامل مشخصاتی همانند تاریخ شروع، تا تاریخ، ساعت، نماینده و می باشد
        /// </param>
        /// <returns>نوع بازگشتی مشخص می کند که ثبت اطلاعات با چه موفقیتی همراه بوده است که دارای دو حالت
        /// فال و تسر می باشد</returns>
        [HttpPost]
        public JsonResponse[] CreateActionPlanSingle_Tab([FromBody]List<JsonActionPlan> jsonActionPlans, string DeviceTockenID)
        {
            // DeviceTockenID is a simple-type parameter, so Web API binds it from the query
            // string; only the list is read from the body.
            JsonResponse result = new JsonResponse();
            List<JsonResponse> results = new List<JsonResponse>();
            string exceptionMessage = "";
            try
            {
                foreach (var jsonActionPlan in jsonActionPlans)
                {
                    //ثبت برنامه اجرایی به صورت منفرد    
                    if (jsonActionPlan.NemaiandeID == 0)
                    {
                        result = new JsonResponse();
                        result.Message = "نماینده در سیستم شناسائی نشده است";
                        results.Add(result);
                        return results.ToArray();
                    }
                    else
                    {
                        // On this path the inserting user is the representative on the plan, not
                        // the session user.
                        jsonActionPlan.InsertUserID = jsonActionPlan.NemaiandeID;
                        // The tablet client sends 0 for "not set", and each of these optional ids
                        // is stored as null instead.
                        jsonActionPlan.EntityVisitID = (jsonActionPlan.EntityVisitID == 0 ? null : jsonActionPlan.EntityVisitID);
                        jsonActionPlan.EntityVisitAddressID = (jsonActionPlan.EntityVisitAddressID == 0 ? null : jsonActionPlan.EntityVisitAddressID);
                        jsonActionPlan.EntityVisitClockSetID = (jsonActionPlan.EntityVisitClockSetID == 0 ? null : jsonActionPlan.EntityVisitClockSetID);
                        jsonActionPlan.EntityVisitDateID = (jsonActionPlan.EntityVisitDateID == 0 ? null : jsonActionPlan.EntityVisitDateID);
                        jsonActionPlan.EntityVisitLocationID = (jsonActionPlan.EntityVisitLocationID == 0 ? null : jsonActionPlan.EntityVisitLocationID);
                        jsonActionPlan.EntityVisitTourID = (jsonActionPlan.EntityVisitTourID == 0 ? null : jsonActionPlan.EntityVisitTourID);
                        jsonActionPlan.ConfirmUserID = (jsonActionPlan.ConfirmUserID == 0 ? null : jsonActionPlan.ConfirmUserID);
                        result = CreateActionPlanSingleFunc_Tab(jsonActionPlan, DeviceTockenID);
                        results.Add(result);
                    }
                }
                // An empty input list still yields one element: the initial default response.
                if (results.Count == 0)
                    results.Add(result);
                return results.ToArray();
            }
            catch (SqlException ex)
            {
                exceptionMessage = ex.Message + (ex.InnerException != null ? ex.InnerException.Message : "");
            }
            catch (Exception ex)
            {
                exceptionMessage = ex.Message + (ex.InnerException != null ? ex.InnerException.Message : "");
            }
            result = new JsonResponse();
            // The exception text is added after a newline to whatever the fresh response's Message
            // holds. An exception ends the batch, and responses gathered before it are returned
            // with this one.
            result.Message = result.Message + "\n" + exceptionMessage;
            results.Add(result);
            return results.ToArray();
        }

        /// <summary>
        /// تابع مشترک اسکریت برنامه اجرایی تکی
        /// </summary>
        /// <param name="jsonActionPlan">شی ورودی از دسته برنامه اجرایی
        /// که شامل مشخصاتی همانند تاریخ شروع، تا تاریخ، ساعت و نماینده می باشد</param>
        /// <param name="deviceToken">مقدار توکن دستگاه موبایل یا تبلت</param>
        /// <returns>نوع بازگشتی مشخص می کند که ثبت اطلاعات با چه موفقیتی همراه بوده است که دارای دو حالت
        /// فال و تسر می باشد</returns>
        JsonResponse CreateActionPlanSingleFunc(JsonActionPlan jsonActionPlan, string deviceToken = null)
        {
            JsonResponse result = new JsonResponse();
            jsonActionPlan.Pri = 1;
            jsonActionPlan.IsActive = true;
            // Plans created through this helper are stored as already confirmed. CreateActionPlan
            // and CreateGeneralActionPlan store theirs unconfirmed.
            jsonActionPlan.IsConfirmed = true;

            var actionPlan = GarratixMapper.Map<JsonActionPlan, BusinessLogic.Doctors.ActionPlan>(jsonActionPlan);

            #region Actionplan Section-EntityVisitLocation نکته مهم
            IoC.Resolve<IDoctorService>().GetPFullShamsiDate(actionPlan.StartDateID.GetValueOrDefault());

            List<BusinessLogic.Doctors.ActionPlan> actionPlans = new List<BusinessLogic.Doctors.ActionPlan>();
            actionPlans.Add(actionPlan);
            // Validation runs against the StartDateID the client sent. This method does not
            // convert StartDateStr.
            var errors = ActionPlansInsertErrors(actionPlans, jsonActionPlan.StartDateID.GetValueOrDefault());
            if (errors == "")
            {
                int output = IoC.Resolve<IDoctorService>().CreateActionPlanSingle(actionPlan);
                // The service's integer result is returned as text in Message. Callers read it
                // from there.
                result.Message = output.ToString();
                result.Success = true;
            }
            else
            {
                result.Message = errors;
                result.Success = false;
            }
            #endregion
             
            return result;
        }

        /// <summary>
        /// تابع مشترک اسکریت برنامه اجرایی تکی تب جدید
        /// </summary>
        /// <param name="jsonActionPlan">شی ورودی از دسته برنامه اجرایی
        /// که شامل مشخصاتی همانند تاریخ شروع، تا تاریخ، ساعت و نماینده می باشد</param>
        /// <param name="deviceToken">مقدار توکن دستگاه موبایل یا تبلت</param>
        /// <returns>نوع بازگشتی مشخص می کند که ثبت اطلاعات با چه موفقیتی همراه بوده است که دارای دو حالت
        /// فال و تسر می باشد</returns>
        JsonResponse CreateActionPlanSingleFunc_Tab(JsonActionPlan jsonActionPlan, string deviceToken = null)
        {
            // This path does not call ActionPlansInsertErrors. Conflicts are reported only through
            // the return codes of CreateActionPlanSingle_tab.
            JsonResponse result = new JsonResponse();

            // EntityID 2 is a doctor and 1 is a darokhane, and each needs its own permission URL.
            // The user is resolved from the device token, not from the web session.
            if (jsonActionPlan.EntityID == 2 && IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.GetUser(deviceToken).UserID, "/WebAPI/ApiActionPlan/CreateDoctorActionPlanSingle_Tab") == false)//پزشک
            {
                result.Success = false;
                result.HasPermission = false;
                result.Message = "شما دسترسی به این عملیات را ندارید.";
                return result;
            }

            if (jsonActionPlan.EntityID == 1 && IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.GetUser(deviceToken).UserID, "/WebAPI/ApiActionPlan/CreateDarokhaneActionPlanSingle_Tab") == false)// داروخانه
            {
                result.Success = false;
                result.HasPermission = false;
                result.Message = "شما دسترسی به این عملیات را ندارید.";
                return result;
            }
            jsonActionPlan.Pri = 1;
            jsonActionPlan.IsActive = true;
            jsonActionPlan.IsConfirmed = true;
            BusinessLogic.Doctors.ActionPlan actionPlan = GarratixMapper.Map<JsonActionPlan, BusinessLogic.Doctors.ActionPlan>(jsonActionPlan);

            int output = IoC.Resolve<IDoctorService>().CreateActionPlanSingle_tab(actionPlan);
            // -1 means a doctor plan already exists on this date, and -2 means a darokhane plan
            // does. Any other value is handed back as text in Message with Success = true.
            if (output == -1)
            {
                int id = actionPlan.EntityObjectID.Value;
                string doctorname = IoC.Resolve<IDoctorService>().GetDoctorById(id).DisplayName;
                result.Message = "برای پزشک  " + doctorname + "  در این تاریخ برنامه اجرایی ثبت شده است.";
                result.HasPermission = true;
                result.Success = false;
                return result;
            }
            if (output == -2)
            {
                int id = actionPlan.EntityObjectID.Value;
                string darokhanename = IoC.Resolve<IDarokhaneService>().GetDarokhaneById(id).Name;
                result.Message = "برای داروخانه " + darokhanename + "  در این تاریخ برنامه اجرایی ثبت شده است.";

                result.HasPermission = true;
                result.Success = false;
                return result;
            }
            result.Message = output.ToString();
            result.HasPermission = true;
            result.Success = true;
            return result;
        }

        /// <summary>
        /// دقت در وروودی تابخ
        /// </summary>
        /// <param name="ActionPlans">اطلاعات ورودی نوع برنامه اجرایی</param>
        /// <param name="StartDateID">تاریخ شروع برنامه اجرایی</param>
        /// <returns>به صورت رشتگ می باشد</returns>
        string ActionPlansInsertErrors(List<BusinessLogic.Doctors.ActionPlan> ActionPlans, int StartDateID)
        {
            // Returns "" when every entry passes. Callers treat exactly "" as success, so any
            // appended text blocks the insert or update. Plans of ActionPlanTypeID 1 are checked
            // against the user's allowed range and for an existing plan on that date. Other types
            // are checked for an overlapping general plan and for their times against the clock
            // set. Messages are separated by <br/>.
            BusinessLogic.Doctors.ActionPlan someActionPlan = new BusinessLogic.Doctors.ActionPlan();
            BusinessLogic.Doctors.ActionPlan someActionPlan2 = new BusinessLogic.Doctors.ActionPlan();
            BusinessLogic.Doctors.ActionPlanClockSet someClockset = new BusinessLogic.Doctors.ActionPlanClockSet();

            StringBuilder errors = new StringBuilder();
            foreach (var actionplan in ActionPlans)
            {
                var index = IoC.Resolve<IDoctorService>().GetPFullShamsiDate(StartDateID);
                if (actionplan.ActionPlanTypeID == 1)
                {
                    if (IoC.Resolve<IDoctorService>().CheckActionPlanRangeByCurrentUserID(GarratixContext.Current.User.UserID, StartDateID) == false)
                    {
                        // A failed range check returns at once. Errors already collected for
                        // earlier entries are returned with it, and later entries are not checked.
                        errors.Append("در این تاریخ مجاز به ثبت برنامه اجرایی نمی باشید");
                        return errors.ToString();
                    }

                    someActionPlan = IoC.Resolve<IDoctorService>().SearchActionPlanByDate(actionplan, StartDateID);
                    if (someActionPlan != null)
                    {
                        if (actionplan.ActionPlanTypeID == 1)
                        {

                            string entitystr = "";
                            // This comparison reduces to EntityID != 2. Entity 2 is looked up as a
                            // doctor, and every other EntityID is looked up as a darokhane.
                            if (((actionplan.EntityID == 2 ? (int?)2 : (int?)1) != 2))
                            {
                                entitystr = IoC.Resolve<IDarokhaneService>().GetDarokhaneById(actionplan.EntityObjectID).Name;
                            }
                            else
                            {
                                entitystr = IoC.Resolve<IDoctorService>().GetDoctorById(actionplan.EntityObjectID).DisplayName;
                            }

                            string typestr = ((actionplan.EntityID == 2 ? 2 : 1) == 2 ? " پزشک " : " داروخانه ");
                            errors.Append("امکان ثبت برنامه اجرایی وجود ندارد<br/>");
                            errors.Append("برای " + typestr + " " + entitystr + "  در این شیفت برنامه اجرایی ثبت شده است \n");
                        }
                        else
                        {
                            errors.Append("امکان ثبت برنامه اجرایی وجود ندارد<br/>");
                            errors.Append(" برای نماینده " + someActionPlan.NpUser.DisplayName + " در این بازه قبلا " + someActionPlan.NpActionPlanType.PName + " ثبت شده است<br/>");
                        }
                    }
                }
                else
                {
                    // The plan's own ActionPlanID is passed along. New and copied plans carry 0,
                    // while UpdateActionPlan passes the id of the stored plan.
                    someActionPlan2 = IoC.Resolve<IDoctorService>().CheckGeneralActionPlanForInsert(actionplan.NemaiandeID, StartDateID, actionplan.ActionPlanTypeID.GetValueOrDefault(), actionplan.ActionPlanClockSetID.GetValueOrDefault(), actionplan.ActionPlanID);
                    if (someActionPlan2 != null)
                    {
                        errors.Append(" امکان ثبت برنامه اجرایی خاص وجود ندارد، برای نماینده  " + someActionPlan2.NpUser.DisplayName + " در این بازه قبلا " + someActionPlan2.NpActionPlanType.PName + " " + someActionPlan2.NpActionPlanClockSet.PName + "  ثبت شده است<br/>");
                    }

                    // Clock set 3 skips the time checks entirely. For any other set, StartTime and
                    // EndTime must hold text that TimeSpan.Parse accepts, such as "08:30:00". A
                    // null or malformed value throws a FormatException here, so callers fill in
                    // default times before validating.
                    if ((actionplan.ActionPlanClockSetID != 3))
                    {
                        someClockset = IoC.Resolve<IDoctorService>().GetActionPlanClockSetByID(actionplan.ActionPlanClockSetID);
                        TimeSpan actionplanstart = TimeSpan.Parse(actionplan.StartTime);
                        TimeSpan clockendtime = someClockset.EndTime;
                        TimeSpan actionplanend = TimeSpan.Parse(actionplan.EndTime);
                        // Clock set 1 rejects a plan only when its start is after the set's start
                        // and its end is after the set's end. With a set of 08:00–12:00, a plan of
                        // 09:00–13:00 is rejected, while 07:00–13:00 or 09:00–11:00 passes.
                        if ((actionplan.ActionPlanClockSetID == 1 && ((actionplanstart > someClockset.StartTime && actionplanend > someClockset.EndTime))))
                        {
                            errors.Append("ساعت های واردشده برای بازه صبح مجاز نمی باشد<br/>");
                        }
                        // Clock set 2 rejects a plan only when both its start and its end fall
                        // before the set's start. With a set starting at 14:00, a plan of
                        // 12:00–13:00 is rejected, while 12:00–15:00 passes.
                        if (((actionplan.ActionPlanClockSetID == 2) && ((actionplanstart < someClockset.StartTime) && (actionplanend < someClockset.StartTime))))
                        {
                            errors.Append("ساعت های واردشده برای بازه عصر مجاز نمی باشد<br/>");
                        }
                    }
                }
            }
            return errors.ToString();
        }
        #endregion

        #region CopyActionPlan Section
        /// <summary>
        /// کپی برنامه اجرایی
        /// </summary>
        /// <param name="args">ورودی به شکل خطی
        /// Args["actionPlanIds"] باشد همانند مثال Name هک این ورودی باید شامل شی  باشد، ورودی به ما می دهند Json موضوع به این شکل است که توسعه های وب سرویسی نگارش
        /// سایر پارامترهای ورودی از این قاعده تبعیت می کند
        /// </param>
        /// <returns>نوع بازگشتی به شکل رشته می باشد که در صورت خالی بودن هیچ اروری وجود نداشته است</returns>
        [HttpPost]
        public JsonResponse CopyActionPlans([FromBody]JObject args)
        {
            JsonActionPlan jsonActionPlan = args["jsonActionPlan"].ToObject<JsonActionPlan>();
            string actionPlanIds = args["actionPlanIds"].ToObject<string>();
            string nemaiandeIds = args["nemaiandeIds"].ToObject<string>();
            string actionplanTypeIds = args["actionplanTypeIds"].ToObject<string>();
            JsonResponse result = new JsonResponse();

            jsonActionPlan.StartDateID = IoC.Resolve<IDoctorService>().GetShamsiDateID(jsonActionPlan.StartDateStr);
            jsonActionPlan.ToDateID = IoC.Resolve<IDoctorService>().GetShamsiDateID(jsonActionPlan.ToDateStr);

            BusinessLogic.Doctors.ActionPlan actionPlan = GarratixMapper.Map<JsonActionPlan, BusinessLogic.Doctors.ActionPlan>(jsonActionPlan);
            List<BusinessLogic.Doctors.ActionPlan> actionplans = new List<BusinessLogic.Doctors.ActionPlan>();


            // The loop stops one element short of the split, so actionPlanIds is expected to end
            // with a comma. For "7,9," the split gives "7", "9" and "", and only 7 and 9 are
            // loaded and validated.
            for (int i = 0; i < actionPlanIds.Split(',').Length - 1; i++)
            {
                var actionplan = IoC.Resolve<IDoctorService>().GetActionPlanById(Convert.ToInt32(actionPlanIds.Split(',')[i]));
                // Copies are validated as new plans. ActionPlanID 0 is what reaches
                // CheckGeneralActionPlanForInsert, just as it does for a plan that has not been
                // stored yet.
                actionplan.ActionPlanID = 0;
                actionplans.Add(actionplan);
            }
            var errors = ActionPlansInsertErrors(actionplans, jsonActionPlan.StartDateID.GetValueOrDefault());
            if (errors == "")
            {
                // The mode value 3 asks CreateActionPlans to copy the listed plans. The ids string
                // still carries its trailing comma here.
                IoC.Resolve<IDoctorService>().CreateActionPlans(actionPlan, actionPlanIds, 3); //کپی برنامه اجرایی type
            }
            // Success is always true here. Validation problems come back only in Message, and an
            // empty Message means the copy was made.
            result.Message = errors;
            result.Success = true;
            return result;
        }
        #endregion

        #region UpdateActionPlan Section
        /// <summary>
        /// ویرایش برنامه اجرایی
        /// </summary>
        /// <param name="jsonActionPlan">شی ورودی از دسته برنامه اجرایی
        /// که شامل مشخصاتی همانند تاریخ شروع، تا تاریخ، ساعت و نماینده می باشد</param>
        /// <returns>نوع بازگشتی مشخص می کند که ثبت اطلاعات با چه موفقیتی همراه بوده است که دارای دو حالت
        /// فال و تسر می باشد</returns>
        [HttpPost]
        public JsonResponse UpdateActionPlan([FromBody]JsonActionPlan jsonActionPlan)
        {
            JsonResponse result = new JsonResponse();
            // -1 from the client means no call type was chosen, and it is stored as null.
            if (jsonActionPlan.CallTypeID == -1) jsonActionPlan.CallTypeID = null; //تشخیص خالی بودن فیلد فراخوانی
            // Only a 10-character value is converted: slashes are dropped, so "1234/56/78" becomes
            // 12345678. Any other length keeps the StartDateID the client sent. Here the date id
            // is the bare digits of the date, whereas the create paths call GetShamsiDateID.
            if (jsonActionPlan.StartDateStr != "" && jsonActionPlan.StartDateStr.Length == 10)
                jsonActionPlan.StartDateID = Int32.Parse(jsonActionPlan.StartDateStr.Replace("/", "")); ;
            if (jsonActionPlan.ToDateStr != "" && jsonActionPlan.ToDateStr.Length == 10)
                jsonActionPlan.ToDateID = Int32.Parse(jsonActionPlan.ToDateStr.Replace("/", ""));

            //INSERT DONE WITH NEW SETTING
            ActionPlanClockSet someClockset = IoC.Resolve<IDoctorService>().GetActionPlanClockSetByID(jsonActionPlan.ActionPlanClockSetID);
            // Unlike CreateGeneralActionPlan, only null triggers the default here. An empty string
            // is passed on to validation unchanged.
            if (jsonActionPlan.StartTime == null) { jsonActionPlan.StartTime = someClockset.StartTime.ToString(); }
            if (jsonActionPlan.EndTime == null) { jsonActionPlan.EndTime = someClockset.EndTime.ToString(); }
            var actionPlan = GarratixMapper.Map<JsonActionPlan, BusinessLogic.Doctors.ActionPlan>(jsonActionPlan);
            List<BusinessLogic.Doctors.ActionPlan> actionPlans = new List<BusinessLogic.Doctors.ActionPlan>();
            actionPlans.Add(actionPlan);
            var errors = ActionPlansInsertErrors(actionPlans, jsonActionPlan.StartDateID.GetValueOrDefault());
            if (errors == "")
            {
                IoC.Resolve<IDoctorService>().UpdateActionPlan(actionPlan);
                result.Success = true;
            }
            else
            {
                result.Message = errors;
                result.Success = false;
            }

            return result;

        }


        /// <summary>
        /// اعتبارسنجی سطرهای برنامه اجرایی انتخاب شده
        /// </summary>
        /// <param name="args">ورودی به شکل خطی
        /// Args["ids"] باشد همانند مثال Name هک این ورودی باید شامل شی،   یا شناسه داروخانه های مجاز می باشد Doctor شامل شناسه های بین پزشکان
        /// سایر پارامترهای ورودی از این قاعده تبعیت می کند
        ///  
        /// </param>
        /// <returns>به صورت رشته می باشد
        /// که شامل اطلاعاتی همانند پیغام خطا، تاریخ شروع و شناسه می باشد
        ///  </returns>
        [HttpPost]

        public JsonResponse<JsonActionPlan> CheckActionPlanForInsert([FromBody]JObject args)
        {
            string ids = args["ids"].ToObject<string>(); //Ids = Doctor Ids or Darokhane Ids
            int nemaiandeId = args["nemaiandeId"].ToObject<int>();
            string fromDate = args["fromDate"].ToObject<string>();
            int entityID = args["entityID"].ToObject<int>();

            byte? actionPlanClockSetID = null;
            JToken actionPlanClockSetIDJToken = args["actionPlanClockSetID"];
            // The clock set is optional. A missing key, a JSON null, or text that does not fit a
            // byte (0–255), such as "300", all leave it null for CheckEachEntityForInsert.
            if (actionPlanClockSetIDJToken != null && actionPlanClockSetIDJToken.Type != JTokenType.Null)
            {
                byte actionplanClockSetGotID;

                if (byte.TryParse(actionPlanClockSetIDJToken.ToString(), out actionplanClockSetGotID))
                    actionPlanClockSetID = actionplanClockSetGotID;
            }

            int output = 0;

            string entityname = (entityID == 1 ? "داروخانه" : "پزشک");
            User user = IoC.Resolve<IUserService>().GetUserById(nemaiandeId);


            if (ids.ReplaceFunction().EndsWith(","))
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            BusinessLogic.Doctors.ActionPlan someActionPlan = new BusinessLogic.Doctors.ActionPlan();
            
            string[] idsgot = ids.Split(',');
            int[] idsUsed = new int[idsgot.Count()];

            List<int> collectionEntityError = new List<int>();
            List<int> collectionAlreadyHasActionPlan = new List<int>();
            List<int> collectionEntityUserError = new List<int>();

            // The start date is turned into its digits after cleaning, so "1234/56/78" becomes
            // 12345678. A value that is not all digits once the slashes are removed makes
            // int.Parse throw.
            output = int.Parse(fromDate.ReplaceFunction().Replace("/", "")); //تاریخ شروع به شکل عددی در می آید

            AllDarokhaneAddress darokhaneAddress = new AllDarokhaneAddress();
            List<AllDoctorAdressesByID> doctorAddresses = new List<AllDoctorAdressesByID>();

            for (int i = 0; i < idsgot.Count(); i++)
            {
                idsUsed[i] = int.Parse(idsgot[i]); //ایندکس هر نماینده

                //بازه اجرایی عادی
                someActionPlan = IoC.Resolve<IDoctorService>().CheckEachEntityForInsert(idsUsed[i], nemaiandeId, output, entityID, actionPlanClockSetID);//  کدام نمایندگان در این تاریخ برنامه ی اجرایی دارند

                if (entityID == 1)
                    darokhaneAddress = IoC.Resolve<IDarokhaneService>().GetAllDarokhaneAddressesForDarokhane_BySp(idsUsed[i], nemaiandeId);

                if (entityID == 2)
                    doctorAddresses = IoC.Resolve<IDoctorService>().GetAllDoctorAddressesForDoctor_BySp(idsUsed[i], nemaiandeId);


                string entityAddress =   entityID == 2 ? 
                                                                        (doctorAddresses.Count > 0 ? doctorAddresses[0].AddressText : "")
                                                                        : (darokhaneAddress != null || entityID==0 ) ? darokhaneAddress.Address : "";

                // Access is granted if at least one of the doctor's addresses reports
                // UserHasPermission. Only the doctor addresses are scanned here.
                bool userPermissionForAddress = false;
                foreach (var item in doctorAddresses)
                {
                    if (item.UserHasPermission == true)
                    {
                        userPermissionForAddress = true;
                        break;
                    }
                }
                if ((entityAddress == "" || entityAddress == null))  //کدام نمایندگان به آدرس داروخانه دسترسی ندارند
                {
                    collectionEntityError.Add(idsUsed[i]);
                }

                if (someActionPlan != null) //کدام نمایندگان در این تاریخ برنامه ی اجرایی دارند
                    collectionAlreadyHasActionPlan.Add(idsUsed[i]);

                if (darokhaneAddress.LocationID == 0 || (doctorAddresses.Count > 0 && userPermissionForAddress == false)) //کدام نمایندگان به آدرس داروخانه دسترسی ندارند چک کردن لوکیشن داروخانه
                    collectionEntityUserError.Add(idsUsed[i]);
            }
            JsonResponse<JsonActionPlan> result = new JsonResponse<JsonActionPlan>();
            // With entityID 0, any problems collected are not reported, and the call falls through
            // to Success = true.
            if ((collectionAlreadyHasActionPlan.Count() != 0) || (collectionEntityUserError.Count()) != 0 || (collectionEntityError.Count()) != 0)
            {
                if ((entityID != 0))
                {
                    string errors = "";

                    result.Success = false;
                    // The three arrays are sized from their id lists, so the name lookups below
                    // fill them exactly. Each id costs one doctor or darokhane lookup.
                    string[] entityError = new string[(collectionEntityError.Count())];
                    string[] hasActionPlanError = new string[(collectionAlreadyHasActionPlan.Count())];
                    string[] userError = new string[(collectionEntityUserError.Count())];

                    int temp = 0;
                    foreach (var item in collectionEntityError)
                    {
                        entityError[temp] = entityID == 2 ? IoC.Resolve<IDoctorService>().GetDoctorById(item).DisplayName : IoC.Resolve<IDarokhaneService>().GetDarokhaneById(item).Name;
                        temp++;
                    }
                    temp = 0;
                    foreach (var item in collectionAlreadyHasActionPlan)
                    {
                        hasActionPlanError[temp] = entityID == 2 ? IoC.Resolve<IDoctorService>().GetDoctorById(item).DisplayName : IoC.Resolve<IDarokhaneService>().GetDarokhaneById(item).Name;
                        temp++;
                    }
                    temp = 0;
                    foreach (var item in collectionEntityUserError)
                    {
                        userError[temp] = entityID == 2 ? IoC.Resolve<IDoctorService>().GetDoctorById(item).DisplayName : IoC.Resolve<IDarokhaneService>().GetDarokhaneById(item).Name;
                        temp++;
                    }

                    // Message order is fixed: existing plans first, then entities without an
                    // address, then addresses the representative may not use. Each line ends with
                    // <br/>.
                    errors = errors + "امکان ثبت برنامه اجرایی وجود ندارد<br/>";

                    if (hasActionPlanError.Count() != 0)
                    {
                        for (int i = 0; i < hasActionPlanError.Count(); i++)
                        {
                            errors = errors + "برای " + entityname + " " + hasActionPlanError[i] + "  در این شیفت برنامه اجرایی ثبت شده است" + "<br/>";
                        }
                    }
                    if (entityError.Count() != 0)
                    {
                        for (int i = 0; i < entityError.Count(); i++)
                        {
                            errors = errors + entityname + "  " + entityError[i] + "  دارای هیچ نوع آدرسی نمی باشد" + "<br/>";
                        }
                    }
                    if (userError.Count() != 0)
                    {
                        for (int i = 0; i < userError.Count(); i++)
                        {
                            errors = errors + "نماینده " + user.DisplayName + "  به آدرس  " + entityname + "  " + userError[i] + "  دسترسی ندارد" + "<br/>";
                        }
                    }
                    result.Message = errors;
                    return result;
                }
            }
            result.Success = true;
            return result;
        }
        #endregion

        #region SearchActionPlan Section
        /// <summary>
        /// جستجوی برنامه اجرایی
        /// </summary>
        /// <param name="args">ورودی به شکل خطی
        /// Args["ids"] باشد همانند مثال Name هک این ورودی باید شامل شی،   یا شناسه داروخانه های مجاز می باشد Doctor شامل شناسه های بین پزشکان
        /// سایر پارامترهای ورودی از این قاعده تبعیت می کند
        ///  
        /// </param>
        /// <returns>به صورت رشته می باشد
        /// که شامل اطلاعاتی همانند پیغام خطا، تاریخ شروع و شناسه می باشد
        ///  </returns>
        [HttpPost]
        public JsonResponse<JsonActionPlanSearch[]> SearchActionPlans([FromBody]JObject args)
        {
            string fromDate = args["fromDate"].ToObject<string>();
            string toDate = args["toDate"].ToObject<string>();
            int actionPlanClockSetId = args["actionPlanClockSetId"].ToObject<int>();
            int actionPlanCallTypeId = args["actionPlanCallTypeId"].ToObject<int>();
            string actionPlanDone = args["actionPlanDone"].ToObject<string>(); //T,F,NULL //S
            string actionPlanNotDone = args["actionPlanNotDone"].ToObject<string>(); //T,F,NULL
            int actionPlanTypeId = args["actionPlanTypeId"].ToObject<int>();
            string nemaiandeIds = args["nemaiandeIds"].ToObject<string>();
            int startIndex = args["startIndex"].ToObject<int>();
            int IsConfirmed = args["IsConfirmed"].ToObject<int>();

            // A trailing comma is removed so the id list passed to the search has no empty last
            // element.
            if (nemaiandeIds.EndsWith(",")) nemaiandeIds = nemaiandeIds.Substring(0, nemaiandeIds.Length - 1);

            var index = new Dictionary<string, int>();

            // Each permission URL becomes a 0/1 flag that is returned to the client in Message,
            // next to the search data. This tells the caller which edit operations the current
            // user may perform on the listed plans.
            if (IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiActionPlan/UpdateActionPlanStartDateID") == false)
                index.Add("DateFlag", 0);
            else
                index.Add("DateFlag", 1);

            if (IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiActionPlan/UpdateActionPlanClockSet") == false)
                index.Add("ClockSetFlag", 0);
            else
                index.Add("ClockSetFlag", 1);

            if (IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiActionPlan/UpdateActionPlanCallType") == false)
                index.Add("CallTypeFlag", 0);
            else
                index.Add("CallTypeFlag", 1);

            if (IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiActionPlan/UpdateActionPlanDescription") == false)
                index.Add("DescriptionFlag", 0);
            else
                index.Add("DescriptionFlag", 1);

            if (IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiActionPlan/UpdateActionPlanType") == false)
                index.Add("TypeFlag", 0);
            else
                index.Add("TypeFlag", 1);

            if (IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiActionPlan/ChangeActionPlanStatus") == false)
                index.Add("StatusFlag", 0);
            else
                index.Add("StatusFlag", 1);

            // IsConfirmedFlag is checked against the same ChangeActionPlanStatus URL as
            // StatusFlag, so the two flags always carry the same value.
            if (IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiActionPlan/ChangeActionPlanStatus") == false)
                index.Add("IsConfirmedFlag", 0);
            else
                index.Add("IsConfirmedFlag", 1);

            if (IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiActionPlan/CreateActionPlanGeneral") == false)
                index.Add("ActionPlanGeneralInsFlag", 0);
            else
                index.Add("ActionPlanGeneralInsFlag", 1);

            if (IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiActionPlan/UpdateActionPlanGeneral") == false)
                index.Add("ActionPlanGeneralUpFlag", 0);
            else
                index.Add("ActionPlanGeneralUpFlag", 1);

            if (IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiActionPlan/DeleteActionPlanGeneral") == false)
                index.Add("ActionPlanGeneralDelFlag", 0);
            else
                index.Add("ActionPlanGeneralDelFlag", 1);

            // Each flag is written as a key with a one-element array, so Message ends up like
            // {"DateFlag": [1],"ClockSetFlag": [0],...}. Dictionary.Add throws on a repeated key,
            // so each flag name may be added only once.
            var indexStr = index.Select(d => string.Format("\"{0}\": [{1}]", d.Key, string.Join(",", d.Value)));

            // actionPlanDone and actionPlanNotDone go through bool.Parse, so they must read "true"
            // or "false", in any letter case. Any other text, including "NULL", throws a
            // FormatException. The page size passed to the search is fixed at 30.
            var PagedActionPlans = IoC.Resolve<IDoctorService>().SearchActionPlan(fromDate.ReplaceFunction(), toDate.ReplaceFunction(), actionPlanClockSetId, actionPlanCallTypeId
                , ((bool.Parse(actionPlanDone.ReplaceFunction()) == true) ? 1 : 0), ((bool.Parse(actionPlanNotDone.ReplaceFunction()) == true) ? 1 : 0)
                , actionPlanTypeId, nemaiandeIds.ReplaceFunction(), startIndex, IsConfirmed, 30);
            JsonActionPlanSearch[] ActionPlans = GarratixMapper.Map<ActionPlanSearch, JsonActionPlanSearch>(PagedActionPlans);

            return new JsonResponse<JsonActionPlanSearch[]> { Data = ActionPlans, Success = true, TotalCount = PagedActionPlans.TotalCount, Message = "{" + string.Join(",", indexStr) + "}" };
        }

        /// <summary>
        /// جستجوی برنامه اجرایی با استفاده از شناسه
        /// </summary>
        /// <param name="args">ورودی به شکل خطی
        /// Args["ids"] باشد همانند مثال Name هک این ورودی باید شامل شی،   یا شناسه داروخانه های مجاز می باشد Doctor شامل شناسه های بین پزشکان
        /// سایر پارامترهای ورودی از این قاعده تبعیت می کند
        ///  
        /// </param>
        /// <returns>به صورت رشته می باشد
        /// که شامل اطلاعاتی همانند پیغام خطا، تاریخ شروع و شناسه می باشد
        ///  </returns>
        [HttpPost]
        public JsonResponse<JsonActionPlanPure[]> ShowActionPlanById([FromBody]JObject args)
        {
            int actionPlanId = args["actionPlanId"].ToObject<int>();

            var index = new Dictionary<string, int>();

            if (IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiActionPlan/UpdateActionPlanClockSet") == false)
                index.Add("ClockSetFlag", 0);
            else
                index.Add("ClockSetFlag", 1);

            if (IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiActionPlan/UpdateActionPlanCallType") == false)
                index.Add("CallTypeFlag", 0);
            else
                index.Add("CallTypeFlag", 1);

            if (IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiActionPlan/UpdateActionPlanDescription") == false)
                index.Add("DescriptionFlag", 0);
            else
                index.Add("DescriptionFlag", 1);

            var indexStr = index.Select(d => string.Format("\"{0}\": [{1}]", d.Key, string.Join(",", d.Value)));

            JsonActionPlanPure[] Actionplans = GarratixMapper.Map<ActionPlanPure, JsonActionPlanPure>(IoC.Resolve<IDoctorService>().ShowActionPlanById(actionPlanId));
            return new JsonResponse<JsonActionPlanPure[]> { Data = Actionplans, Success = true, Message = "{" + string.Join(",", indexStr) + "}" };
        }


        /// <summary>
        /// سطل مشترک فرم نمایش برنامه اجرایی
        /// </summary>
        /// <param name="args">ورودی به شکل خطی
        /// Args["ids"] باشد همانند مثال Name هک این ورودی باید شامل شی،   یا شناسه داروخانه های مجاز می باشد Doctor شامل شناسه های بین پزشکان
        /// سایر پارامترهای ورودی از این قاعده تبعیت می کند
        ///  
        /// </param>
        /// <returns>به صورت رشته می باشد
        /// که شامل اطلاعاتی همانند پیغام خطا، تاریخ شروع و شناسه می باشد
        ///  </returns>
        [HttpPost]
        public JsonResponse ShowActionPlan([FromBody]JObject args)
        {
            string token = args["token"].ToObject<string>();
            JsonResponse result = new JsonResponse();
            // This only checks permission. The user comes from the token, and the check is made
            // against the asmx service URL rather than a WebAPI URL.
            if (IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.GetUser(token).UserID, "/API/Services/DoctorWService.asmx/ShowActionPlan", token) == false)
            {
                result.Success = true;
                result.HasPermission = false;
                return result;
            }
            result.HasPermission = true;
            result.Success = true;
            result.Message = "";
            return result;
        }


        /// <summary>
        /// ویرایش توضیحات برنامه اجرایی
        /// </summary>
        /// <param name="args">ورودی به شکل خطی
        /// Args["ids"] باشد همانند مثال Name هک این ورودی باید شامل شی،   یا شناسه داروخانه های مجاز می باشد Doctor شامل شناسه های بین پزشکان
        /// سایر پارامترهای ورودی از این قاعده تبعیت می کند
        ///  
        /// </param>
        /// <returns>به صورت رشته می باشد
        /// که شامل اطلاعاتی همانند پیغام خطا، تاریخ شروع و شناسه می باشد
        ///  </returns>
        [HttpPost]
        public JsonResponse<JsonActionPlan> UpdateActionPlanDescrition([FromBody]JObject args)
        {
            int actionPlanId = args["actionPlanId"].ToObject<int>();
            string descrition = args["Descrition"].ToObject<string>();
            int callType = args["CallType"].ToObject<int>();

            BusinessLogic.Doctors.ActionPlan out1 = IoC.Resolve<IDoctorService>().UpdateActionPlanDescrition(actionPlanId, descrition.ReplaceFunction(), callType);
            var JA = new JsonResponse<JsonActionPlan>();
            // A null result from the service is reported as Message "-1" with Success false. On
            // success, only ActionPlanClockSetID is returned.
            if (out1 == null)
            {
                JA.Message = "-1"; JA.Success = false;
                return JA;
            }
            var t0 = new JsonActionPlan();
            t0.ActionPlanClockSetID = out1.ActionPlanClockSetID;
            JA.Data = t0; JA.Success = true;
            return JA;
        }

        /// <summary>
        /// دریافت برنامه اجرایی با استفاده ازشناسه
        /// </summary>
        /// <param name="args">ورودی به شکل خطی
        /// Args["ids"] باشد همانند مثال Name هک این ورودی باید شامل شی،   یا شناسه داروخانه های مجاز می باشد Doctor شامل شناسه های بین پزشکان
        /// سایر پارامترهای ورودی از این قاعده تبعیت می کند
        ///  
        /// </param>
        /// <returns>به صورت رشته می باشد
        /// که شامل اطلاعاتی همانند پیغام خطا، تاریخ شروع و شناسه می باشد
        ///  </returns>
        [HttpPost]
        public JsonResponse<JsonActionPlan> GetActionPlanById([FromBody]JObject args)
        {
            int actionPlanId = args["actionPlanId"].ToObject<int>();
            JsonActionPlan selectedActionplan = GarratixMapper.Map<BusinessLogic.Doctors.ActionPlan, JsonActionPlan>(IoC.Resolve<IDoctorService>().GetActionPlanById(actionPlanId));
            // A missing start date gives an empty StartDateStr. ToDateStr is filled only when
            // ToDateID has a value.
            BusinessLogic.Doctors.Date someDate = IoC.Resolve<IDoctorService>().GetDateById(selectedActionplan.StartDateID);
            selectedActionplan.StartDateStr = someDate != null ? someDate.PFullDate : "";

            if (selectedActionplan.ToDateID.HasValue)
                selectedActionplan.ToDateStr = IoC.Resolve<IDoctorService>().GetDateById(selectedActionplan.ToDateID).PFullDate;

            return new JsonResponse<JsonActionPlan> { Success = true, Data = selectedActionplan };
        }
        #endregion

        #region DeleteActionplans Section
        /// <summary>
        /// حذف برنامه اجرایی
        /// </summary>
        /// <param name="args">ورودی به شکل خطی
        /// Args["ids"] باشد همانند مثال Name هک این ورودی باید شامل شی،   یا شناسه داروخانه های مجاز می باشد Doctor شامل شناسه های بین پزشکان
        /// سایر پارامترهای ورودی از این قاعده تبعیت می کند
        ///  
        /// </param>
        /// <returns>به صورت رشته می باشد
        /// که شامل اطلاعاتی همانند پیغام خطا، تاریخ شروع و شناسه می باشد
        ///  </returns>
        [HttpPost]
        public JsonResponse DeleteActionPlans([FromBody]JObject args)
        {
            var actionPlanIds = args["actionPlanIds"].ToObject<string>();
            JsonResponse result = new JsonResponse();

            if (IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiActionPlan/DeleteActionPlans") == false)
            {
                result.Success = true;
                result.HasPermission = false;
                return result;
            }

            actionPlanIds = actionPlanIds.ReplaceFunction();
            // A single plan that already has an EntityVisitID blocks the whole request, and
            // nothing is deleted. The loop stops at the first such plan.
            bool result1 = true;//حذفی که نباید با عدم حذف گزارش ویزیتی  انجام گیرد
            // Only one trailing comma is removed. int.Parse below throws on any empty or
            // non-numeric element.
            if (actionPlanIds.EndsWith(",")) actionPlanIds = actionPlanIds.Substring(0, actionPlanIds.Length - 1);
            int numofIds = actionPlanIds.Split(',').Count();
            var ids = actionPlanIds.Split(',');
            for (int i = 0; i < numofIds; i++)
            {
                if (IoC.Resolve<IDoctorService>().GetActionPlanById(int.Parse(ids[i])).EntityVisitID != null)
                    result1 = false;
                if (result1 == false) break;
            }

            if (result1)
            {
                // All ids are deleted in one call, using the cleaned list without its trailing
                // comma.
                IoC.Resolve<IDoctorService>().DeleteActionPlans(actionPlanIds);
                result.HasPermission = true;
                result.Success = true;
                return result;
            }
            if (result1 == false)
            {
                result.Success = false;
                result.HasPermission = true;
                return result;
            }
            return result;
        }
        #endregion

        #region FavoriteActionPlan Section
        /// <summary>
        /// دریافت پزشکان پیشنهادی برای برنامه اجرایی
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonActionPlanFavoriteDoctor[]> GetFavoriteDoctorForActionPlan([FromBody]JObject args)
        {
            int nemaiandeId = args["nemaiandeId"].ToObject<int>();
            int shanbeDateId = args["shanbeDateId"].ToObject<int>();
            int yekShanbeDateId = args["yekShanbeDateId"].ToObject<int>();
            int doShanbeDateId = args["doShanbeDateId"].ToObject<int>();
            int seShanbeDateId = args["seShanbeDateId"].ToObject<int>();
            int chaharShanbeDateId = args["chaharShanbeDateId"].ToObject<int>();
            int panjShanbeDateId = args["panjShanbeDateId"].ToObject<int>();
            int jomeDateId = args["jomeDateId"].ToObject<int>();
            string address = args["address"].ToObject<string>();
            string locationIds = args["locationIds"].ToObject<string>();
            int doctorProductGradeProductID = args["DoctorProductGradeProductID"].ToObject<int>();
            int doctorProductGradeCode = args["DoctorProductGradeCode"].ToObject<int>();
            int doctorProductAdoptionProductID = args["DoctorProductAdoptionProductID"].ToObject<int>();
            int doctorProductAdoptionProductAdoptionID = args["DoctorProductAdoptionProductAdoptionID"].ToObject<int>();
            int doctorGradeID = args["DoctorGradeID"].ToObject<int>();
            string doctorDepartmentGradeDepartmentUserID = args["doctorDepartmentGradeDepartmentUserID"].ToObject<string>();
            int doctorDepartmentGradeCode = args["doctorDepartmentGradeCode"].ToObject<int>();
            int frequencyResult = args["frequencyResult"].ToObject<int>();

            // Null text filters are sent to the service as "".
            JsonActionPlanFavoriteDoctor[] result = GarratixMapper.Map<BusinessLogic.Doctors.ActionPlanFavoriteDoctor, JsonActionPlanFavoriteDoctor>(IoC.Resolve<IDoctorService>().GetFavoriteDoctorForActionPlan(nemaiandeId, shanbeDateId, yekShanbeDateId, doShanbeDateId, seShanbeDateId, chaharShanbeDateId, panjShanbeDateId, jomeDateId
                , address == null ? "" : address, locationIds == null ? "" : locationIds, doctorProductGradeProductID, doctorProductGradeCode, doctorProductAdoptionProductID, doctorProductAdoptionProductAdoptionID, doctorGradeID
                , doctorDepartmentGradeDepartmentUserID == null ? "" : doctorDepartmentGradeDepartmentUserID, doctorDepartmentGradeCode, frequencyResult));
            return new JsonResponse<JsonActionPlanFavoriteDoctor[]> { Data = result, Success = true };
        }

        /// <summary>
        /// دریافت داروخانه های پیشنهادی برای برنامه اجرایی
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonActionPlanFavoriteDarokhane[]> GetFavoriteDarokhaneForActionPlan([FromBody]JObject args)
        {
            int nemaiandeId = args["nemaiandeId"].ToObject<int>();
            string address = args["address"].ToObject<string>();
            string location = args["location"].ToObject<string>();
            int shanbeDateId = args["shanbeDateId"].ToObject<int>();
            int yekShanbeDateId = args["yekShanbeDateId"].ToObject<int>();
            int doShanbeDateId = args["doShanbeDateId"].ToObject<int>();
            int seShanbeDateId = args["seShanbeDateId"].ToObject<int>();
            int chaharShanbeDateId = args["chaharShanbeDateId"].ToObject<int>();
            int panjShanbeDateId = args["panjShanbeDateId"].ToObject<int>();
            int jomeDateId = args["jomeDateId"].ToObject<int>();
            int darokhaneProductAdoptionProductID = args["darokhaneProductAdoptionProductID"].ToObject<int>();
            int darokhaneProductAdoptionProductAdoptionID = args["darokhaneProductAdoptionProductAdoptionID"].ToObject<int>();
            int darokhaneGradeID = args["darokhaneGradeID"].ToObject<int>();
            string darokhaneDepartmentGradeDepartmentUserID = args["darokhaneDepartmentGradeDepartmentUserID"].ToObject<string>();
            int darokhaneDepartmentGradeCode = args["darokhaneDepartmentGradeCode"].ToObject<int>();
            int frequencyResult = args["frequencyResult"].ToObject<int>();

            // These text filters go through ReplaceFunction, so each of the three must be present
            // in the body and not null.
            JsonActionPlanFavoriteDarokhane[] result = GarratixMapper.Map<BusinessLogic.Darokhanes.ActionPlanFavoriteDarokhane, JsonActionPlanFavoriteDarokhane>(IoC.Resolve<IDarokhaneService>().GetFavoriteDarokhaneForActionPlan(nemaiandeId, address.ReplaceFunction(), location.ReplaceFunction()
                , shanbeDateId, yekShanbeDateId, doShanbeDateId, seShanbeDateId, chaharShanbeDateId, panjShanbeDateId, jomeDateId
                , darokhaneProductAdoptionProductID, darokhaneProductAdoptionProductAdoptionID, darokhaneGradeID, darokhaneDepartmentGradeDepartmentUserID.ReplaceFunction(), darokhaneDepartmentGradeCode, frequencyResult));
            return new JsonResponse<JsonActionPlanFavoriteDarokhane[]> { Data = result, Success = true };
        }

        /// <summary>
        /// دریافت برنامه های اجرایی داروخانه ها در همه انواع برنامه اجرایی
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonActionPlan[]> GetFavoriteDarokhaneForAllTypeActionPlan([FromBody]JObject args)
        {
            int nemaiandeId = args["nemaiandeId"].ToObject<int>();
            int startDate = args["startDate"].ToObject<int>();
            int endDate = args["endDate"].ToObject<int>();

            JsonActionPlan[] result = GarratixMapper.Map<BusinessLogic.Doctors.ActionPlan, JsonActionPlan>(IoC.Resolve<IDarokhaneService>().GetFavoriteDarokhaneForAllTypeActionPlan(nemaiandeId, startDate, endDate));
            return new JsonResponse<JsonActionPlan[]> { Data = result, Success = true };
        }

        /// <summary>
        /// دریافت برنامه های اجرایی کاربر تب جدید
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonActionPlan[]> GetActionPlanByUser_Tab([FromBody]JsonEntityIdsDeviceToken jsonEntityIdsDeviceToken)
        {
            JsonActionPlan[] result = GarratixMapper.Map<BusinessLogic.Doctors.ActionPlan, JsonActionPlan>(IoC.Resolve<IDoctorService>().GetActionPlanByUserTab(jsonEntityIdsDeviceToken.DeviceTockenID, jsonEntityIdsDeviceToken.StartDateId, jsonEntityIdsDeviceToken.EndDateId));
            return new JsonResponse<JsonActionPlan[]> { Data = result, Message = "", Success = true };
        }
        #endregion

        #region Dashboard برآورد
        /// <summary>
        /// دریافت پشت ویزیت های آینده پزشکان با جست و جو بر هفته
        /// </summary>
        /// <param name="args">ورودی به شکل خطی
        /// Args["userIds"] باشد همانند مثال Name هک این ورودی باید شامل شی،   یا شناسه داروخانه های مجاز می باشد Doctor شامل شناسه های بین پزشکان - شماره ماه - شماره سال می باشد
        /// سایر پارامترهای ورودی از این قاعده تبعیت می کند
        ///  
        /// </param>
        /// <returns>نوع برگشتی که شامل شماره سال - شماره هفته -  تعداد مبالغ - مبالغ و شناسه نماینده برنامه اجرایی می باشد
        ///  </returns>
        [HttpPost]
        public JsonResponse<JsonDashboardActionPlanVisitWeek[]> GetDashboardDoctorActionPlanVisitWeek([FromBody]JObject args)
        {
            string userIds = args["userIds"].ToObject<string>();
            int yearId = args["yearId"].ToObject<int>();
            int monthId = args["monthId"].ToObject<int>();
            JsonResponse<JsonDashboardActionPlanVisitWeek[]> result = new JsonResponse<JsonDashboardActionPlanVisitWeek[]>();
            // "-1" selects the current session user, and flag = 1 tells the service so. The
            // literal text "null" skips the query, and the response returns with Data unset and
            // Success at its default. All dashboard methods below follow this convention.
            int flag = ((userIds == "-1") == true ? 1 : 0);
            userIds = (userIds == "-1" ? System.Convert.ToString(GarratixContext.Current.User.UserID) : userIds.ReplaceFunction());
            if (userIds != "null")
            {
                var Dash = GarratixMapper.Map<BusinessLogic.Profile.DashboardActionPlanVisitWeek, JsonDashboardActionPlanVisitWeek>(IoC.Resolve<IUserService>().GetDashboardDoctorActionPlanVisitWeek(userIds, flag, yearId, monthId));
                result.Data = Dash;
                result.Success = true;
                return result;
            }
            return result;
        }

        /// <summary>
        /// دریافت پشت ویزیت های آینده پزشکان با جست و جو بر هفته تی تب جدید
        /// </summary>
        /// <param name="args">ورودی به شکل خطی
        /// شماره سال - شماره ماه و مقادیر مربوطه در پارامترهای ورودی کلاس مربوطه UserIds باشد همانند مثال  UserIds هک این ورودی باید شامل شی
        /// سایر پارامترهای ورودی از این قاعده تبعیت می کند
        ///  
        /// </param>
        /// <returns>نوع برگشتی که شامل شماره سال - شماره هفته -  تعداد مبالغ - مبالغ و شناسه نماینده برنامه اجرایی می باشد
        ///  </returns>
        [HttpPost]
        public JsonResponse<JsonDashboardActionPlanVisitWeek[]> GetDashboardDoctorActionPlanVisitWeek_Tab([FromBody]JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            JsonResponse<JsonDashboardActionPlanVisitWeek[]> result = new JsonResponse<JsonDashboardActionPlanVisitWeek[]>();
            // Same "-1" and "null" convention as GetDashboardDoctorActionPlanVisitWeek. The
            // rewritten UserIds are stored back on the incoming model.
            int flag = ((jsonEntityIdsModel.UserIds == "-1") == true ? 1 : 0);
            jsonEntityIdsModel.UserIds = (jsonEntityIdsModel.UserIds == "-1" ? System.Convert.ToString(GarratixContext.Current.User.UserID) : jsonEntityIdsModel.UserIds.ReplaceFunction());
            if (jsonEntityIdsModel.UserIds != "null")
            {
                var Dash = GarratixMapper.Map<BusinessLogic.Profile.DashboardActionPlanVisitWeek, JsonDashboardActionPlanVisitWeek>(IoC.Resolve<IUserService>().GetDashboardDoctorActionPlanVisitWeek(jsonEntityIdsModel.UserIds, flag, jsonEntityIdsModel.YearId, jsonEntityIdsModel.Month));
                result.Data = Dash;
                result.Success = true;
                return result;
            }
            return result;
        }

        /// <summary>
        /// دریافت پشت ویزیت های آینده پزشکان با جست و جو بر ماه و سال
        /// </summary>
        /// <param name="args">ورودی به شکل خطی
        /// Args["userIds"] باشد همانند مثال Name هک این ورودی باید شامل شی،   یا شناسه داروخانه های مجاز می باشد Doctor شامل شناسه های بین پزشکان - شماره سال می باشد
        /// سایر پارامترهای ورودی از این قاعده تبعیت می کند
        ///  
        /// </param>
        /// <returns>نوع برگشتی که شامل شماره سال - شماره ماه -  تعداد مبالغ - مبالغ و شناسه نماینده برنامه اجرایی می باشد
        ///  </returns>
        [HttpPost]
        public JsonResponse<JsonDashboardActionPlanVisit[]> GetDashboardDoctorActionPlanVisitYear([FromBody]JObject args)
        {
            string userIds = args["userIds"].ToObject<string>();
            int yearId = args["yearId"].ToObject<int>();
            JsonResponse<JsonDashboardActionPlanVisit[]> result = new JsonResponse<JsonDashboardActionPlanVisit[]>();
            int flag = ((userIds == "-1") == true ? 1 : 0);

            userIds = (userIds == "-1" ? System.Convert.ToString(GarratixContext.Current.User.UserID) : userIds.ReplaceFunction());
            if (userIds != "null")
            {
                var Dash = GarratixMapper.Map<BusinessLogic.Profile.DashboardActionPlanVisit, JsonDashboardActionPlanVisit>(IoC.Resolve<IUserService>().GetDashboardDoctorActionPlanVisitYear(userIds, flag, yearId));
                result.Data = Dash;
                result.Success = true;
                return result;
            }
            return result;
        }

        /// <summary>
        /// دریافت پشت ویزیت های آینده پزشکان با جست و جو بر ماه و سال تی تب جدید
        /// </summary>
        /// <param name="args">ورودی به شکل خطی
        /// شماره سال و مقادیر مربوطه در پارامترهای ورودی کلاس مربوطه UserIds باشد همانند مثال  UserIds هک این ورودی باید شامل شی
        /// سایر پارامترهای ورودی از این قاعده تبعیت می کند
        /// </param>
        /// <returns>نوع برگشتی که شامل شماره سال - شماره ماه -  تعداد مبالغ - مبالغ و شناسه نماینده برنامه اجرایی می باشد
        ///  </returns>
        [HttpPost]
        public JsonResponse<JsonDashboardActionPlanVisit[]> GetDashboardDoctorActionPlanVisitYear_Tab([FromBody]JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            JsonResponse<JsonDashboardActionPlanVisit[]> result = new JsonResponse<JsonDashboardActionPlanVisit[]>();
            int flag = ((jsonEntityIdsModel.UserIds == "-1") == true ? 1 : 0);

            jsonEntityIdsModel.UserIds = (jsonEntityIdsModel.UserIds == "-1" ? System.Convert.ToString(GarratixContext.Current.User.UserID) : jsonEntityIdsModel.UserIds.ReplaceFunction());
            if (jsonEntityIdsModel.UserIds != "null")
            {
                var Dash = GarratixMapper.Map<BusinessLogic.Profile.DashboardActionPlanVisit, JsonDashboardActionPlanVisit>(IoC.Resolve<IUserService>().GetDashboardDoctorActionPlanVisitYear(jsonEntityIdsModel.UserIds, flag, jsonEntityIdsModel.YearId));
                result.Data = Dash;
                result.Success = true;
                return result;
            }
            return result;
        }

        /// <summary>
        /// دریافت پشت ویزیت های آینده داروخانه ها با جست و جو بر ماه و سال
        /// </summary>
        /// <param name="args">ورودی به شکل خطی
        /// Args["userIds"] باشد همانند مثال Name هک این ورودی باید شامل شی،   یا شناسه داروخانه های مجاز می باشد Doctor شامل شناسه های بین پزشکان - شماره ماه - شماره سال می باشد
        /// سایر پارامترهای ورودی از این قاعده تبعیت می کند
        ///  
        /// </param>
        /// <returns>نوع برگشتی که شامل شماره سال - شماره ماه -  تعداد مبالغ - مبالغ و شناسه نماینده برنامه اجرایی می باشد
        ///  </returns>
        [HttpPost]
        public JsonResponse<JsonDashboardActionPlanVisit[]> GetDashboardDarokhaneActionPlanVisitMonth([FromBody]JObject args)
        {
            string userIds = args["userIds"].ToObject<string>();
            int yearId = args["yearId"].ToObject<int>();
            int monthId = args["monthId"].ToObject<int>();
            JsonResponse<JsonDashboardActionPlanVisit[]> result = new JsonResponse<JsonDashboardActionPlanVisit[]>();
            int flag = ((userIds == "-1") == true ? 1 : 0);

            userIds = (userIds == "-1" ? System.Convert.ToString(GarratixContext.Current.User.UserID) : userIds.ReplaceFunction());
            if (userIds != "null")
            {
                var Dash = GarratixMapper.Map<BusinessLogic.Profile.DashboardActionPlanVisit, JsonDashboardActionPlanVisit>(IoC.Resolve<IUserService>().GetDashboardDarokhaneActionPlanVisitMonth(userIds, flag, yearId, monthId));

                result.Data = Dash;
                result.Success = true;
                return result;
            }
            return result;
        }

        /// <summary>
        /// دریافت پشت ویزیت های آینده داروخانه ها با جست و جو بر ماه و سال تی تب جدید
        /// </summary>
        /// <param name="args">ورودی به شکل خطی
        ///  شماره ماه و مقادیر مربوطه در پارامترهای ورودی کلاس مربوطه UserIds باشد همانند مثال  UserIds هک این ورودی باید شامل شی
        /// سایر پارامترهای ورودی از این قاعده تبعیت می کند
        /// </param>
        /// <returns>نوع برگشتی که شامل شماره سال - شماره ماه -  تعداد مبالغ - مبالغ و شناسه نماینده برنامه اجرایی می باشد
        ///  </returns>
        [HttpPost]
        public JsonResponse<JsonDashboardActionPlanVisit[]> GetDashboardDarokhaneActionPlanVisitMonth_Tab([FromBody]JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            JsonResponse<JsonDashboardActionPlanVisit[]> result = new JsonResponse<JsonDashboardActionPlanVisit[]>();
            int flag = ((jsonEntityIdsModel.UserIds == "-1") == true ? 1 : 0);

            jsonEntityIdsModel.UserIds = (jsonEntityIdsModel.UserIds == "-1" ? System.Convert.ToString(GarratixContext.Current.User.UserID) : jsonEntityIdsModel.UserIds.ReplaceFunction());
            if (jsonEntityIdsModel.UserIds != "null")
            {
                var Dash = GarratixMapper.Map<BusinessLogic.Profile.DashboardActionPlanVisit, JsonDashboardActionPlanVisit>(IoC.Resolve<IUserService>().GetDashboardDarokhaneActionPlanVisitMonth(jsonEntityIdsModel.UserIds, flag, jsonEntityIdsModel.YearId, jsonEntityIdsModel.Month));

                result.Data = Dash;
                result.Success = true;
                return result;
            }
            return result;
        }

        /// <summary>
        /// دریافت پشت ویزیت های آینده داروخانه ها با جست و جو بر هفته
        /// </summary>
        /// <param name="args">ورودی به شکل خطی
        /// Args["userIds"] باشد همانند مثال Name هک این ورودی باید شامل شی،   یا شناسه داروخانه های مجاز می باشد Doctor شامل شناسه های بین پزشکان - شماره ماه - شماره سال می باشد
        /// سایر پارامترهای ورودی از این قاعده تبعیت می کند
        ///  
        /// </param>
        /// <returns>نوع برگشتی که شامل شماره سال - شماره هفته -  تعداد مبالغ - مبالغ و شناسه نماینده برنامه اجرایی می باشد
        ///  </returns>
        [HttpPost]
        public JsonResponse<JsonDashboardActionPlanVisitWeek[]> GetDashboardDarokhaneActionPlanVisitWeek([FromBody]JObject args)
        {
            string userIds = args["userIds"].ToObject<string>();
            int yearId = args["yearId"].ToObject<int>();
            int monthId = args["monthId"].ToObject<int>();
            JsonResponse<JsonDashboardActionPlanVisitWeek[]> result = new JsonResponse<JsonDashboardActionPlanVisitWeek[]>();
            int flag = ((userIds == "-1") == true ? 1 : 0);

            userIds = (userIds == "-1" ? System.Convert.ToString(GarratixContext.Current.User.UserID) : userIds.ReplaceFunction());
            if (userIds != "null")
            {
                var Dash = GarratixMapper.Map<BusinessLogic.Profile.DashboardActionPlanVisitWeek, JsonDashboardActionPlanVisitWeek>(IoC.Resolve<IUserService>().GetDashboardDarokhaneActionPlanVisitWeek(userIds, flag, yearId, monthId));
                result.Data = Dash;
                result.Success = true;
                return result;
            }
            return result;
        }

        /// <summary>
        /// دریافت پشت ویزیت های آینده داروخانه ها با جست و جو بر هفته تی تب جدید
        /// </summary>
        /// <param name="args">ورودی به شکل خطی
        /// شماره سال ،اشماره هفته و مقادیر مربوطه در پارامترهای ورودی کلاس مربوطه UserIds باشد همانند مثال  UserIds هک این ورودی باید شامل شی
        /// سایر پارامترهای ورودی از این قاعده تبعیت می کند
        /// </param>
        /// <returns>نوع برگشتی که شامل شماره سال - شماره هفته -  تعداد مبالغ - مبالغ و شناسه نماینده برنامه اجرایی می باشد
        ///  </returns>
        [HttpPost]
        public JsonResponse<JsonDashboardActionPlanVisitWeek[]> GetDashboardDarokhaneActionPlanVisitWeek_Tab([FromBody]JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            JsonResponse<JsonDashboardActionPlanVisitWeek[]> result = new JsonResponse<JsonDashboardActionPlanVisitWeek[]>();
            int flag = ((jsonEntityIdsModel.UserIds == "-1") == true ? 1 : 0);

            jsonEntityIdsModel.UserIds = (jsonEntityIdsModel.UserIds == "-1" ? System.Convert.ToString(GarratixContext.Current.User.UserID) : jsonEntityIdsModel.UserIds.ReplaceFunction());
            if (jsonEntityIdsModel.UserIds != "null")
            {
                var Dash = GarratixMapper.Map<BusinessLogic.Profile.DashboardActionPlanVisitWeek, JsonDashboardActionPlanVisitWeek>(IoC.Resolve<IUserService>().GetDashboardDarokhaneActionPlanVisitWeek(jsonEntityIdsModel.UserIds, flag, jsonEntityIdsModel.YearId, jsonEntityIdsModel.Month));
                result.Data = Dash;
                result.Success = true;
                return result;
            }
            return result;
        }

        /// <summary>
        /// دریافت پشت ویزیت های آینده داروخانه ها با جست و جو بر ماه و سال
        /// </summary>
        /// <param name="args">ورودی به شکل خطی
        /// Args["userIds"] باشد همانند مثال Name هک این ورودی باید شامل شی،   یا شناسه داروخانه های مجاز می باشد Doctor شامل شناسه های بین پزشکان - شماره ماه - شماره سال می باشد
        /// سایر پارامترهای ورودی از این قاعده تبعیت می کند
        ///  
        /// </param>
        /// <returns>نوع برگشتی که شامل شماره سال - شماره ماه -  تعداد مبالغ - مبالغ و شناسه نماینده برنامه اجرایی می باشد
        ///  </returns>
        [HttpPost]
        public JsonResponse<JsonDashboardActionPlanVisit[]> GetDashboardDarokhaneActionPlanVisitYear([FromBody]JObject args)
        {
            string userIds = args["userIds"].ToObject<string>();
            int yearId = args["yearId"].ToObject<int>();
            JsonResponse<JsonDashboardActionPlanVisit[]> result = new JsonResponse<JsonDashboardActionPlanVisit[]>();
            int flag = ((userIds == "-1") == true ? 1 : 0);

            userIds = (userIds == "-1" ? System.Convert.ToString(GarratixContext.Current.User.UserID) : userIds.ReplaceFunction());
            if (userIds != "null")
            {
                var Dash = GarratixMapper.Map<BusinessLogic.Profile.DashboardActionPlanVisit, JsonDashboardActionPlanVisit>(IoC.Resolve<IUserService>().GetDashboardDarokhaneActionPlanVisitYear(userIds, flag, yearId));
                result.Data = Dash;
                result.Success = true;
                return result;
            }

            return result;
        }

        /// <summary>
        /// دریافت پشت ویزیت های آینده داروخانه ها با جست و جو بر ماه و سال تی تب جدید
        /// </summary>
        /// <param name="args">ورودی به شکل خطی
        /// شماره سال و مقادیر مربوطه در پارامترهای ورودی کلاس مربوطه UserIds باشد همانند مثال  UserIds هک این ورودی باید شامل شی
        /// سایر پارامترهای ورودی از این قاعده تبعیت می کند
        /// </param>
        /// <returns>نوع برگشتی که شامل شماره سال - شماره ماه -  تعداد مبالغ - مبالغ و شناسه نماینده برنامه اجرایی می باشد
        ///  </returns>
        [HttpPost]
        public JsonResponse<JsonDashboardActionPlanVisit[]> GetDashboardDarokhaneActionPlanVisitYear_Tab([FromBody]JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            JsonResponse<JsonDashboardActionPlanVisit[]> result = new JsonResponse<JsonDashboardActionPlanVisit[]>();
            int flag = ((jsonEntityIdsModel.UserIds == "-1") == true ? 1 : 0);

            jsonEntityIdsModel.UserIds = (jsonEntityIdsModel.UserIds == "-1" ? System.Convert.ToString(GarratixContext.Current.User.UserID) : jsonEntityIdsModel.UserIds.ReplaceFunction());
            if (jsonEntityIdsModel.UserIds != "null")
            {
                var Dash = GarratixMapper.Map<BusinessLogic.Profile.DashboardActionPlanVisit, JsonDashboardActionPlanVisit>(IoC.Resolve<IUserService>().GetDashboardDarokhaneActionPlanVisitYear(jsonEntityIdsModel.UserIds, flag, jsonEntityIdsModel.YearId));
                result.Data = Dash;
                result.Success = true;
                return result;
            }

            return result;
        }
        #endregion

        /// <summary>
        /// برنامه اجرایی مسیر یابی عمومی کاربر
        /// </summary>
        /// <param name="args">ورودی به شکل خطی
        /// Args["ids"] باشد همانند مثال Name هک این ورودی باید شامل شی،   یا شناسه داروخانه های مجاز می باشد Doctor شامل شناسه های بین پزشکان
        /// سایر پارامترهای ورودی از این قاعده تبعیت می کند
        ///  
        /// </param>
        /// <returns>نوع برگشتی نمایش تمامی برنامه عجرایی مسیردرست کاربر مورد نظر می باشد</returns>
        [HttpPost]
        public JsonResponse<JsonDoctorDarokhaneCalcRoute[]> GetGenericUserRouteActionPlans([FromBody]JObject args)
        {
            int UserID = args["UserID"].ToObject<int>();

            var StartDateIDS = args["StartDateID"].ToObject<string>();
            var EndDateIDS = args["EndDateID"].ToObject<string>();

            // Dates come in as "1234/56/78" and are reduced to 12345678 before querying.
            int startDateID = int.Parse(StartDateIDS.ReplaceFunction().Replace("/", ""));
            int endDateID = int.Parse(EndDateIDS.ReplaceFunction().Replace("/", ""));
            List<BusinessLogic.Cmn.DoctorDarokhaneCalcRoute> someData = IoC.Resolve<ICmnService>().GetUserRouteGenericActionPlans(UserID, startDateID, endDateID);
            JsonResponse<JsonDoctorDarokhaneCalcRoute[]> result = new JsonResponse<JsonDoctorDarokhaneCalcRoute[]>();

            JsonDoctorDarokhaneCalcRoute[] rdata = GarratixMapper.Map<BusinessLogic.Cmn.DoctorDarokhaneCalcRoute, JsonDoctorDarokhaneCalcRoute>(someData);
            result.Data = rdata; result.Success = true;
            return result;
        }

        /// <summary>
        /// مسیر یابی از طریق نرم افزار برنامه اجرایی
        /// </summary>
        /// <param name="args">ورودی به شکل خطی
        /// Args["ids"] باشد همانند مثال Name هک این ورودی باید شامل شی،   یا شناسه داروخانه های مجاز می باشد Doctor شامل شناسه های بین پزشکان
        /// سایر پارامترهای ورودی از این قاعده تبعیت می کند
        /// </param>
        /// <returns>برای فراخوانی می باشد
        /// args جسان نمونه ارور های لازم برای </returns>
        [HttpPost]
        public JsonResponse CreateActionPlansCalcRoute([FromBody]List<JsonActionPlanPlural> JsonActionPlanPlural)
        {
            // Only the service call sits inside try, so a failure during mapping is not turned
            // into a failed JsonResponse.
            BusinessLogic.Doctors.ActionPlanPlural[] aps = GarratixMapper.Map<JsonActionPlanPlural, BusinessLogic.Doctors.ActionPlanPlural>(JsonActionPlanPlural);
            JsonResponse result = new JsonResponse();
            try
            {
                IoC.Resolve<ICmnService>().CreateActionPlansPlural(aps);
                result.Success = true;
            }
            catch (Exception ex)
            {
                result.Success = false;
                // The inner exception's message is preferred when there is one, because it usually
                // carries the underlying cause.
                result.Message = ex.InnerException != null ? ex.InnerException.Message : ex.Message;
            }
            return result;

        }
        #region JsonActionPlanClockSet And JsonActionPlanType Section
        /// <summary>
        /// دریافت کلیه بازه های اجرایی
        /// </summary>
        /// <returns> JsonActionPlanClockSet نوع برگشتی شامل پارامترهای مشخصه ای همانند نام و شناسه بازه های اجرایی می باشد به شکل </returns>
        [HttpPost]
        public JsonResponse<JsonActionPlanClockSet[]> GetAllActionPlanClockSets()
        {
            JsonResponse<JsonActionPlanClockSet[]> result = new JsonResponse<JsonActionPlanClockSet[]>();
            JsonActionPlanClockSet[] data = GarratixMapper.Map<BusinessLogic.Doctors.ActionPlanClockSet, JsonActionPlanClockSet>(IoC.Resolve<IDoctorService>().GetAllActionPlanClockSets());
            result.Data = data;
            result.Message = "";
            result.Success = true;
            return result;
        }

        /// <summary>
        /// دریافت همه نوع های برنامه اجرایی
        /// General و همچنین Normal مشخص می کند تا برنامه اجرایی نوع پیش فرض را همانند TypeId نوع بازگشتی 
        /// </summary>
        /// <returns>شامل پارامترهای نام و شناسه برنامه اجرایی می باشد JsonActionPlanType نوع برگشتی از نوع</returns>
        [HttpPost]
        public JsonResponse<JsonActionPlanType[]> GetAllActionPlanTypes()
        {
            JsonActionPlanType[] result = GarratixMapper.Map<BusinessLogic.Doctors.ActionPlanType, JsonActionPlanType>(IoC.Resolve<IDoctorService>().GetAllActionPlanTypes());
            return new JsonResponse<JsonActionPlanType[]> { Data = result, Success = true, Message = "" };
        }
        #endregion
    }
}
