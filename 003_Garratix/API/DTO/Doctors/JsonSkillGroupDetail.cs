/*
 * Links one skill to one skill group by their two required IDs, with nullable audit fields.
 */
using Garratix.Web.API.DTO;
using System;

namespace Garratix.API.DTO.Doctors
{
	public class JsonSkillGroupDetail : BaseJsonObject
	{
		#region Properties

		public int SkillGroupDetailID { get; set; }

		public int SkillGroupID { get; set; }

		public int SkillID { get; set; }

		public Nullable<int> InsertEditDateID { get; set; }

		public Nullable<int> InsertEditUserID { get; set; }


		#endregion Properties

	}
}
