/*
 * Holds one product grade: ID, code, an active flag and separate insert and edit audit fields. It
 * has no base class.
 */
using System;
using System.Xml.Serialization;

namespace Garratix.API.DTO.Doctors
{
	public class JsonProductGrade
	{
		#region Properties

		public int ProductGradeID { get; set; }

		public string Code { get; set; }

		public bool IsActive { get; set; }

		public Nullable<int> InsertDateID { get; set; }

		public Nullable<int> InsertUserID { get; set; }

		public Nullable<int> EditDateID { get; set; }

		public Nullable<int> EditUserID { get; set; }


		#endregion Properties

	}
}
