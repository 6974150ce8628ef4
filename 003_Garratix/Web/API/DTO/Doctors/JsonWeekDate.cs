/*
 * Describes one week as seven pairs of an int ID and a Str string, one pair per named day. The IDs
 * are non-nullable and read as 0 when unset. Each string is marked so that XmlSerializer writes
 * null as xsi:nil.
 */
using System.Xml.Serialization;

namespace Garratix.Web.API.DTO.Doctors
{
    public class JsonWeekDate : BaseJsonObject
    {
        /// <summary>
        /// Each ID and its Str sibling are set independently, so nothing here checks that they
        /// describe the same day.
        /// </summary>
        public int ShanbeID { get; set; }
        [XmlElement(IsNullable = true)]
        public string ShanbeStr { get; set; }
        public int YekShanbeID { get; set; }
        [XmlElement(IsNullable = true)]
        public string YekShanbeStr { get; set; }
        public int DoShanbeID { get; set; }
        [XmlElement(IsNullable = true)]
        public string DoShanbeStr { get; set; }
        public int SeShanbeID { get; set; }
        [XmlElement(IsNullable = true)]
        public string SeShanbeStr { get; set; }
        public int ChaharShanbeID { get; set; }
        [XmlElement(IsNullable = true)]
        public string ChaharShanbeStr { get; set; }
        public int PanjShanbeID { get; set; }
        [XmlElement(IsNullable = true)]
        public string PanjShanbeStr { get; set; }
        public int JomeID { get; set; }
        [XmlElement(IsNullable = true)]
        public string JomeStr { get; set; }
    }
}
