/*
 * Holds one search result row with a doctor ID, names and an address. FlagFirstLoad and Selected
 * are ints, not bools, so they carry numbers rather than true or false.
 */
using Garratix.Web.API.DTO;
using System.Xml.Serialization;

namespace Garratix.API.DTO.Darokhanes
{
	public class JsonDoctorWithDarokhaneSearch : BaseJsonObject
	{
		#region Properties

		public int DoctorID { get; set; }

		public string DisplayName { get; set; }

		public string LocationName { get; set; }

		public string Route_Name { get; set; }

		public string Address { get; set; }

		public int FlagFirstLoad { get; set; }

		public int Selected { get; set; }


		#endregion Properties

	}
}
