/*
 * Carries the ID, address and name for one search result. In XML, null strings are written as nil
 * elements.
 */
using System.Xml.Serialization;

namespace Garratix.API.DTO.Darokhanes
{
	public class JsonDarokhaneSearch_Tab
	{
		#region Properties

		public int DarokhaneID { get; set; }

		[XmlElement(IsNullable = true)]
		public string Address { get; set; }

		[XmlElement(IsNullable = true)]
		public string Name { get; set; }


		#endregion Properties

	}
}
