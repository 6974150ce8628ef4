// Stands in for CaptchaMvc (CaptchaMvc.Mvc5): the controller extension IsCaptchaValid. The site draws its own
// captcha (CaptchaController.CaptchaImage keeps the answer, the sum of the two numbers, in Session["Captcha"]);
// the posted form field "Captcha" must hold that answer.
using System.Web.Mvc;

namespace CaptchaMvc.HtmlHelpers
{
    public static class CaptchaHelper
    {
        /// <summary>
        /// True when the posted answer equals the one the session keeps; otherwise the error text is added to the
        /// model state (key "Captcha") and the answer is false.
        /// </summary>
        public static bool IsCaptchaValid(this ControllerBase controller, string errorText)
        {
            var context = controller.ControllerContext.HttpContext;
            var expected = context.Session == null ? null : context.Session["Captcha"];
            var posted = context.Request.Form["Captcha"];
            if (expected != null && posted != null && posted.Trim() == expected.ToString())
            {
                context.Session["Captcha"] = null;
                return true;
            }

            controller.ViewData.ModelState.AddModelError("Captcha", errorText);
            return false;
        }
    }
}
