/*
 * Holds one line of a doctor visit frequency rule, with a required frequency count and audit
 * fields.
 */
using Garratix.Web.API.DTO;
using System;

namespace Garratix.API.DTO.Doctors
{
	public class JsonDoctorVisitFrequencyDetail : BaseJsonObject
	{
		#region Properties

		public int DoctorVisitFrequencyDetailID { get; set; }

		public int DoctorVisitFrequencyID { get; set; }

		/// <summary>
		/// Grade, location, skill and doctor are all nullable, so a line may set any mix of them.
		/// </summary>
		public Nullable<int> GradeID { get; set; }

		public Nullable<int> LocationID { get; set; }

		public Nullable<int> SkillID { get; set; }

		public Nullable<int> DoctorID { get; set; }

		public int Frequency { get; set; }

		public Nullable<int> InsertEditDateID { get; set; }

		public Nullable<int> InsertEditUserID { get; set; }


		#endregion Properties

	}
}
