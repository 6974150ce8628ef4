using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.API.DTO.Cmn;
using Garratix.API.DTO.Doctors;
using Garratix.API.Services;
using CaptchaMvc.HtmlHelpers;
using System.Web.Security;
using Garratix.BusinessLogic.Profile;
using Garratix.Web.API.DTO;
using System.Security.Policy;

namespace Garratix.Controllers
{
    public class AccountController : Controller
    {
        [AllowAnonymous]
        [OutputCache(NoStore = true, Duration = 0)]
        [HttpGet]
        public virtual ActionResult Login(string returnUrl)
        {
           
            
     
            if (Convert.ToInt32(Session["isExit"]) == 0 || Session["isExit"] == null)
            {
                HttpContext.Session.Add("Counter", 0);
                Session["isExit"] = null;
                 Session["msg"] = "1";
            }
            else
            {
                if (Convert.ToInt32(Session["Counter"]) != -1)
                {
                    Session["msg"] = "-1";
                }
                var SessionCount = Session["_SessionCompany"];
                HttpContext.Session.Add("Counter", SessionCount);
            }
            SetMaintenanceLoginMessage();
            return View(new JsonLoginModel { Counter = 0,msg="" });
            
        }
        
        [HttpGet]
        public ActionResult MyAction()
        {
            return PartialView("Captcha");
        }
        [AllowAnonymous]
        [OutputCache(NoStore = true, Duration = 0)]
        [HttpGet]
        public virtual ActionResult LoginEn(string returnUrl)
        {
            if (Convert.ToInt32(Session["isExit"]) == 0 || Session["isExit"] == null)
            {
                HttpContext.Session.Add("Counter", 0);
                Session["isExit"] = null;
                Session["msg"] = "1";
            }
            else
            {
                if (Convert.ToInt32(Session["Counter"]) != -1)
                {
                    Session["msg"] = "-1";
                }
                var SessionCount = Session["_SessionCompany"];
                HttpContext.Session.Add("Counter", SessionCount);
            }

            SetMaintenanceLoginMessage();
            return View(new JsonLoginModel {  Counter = 0 ,msg = ""});

        }

        private void SetMaintenanceLoginMessage()
        {
            var maintenance = MaintenanceMode.Get();
            if (maintenance.IsEnabled)
            {
                ViewBag.MaintenanceMessage = maintenance.Message;
            }
        }

        #region New Login CheckCaptch



        /// <summary>
        /// فنکشن تغییر رمز عبور از صفحه لاگین
        /// </summary>
        [HttpPost]
        public ActionResult ChangePassLogIn()
        {
            MessageWService msgWService = new MessageWService();
            String urlReferrerPath = Request.UrlReferrer.AbsolutePath;
            String get_UserName = Request["username"].ToString(); 
            String get_NewPassword = Request["newPassword-login"].ToString();
            String get_RepeatPassword = Request["repeatNewPassword-login"].ToString();
            String get_Password = Convert.ToString(Request["password"]);
            int value = Convert.ToInt32(Request["countershow"]);
            User getOneUser = null;





            //نام کاربری خالی نباشد.
            if (get_UserName == "" || get_UserName == null)
            {
                HttpContext.Session.Add("isExit", 0);
                HttpContext.Session.Add("Counter", -6);

                JsonLoginModel jlm4 = new JsonLoginModel();
                jlm4.Counter = -6;

                return View("Login", jlm4);
            }
            //پسورد جدید خالی نباشد

            if (get_NewPassword == "" || get_NewPassword == null)
            {
                HttpContext.Session.Add("isExit", 0);
                HttpContext.Session.Add("Counter", -7);

                JsonLoginModel jlm4 = new JsonLoginModel();
                jlm4.Counter = -7;

                return View("Login", jlm4);
            }
            if (value == 0 || value == 1)
            {
                CheckLogin ch = new CheckLogin();
                var userCollection = IoC.Resolve<IUserService>().GetAllUsersForLogin();
                foreach (var item in userCollection)
                {
                    if (ch.ProductChangeInfo(item.UserName) == get_UserName)
                    {
                        getOneUser = item;
                    }

                }

                //اگر یوزر در سیستم پیدا نشد
                if (getOneUser == null)
                {
                    HttpContext.Session.Add("isExit", 0);
                    HttpContext.Session.Add("Counter", -10);

                    JsonLoginModel jlm4 = new JsonLoginModel();
                    jlm4.Counter = -10;

                    return View("Login", jlm4);
                }
                //رمز عبور فعلی کاربر درست باشد
                if (!ch.passwordMatches(getOneUser, get_Password))
                {
                    HttpContext.Session.Add("isExit", 0);
                    HttpContext.Session.Add("Counter", -1);

                    JsonLoginModel jlm4 = new JsonLoginModel();
                    jlm4.Counter = -1;

                    return View("Login", jlm4);
                }
                //بررسی عدم تطابق پسوردجدید و تکرار رمز جدید
                if (get_NewPassword != get_RepeatPassword)
                {

                    HttpContext.Session.Add("isExit", 0);
                    HttpContext.Session.Add("Counter", -8);

                    JsonLoginModel jlm4 = new JsonLoginModel();
                    jlm4.Counter = -8;

                    return View("Login", jlm4);
                }

                //پسورد جدید و قدیمی یکسان باشد
                if (getOneUser.Pass == ch.PubProductChange(get_NewPassword))
                {
                    HttpContext.Session.Add("isExit", 0);
                    HttpContext.Session.Add("Counter", -12);

                    JsonLoginModel jlm4 = new JsonLoginModel();
                    jlm4.Counter = -12;

                    return View("Login", jlm4);
                }

                else
                {
                    
                    CheckLogin chh = new CheckLogin();
                    
                    IoC.Resolve<BusinessLogic.Profile.UserService>().UpdateUserPassword(chh.PubProductChange(get_NewPassword), (int)getOneUser.UserID);
                    HttpContext.Session.Add("isExit", 0);
                    HttpContext.Session.Add("Counter", 1);

                    JsonLoginModel jlm1 = new JsonLoginModel();
                    jlm1.Counter = 1;

                    return View("Login", jlm1);
                }


            }
            else
            {
                string iscpatchaValid = "Captcha is not valid";
                if (this.IsCaptchaValid(iscpatchaValid))
                {
                    CheckLogin ch = new CheckLogin();
                    var userCollection = IoC.Resolve<IUserService>().GetAllUsersForLogin();
                    foreach (var item in userCollection)
                    {
                        if (ch.ProductChangeInfo(item.UserName) == get_UserName)
                        {
                            getOneUser = item;
                        }

                    }

                    //اگر یوزر در سیستم پیدا نشد
                    if (getOneUser == null)
                    {
                        HttpContext.Session.Add("isExit", 0);
                        HttpContext.Session.Add("Counter", -10);

                        JsonLoginModel jlm4 = new JsonLoginModel();
                        jlm4.Counter = -10;

                        return View("Login", jlm4);
                    }
                    //رمز عبور فعلی کاربر درست باشد
                    if (!ch.passwordMatches(getOneUser, get_Password))
                    {
                        HttpContext.Session.Add("isExit", 0);
                        HttpContext.Session.Add("Counter", -1);

                        JsonLoginModel jlm4 = new JsonLoginModel();
                        jlm4.Counter = -1;

                        return View("Login", jlm4);
                    }
                    //بررسی عدم تطابق پسوردجدید و تکرار رمز جدید
                    if (get_NewPassword != get_RepeatPassword)
                    {

                        HttpContext.Session.Add("isExit", 0);
                        HttpContext.Session.Add("Counter", -8);

                        JsonLoginModel jlm4 = new JsonLoginModel();
                        jlm4.Counter = -8;

                        return View("Login", jlm4);
                    }

                    //پسورد جدید و قدیمی یکسان باشد
                    if (getOneUser.Pass == ch.PubProductChange(get_NewPassword))
                    {
                        HttpContext.Session.Add("isExit", 0);
                        HttpContext.Session.Add("Counter", -12);

                        JsonLoginModel jlm4 = new JsonLoginModel();
                        jlm4.Counter = -12;

                        return View("Login", jlm4);
                    }

                    else
                    {


                        CheckLogin chh = new CheckLogin();
                        
                        IoC.Resolve<BusinessLogic.Profile.UserService>().UpdateUserPassword(chh.PubProductChange(get_NewPassword), (int)getOneUser.UserID);

                        HttpContext.Session.Add("isExit", 0);
                        HttpContext.Session.Add("Counter", 1);

                        JsonLoginModel jlm1 = new JsonLoginModel();
                        jlm1.Counter = 1;

                        return View("Login", jlm1);
                    }

                }
                else
                {
                    HttpContext.Session.Add("isExit", 0);
                    HttpContext.Session.Add("Counter", -9);

                    JsonLoginModel jlm5 = new JsonLoginModel();
                    jlm5.Counter = -9;

                    return View("Login", jlm5);
                }

            }


        }

        [HttpPost]
        public ActionResult CheckCaptcha()
        {
            
            DoctorWService Wservice = new DoctorWService();
            MessageWService msgWService = new MessageWService();
            var bpassComplex = false;

            var items_chkLg = IoC.Resolve<IDoctorService>().Check_CDC_Enable();
            var strChk_CDCEnable = items_chkLg.ToArray()[0];

            
            if (strChk_CDCEnable == "false")
            {

                JsonLoginModel jslmpassCompalex_CDC = new JsonLoginModel();
                jslmpassCompalex_CDC.Counter = -5;

                HttpContext.Session.Add("isExit", 0);
                HttpContext.Session.Add("Counter", -5);

                return View("Login", jslmpassCompalex_CDC);

            }



            Config serviceConfig = IoC.Resolve<IDoctorService>().GetConfig();

            string get_CurrShamsiDate = IoC.Resolve<IDoctorService>().GetCurrShamsiDate();
            int value = Convert.ToInt32(Request["countershow"]);
            String urlReferrerPath = Request.UrlReferrer.AbsolutePath;

            String get_UserName = Request["username"].ToString();                        
            String get_Pass = Request["password"].ToString();

            //بررسی پیچیدگی پسورد در زمان لاگین
            BusinessLogic.Profile.CheckLogin objventtt = new BusinessLogic.Profile.CheckLogin();
            if (objventtt.validatePassword(get_Pass) == false)
            {
                bpassComplex = true;

                
            }


            if (((value == 0) || (value == 1)) && Convert.ToInt32(Session["_SessionCompany"]) < 2)
            {

                var q = Wservice.CheckLogin(get_UserName, get_Pass);

                JsonLoginModel jlm = new JsonLoginModel();
                if (!q.Success)
                {

                    if (q.Data == "-1")
                    {
                        HttpContext.Session.Add("Counter", -1);
                        jlm.Counter = -1;
                    }
                    else if (q.Data == "-2")
                    {
                        HttpContext.Session.Add("Counter", -2);
                        jlm.Counter = -2;
                    }
                    else if (q.Data == "-3")
                    {
                        HttpContext.Session.Add("Counter", -3);
                        jlm.Counter = -3;
                    }


                    Session["_SessionCompany"] = Convert.ToInt32(Session["_SessionCompany"]) + 1;

                    HttpContext.Session.Add("isExit", 0);
                    return View("Login", jlm);
                }
                else
                {
                    if (bpassComplex == true)
                    {
                        

                        HttpContext.Session.Add("Counter",-11);
                        jlm.Counter = -11;
                        
                        Session["_SessionCompany"] = Convert.ToInt32(Session["_SessionCompany"]) + 1;

                        HttpContext.Session.Add("isExit", 0);
                        FormsAuthentication.SignOut();
                        return View("Login", jlm);

                    }


                    if (serviceConfig.SendSMSLoginToSupervisor == true)
                    {
                        msgWService.SendMessageUsers("", get_CurrShamsiDate, q.Data, 1, 0);
                    }


                    return RedirectToAction("Index", "Home");

                }



            }
            else
            {
                string iscpatchaValid = "Captcha is not valid";
                if (this.IsCaptchaValid(iscpatchaValid))
                {
                    var q = Wservice.CheckLogin(get_UserName, get_Pass);

                    JsonLoginModel jlm = new JsonLoginModel();
                    if (!q.Success)
                    {

                        if (q.Data == "-1")
                        {
                            HttpContext.Session.Add("Counter", -1);
                            jlm.Counter = -1;
                        }
                        else if (q.Data == "-2")
                        {
                            HttpContext.Session.Add("Counter", -2);
                            jlm.Counter = -2;
                        }
                        else if (q.Data == "-3")
                        {
                            HttpContext.Session.Add("Counter", -3);
                            jlm.Counter = -3;
                        }


                        Session["_SessionCompany"] = Convert.ToInt32(Session["_SessionCompany"]) + 1;

                        HttpContext.Session.Add("isExit", 0);
                        return View("Login", jlm);
                    }
                    else
                    {
                        if (bpassComplex == true)
                        {
                            
                            HttpContext.Session.Add("Counter",-11);
                            jlm.Counter = -11;
                            
                            Session["_SessionCompany"] = Convert.ToInt32(Session["_SessionCompany"]) + 1;

                            HttpContext.Session.Add("isExit", 0);
                            FormsAuthentication.SignOut();
                            return View("Login", jlm);

                        }


                        if (serviceConfig.SendSMSLoginToSupervisor == true)
                        {

                            msgWService.SendMessageUsers("", get_CurrShamsiDate, q.Data, 1, 0);
                        }
                        return RedirectToAction("Index", "Home");

                    }
                }
                else
                {
                    HttpContext.Session.Add("isExit", 0);
                    HttpContext.Session.Add("Counter", -4);

                    JsonLoginModel jlm4 = new JsonLoginModel();
                    jlm4.Counter = -4;

                    return View("Login", jlm4);
                }
            }


        }


        [HttpPost]
        public ActionResult CheckCaptchaEn()
        {
            DoctorWService Wservice = new DoctorWService();
            MessageWService msgWService = new MessageWService();



            Config serviceConfig = IoC.Resolve<IDoctorService>().GetConfig();

            string get_CurrShamsiDate = IoC.Resolve<IDoctorService>().GetCurrShamsiDate();


            String msg = "";

            int value = Convert.ToInt32(Request["countershow"]);
            String get_UserName = Request["username"].ToString();
            String get_Pass = Request["password"].ToString();

            if (value == 0 && Convert.ToInt32(Session["_SessionCompany"]) < 1)
            {

                var q = Wservice.CheckLogin(get_UserName, get_Pass);

                if (!q.Success)
                {

                    Session["_SessionCompany"] = Convert.ToInt32(Session["_SessionCompany"]) + 1;
                    msg = "A user with this username and password is not available in the system ";
                    HttpContext.Session.Add("msg", msg);
                    HttpContext.Session.Add("Counter", -1);
                    HttpContext.Session.Add("isExit", 0);

                    JsonLoginModel jlm4 = new JsonLoginModel();
                    jlm4.Counter = -1;
                    jlm4.msg = "A user with this username and password is not available in the system ";

                    return View("LogInEn", jlm4);
                }
                else
                {

                    if (serviceConfig.SendSMSLoginToSupervisor == true)
                    {
                        msgWService.SendMessageUsers("", get_CurrShamsiDate, q.Data, 1, 0);
                    }

                    return RedirectToAction("IndexEn", "Home");

                }

            }
            else
            {
                string iscpatchaValid = "Captcha is not valid";
                if (this.IsCaptchaValid(iscpatchaValid))
                {
                    var q = Wservice.CheckLogin(get_UserName, get_Pass);
                    if (!q.Success)
                    {

                        Session["_SessionCompany"] = Convert.ToInt32(Session["_SessionCompany"]) + 1;
                        msg = "A user with this username and password is not available in the system ";
                        HttpContext.Session.Add("msg", msg);
                        HttpContext.Session.Add("Counter", -1);
                        HttpContext.Session.Add("isExit", 0);
                        JsonLoginModel jlm4 = new JsonLoginModel();
                        jlm4.Counter = -1;
                        jlm4.msg = "A user with this username and password is not available in the system ";
                        return View("LogInEn", jlm4);
                    }
                    else
                    {

                        if (serviceConfig.SendSMSLoginToSupervisor == true)
                        {

                            msgWService.SendMessageUsers("", get_CurrShamsiDate, q.Data, 1, 0);
                        }
                        return RedirectToAction("IndexEn", "Home");

                    }
                }
                else
                {
                    msg = "Invalid security code entered ";
                    HttpContext.Session.Add("isExit", 0);
                    HttpContext.Session.Add("msg", msg);
                    HttpContext.Session.Add("Counter", -1);
                    JsonLoginModel jlm4 = new JsonLoginModel();
                    jlm4.Counter = -1;
                    jlm4.msg = "Invalid security code entered";

                    return View("LogInEn", jlm4);
                }

            }
        }









        [HttpPost]
        public ActionResult CheckCaptchaEnterKey()
        {
            DoctorWService Wservice = new DoctorWService();




            int value = Convert.ToInt32(Request["countershow"]);
            JsonResponse jsonResponse = new JsonResponse();
            String get_UserName = Request["username"].ToString();
            String get_Pass = Request["password"].ToString();
            JsonLoginModel jlm = new JsonLoginModel();
            String msg = "";



            if (value == 0 && Convert.ToInt32(Session["_SessionCompany"]) < 1)
            {

                var q = Wservice.CheckLogin(get_UserName, get_Pass);

                if (!q.Success)
                {

                    Session["_SessionCompany"] = Convert.ToInt32(Session["_SessionCompany"]) + 1;
                    msg = "کاربری با این نام کاربری و رمز عبور در سیستم موجود نمی باشد";
                    HttpContext.Session.Add("msg", msg);
                    HttpContext.Session.Add("Counter", -1);
                    HttpContext.Session.Add("isExit", 0);
                    jsonResponse.Success = false;
                    jsonResponse.Message = msg;

                    return Json(jsonResponse);
                }
                else
                {


                    jsonResponse.Success = true;

                    return Json(jsonResponse);
                }

            }
            else
            {
                string iscpatchaValid = "Captcha is not valid";
                if (this.IsCaptchaValid(iscpatchaValid))
                {
                    var q = Wservice.CheckLogin(get_UserName, get_Pass);
                    if (!q.Success)
                    {

                        Session["_SessionCompany"] = Convert.ToInt32(Session["_SessionCompany"]) + 1;
                        msg = "کاربری با این نام کاربری و رمز عبور در سیستم موجود نمی باشد";
                        HttpContext.Session.Add("msg", msg);
                        HttpContext.Session.Add("Counter", -1);
                        HttpContext.Session.Add("isExit", 0);
                        jsonResponse.Message = msg;
                        jsonResponse.Success = false;

                        return Json(jsonResponse);
                    }
                    else
                    {
                        jsonResponse.Success = true;


                        return Json(jsonResponse);
                    }
                }
                else
                {
                    msg = "کد امنیتی صحیح وارد نشده است";
                    HttpContext.Session.Add("isExit", 0);
                    HttpContext.Session.Add("msg", msg);
                    HttpContext.Session.Add("Counter", -1);
                    jsonResponse.Success = false;
                    jsonResponse.Message = msg;

                    return Json(jsonResponse);
                }
            }
        }




        [HttpPost]
        public ActionResult CheckCaptchaEnterKeyEn()
        {
            DoctorWService Wservice = new DoctorWService();




            int value = Convert.ToInt32(Request["countershow"]);
            JsonResponse jsonResponse = new JsonResponse();
            String get_UserName = Request["username"].ToString();
            String get_Pass = Request["password"].ToString();
            JsonLoginModel jlm = new JsonLoginModel();
            String msg = "";



            if (value == 0 && Convert.ToInt32(Session["_SessionCompany"]) < 1)
            {

                var q = Wservice.CheckLogin(get_UserName, get_Pass);

                if (!q.Success)
                {

                    Session["_SessionCompany"] = Convert.ToInt32(Session["_SessionCompany"]) + 1;
                    msg = "A user with this username and password is not available in the system ";
                    HttpContext.Session.Add("msg", msg);
                    HttpContext.Session.Add("Counter", -1);
                    HttpContext.Session.Add("isExit", 0);
                    jsonResponse.Success = false;
                    jsonResponse.Message = msg;

                    return Json(jsonResponse);
                }
                else
                {


                    jsonResponse.Success = true;

                    return Json(jsonResponse);
                }

            }
            else
            {
                string iscpatchaValid = "Captcha is not valid";
                if (this.IsCaptchaValid(iscpatchaValid))
                {
                    var q = Wservice.CheckLogin(get_UserName, get_Pass);
                    if (!q.Success)
                    {

                        Session["_SessionCompany"] = Convert.ToInt32(Session["_SessionCompany"]) + 1;
                        msg = "A user with this username and password is not available in the system ";
                        HttpContext.Session.Add("msg", msg);
                        HttpContext.Session.Add("Counter", -1);
                        HttpContext.Session.Add("isExit", 0);
                        jsonResponse.Message = msg;
                        jsonResponse.Success = false;

                        return Json(jsonResponse);
                    }
                    else
                    {
                        jsonResponse.Success = true;


                        return Json(jsonResponse);
                    }
                }
                else
                {
                    msg = "Invalid security code entered ";
                    HttpContext.Session.Add("isExit", 0);
                    HttpContext.Session.Add("msg", msg);
                    HttpContext.Session.Add("Counter", -1);
                    jsonResponse.Success = false;
                    jsonResponse.Message = msg;

                    return Json(jsonResponse);
                }
            }








        }



        #endregion

        #region T4MVC

        [System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0")]
        public const string NameConst = "Account";

        [System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0")]
        public readonly string Area = "";

        [System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0")]
        public readonly string Name = "Account";

        [System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        public AccountController() { }

        [System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        protected AccountController(T4MVC.Dummy dummy) { }

        [System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        protected RedirectToRouteResult RedirectToAction(ActionResult result)
        {
            IT4MVCActionResult callInfo = result.GetT4MVCResult();
            return RedirectToRoute(callInfo.RouteValueDictionary);
        }

        [System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        protected RedirectToRouteResult RedirectToAction(Task<ActionResult> taskResult)
        {
            return RedirectToAction(taskResult.Result);
        }

        [System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        protected RedirectToRouteResult RedirectToActionPermanent(ActionResult result)
        {
            IT4MVCActionResult callInfo = result.GetT4MVCResult();
            return RedirectToRoutePermanent(callInfo.RouteValueDictionary);
        }

        [System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        protected RedirectToRouteResult RedirectToActionPermanent(Task<ActionResult> taskResult)
        {
            return RedirectToActionPermanent(taskResult.Result);
        }

        [NonAction]
        [System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        public virtual ActionResult Login()
        {
            return new T4MVC_System_Web_Mvc_ActionResult(Area, Name, ActionNames.Login);
        }

        [System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        public AccountController Actions { get { return MVC.Account; } }

        [System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        public ActionNamesClass ActionNames { get { return s_actions; } }

        [System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        public ActionParamsClass_Login LoginParams { get { return s_params_Login; } }

        [System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        public ViewsClass Views { get { return s_views; } }

        private static readonly ActionNamesClass s_actions = new ActionNamesClass();
        private static readonly ActionParamsClass_Login s_params_Login = new ActionParamsClass_Login();
        private static readonly ViewsClass s_views = new ViewsClass();

        [System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        public class ActionNamesClass
        {
            public readonly string Login = "Login";
        }

        [System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        public class ActionNameConstants
        {
            public const string Login = "Login";
        }

        [System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        public class ActionParamsClass_Login
        {
            public readonly string returnUrl = "returnUrl";
        }

        [System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        public class ViewsClass
        {
            private static readonly _ViewNamesClass s_ViewNames = new _ViewNamesClass();
            public _ViewNamesClass ViewNames { get { return s_ViewNames; } }
            public class _ViewNamesClass
            {
                public readonly string Login = "Login";
            }
            public readonly string Login = "~/Views/Account/Login.cshtml";
        }

        #endregion
    }
}
