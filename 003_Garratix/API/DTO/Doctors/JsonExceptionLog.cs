/*
 * Holds one logged exception with SpName, the message, user, time, class, function and related
 * JSON text.
 */
using System;
using System.Xml.Serialization;

namespace Garratix.API.DTO.Doctors
{
	public class JsonExceptionLog
	{
		#region Properties

		public int ExceptionLogID { get; set; }

		public string SpName { get; set; }

		public string ErrorMessage { get; set; }

		public Nullable<int> UserID { get; set; }

		/// <summary>
		/// Nullable, so an entry may have no timestamp.
		/// </summary>
		public Nullable<System.DateTime> LogDateTime { get; set; }

		public string ClassName { get; set; }

		public string FunctionName { get; set; }

		public string JSONValue { get; set; }


		#endregion Properties

	}
}
