/*
 * Holds one vahed search row with the core fields of JsonVahed but no audit fields, plus
 * NoeVahedDfnName beside the optional NoeVahedDfnID.
 */
using System;
using System.Xml.Serialization;
using Garratix.Web.API.DTO;

namespace Garratix.API.DTO.Doctors
{
	public class JsonVahed_Search
	{
		#region Properties

		public int VahedID { get; set; }

		public byte NoeVahed { get; set; }

		public string Name { get; set; }

		public double ZaribTabdil { get; set; }

		public bool IsBase { get; set; }

		public Nullable<int> NoeVahedDfnID { get; set; }

		public string NoeVahedDfnName { get; set; }


		#endregion Properties

	}
}
