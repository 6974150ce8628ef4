/*
 * Pairs an optional day-of-week byte ID with its name.
 */
using System;

namespace Garratix.API.DTO.Doctors
{
	public class JsonDayOfWeek
	{
		#region Properties

		public Nullable<byte> DayOfWeekID { get; set; }

		public string Name { get; set; }


		#endregion Properties

	}
}
