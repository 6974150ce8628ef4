namespace Garratix.Controllers
{
    /// <summary>
    /// The form that Captcha/Index checks: the answer the user typed for the captcha image.
    /// </summary>
    public class SubscribeModel
    {
        /// <summary>
        /// Null when the posted form has no Captcha field.
        /// </summary>
        public string Captcha { get; set; }
    }
}
