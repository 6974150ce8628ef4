/*
 * One time window for a Darokhane on a given weekday, optionally tied to an address. It has flags
 * for a second interval and a best time.
 */
using System;
using System.Xml.Serialization;

namespace Garratix.Web.API.DTO.Darokhanes
{
    public class JsonDarokhaneTime : BaseJsonObject
    {

        public Int32 DarokhaneTimeID { get; set; }
        public Int32 DarokhaneID { get; set; }
        /// <summary>
        /// A Byte, so values range from 0 to 255 and nothing here limits them to seven days.
        /// </summary>
        public Byte DayOfWeek { get; set; }
        /// <summary>
        /// Start and end times are plain strings, so this type checks no format and no ordering.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public String StartTime { get; set; }
        [XmlElement(IsNullable = true)]
        public String EndTime { get; set; }
        public Boolean? SecondTimeInterval { get; set; }
        public Boolean? BestTime { get; set; }
        public Int32? DarokhaneAddressID { get; set; }
        public Int32? InsertEditDateID { get; set; }
        /// <summary>
        /// Non-nullable, unlike InsertEditDateID, so it reads 0 when absent.
        /// </summary>
        public Int32 InsertEditUserID { get; set; }
    }
}
