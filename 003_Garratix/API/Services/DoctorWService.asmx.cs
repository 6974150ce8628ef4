/*
 * Provides script-callable web methods for logging in and for listing action plans. CheckLogin
 * screens the password characters and runs the login check. On success it reads the forms
 * authentication ticket back from the response cookies and returns the user name.
 * GetAllActionPlanList maps every action plan from the resolved doctor service into JSON DTOs.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.Services;
using System.Linq.Expressions;
using Garratix.Web.API.DTO.Doctors;
using System.Web.UI;
using Garratix.Web.API.DTO;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Profile;
using System.Text.RegularExpressions;
using Garratix.Models;

namespace Garratix.API.Services
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    [System.Web.Script.Services.ScriptService]
    public class DoctorWService : BaseWService
    {
        /// <summary>
        /// Turns a hex string into bytes two characters at a time, so "0aFF" yields 10 then 255.
        /// Nothing runs until the result is enumerated, and an odd length makes the last Substring
        /// throw.
        /// </summary>
        public IEnumerable<byte> GetBytesFromByteString(string s)
        {
            for (int i = 0; i < s.Length; i += 2)
                yield return Convert.ToByte(s.Substring(i, 2), 16);
        }
        [WebMethod]
        public JsonResponse CheckLogin(string userName, string password)
        {
            JsonResponse jsonResponse = new JsonResponse();

            // A password that fails the pattern is rejected before any login check, with Data set
            // to "-3" and a message asking for the password in English characters.
            if (!Regex.IsMatch(password, @"^[A-Za-z0-9 !@#$%^&*()_+=\[{\]};:<>|./?,-]"))
            {
                jsonResponse.Success = false;
                jsonResponse.Message = "رمز عبور خود را به صورت انگلیسی وارد نمایید";
                jsonResponse.Data = "-3";
                return jsonResponse;
            }

            CheckLogin checkLogin = new CheckLogin();
            CheckInfoLogin resultDto = new CheckInfoLogin();
            resultDto = checkLogin.Check(userName, password);
            if (resultDto.Success == true)
            {
                // The ticket is read from the response cookie collection, not the request, so it
                // is the cookie issued during this same call; its Name becomes the returned Data.
                FormsAuthenticationTicket decryptedTicket = FormsAuthentication.Decrypt(HttpContext.Current.Response.Cookies.Get(FormsAuthentication.FormsCookieName).Value);
                string userDto = decryptedTicket.UserData.ToString();

                jsonResponse.Data = decryptedTicket.Name;
                jsonResponse.Success = true;
            }
            else
            {
                // On a failed check, the checker's own Data value is passed through to the caller.
                jsonResponse.Data = resultDto.Data;
            }

            return jsonResponse;
        }

        /// <summary>
        /// گرفتن اطلاعات برنامه مجازی
        /// </summary>
        [WebMethod]
        public JsonResponse<JsonActionPlan[]> GetAllActionPlanList()
        {
            JsonActionPlan[] actionPlans = GarratixMapper.Map<ActionPlan, JsonActionPlan>(IoC.Resolve<IDoctorService>().GetAllActionPlans(), null);
            return new JsonResponse<JsonActionPlan[]>()
            {
                Data = actionPlans,
                Message = "",
                Success = true
            };
        }
    }
}
