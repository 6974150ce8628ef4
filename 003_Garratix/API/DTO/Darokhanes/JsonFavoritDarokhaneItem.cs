/*
 * Pairs an optional darokhane with a nemaiande, each by ID and name, plus an int Type code.
 */
using Garratix.Web.API.DTO;
using System;

namespace Garratix.API.DTO.Darokhanes
{
	public class JsonFavoritDarokhaneItem : BaseJsonObject
	{
		#region Properties

		/// <summary>
		/// Nullable, so an item may have no darokhane.
		/// </summary>
		public int? DarokhaneID { get; set; }

		public string DarokhaneName { get; set; }

		public int NemaiandeID { get; set; }

		public string NemaiandeName { get; set; }

		public int Type { get; set; }

		#endregion Properties

	}
}
