/*
 * Links a user to a darokhane as a favorite entry. Both IDs and the audit fields are nullable.
 */
using Garratix.Web.API.DTO;
using System;

namespace Garratix.API.DTO.Darokhanes
{
	public class JsonFavoriteDarokhane : BaseJsonObject
	{
		#region Properties

		public int FavoriteDarokhaneID { get; set; }

		public Nullable<int> DarokhaneID { get; set; }

		public Nullable<int> UserID { get; set; }

		public Nullable<int> InsertEditDateID { get; set; }

		public Nullable<int> InsertEditUserID { get; set; }


		#endregion Properties

	}
}
