namespace Garratix.Web.API.DTO.Doctors
{
    /// <summary>
    /// The description a user wrote for a doctor visit on a day.
    /// </summary>
    public class JsonDoctorVisitDesc
    {
        public int DoctorID { get; set; }
        public int VisitDateID { get; set; }
        /// <summary>
        /// A null description is still written to XML, as an xsi:nil element.
        /// </summary>
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string VisitDesc { get; set; }
    }
}
