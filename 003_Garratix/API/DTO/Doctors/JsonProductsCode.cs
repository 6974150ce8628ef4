/*
 * Holds one product code for a product and pakhsh, with an optional coefficient, invoice and
 * default flags, and the pakhsh name.
 */
using System;
using System.Xml.Serialization;

namespace Garratix.API.DTO.Doctors
{
	public class JsonProductCode
	{
		#region Properties

		public int ProductCodeID { get; set; }

		public int ProductID { get; set; }

		public int PakhshID { get; set; }

		public string Code { get; set; }

		public Nullable<int> InsertEditDateID { get; set; }

		public int InsertEditUserID { get; set; }

		/// <summary>
		/// A nullable double, null when no coefficient is set.
		/// </summary>
		public Nullable<double> Coefficient { get; set; }

		public Nullable<bool> IsForInvoice { get; set; }

		public Nullable<bool> IsDefualtPakhsh { get; set; }

		public string PakhshName { get; set; }


		#endregion Properties

	}
}
