/*
 * Pairs a name with an int counter and an int Type code.
 */
using Garratix.Web.API.DTO;
using System;

namespace Garratix.API.DTO.Doctors
{
	public class JsonDoctorsFile : BaseJsonObject
	{
		#region Properties

		public int Counter { get; set; }

		public string Name { get; set; }

		public int Type { get; set; }


		#endregion Properties

	}
}
