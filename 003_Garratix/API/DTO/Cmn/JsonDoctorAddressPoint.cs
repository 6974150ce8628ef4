/*
 * Holds one address point of a doctor, with an address type, a display name, a text address and
 * optional coordinates, and derives from BaseJsonObject.
 */
using System.Net.Http;
using System.Web.Http;
using System.Xml.Serialization;
using AutoMapper;
using Unity;
using Garratix.Web.API.DTO;

namespace Garratix.API.DTO.Cmn
{
    public class
        JsonDoctorAddressPoint : BaseJsonObject
    {
        public int DoctorID { set; get; }
        public int AddressType { set; get; }
        public string DisplayName { get; set; }

        /// <summary>
        /// Because IsNullable is set, XmlSerializer writes a null Address as an element marked
        /// xsi:nil rather than leaving the element out.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string Address { set; get; }

        public double? LAT { set; get; }

        public double? LANG { set; get; }
    }
}
