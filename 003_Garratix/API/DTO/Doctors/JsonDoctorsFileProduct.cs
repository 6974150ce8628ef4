/*
 * Pairs a product ID with its name for one product entry.
 */
using Garratix.Web.API.DTO;

namespace Garratix.API.DTO.Doctors
{
	public class JsonDoctorsFileProduct : BaseJsonObject
	{
		#region Properties

		public int ProductID { get; set; }

		public string Name { get; set; }


		#endregion Properties

	}
}
