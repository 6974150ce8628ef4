/*
 * Carries one GPS reading: device and record identifiers, date identifiers for device and server
 * time, latitude and longitude, optional speed, accuracy, altitude and bearing, send flags, and
 * address fields. As in Definition, each text field is split into a raw backing value and a public
 * property that returns it through BaseStatic.ReplaceFunction. NpDefinition links the reading to a
 * Definition record.
 */
using System;

namespace Garratix.BusinessLogic.Cmn
{
    public class GpsData : BaseEntity
    {
        /// <summary>
        /// The empty constructor leaves every member at its default: numbers are zero and nullable
        /// values are null. Text backing properties also start null, except _Provider and _Address.
        /// </summary>
        public GpsData()
        {
        }
        public int GpsDataID { get; set; }
        public int DeviceGpsDataID { get; set; }
        public Int32 DeviceID { get; set; }
        public int DateID { get; set; }
        /// <summary>
        /// This has the same type as Definition.DfnID and is nullable, so a reading can carry no
        /// value here.
        /// </summary>
        public Int64? PointType_Display_DfnID { get; set; }
        public Double LAT { get; set; }
        public Double LANG { get; set; }
        public String _Time { get; set; }
        public String Time { get { return BaseStatic.ReplaceFunction(_Time); } set { _Time = value; } }
        public Int32? ServerDateID { get; set; }
        public String _ServerTime { get; set; }
        public String ServerTime { get { return BaseStatic.ReplaceFunction(_ServerTime); } set { _ServerTime = value; } }
        public Double? Speed { get; set; }
        /// <summary>
        /// IsSent is nullable and can be left unset, while ShouldSent is a plain bool that defaults
        /// to false.
        /// </summary>
        public bool? IsSent { get; set; }
        public bool ShouldSent { get; set; }
        public int CalibrationRate { get; set; }
        public Int32? PointType { get; set; }
        public Double? Accuracy { get; set; }
        /// <summary>
        /// This backing field is private and starts as an empty string, so Provider reads a null
        /// backing value only if null is assigned. _Address works the same way, while the other
        /// text fields start null.
        /// </summary>
        private string _Provider = "";
        public string Provider { get { return BaseStatic.ReplaceFunction(_Provider); } set { _Provider = value; } }
        public Double? Altitude { get; set; }
        public Double? Bearing { get; set; }

        private string _Address = "";

        public string Address { get { return BaseStatic.ReplaceFunction(_Address); } set { _Address = value; } }

        public String _City { get; set; }
        public String City { get { return BaseStatic.ReplaceFunction(_City); } set { _City = value; } }
        public String _State { get; set; }
        public String State { get { return BaseStatic.ReplaceFunction(_State); } set { _State = value; } }
        public String _Country { get; set; }
        public String Country { get { return BaseStatic.ReplaceFunction(_Country); } set { _Country = value; } }
        public String _PostalCode { get; set; }
        public String PostalCode { get { return BaseStatic.ReplaceFunction(_PostalCode); } set { _PostalCode = value; } }
        public String _Phone { get; set; }
        public String Phone { get { return BaseStatic.ReplaceFunction(_Phone); } set { _Phone = value; } }
        public String _KnownName { get; set; }
        public String KnownName { get { return BaseStatic.ReplaceFunction(_KnownName); } set { _KnownName = value; } }
        public String _LocationGpsTime { get; set; }
        public String LocationGpsTime { get { return BaseStatic.ReplaceFunction(_LocationGpsTime); } set { _LocationGpsTime = value; } }
        public Int32? LocationGpsDateID { get; set; }
        public Int32? UserID { get; set; }
        public Boolean? Mock { get; set; }
        public virtual Definition NpDefinition { get; set; }
    }
}
