/*
 * Holds a title, a date string and an answering code as three plain strings for one form entry.
 */
using Garratix.Web.API.DTO;

namespace Garratix.API.DTO.Darokhanes
{
	public class JsonDarokhaneFileForm : BaseJsonObject
	{
		#region Properties

		public string Title { get; set; }

		public string PFullDate { get; set; }

		public string AnsweringCode { get; set; }

		#endregion Properties

	}
}
