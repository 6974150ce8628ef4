/*
 * Carries a contact record with an int ID, a name, a mobile number and a description, as a
 * BaseJsonObject.
 */
using Garratix.Web.API.DTO;
using System.Xml.Serialization;

namespace Garratix.API.DTO.Darokhanes
{
	public class JsonDarokhaneDarokhaneConatctInfo:BaseJsonObject
	{
		#region Properties

		public int DarokhaneID { get; set; }

		public string DarokhaneName { get; set; }

		public string Mobile { get; set; }

		public string Description { get; set; }


		#endregion Properties

	}
}
