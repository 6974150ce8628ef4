/*
 * Serves the management area's pages. Most actions only return the view that matches their own
 * name, gated by the MyAuthorize attribute, and many also use an output-cache setting that forbids
 * storing the response. Two actions do work first. One lists the JSON files in an upload folder,
 * newest first, as the view model. The other turns an AES-encrypted, Base64 string into text for
 * its view through a private decryption helper. No state is shared between actions, so each
 * request stands alone.
 */
namespace Garratix.Controllers
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Security.Cryptography;
    using System.Text;
    using System.Web;
    using System.Web.Mvc;

    public class ManagementController : Controller
    {
        /// <summary>
        /// Duration 0 with NoStore sends headers telling browsers and proxies not to keep the page,
        /// so each visit runs the authorization check and the view again. The actions from SkillAdd
        /// to VahedSearch lack this attribute and get the default caching headers.
        /// </summary>
        [Pages.MyAuthorize]
        [OutputCache(Duration = 0, NoStore = true)]
        public virtual ActionResult BonusProductAdd()
        {
            // View() with no name finds the view by the action's name, so renaming any of these
            // methods also means renaming its view file.
            return View();
        }

        [Pages.MyAuthorize]
        [OutputCache(Duration = 0, NoStore = true)]
        public virtual ActionResult BonusProductSearch()
        {
            return View();
        }
        [Pages.MyAuthorize]
        [OutputCache(Duration = 0, NoStore = true)]
        public virtual ActionResult RivalProductMatch()
        {
            return View();
        }

        [Pages.MyAuthorize]
        [OutputCache(Duration = 0, NoStore = true)]
        public virtual ActionResult RivalProduct()
        {
            return View();
        }

        [Pages.MyAuthorize]
        [OutputCache(Duration = 0, NoStore = true)]
        public virtual ActionResult RivalCompany()
        {
            return View();
        }


        [Pages.MyAuthorize]
        [OutputCache(Duration = 0, NoStore = true)]
        public virtual ActionResult Sazman()
        {
            return View();
        }

        [Pages.MyAuthorize]
        [OutputCache(Duration = 0, NoStore = true)]
        public virtual ActionResult Anbar()
        {
            return View();
        }

        [Pages.MyAuthorize]
        [OutputCache(Duration = 0, NoStore = true)]
        public virtual ActionResult AnbarAll()
        {
            return View();
        }

        [Pages.MyAuthorize]
        [OutputCache(Duration = 0, NoStore = true)]
        public virtual ActionResult Product()
        {
            return View();
        }
        [Pages.MyAuthorize]
        [OutputCache(Duration = 0, NoStore = true)]
        public virtual ActionResult HavalehAdd()
        {
            return View();
        }
        [Pages.MyAuthorize]
        [OutputCache(Duration = 0, NoStore = true)]
        public virtual ActionResult DoreMaly()
        {
            return View();
        }

        [Pages.MyAuthorize]
        [OutputCache(Duration = 0, NoStore = true)]
        public virtual ActionResult ResidBack()
        {
            return View();
        }
        [Pages.MyAuthorize]
        [OutputCache(Duration = 0, NoStore = true)]
        public virtual ActionResult HavalehOutTour()
        {
            return View();
        }
        [Pages.MyAuthorize]
        [OutputCache(Duration = 0, NoStore = true)]
        public virtual ActionResult HavalehOutTourBack()
        {
            return View();
        }
        [Pages.MyAuthorize]
        [OutputCache(Duration = 0, NoStore = true)]
        public virtual ActionResult HavalehBack()
        {
            return View();
        }
        [Pages.MyAuthorize]
        [OutputCache(Duration = 0, NoStore = true)]
        public virtual ActionResult AssignPubProductToAnbar()
        {
            return View();
        }
        [Pages.MyAuthorize]
        [OutputCache(Duration = 0, NoStore = true)]
        public virtual ActionResult AssignPubProductToAnbarSearch()
        {
            return View();
        }
        [Pages.MyAuthorize]
        [OutputCache(Duration = 0, NoStore = true)]
        public virtual PartialViewResult PubProductTreeDataAnbarBase(int AnbarID)
        {
            // The int is boxed to object, so this calls the PartialView(object model) overload.
            // AnbarID becomes the model, and the view name still comes from the action name.
            return PartialView(AnbarID);
        }
        [Pages.MyAuthorize]
        [OutputCache(Duration = 0, NoStore = true)]
        public virtual ActionResult PubProduct()
        {
            return View();
        }
        [Pages.MyAuthorize]
        [OutputCache(Duration = 0, NoStore = true)]
        public virtual ActionResult KardexSearch()
        {
            return View();
        }
        [Pages.MyAuthorize]
        [OutputCache(Duration = 0, NoStore = true)]
        public virtual ActionResult Skill()
        {
            return View();
        }
        [Pages.MyAuthorize]
        public virtual ActionResult SkillAdd()
        {
            return View();
        }
        [Pages.MyAuthorize]
        public virtual ActionResult ResidAdd()
        {
            return View();
        }
        [Pages.MyAuthorize]
        public virtual ActionResult RoutAdd()
        {
            return View();
        }
        [Pages.MyAuthorize]
        public virtual ActionResult RoutSearch()
        {
            return View();
        }
        [Pages.MyAuthorize]
        public virtual ActionResult RouteAssign()
        {
            return View();
        }
        [Pages.MyAuthorize]
        public virtual ActionResult RouteAssignSearch()
        {
            return View();
        }
        [Pages.MyAuthorize]
        public virtual ActionResult RouteActionPlanAdd()
        {
            return View();
        }
        [Pages.MyAuthorize]
        public virtual ActionResult InvoiceKartable()
        {
            return View();
        }

        [Pages.MyAuthorize]
        public virtual ActionResult SkillSearch()
        {
            return View();
        }
        [Pages.MyAuthorize]
        public virtual ActionResult Grade()
        {
            return View();
        }
        [Pages.MyAuthorize]
        public virtual ActionResult Hamayesh()
        {
            return View();
        }
        [Pages.MyAuthorize]
        public virtual ActionResult HamayeshSearch()
        {
            return View();
        }
        [Pages.MyAuthorize]
        public virtual ActionResult ActionType()
        {
            return View();
        }
        [Pages.MyAuthorize]
        public virtual ActionResult VahedAdd()
        {
            return View();
        }
        [Pages.MyAuthorize]
        public virtual ActionResult VahedSearch()
        {
            return View();
        }
        [Pages.MyAuthorize]
        [OutputCache(Duration = 0, NoStore = true)]
        public virtual ActionResult Location()
        {
            return View();
        }
        [Pages.MyAuthorize]
        [OutputCache(Duration = 0, NoStore = true)]
        public virtual ActionResult LocationAdd()
        {
            return View();
        }

        [Pages.MyAuthorize]
        [OutputCache(Duration = 0, NoStore = true)]
        public virtual ActionResult LocationSearch()
        {
            return View();
        }
        [Pages.MyAuthorize]
        [OutputCache(Duration = 0, NoStore = true)]
        public virtual ActionResult Company()
        {
            return View();
        }
        [Pages.MyAuthorize]
        [OutputCache(Duration = 0, NoStore = true)]
        public virtual ActionResult Calendar()
        {
            return View();
        }

        [Pages.MyAuthorize]
        public virtual ActionResult JsonUploads()
        {
            // Server.MapPath turns the app-relative path into a physical folder. If that folder
            // does not exist, GetFiles throws DirectoryNotFoundException.
            DirectoryInfo directoryInfo = new DirectoryInfo(Server.MapPath("~/GARRATIX_Version/JsonUploads"));

            // Only the folder's top level is searched, not its subfolders.
            FileInfo[] files = directoryInfo.GetFiles("*.json");

            List<FileInfo> files1 = new List<FileInfo>();
            // Sorting by LastWriteTime descending puts the most recently written file first in the
            // model the view receives.
            foreach (var item in files.OrderByDescending(f => f.LastWriteTime))
            {
                files1.Add(item);
            }
            return View(files1);
        }

        /// <summary>
        /// Derives an AES key and IV from the password string, Base64-decodes the cipher text,
        /// decrypts it and reads the bytes as UTF-16 text. Bad Base64 throws FormatException, and a
        /// wrong password usually throws CryptographicException because the padding check fails.
        /// </summary>
        private static string Decrypt(string EncryptionKey, string cipherText)
        {
            // Query-string decoding turns '+' into a space, and '+' is a Base64 digit. For
            // example, "ab+c" arrives as "ab c" and would fail to decode without this step.
            cipherText = cipherText.Replace(" ", "+");
            byte[] cipherBytes = Convert.FromBase64String(cipherText);
            using (Aes encryptor = Aes.Create())
            {
                // This constructor runs PBKDF2 with HMAC-SHA1 and 1000 iterations, so the same
                // password and salt always yield the same byte sequence.
                Rfc2898DeriveBytes pdb = new Rfc2898DeriveBytes(EncryptionKey, new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 });
                // Key and IV are read in sequence from one derived stream: bytes 0-31 form the
                // AES-256 key and bytes 32-47 the IV. Swapping the order or the lengths changes
                // both, so existing cipher texts would no longer decrypt.
                encryptor.Key = pdb.GetBytes(32);
                encryptor.IV = pdb.GetBytes(16);
                using (MemoryStream ms = new MemoryStream())
                {
                    // Write mode pushes the cipher bytes through the decryptor, and the plain
                    // bytes land in ms.
                    using (CryptoStream cs = new CryptoStream(ms, encryptor.CreateDecryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(cipherBytes, 0, cipherBytes.Length);
                        // Closing flushes the final block and strips the padding (PKCS7 by
                        // default); without it the last block would be missing. Closing also
                        // closes ms, but MemoryStream.ToArray still works after that.
                        cs.Close();
                    }
                    // Encoding.Unicode is UTF-16 little-endian, so the plain text must have been
                    // encoded that way before encryption, or the result is garbled.
                    cipherText = Encoding.Unicode.GetString(ms.ToArray());
                }
            }
            return cipherText;
        }
        public virtual ActionResult Log(string id)
        {
            try {
                // The id route value goes in as Decrypt's first argument, the password, and the
                // result reaches the view through ViewBag.Code.
                ViewBag.Code = Decrypt(id, "");
            } catch
            {
                // Any exception, whether from Base64 decoding or from the cipher, is swallowed
                // here and leaves Code empty, so the view always renders.
                ViewBag.Code = "";
            }
            return View();
        }
    }
}
