/*
 * Pairs a year and a month ID with their display names. The names are marked nillable for XML.
 */
using System.Xml.Serialization;

namespace Garratix.Web.API.DTO.Tours
{
    public class JsonTourDate : BaseJsonObject
    {
        /// <summary>
        /// Same types as PYear and PMonthID on JsonTour, so the values carry over without
        /// conversion.
        /// </summary>
        public short PYear { get; set; }
        public int PMonthID { get; set; }
        
        [XmlElement(IsNullable = true)]
        public string PYearName { get; set; }
        
        [XmlElement(IsNullable = true)]
        public string PMonthName { get; set; }
    }
}
