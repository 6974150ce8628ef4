/*
 * Serves an arithmetic challenge and checks its answer. CaptchaImage draws "a + b = ?" on a 130 by
 * 30 JPEG and keeps the sum in session under "Captcha" plus the prefix. The POST Index compares
 * the typed text with the value under the bare "Captcha" key, clears it on a match and redirects
 * to ThankYouPage.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.IO;

namespace Garratix.Controllers
{
    public class CaptchaController : Controller
    {
        public ActionResult CaptchaImage(string prefix, bool noisy = true)
        {
            //Random number for addition
            byte[] seed = new byte[4];
            using (var rng = System.Security.Cryptography.RandomNumberGenerator.Create())
            {
                rng.GetBytes(seed);
            }
            // Seeding Random from four cryptographic bytes gives each request its own seed, and
            // the noise draws below reuse this same instance.
            var rand = new System.Random(BitConverter.ToInt32(seed, 0));

            //Two numbers for random addition showed to human
            int i = rand.Next(10, 99);
            // Next excludes its upper bound, so i runs 10 to 98 and j runs 0 to 8. For example,
            // i=42 and j=7 show "42 + 7 = ?" and store 49.
            int j = rand.Next(0, 9);

            //Create captcha text which is "number + number = ?"
            string captchaText = string.Format("{0} + {1} = ?", i, j);

            //Save sum of the 2 numbers to call it later from view
            Session["Captcha" + prefix] = i + j;

            FileContentResult img = null;

            using (var mem = new MemoryStream())
            using (var bmp = new Bitmap(130, 30))
            using (var gfx = Graphics.FromImage((Image)bmp))
            {
                gfx.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
                gfx.SmoothingMode = SmoothingMode.AntiAlias;
                gfx.FillRectangle(Brushes.White, new Rectangle(0, 0, bmp.Width, bmp.Height));

                if (noisy)
                {
                    Pen yellowPen = new Pen(Color.Yellow);
                    // Draws nine ellipses in random colours. Their x is x1 - y1, which can be
                    // negative, so some are clipped at the image edge.
                    for (int ctrA = 1; ctrA < 10; ctrA++)
                    {
                        yellowPen.Color = Color.FromArgb(rand.Next(0, 255), rand.Next(0, 255), rand.Next(0, 255));
                        int size = rand.Next(0, 43);
                        int x1 = rand.Next(0, 130);
                        int y1 = rand.Next(0, 30);
                        gfx.DrawEllipse(yellowPen, x1 - y1, y1 - size, size, size);
                    }
                }

                gfx.DrawString(captchaText, new Font("Tahoma", 15), Brushes.Gray, 2, 3);

                bmp.Save(mem, System.Drawing.Imaging.ImageFormat.Jpeg);
                img = File(mem.GetBuffer(), "image/Jpeg");
            }

            return img;
        }
        [HttpPost]
        public ActionResult Index(SubscribeModel model)
        {
            // The stored int is compared as text, so "49" passes but "049" fails. The unprefixed
            // key matches images requested with a null prefix.
            if (Session["Captcha"] == null || Session["Captcha"].ToString() != model.Captcha)
            {
                ModelState.AddModelError("Captcha", "Wrong value of sum, please try again.");
                return View(model);
            }
            // The value is cleared only after a match, so a solved sum cannot be reused, while a
            // wrong answer leaves it in place for another try.
            Session["Captcha"] = null;
            return RedirectToAction("ThankYouPage");
        }

        public ActionResult ThankYouPage()
        {
            return View();
        }
    }

}
