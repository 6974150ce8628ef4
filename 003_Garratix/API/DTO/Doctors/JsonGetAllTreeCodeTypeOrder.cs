/*
 * Holds one tree node with skill, product group and pub product type IDs, a tree code, a name and
 * an active flag.
 */
using Garratix.Web.API.DTO;
using System;
using System.Xml.Serialization;

namespace Garratix.API.DTO.Doctors
{
	public class JsonGetAllTreeCodeTypeOrder : BaseJsonObject
	{
		#region Properties

		public int SkillID { get; set; }

		public int ProductGroupID { get; set; }

		public int PubProductTypeID { get; set; }

		public string Name { get; set; }

		public string TreeCode { get; set; }

		/// <summary>
		/// The three parent IDs are nullable, so a node may have no parent.
		/// </summary>
		public Nullable<int> ParentSkillID { get; set; }

		public Nullable<int> ParentProductGroupID { get; set; }

		public Nullable<int> ParentPubProductTypeID { get; set; }

		public bool IsActive { get; set; }

		[XmlElement(IsNullable=true)]
		public string SkillFullText { get; set; }


		#endregion Properties

	}
}
