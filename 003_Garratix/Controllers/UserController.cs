/*
 * Serves the user-administration pages for users, roles, devices, skill groups, feedback, admin
 * settings and cost users. Each of those pages is a plain view behind MyAuthorize with caching
 * off. Two POST endpoints store a personnel image. Both take the file posted as UploadedImage and
 * accept only common image extensions. They save it under ~/Images/Personel/ and return the
 * site-relative path as a plain string, or an empty string when nothing was saved. FileUpload
 * names the file after IUserService.GetLastUserID(), while UpdateFileUpload names it after the
 * posted userId.
 */
using System;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Garratix.API.Services;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.BusinessLogic.Profile;
using Garratix.Pages;

namespace Garratix.Controllers
{
    public partial class UserController : Controller
    {
        [MyAuthorize]
        [OutputCache(NoStore = true, Duration = 0)]
        public virtual ActionResult ObjectRoleAdd()
        {
            return View();
        }

        [MyAuthorize]
        [OutputCache(NoStore = true, Duration = 0)]
        public virtual ActionResult ResourceRoleAdd()
        {
            return View();
        }

        [MyAuthorize]
        [OutputCache(NoStore = true, Duration = 0)]
        public virtual ActionResult RoleSearch()
        {
            return View();
        }

        [MyAuthorize]
        [OutputCache(NoStore = true, Duration = 0)]
        public virtual ActionResult ActionPlanRangeSearch()
        {
            return View();
        }

        [MyAuthorize]
        [OutputCache(NoStore = true, Duration = 0)]
        public virtual ActionResult ActionPlanRange()
        {
            return View();
        }

        [MyAuthorize]
        [OutputCache(NoStore = true, Duration = 0)]
        public virtual ActionResult UserSearch()
        {
            return View();
        }
        [MyAuthorize]
        [OutputCache(NoStore = true, Duration = 0)]
        public virtual ActionResult UserAdd()
        {
            return View();
        }
        [MyAuthorize]
        [OutputCache(NoStore = true, Duration = 0)]
        public virtual ActionResult UserEdit()
        {
            return View();
        }

        [MyAuthorize]
        [OutputCache(NoStore = true, Duration = 0)]
        public virtual ActionResult FeedbackSearch()
        {
            return View();
        }
        [MyAuthorize]
        [OutputCache(NoStore = true, Duration = 0)]
        public virtual ActionResult AdminConfig()
        {
            return View();
        }
        [MyAuthorize]
        [OutputCache(NoStore = true, Duration = 0)]
        public virtual ActionResult RegisterDevice()
        {
            return View();
        }
        [MyAuthorize]
        [OutputCache(NoStore = true, Duration = 0)]
        public virtual ActionResult DeviceEdit()
        {
            return View();
        }
        [MyAuthorize]
        [OutputCache(NoStore = true, Duration = 0)]
        public virtual ActionResult SearchDevice()
        {
            return View();
        }
        
        [MyAuthorize]
        [OutputCache(NoStore = true, Duration = 0)]
        public virtual ActionResult SkillGroupAdd()
        {
            return View();
        }
        [MyAuthorize]
        [OutputCache(NoStore = true, Duration = 0)]
        public virtual ActionResult SkillGroupSearch()
        {
            return View();
        }

        /// <summary>
        /// Uses the standard Authorize attribute rather than MyAuthorize. The returned string is
        /// written directly into the response body.
        /// </summary>
        [Authorize]
        [HttpPost]
        public string FileUpload()
        {
            const string relativePath = "~/Images/Personel/";
            string dbImagePath = "";

            if (!Directory.Exists(relativePath))
            {
                // Creates the mapped folder so that SaveAs below has somewhere to write;
                // CreateDirectory does nothing if the folder already exists.
                Directory.CreateDirectory(Server.MapPath(relativePath));
            }

            // With no files posted, or none under the UploadedImage key, the method falls through
            // and returns the empty string.
            if (HttpContext.Request.Files.AllKeys.Any())
            {
                var blb = HttpContext.Request.Files["UploadedImage"];
                if (blb != null)
                {
                    // The extension runs from the last dot to the end, so "photo.final.JPG" gives
                    // ".JPG", which passes after lowercasing. A name with no dot makes LastIndexOf
                    // return -1, and Substring then throws.
                    var extention = HttpContext.Request.Files["UploadedImage"].FileName.Substring(HttpContext.Request.Files["UploadedImage"].FileName.LastIndexOf('.'));
                    if (!new[] { ".jpg", ".jpeg", ".png", ".gif", ".bmp" }.Contains(extention.ToLowerInvariant()))
                    {
                        return dbImagePath;
                    }
                    // For example, a last user id of 57 with ".png" gives "57.png", and the method
                    // returns "/Images/Personel/57.png".
                    var fileName = IoC.Resolve<IUserService>().GetLastUserID() + extention;
                    blb.SaveAs(Server.MapPath(relativePath + fileName));

                    // Path.Combine with a single argument returns that argument unchanged, so this
                    // is just the concatenated URL path.
                    dbImagePath = Path.Combine("/Images/Personel/" + fileName);
                }
            }
            return dbImagePath;
        }

        //change user image
        [Authorize]
        [HttpPost]
        public string UpdateFileUpload()
        {
            // Convert.ToInt32 turns a missing userId field into 0, so the image is saved as "0"
            // plus the extension. Non-numeric text throws FormatException.
            int userId = Convert.ToInt32(Request.Form["userId"]);
            const string relativePath = "~/Images/Personel/";
            string dbImagePath = "";

            if (!Directory.Exists(relativePath))
            {
                Directory.CreateDirectory(Server.MapPath(relativePath));
            }

            if (HttpContext.Request.Files.AllKeys.Any())
            {
                var blb = HttpContext.Request.Files["UploadedImage"];
                if (blb != null)
                {
                    var userService = new CmnWService();

                    var extention = HttpContext.Request.Files["UploadedImage"].FileName.Substring(HttpContext.Request.Files["UploadedImage"].FileName.LastIndexOf('.'));
                    if (!new[] { ".jpg", ".jpeg", ".png", ".gif", ".bmp" }.Contains(extention.ToLowerInvariant()))
                    {
                        return dbImagePath;
                    }
                    // For example, userId 12 with ".jpg" gives "12.jpg". SaveAs overwrites an
                    // earlier file of the same name, though a different extension leaves the old
                    // file in place.
                    var fileName = userId + extention;
                    blb.SaveAs(Server.MapPath(relativePath + fileName));

                    dbImagePath = Path.Combine("/Images/Personel/" + fileName);
                }
            }
            return dbImagePath;
        }

        [MyAuthorize]
        [OutputCache(NoStore = true, Duration = 0)]
        public virtual ActionResult CostUserAdd()
        {
            return View();
        }
    }
}
