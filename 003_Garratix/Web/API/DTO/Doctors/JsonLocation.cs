/*
 * Describes one node of a location tree. ParentID and PID are nullable ints, while ParentTreeCode
 * and TreeCode are strings. Nothing in this class keeps those values consistent with one another.
 */
namespace Garratix.Web.API.DTO.Doctors
{
    using System;
    
    public class JsonLocation : BaseJsonObject
    {
        public int LocationID { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string Name { get; set; }
        public Nullable<int> ParentID { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string ParentTreeCode { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string TreeCode { get; set; }
        /// <summary>
        /// Code is a Nullable&lt;byte&gt;, limited to 0–255, while CityCode is a free string.
        /// </summary>
        public Nullable<byte> Code { get; set; }
        public Nullable<int> PID { get; set; }
        public string CityCode { get; set; }
        /// <summary>
        /// IsActive and IsCapital are plain bools, so either one reads as false when absent.
        /// </summary>
        public bool IsActive { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string LocationText { get; set; }
        /// <summary>
        /// This is a separate nullable int beside LocationID, and nothing links the two here.
        /// </summary>
        public Nullable<int> LocationID_TELLEVELData { get; set; }
        public string LocationFullText { get; set; }
        public bool IsCapital { get; set; }
    }
}
