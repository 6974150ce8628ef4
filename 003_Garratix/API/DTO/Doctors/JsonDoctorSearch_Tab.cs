/*
 * Holds one doctor search result: ID, display name, nezam, skill name and address. In XML, each
 * null string is written as nil.
 */
using System.Xml.Serialization;

namespace Garratix.API.DTO.Doctors
{
	public class JsonDoctorSearch_Tab
	{
		#region Properties

		public int DoctorID { get; set; }

		[XmlElement(IsNullable = true)]
		public string DisplayName { get; set; }

		[XmlElement(IsNullable = true)]
		public string Nezam { get; set; }

		[XmlElement(IsNullable = true)]
		public string SkillName { get; set; }

		[XmlElement(IsNullable = true)]
		public string Address { get; set; }


		#endregion Properties

	}
}
