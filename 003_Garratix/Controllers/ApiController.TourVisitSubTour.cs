/*
 * Declares JsonTourVisitSubTour, a settable-property record tying a sub-tour entry to a TourID. It
 * holds the entry's type, access level, visit count and separate insert and edit stamps.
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
    #region JsonTourVisitSubTour.cs
    public class JsonTourVisitSubTour
    {
        public int TourVisitSubTourID { get; set; }
        /// <summary>
        /// SubTourTypeID and AccLevel are bytes, so they cannot hold values outside 0 to 255.
        /// </summary>
        public byte SubTourTypeID { get; set; }
        public int TourID { get; set; }
        public byte AccLevel { get; set; }
        public int TotalVisitNum { get; set; }
        /// <summary>
        /// KhataDarsad is held as text, not as a number.
        /// </summary>
        public string KhataDarsad { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
    }
    #endregion JsonTourVisitSubTour.cs
}
