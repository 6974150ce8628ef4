/*
 * Describes a stored file by ID, name, path, type and usage; the string fields are written as nil
 * XML elements when null.
 */
using System;
using System.Xml.Serialization;

namespace Garratix.Web.API.DTO.Cmn
{
    public class JsonFilePath : BaseJsonObject
    {
        public Int32 FilePathID { get; set; }
        [XmlElement(IsNullable = true)]
        public String Name { get; set; }
        [XmlElement(IsNullable = true)]
        public String Path { get; set; }
        [XmlElement(IsNullable = true)]
        public String Type { get; set; }
        [XmlElement(IsNullable = true)]
        public String Usage { get; set; }
        /// <summary>
        /// IsNew is an Int32 rather than a bool, so any integer passes through unchecked.
        /// </summary>
        public Int32 IsNew { get; set; }
    }
}
