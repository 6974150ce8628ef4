/*
 * Node of the skill tree: a name and TreeCode, an optional parent skill, an active flag, separate
 * insert and edit stamps, and a SkillFullText string.
 */
using System.Xml.Serialization;

namespace Garratix.Web.API.DTO.Doctors
{
    public class JsonSkill : BaseJsonObject
    {
        public int SkillID { get; set; }
        [XmlElement(IsNullable = true)]
        public string Name { get; set; }       	
        [XmlElement(IsNullable = true)]
        public string TreeCode { get; set; }
        public int? ParentSkillID { get; set; }
        public bool IsActive { get; set; }
        public int? InsertDateID { get; set; }
        public int? InsertUserID { get; set; }
        public int? EditDateID { get; set; }
        public int? EditUserID { get; set; }
        /// <summary>
        /// Marked for XmlSerializer like Name and TreeCode, so a null value is still written, as
        /// xsi:nil.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string SkillFullText { get; set; } 	
   }
}
