/*
 * Product record exchanged by the API: names, owning company, optional brand and group, activity
 * and deletion flags, sale figures, and insert and edit stamps as nullable date IDs and user IDs.
 */
using System.Xml.Serialization;

namespace Garratix.Web.API.DTO.Doctors
{
    public class JsonProduct : BaseJsonObject
    {
        public int ProductID { get; set; }
        /// <summary>
        /// Under XmlSerializer, IsNullable = true writes a null Name as an element marked xsi:nil
        /// instead of leaving it out; the other marked strings behave the same way.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string Name { get; set; }
        [XmlElement(IsNullable = true)]
        public string CommonName { get; set; }
        [XmlElement(IsNullable = true)]
        public string PacketPCName { get; set; }
        public short CompanyID { get; set; }
        public int? BrandID { get; set; }
        public int? ProductGroupID { get; set; }
        /// <summary>
        /// IsActive, HasGrade and HasAdoption are nullable, so they can be unknown. IsDeleted is
        /// not, so an unset value reads as false.
        /// </summary>
        public bool? IsActive { get; set; }
        public bool IsDeleted { get; set; }
        public bool? HasGrade { get; set; }
        public bool? HasAdoption { get; set; }
        public double? SaleCoefficient { get; set; }
        public int? SaleAVGPoint { get; set; }
        public int? InsertDateID { get; set; }
        public int? InsertUserID { get; set; }
        public int? EditDateID { get; set; }
        public int? EditUserID { get; set; }

    }
}
