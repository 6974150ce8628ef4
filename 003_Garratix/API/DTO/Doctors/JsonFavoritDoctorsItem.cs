/*
 * Pairs a doctor with a nemaiande, each by a required ID and a name, plus an int Type code.
 */
using Garratix.Web.API.DTO;
using System;

namespace Garratix.API.DTO.Doctors
{
	public class JsonFavoritDoctorsItem : BaseJsonObject
	{
		#region Properties

		public int DoctorID { get; set; }

		public string DoctorName { get; set; }

		public int NemaiandeID { get; set; }

		public string NemaiandeName { get; set; }

		public int Type { get; set; }


		#endregion Properties

	}
}
