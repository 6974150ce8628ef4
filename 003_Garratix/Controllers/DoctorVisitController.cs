/*
 * Renders the DoctorVisit search, add and edit views from one repeated sequence. Each loads
 * ~/Config.ini, decrypts its bytes with TripleDESExt, decodes them as UTF-8, hands the text to
 * IniHelper.ReadString, then derives a ProductParams string from one setting.
 * GetAllProductStatusInfoDoctor supplies definitions mapped to JsonDefinition for the view, unless
 * ProductParams is exactly "False", when an empty array is sent instead. The steps match
 * DarokhaneVisitController except for the service method, and each action redoes the file read and
 * decryption on every request.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Http;
using System.Web.Mvc;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI.WebControls;
using System.IO;

using Newtonsoft.Json;

using System.Data.Entity;

using Garratix.BusinessLogic.Infrastructure;









using Garratix.API.DTO;


using Garratix.Common.Xml;


using Garratix.Models;

using Garratix.BusinessLogic.Cmn;

using Garratix.Pages;
using System.Text;
using static System.Net.Mime.MediaTypeNames;

using Encrypt_DecryptFile.Encryption;

namespace Garratix.Controllers
{
    public class DoctorVisitController : GarratixBaseController
    {
        #region DoctorVisitSearch
        [MyAuthorize]
        [OutputCache(NoStore = true, Duration = 0)]
        public virtual ActionResult DoctorVisitSearch()
        {


            #region ProductParam

            // TripleDESExt is built anew on each call with the fixed key string and false as its
            // second argument. The same pair appears in every copy, so changing either must reach
            // all of them.
            TripleDESExt cipher = new TripleDESExt("YOUR_KEY", false);
            FileStream fs = new FileStream(System.Web.HttpContext.Current.Request.MapPath("~/Config.ini"), FileMode.Open, FileAccess.Read, FileShare.Read);
            // fs.Length - 1 + 1 is just fs.Length, so the buffer covers the whole file, and one
            // Read is requested for that full length from offset 0.
            byte[] input5 = new byte[fs.Length - 1 + 1];
            fs.Read(input5, 0, Convert.ToInt32(fs.Length));
            fs.Close();


            string Text2 = System.Text.Encoding.UTF8.GetString(cipher.Decrypt(input5));
            // ReadString takes the text by ref and is called before GetSetting, which is given
            // only a section and a key.
            IniHelper.ReadString(ref Text2);

            List<SubSystemConfig> ListSubSystemConfig = new List<SubSystemConfig>();
            // ProductParams is chosen between two decrypted strings by comparing the setting with
            // a third; the one-item list is then read at index 0.
            ListSubSystemConfig.Add(new SubSystemConfig
            {
                ProductParams = IniHelper.GetSetting("ConnectionString", "bp2PkGjEvBLZhKXb") == GarratixHashing.Decrypt("1adRMiw_YF0-B-yd1") ? GarratixHashing.Decrypt("QLiTnLihRbHjn9tfWxBy71DrswdqQqmmvMUhxUwvtpo=") : GarratixHashing.Decrypt("4mzrfN4dfhmipRnWPbqzatrXA2aEWXVR2uZV7a0GqEY=")

            });

            // Only this service call differs from DarokhaneVisitController. It runs before the
            // flag is checked, so it happens even when its result is discarded.
            var resultproductStatusInfo = IoC.Resolve<ICmnService>().GetAllProductStatusInfoDoctor();

            JsonDefinition[] productStatusInfo = new JsonDefinition[0];
            JsonDefinition[] productStatusInfo1 = new JsonDefinition[resultproductStatusInfo.Count];
            // This is an ordinal, case-sensitive compare: exactly "False" gives an empty model,
            // and anything else, including null, gives the mapped list.
            if ((ListSubSystemConfig[0].ProductParams) == "False")
            {
                productStatusInfo1 = productStatusInfo;
            }
            else
            {
                productStatusInfo1 = GarratixMapper.Map<Definition, JsonDefinition>(resultproductStatusInfo);
            }

            #endregion ProductParam

            return View(productStatusInfo1);
        }
        #endregion DoctorVisitSearch

        #region DoctorVisitAdd
        [MyAuthorize]
        [OutputCache(NoStore = true, Duration = 0)]
        public virtual ActionResult DoctorVisitAdd()
        {


            #region ProductParam

            // This is the second copy of the config pass, identical to DoctorVisitSearch, so
            // changes to decryption or file handling must be made in all three actions.
            TripleDESExt cipher = new TripleDESExt("YOUR_KEY", false);
            FileStream fs = new FileStream(System.Web.HttpContext.Current.Request.MapPath("~/Config.ini"), FileMode.Open, FileAccess.Read, FileShare.Read);
            byte[] input5 = new byte[fs.Length - 1 + 1];
            fs.Read(input5, 0, Convert.ToInt32(fs.Length));
            fs.Close();


            string Text2 = System.Text.Encoding.UTF8.GetString(cipher.Decrypt(input5));
            IniHelper.ReadString(ref Text2);

            List<SubSystemConfig> ListSubSystemConfig = new List<SubSystemConfig>();
            ListSubSystemConfig.Add(new SubSystemConfig
            {
                ProductParams = IniHelper.GetSetting("ConnectionString", "bp2PkGjEvBLZhKXb") == GarratixHashing.Decrypt("1adRMiw_YF0-B-yd1") ? GarratixHashing.Decrypt("QLiTnLihRbHjn9tfWxBy71DrswdqQqmmvMUhxUwvtpo=") : GarratixHashing.Decrypt("4mzrfN4dfhmipRnWPbqzatrXA2aEWXVR2uZV7a0GqEY=")

            });

            var resultproductStatusInfo = IoC.Resolve<ICmnService>().GetAllProductStatusInfoDoctor();

            JsonDefinition[] productStatusInfo = new JsonDefinition[0];
            JsonDefinition[] productStatusInfo1 = new JsonDefinition[resultproductStatusInfo.Count];
            if ((ListSubSystemConfig[0].ProductParams) == "False")
            {
                productStatusInfo1 = productStatusInfo;
            }
            else
            {
                // GarratixMapper maps each Definition to a JsonDefinition, and the resulting array
                // becomes the add view's model.
                productStatusInfo1 = GarratixMapper.Map<Definition, JsonDefinition>(resultproductStatusInfo);
            }

            #endregion ProductParam

            return View(productStatusInfo1);
        }
        #endregion DoctorVisitAdd

        #region DoctorVisitEdit
        [MyAuthorize]
        [OutputCache(NoStore = true, Duration = 0)]
        public virtual ActionResult DoctorVisitEdit()
        {


            #region ProductParam

            // This is the third copy; the edit view receives the same model as search and add,
            // since the steps and service call are the same.
            TripleDESExt cipher = new TripleDESExt("YOUR_KEY", false);
            FileStream fs = new FileStream(System.Web.HttpContext.Current.Request.MapPath("~/Config.ini"), FileMode.Open, FileAccess.Read, FileShare.Read);
            byte[] input5 = new byte[fs.Length - 1 + 1];
            fs.Read(input5, 0, Convert.ToInt32(fs.Length));
            fs.Close();


            string Text2 = System.Text.Encoding.UTF8.GetString(cipher.Decrypt(input5));
            IniHelper.ReadString(ref Text2);

            List<SubSystemConfig> ListSubSystemConfig = new List<SubSystemConfig>();
            ListSubSystemConfig.Add(new SubSystemConfig
            {
                ProductParams = IniHelper.GetSetting("ConnectionString", "bp2PkGjEvBLZhKXb") == GarratixHashing.Decrypt("1adRMiw_YF0-B-yd1") ? GarratixHashing.Decrypt("QLiTnLihRbHjn9tfWxBy71DrswdqQqmmvMUhxUwvtpo=") : GarratixHashing.Decrypt("4mzrfN4dfhmipRnWPbqzatrXA2aEWXVR2uZV7a0GqEY=")

            });

            var resultproductStatusInfo = IoC.Resolve<ICmnService>().GetAllProductStatusInfoDoctor();

            JsonDefinition[] productStatusInfo = new JsonDefinition[0];
            JsonDefinition[] productStatusInfo1 = new JsonDefinition[resultproductStatusInfo.Count];
            // A ProductParams of "False" sends an empty array, not null, to the edit view.
            if ((ListSubSystemConfig[0].ProductParams) == "False")
            {
                productStatusInfo1 = productStatusInfo;
            }
            else
            {
                productStatusInfo1 = GarratixMapper.Map<Definition, JsonDefinition>(resultproductStatusInfo);
            }

            #endregion ProductParam

            return View(productStatusInfo1);
        }
        #endregion DoctorVisitEdit
    }
}
