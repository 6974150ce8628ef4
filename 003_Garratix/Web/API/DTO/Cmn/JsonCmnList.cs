/*
 * Carries a string ID, name and address; XmlSerializer writes each one as a nil element when it is
 * null instead of leaving it out.
 */
using System;
using System.Xml.Serialization;

namespace Garratix.Web.API.DTO.Cmn
{
    public class JsonCmnList : BaseJsonObject
    {
        [XmlElement(IsNullable = true)]
        public String ID { get; set; }
        [XmlElement(IsNullable = true)]
        public String Name { get; set; }
        [XmlElement(IsNullable = true)]
        public String Address { get; set; }
    }
}
