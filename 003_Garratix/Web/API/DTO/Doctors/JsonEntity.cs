/*
 * Holds one entity entry; EntityID is a nullable byte, so the key may be absent and a set key fits
 * in 0–255.
 */
namespace Garratix.Web.API.DTO.Doctors
{
    using System;
    
    public class JsonEntity : BaseJsonObject
    {
        public Nullable<byte> EntityID { get; set; }
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string Name { get; set; }
        public Nullable<int> InsertEditDateID { get; set; }
        public Nullable<int> InsertEditUserID { get; set; }
    }
}
