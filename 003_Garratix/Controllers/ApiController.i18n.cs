/*
 * Declares Jsoni18n, a plain record holding one translation entry: a numeric ID plus a Key string
 * and its Value string.
 */
using System.Web;
using System.Web.Configuration;
using System.Web.Http;
using System.Web.Mvc;
using System.Data.SqlClient;
using System.Web.Routing;
using System.ComponentModel.DataAnnotations;

using Newtonsoft.Json;

using System.Data.Entity;
using Kavenegar;


using Garratix.BusinessLogic.Infrastructure;







using Garratix.API.DTO;

using Garratix.Common.Xml;

using Garratix.Models;


namespace Garratix.Controllers
{
    #region Jsoni18n.cs
    public class Jsoni18n
    {
        public int i18nID { get; set; }
        /// <summary>
        /// Key and Value are unconstrained strings, and nothing in this type makes a Key unique.
        /// </summary>
        public string Key { get; set; }
        public string Value { get; set; }
    }
    #endregion Jsoni18n.cs
}
