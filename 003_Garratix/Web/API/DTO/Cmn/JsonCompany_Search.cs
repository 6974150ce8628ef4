/*
 * Carries one company row for a search result: ID and name, an optional location ID with its name,
 * an active flag and contact text fields, all as plain auto-properties with no logic.
 */
using System.Xml.Serialization;

namespace Garratix.Web.API.DTO.Cmn
{
    public class JsonCompany_Search : BaseJsonObject
    {
        /// <summary>
        /// Declared short, so company IDs must fit in -32768 to 32767; JsonProduct and
        /// JsonVDoctorVisitProduct declare CompanyID the same way.
        /// </summary>
        public short CompanyID { get; set; }
        public string CompanyName { get; set; }
        public int? LocationID { get; set; }
        public string LocationName { get; set; }
        public bool IsActive { get; set; }
        public string Telephone { get; set; }
        public string WebSite { get; set; }
        public string Email { get; set; }
        public string Address { get; set; }

    }
}
