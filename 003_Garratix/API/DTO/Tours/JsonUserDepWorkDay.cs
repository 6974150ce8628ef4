/*
 * Daro and Doc visit counts for one user, with the user's display name; unlike JsonUserWorkDay,
 * every count here is a plain int.
 */
namespace Garratix.API.DTO.Tours
{
    public class JsonUserDepWorkDay
    {
        public int DaroElmiVisitNum { get; set; }
        public int DaroPubVisitNum { get; set; }
        public int DocElmiVisitNum { get; set; }
        public int DocPubVisitNum { get; set; }
        public string DisplayName { get; set; }
        public int UserID { get; set; }
    }
}
