/*
 * Flattened row recording a product adoption for a doctor. It carries the doctor, product and
 * adoption IDs with their names, the Namayande user, and the adoption date as an ID and a text
 * form.
 */
using System.Xml.Serialization;

namespace Garratix.Web.API.DTO.Doctors
{
    public class JsonVDoctorProductAdoption : BaseJsonObject
    {
        /// <summary>
        /// The only non-nullable ID; every other key in this row may be null.
        /// </summary>
        public int DoctorProductAdoptionID { get; set; }
        public int? DoctorID { get; set; }
        [XmlElement(IsNullable = true)]
        public string DisplayName { get; set; }
        public int? ProductID { get; set; }
        [XmlElement(IsNullable = true)]
        public string ProductName{ get; set; }
        public int? ProductAdoptionID { get; set; }
        [XmlElement(IsNullable = true)]
        public string AdoptionName_En { get; set; }
        public int? UserID { get; set; }
        [XmlElement(IsNullable = true)]
        public string Namayande { get; set; }
        /// <summary>
        /// The int ID and the PFullDate text are set independently; this class does not keep them
        /// in step.
        /// </summary>
        public int? AdoptionDateID { get; set; }
        [XmlElement(IsNullable = true)]
        public string PFullDate { get; set; }
        }
}
