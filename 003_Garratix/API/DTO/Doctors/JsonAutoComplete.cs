/*
 * Carries one autocomplete entry: an int ID, its value text and a type string. Nulls are kept as
 * nil elements.
 */
using System;
using System.Xml.Serialization;

namespace Garratix.API.DTO.Doctors
{
	public class JsonAutoComplete
	{
		#region Properties

		public int ID { get; set; }

		[XmlElement(IsNullable=true)]
		public string Value { get; set; }

		[XmlElement(IsNullable=true)]
		public string Type { get; set; }


		#endregion Properties

	}
}
