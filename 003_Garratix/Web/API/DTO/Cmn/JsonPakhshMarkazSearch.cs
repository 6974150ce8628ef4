/*
 * Search row that pairs a PakhshMarkaz with a Pakhsh by ID and name, and adds a code, contact
 * details and two flags.
 */
namespace Garratix.Web.API.DTO.Cmn
{
    public class JsonPakhshMarkazSearch : BaseJsonObject
    {
        public string MarkazName { get; set; }
        public string Code { get; set; }
        public int PakhshID { get; set; }
        public int PakhshMarkazID { get; set; }
        public string PakhshName { get; set; }
        public string Tel { get; set; }
        public string Fax { get; set; }
        public string WebSite { get; set; }
        public string Email { get; set; }
        public string Address { get; set; }
        /// <summary>
        /// Plain bools, so an absent value deserializes as false rather than null.
        /// </summary>
        public bool IsActive { get; set; }
        public bool IsCentralStock { get; set; }
    }
}
