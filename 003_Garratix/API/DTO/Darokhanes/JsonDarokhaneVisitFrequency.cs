/*
 * Holds one visit frequency rule: a title, a date range given as date IDs, a description and a
 * frequency count.
 */
using System;

namespace Garratix.API.DTO.Darokhanes
{
	public class JsonDarokhaneVisitFrequency
	{
		#region Properties

		public int DarokhaneVisitFrequencyID { get; set; }

		public string Title { get; set; }

		/// <summary>
		/// Only the start may be null. EndDateID is a plain int and reads 0 if unset.
		/// </summary>
		public Nullable<int> BeginDateID { get; set; }

		public int EndDateID { get; set; }

		public string Desc { get; set; }

		public int Frequency { get; set; }

		public Nullable<int> InsertEditDateID { get; set; }

		public Nullable<int> InsertEditUserID { get; set; }


		#endregion Properties

	}
}
