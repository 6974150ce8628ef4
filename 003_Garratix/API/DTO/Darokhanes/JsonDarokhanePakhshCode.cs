/*
 * Holds one row that ties a darokhane to a pakhsh and an optional pakhsh markaz, with contact
 * details, an active flag and audit fields.
 */
using System;
using Garratix.Web.API.DTO;
using System.Xml.Serialization;

namespace Garratix.API.DTO.Darokhanes
{
	public class JsonDarokhanePakhshCode:BaseJsonObject
	{
		#region Properties

		public int DarokhanePakhshCodeID { get; set; }

		public int DarokhaneID { get; set; }

		public int PakhshID { get; set; }

		public Nullable<int> PakhshMarkazID { get; set; }

		/// <summary>
		/// With IsNullable set, XmlSerializer writes a null string as an element marked xsi:nil
		/// instead of leaving the element out. The same holds for the other marked strings.
		/// </summary>
		[XmlElement(IsNullable=true)]
		public string VisitorName { get; set; }

		/// <summary>
		/// XmlSerializer writes a byte array as base64 text.
		/// </summary>
		public byte[] CodeEn { get; set; }

		public Nullable<int> InsertEditDateID { get; set; }

		public Nullable<int> InsertEditUserID { get; set; }

		[XmlElement(IsNullable=true)]
		public string MoassesName { get; set; }

		[XmlElement(IsNullable=true)]
		public string ContactNumber { get; set; }

		[XmlElement(IsNullable=true)]
		public string Address { get; set; }

		/// <summary>
		/// Can be true, false, or null when unset.
		/// </summary>
		public Nullable<bool> IsActive { get; set; }


		#endregion Properties

	}
}
