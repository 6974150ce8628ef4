/*
 * Holds one row that links a darokhane, a department and a grade, with an optional user, audit
 * fields and two strings ready for display.
 */
using System;
using Garratix.Web.API.DTO;
using System.Xml.Serialization;

namespace Garratix.API.DTO.Darokhanes
{
	public class JsonDarokhaneDepartmentGrade:BaseJsonObject
	{
		#region Properties

		public int DarokhaneDepartmentGradeID { get; set; }

		public int DarokhaneID { get; set; }

		public short DepartmentID { get; set; }

		/// <summary>
		/// Nullable, so a row may have no user. A plain int here would read 0 when unset.
		/// </summary>
		public Nullable<int> UserID { get; set; }

		public int DepartmentGradeID { get; set; }

		public string Code { get; set; }

		public Nullable<int> InsertEditDateID { get; set; }

		public Nullable<int> InsertEditUserID { get; set; }

		public string DepUserText { get; set; }

		public string PFullDate { get; set; }


		#endregion Properties

	}
}
