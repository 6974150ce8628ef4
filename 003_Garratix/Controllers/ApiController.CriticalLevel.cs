/*
 * Defines a property-only record for one critical-level entry: an integer ID, an integer
 * criticality and an APIKey string, with no logic of its own.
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
    #region JsonCriticalLevel.cs
    public class JsonCriticalLevel
    {
        public int CriticalLevelID { get; set; }
        public string APIKey { get; set; }
        /// <summary>
        /// Criticality is a plain int with no range check in this type.
        /// </summary>
        public int Criticality { get; set; }
    }
    #endregion JsonCriticalLevel.cs
}
