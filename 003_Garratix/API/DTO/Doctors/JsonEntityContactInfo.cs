/*
 * Holds one contact entry for an entity or user, with the contact text and byte codes for its type
 * and permission.
 */
using Garratix.Web.API.DTO;
using System;
using System.Xml.Serialization;

namespace Garratix.API.DTO.Doctors
{
	public class JsonEntityContactInfo : BaseJsonObject
	{
		#region Properties

		public int EntityContactInfoID { get; set; }

		public Nullable<int> EntityID { get; set; }

		public Nullable<byte> EntityPersonnelTypeID { get; set; }

		public Nullable<int> UserID { get; set; }

		/// <summary>
		/// Written as an xsi:nil element in XML when null.
		/// </summary>
		[XmlElement(IsNullable=true)]
		public string ContactInfo { get; set; }

		public Nullable<byte> ContactType { get; set; }

		public Nullable<byte> PermissionTypeID { get; set; }


		#endregion Properties

	}
}
