/*
 * Holds one anbar type: ID, code, name, a required active flag, and separate insert and edit audit
 * fields.
 */
using Garratix.Web.API.DTO;
using System;
using System.Xml.Serialization;

namespace Garratix.API.DTO.Doctors
{
	public class JsonAnbarType : BaseJsonObject
	{
		#region Properties

		public int AnbarTypeID { get; set; }

		/// <summary>
		/// A null code or name is written as an xsi:nil element rather than left out.
		/// </summary>
		[XmlElement(IsNullable=true)]
		public string Code { get; set; }

		[XmlElement(IsNullable=true)]
		public string Name { get; set; }

		public bool IsActive { get; set; }

		public Nullable<int> InsertDateID { get; set; }

		public Nullable<int> InsertUserID { get; set; }

		public Nullable<int> EditDateID { get; set; }

		public Nullable<int> EditUserID { get; set; }


		#endregion Properties

	}
}
