/*
 * Declares JsonGPSPoint, a settable-property shape for one location reading: coordinates,
 * altitude, accuracy, speed and provider, with identifiers for device, date and point type. It has
 * no behaviour.
 */
using Garratix.API.DTO;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.Models;
using System;
using System.Web;
using System.Web.Mvc;
using System.Data.SqlClient;
using System.Web.UI.WebControls;

using System.Data.Entity;
using Garratix.Common.Xml;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.Web.Http;

namespace Garratix.Controllers
{
    #region JsonGPSPoint.cs
    public class JsonGPSPoint
    {
        public JsonGPSPoint() { }

        public double accuracy { get; set; }
        public double altitude { get; set; }
        public double latitude { get; set; }
        public double longitude { get; set; }
        public double speed { get; set; }
        /// <summary>
        /// time is a long while Time below is a string. The names differ only in case, so each
        /// holds its own value, and renaming one can make them clash.
        /// </summary>
        public long time { get; set; }
        public string provider { get; set; }
        public int PointType { get; set; }
        public Nullable<bool> Mock { get; set; }
        public Nullable<int> DeviceID { get; set; }
        public Nullable<int> DateID { get; set; }
        public string Time { get; set; }
        public Nullable<int> PointType_Display_DfnID { get; set; }
    }
    #endregion JsonGPSPoint.cs
}
