/*
 * Holds one route with its name, an optional active flag and combined insert/edit audit fields.
 */
using Garratix.Web.API.DTO;
using System;
using System.Xml.Serialization;

namespace Garratix.API.DTO.Doctors
{
	public class JsonRoute : BaseJsonObject
	{
		#region Properties

		public int RouteID { get; set; }

		public string Name { get; set; }

		public Nullable<bool> IsActive { get; set; }

		public Nullable<int> InsertEditDateID { get; set; }

		public Nullable<int> InsertEditUserID { get; set; }


		#endregion Properties

	}
}
