/*
 * Holds one pub product price with a date ID, formatted date text and audit fields.
 */
using System;
using System.Xml.Serialization;

namespace Garratix.API.DTO.Doctors
{
	public class JsonPubProductPrice
	{
		#region Properties

		public int PubProductPriceID { get; set; }

		public int PubProductID { get; set; }

		public Nullable<int> PriceDateID { get; set; }

		/// <summary>
		/// Nullable, unlike the int Price in JsonProductPrice, so a row may carry no price.
		/// </summary>
		public Nullable<int> Price { get; set; }

		public Nullable<int> InsertDateID { get; set; }

		public Nullable<int> InsertUserID { get; set; }

		public Nullable<int> EditDateID { get; set; }

		public Nullable<int> EditUserID { get; set; }

		public string PersianDateIDFormat { get; set; }



		#endregion Properties

	}
}
