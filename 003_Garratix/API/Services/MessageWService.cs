using System.Web.Services;
using Garratix.Controllers;
using Garratix.Web.API.DTO;
using Newtonsoft.Json.Linq;

namespace Garratix.API.Services
{
    /// <summary>
    /// The message web service: the SMS to the supervisors when a user logs in or out of the web site.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    [System.Web.Script.Services.ScriptService]
    public class MessageWService : BaseWService
    {
        /// <summary>
        /// Queues the login (logIn = 1) or logout (LogOut = 1) message of the user for the users who receive his SMS;
        /// the same job as ApiMessage/SendMessageUsers.
        /// </summary>
        [WebMethod]
        public JsonResponse SendMessageUsers(string smsMessage, string date, string userID, int logIn, int LogOut)
        {
            // The keys match the parameter names, including "LogOut" with a capital L. Renaming a
            // key changes what the controller receives.
            var args = new JObject
            {
                { "smsMessage", smsMessage },
                { "date", date },
                { "userID", userID },
                { "logIn", logIn },
                { "LogOut", LogOut }
            };
            return new ApiMessageController().SendMessageUsers(args);
        }
    }
}
