/*
 * One location sample with position, accuracy, altitude, speed, a numeric time and its provider.
 * It also carries a point type, an optional mock flag and optional device and date ids.
 */
using System.Data.Entity;
using System.Data.SqlClient;
using System.Web;
using Garratix.BusinessLogic.Data;
using Newtonsoft.Json;
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.ActionPlans;

namespace Garratix.BusinessLogic.App
{
    public class GPSPoint
    {
        public double accuracy { get; set; }
        public double altitude { get; set; }
        public double latitude { get; set; }
        public double longitude { get; set; }
        public double speed { get; set; }
        public long time { get; set; }
        public string provider { get; set; }
        public int PointType { get; set; }
        public bool? Mock { get; set; }
        public int? DeviceID { get; set; }
        public int? DateID { get; set; }


        /// <summary>
        /// A text time separate from the lowercase numeric time; C# treats the two names as
        /// distinct properties because case differs.
        /// </summary>
        public string Time { get; set; }
        public int? PointType_Display_DfnID { get; set; }
    }
}
