namespace Garratix.Web.API.DTO.Darokhanes
{
    /// <summary>
    /// The description a user wrote for a pharmacy visit on a day.
    /// </summary>
    public class JsonDarokhaneVisitDesc
    {
        public int DarokhaneID { get; set; }
        public int VisitDateID { get; set; }
        /// <summary>
        /// IsNullable writes a null description as xsi:nil instead of leaving the element out.
        /// </summary>
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string VisitDesc { get; set; }
    }
}
