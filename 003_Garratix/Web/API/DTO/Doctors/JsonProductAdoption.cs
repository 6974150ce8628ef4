/*
 * Lookup entry for a product adoption level, with a name in each of two language fields and
 * nullable insert and edit stamps.
 */
using System.Xml.Serialization;

namespace Garratix.Web.API.DTO.Doctors
{
    public class JsonProductAdoption : BaseJsonObject
    {
        public int ProductAdoptionID { get; set; }
        /// <summary>
        /// Marked nullable for XmlSerializer, so a missing name is written as xsi:nil rather than
        /// omitted.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string AdoptionName_Per { get; set; }
        [XmlElement(IsNullable = true)]
        public string AdoptionName_En { get; set; }
        public int? InsertDateID { get; set; }
        public int? InsertUserID { get; set; }
        public int? EditDateID { get; set; }
        public int? EditUserID { get; set; }
    }
}
