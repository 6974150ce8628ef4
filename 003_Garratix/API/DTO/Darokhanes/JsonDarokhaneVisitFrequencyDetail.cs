/*
 * Holds one detail line of a visit frequency rule, linked by DarokhaneVisitFrequencyID, with its
 * own frequency.
 */
using System;

namespace Garratix.API.DTO.Darokhanes
{
	public class JsonDarokhaneVisitFrequencyDetail
	{
		#region Properties

		public int DarokhaneVisitFrequencyDetailID { get; set; }

		public int DarokhaneVisitFrequencyID { get; set; }

		/// <summary>
		/// Grade, location and darokhane are each nullable, so any of them may be left out of a
		/// line.
		/// </summary>
		public Nullable<int> GradeID { get; set; }

		public Nullable<int> LocationID { get; set; }

		public Nullable<int> DarokhaneID { get; set; }

		public int Frequency { get; set; }

		public Nullable<int> InsertEditDateID { get; set; }

		public Nullable<int> InsertEditUserID { get; set; }


		#endregion Properties

	}
}
