/*
 * Serves three messaging pages as default views with no model, each behind MyAuthorize with output
 * caching off. Only ReceivedSMS passes extra data to its view: the configured SMS provider name.
 */
namespace Garratix.Controllers
{
    using Garratix.Pages;
    using System;
    using System.Configuration;
    using System.Web.Mvc;

    public partial class MessageController : Controller
    {
        [MyAuthorize()]
        [OutputCache(Duration = 0, NoStore = true)]
        public virtual ActionResult ReceivedSMS()
        {
            string smsProvider = ConfigurationManager.AppSettings["SmsProvider"];
            // Lowercasing gives the view one casing whatever the config holds; the SmsProvider key
            // must be present, because ToLower is called directly on the looked-up value.
            ViewBag.SmsProvider = smsProvider.ToLower();
            return View();
        }

        [MyAuthorize()]
        [OutputCache(Duration = 0, NoStore = true)]
        public virtual ActionResult SentSms()
        {
            return View();
        }

        [MyAuthorize()]
        [OutputCache(Duration = 0, NoStore = true)]
        public virtual ActionResult SendNotification()
        {
            return View();
        }
    }
}
