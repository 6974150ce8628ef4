/*
 * Search row for a Hamayesh entry. Start and end dates appear both as nullable IDs and as the text
 * fields StartDateP and EndDateP.
 */
namespace Garratix.API.DTO.Doctors
{
    public class JsonHamayesh_Search
    {
        public int HamayeshID { get; set; }
        public string Name { get; set; }
        public int? StartDateID { get; set; }
        public string StartDateP { get; set; }
        public int? EndDateID { get; set; }
        public string EndDateP { get; set; }
        public string HamayeshDesc { get; set; }

        public bool IsActive { get; set; }
    }
}
