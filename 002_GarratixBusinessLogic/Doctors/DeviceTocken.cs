/*
 * Records a login entry for a user on a device. Null string IDs, times and serial numbers are
 * written by XmlSerializer as explicit nil elements instead of being left out.
 */
using Garratix.BusinessLogic.Cmn;
using System.Xml.Serialization;

namespace Garratix.BusinessLogic.Doctors
{
    public class DeviceTocken:BaseEntity 
    {
        [XmlElement(IsNullable = true)]
        public string DeviceTockenID { get; set; }
        public int UserID { get; set; }
        [XmlElement(IsNullable = true)]
        public string LoginTime { get; set; }
        public int LoginDate { get; set; }
        [XmlElement(IsNullable = true)]
        public string SerialNumber { get; set; } 
        public bool IsLast { get; set; }
    }
}
