/*
 * Records one device login: a string token ID, the user, login time and date, a serial number and
 * an IsLast flag.
 */
using Garratix.Web.API.DTO;

namespace Garratix.API.DTO.Doctors
{
	public class JsonDeviceTocken : BaseJsonObject
	{
		#region Properties

		public string DeviceTockenID { get; set; }

		public int UserID { get; set; }

		public string LoginTime { get; set; }

		public int LoginDate { get; set; }

		public string SerialNumber { get; set; }

		public bool IsLast { get; set; }


		#endregion Properties

	}
}
