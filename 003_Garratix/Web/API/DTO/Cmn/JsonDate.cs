/*
 * Describes one date row keyed by DateID in two parallel forms. The P form holds the full date as
 * a string, and the E form holds it as a DateTime. Each form is split into year, month, day,
 * ten-day and half-month parts, and the row also carries weekday and quarter IDs.
 */
using System;

namespace Garratix.Web.API.DTO.Cmn
{
    public class JsonDate : BaseJsonObject
    {
        public Int32 DateID { get; set; }
        public String PFullDate { get; set; }
        /// <summary>
        /// The year parts are Int16, so they go up to 32767; every other part is a Byte, so it goes
        /// up to 255.
        /// </summary>
        public Int16 PYear { get; set; }
        public Byte PMonthID { get; set; }
        public Byte PDay { get; set; }
        public Byte PTenDay { get; set; }
        public Byte PHalfMonth { get; set; }
        public DateTime EFullDate { get; set; }
        public Int16 EYear { get; set; }
        public Byte EMonthID { get; set; }
        public Byte EDay { get; set; }
        public Byte ETenDay { get; set; }
        public Byte EHalfMonth { get; set; }
        public Byte DayOfWeekID { get; set; }
        public Byte QuarterID { get; set; }
    }
}
