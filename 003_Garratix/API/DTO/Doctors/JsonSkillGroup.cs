/*
 * Holds one skill group: ID, name, a required active flag and nullable audit fields.
 */
using Garratix.Web.API.DTO;
using System;

namespace Garratix.API.DTO.Doctors
{
	public class JsonSkillGroup : BaseJsonObject
	{
		#region Properties

		public int SkillGroupID { get; set; }

		public string Name { get; set; }

		public bool IsActive { get; set; }

		public Nullable<int> InsertEditDateID { get; set; }

		public Nullable<int> InsertEditUserID { get; set; }

		#endregion Properties

	}
}
