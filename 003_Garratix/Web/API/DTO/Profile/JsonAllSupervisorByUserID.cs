/*
 * Pairs a supervisor's UserID with a telephone string that XML output keeps as an xsi:nil element
 * when null.
 */
using System.Xml.Serialization;

namespace Garratix.Web.API.DTO.Profile
{
    public class JsonAllSupervisorByUserID : BaseJsonObject
    {
        public int UserID { get; set; }
        [XmlElement(IsNullable = true)]
        public string Telephone { get; set; }
    }
}
