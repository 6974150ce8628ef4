/*
 * Holds one vahed with NoeVahed as a byte, a Name, ZaribTabdil as a double, an IsBase flag and
 * audit fields.
 */
using System;


namespace Garratix.API.DTO.Doctors
{
	public class JsonVahed
	{
		#region Properties

		public int VahedID { get; set; }

		public byte NoeVahed { get; set; }

		public string Name { get; set; }

		public double ZaribTabdil { get; set; }

		public bool IsBase { get; set; }

		public Nullable<int> InsertEditDateID { get; set; }

		public int InsertEditUserID { get; set; }

		public Nullable<int> NoeVahedDfnID { get; set; }


		#endregion Properties

	}
}
