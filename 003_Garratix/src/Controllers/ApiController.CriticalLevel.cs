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
using Microsoft.AspNet.SignalR;
using Garratix.Common.Hubs;


using Garratix.BusinessLogic.Infrastructure;
using Garratix.BusinessLogic.Msc.Contracts;
using Garratix.BusinessLogic.Msc.Entities.Search;
using Garratix.BusinessLogic.Base.Entities;
using Garratix.BusinessLogic.Cmn.Entities;
using Garratix.BusinessLogic.Mdl.Contracts;
using Garratix.BusinessLogic.Cmn.Contracts;
using Garratix.BusinessLogic.Mdl.Entities;

using Garratix.BusinessLogic.Slr.Contracts;
using Garratix.BusinessLogic.Slr.Entities;

using Garratix.BusinessLogic.Fnd.Contracts;
using Garratix.BusinessLogic.Fnd.Entities;
using Garratix.BusinessLogic.Mdl.Entities.Search;
using Garratix.BusinessLogic.Slr.Entities.Search;
using Garratix.BusinessLogic.Cmn.Entities.Search;

using Garratix.BusinessLogic.Inb.Contracts;
using Garratix.BusinessLogic.Inb.Entities;
using Garratix.BusinessLogic.Inb.Entities.Search;

using Garratix.BusinessLogic.Outb.Contracts;
using Garratix.BusinessLogic.Outb.Entities;


using Garratix.BusinessLogic.Bse.Contracts;
using Garratix.BusinessLogic.Bse.Entities;

using Garratix.API.DTO;
using Garratix.Common.Files;
using Garratix.Common.Coding;

using Garratix.Common.Xml;

using Garratix.Common.Conversions.FarsiAndArabicChars;
using Garratix.Models;


namespace Garratix.Controllers
{
    #region JsonCriticalLevel.cs
    public class JsonCriticalLevel
    {
        public int CriticalLevelID { get; set; }
        public string APIKey { get; set; }
        public int Criticality { get; set; }
    }
    #endregion JsonCriticalLevel.cs
}
