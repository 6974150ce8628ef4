/*
 * Holds one skill with its tree code, parent, full text and the skill group it belongs to. The IDs
 * and the active flag are nullable, so any of them may be absent.
 */
using Garratix.Web.API.DTO;
using System;

namespace Garratix.API.DTO.Doctors
{
	public class JsonSkillGroupSkill : BaseJsonObject
	{
		#region Properties

		public Nullable<int> SkillID { get; set; }

		public string Name { get; set; }

		public string TreeCode { get; set; }

		public Nullable<int> ParentSkillID { get; set; }

		public Nullable<bool> IsActive { get; set; }

		public string SkillFullText { get; set; }

		public string SkillGroupName { get; set; }

		public Nullable<int> SkillGroupID { get; set; }

		#endregion Properties

	}
}
