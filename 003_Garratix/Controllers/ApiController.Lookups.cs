/*
 * Declares JsonLookUp, a plain record of a lookup ID with two name strings and optional
 * insert/edit stamps. It does no work of its own.
 */
using System;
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
    #region JsonLookUp.cs
    public class JsonLookUp
    {
        public int LookupID { get; set; }
        public string EName { get; set; }
        public string PName { get; set; }
        /// <summary>
        /// Both stamps are nullable, so a lookup row may carry no insert or edit information.
        /// </summary>
        public Nullable<int> InsertEditDateID { get; set; }
        public Nullable<int> InsertEditUserID { get; set; }
    }
    #endregion JsonLookUp.cs
}
