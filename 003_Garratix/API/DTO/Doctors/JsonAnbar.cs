/*
 * Data carrier deriving from BaseJsonObject, with integer keys, four text fields and insert and
 * edit stamps held as integer IDs.
 */
using Garratix.Web.API.DTO;
using System.Xml.Serialization;

namespace Garratix.API.DTO.Doctors
{
    public class JsonAnbar : BaseJsonObject
    {
        public int AnbarID { get; set; }

        public int PakhshID { get; set; }

        public int PakhshMarkazID { get; set; }

        public int AnbarTypeID { get; set; }

        /// <summary>
        /// With IsNullable set, XmlSerializer writes a null string as an element marked xsi:nil
        /// rather than leaving it out. The same holds for Name, Address and Telephone.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string Code { get; set; }

        [XmlElement(IsNullable = true)]
        public string Name { get; set; }

        [XmlElement(IsNullable = true)]
        public string Address { get; set; }

        [XmlElement(IsNullable = true)]
        public string Telephone { get; set; }

        public bool IsActive { get; set; }

        public int InsertDateID { get; set; }

        public int InsertUserID { get; set; }

        public int? EditDateID { get; set; }

        public int? EditUserID { get; set; }
    }
}
