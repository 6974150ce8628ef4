/*
 * Holds one skill group search row. SkillIDs and SkillNames are each a single string, and RowID is
 * a nullable long.
 */
using System;
using Garratix.Web.API.DTO;
using System.Xml.Serialization;

namespace Garratix.API.DTO.Doctors
{
	public class JsonSkillGroupSearch:BaseJsonObject
	{
		#region Properties

		public Nullable<long> RowID { get; set; }

		public int SkillGroupID { get; set; }

		public string Name { get; set; }

		public string SkillIDs { get; set; }

		public string SkillNames { get; set; }

		public bool IsActive { get; set; }

		#endregion Properties

	}
}
