/*
 * Carries one row of doctor visit details, nearly all as strings, including the visit ID and the
 * formatted dates.
 */
using Garratix.Web.API.DTO;
using System;

namespace Garratix.API.DTO.Doctors
{
	public class JsonDoctorsFileDetails : BaseJsonObject
	{
		#region Properties

		public int Type { get; set; }

		public string VisitDateP { get; set; }

		public string NemaiandeDisplayName { get; set; }

		public string txtIsPubVisit { get; set; }

		public string SkillFullName { get; set; }

		public string txtAccLevel { get; set; }

		public string CallType_Per { get; set; }

		public string VisitAddress { get; set; }

		public string StartActionPlanDate { get; set; }

		public string EndActionPlanDate { get; set; }

		/// <summary>
		/// A string, not an int, so numeric use needs parsing.
		/// </summary>
		public string DoctorVisitID { get; set; }

		public string VisitDesc { get; set; }

		/// <summary>
		/// Null when the flag was not given.
		/// </summary>
		public Nullable<bool> IsMissedCall { get; set; }


		#endregion Properties

	}
}
