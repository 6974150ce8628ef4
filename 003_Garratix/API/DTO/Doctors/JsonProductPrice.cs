/*
 * Holds one product price entry with product, price type, date ID and audit fields, plus a price
 * type name and formatted date text.
 */
using Garratix.Web.API.DTO;
using System;
using System.Xml.Serialization;

namespace Garratix.API.DTO.Doctors
{
	public class JsonProductPrice
	{
		#region Properties

		public int ProductPriceID { get; set; }

		public int ProductID { get; set; }

		public Nullable<int> PriceDateID { get; set; }

		public int ProductPriceTypeID { get; set; }

		/// <summary>
		/// An int, so fractional prices cannot be held.
		/// </summary>
		public int Price { get; set; }

		public Nullable<int> InsertDateID { get; set; }

		public Nullable<int> InsertUserID { get; set; }

		public Nullable<int> EditDateID { get; set; }

		public Nullable<int> EditUserID { get; set; }

		public string PriceTypeName { get; set; }

		public string PersianDateIDFormat { get; set; }


		#endregion Properties

	}
}
