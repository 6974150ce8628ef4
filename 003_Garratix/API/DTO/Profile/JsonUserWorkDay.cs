/*
 * Holds Doc and Daro visit counts for one user, each split into Elmi and Pub, with one combined
 * insert/edit audit stamp; the counts are nullable.
 */
using Garratix.Web.API.DTO;

namespace Garratix.API.DTO.Profile
{
    public class JsonUserWorkDay : BaseJsonObject
    {
       
        public int UserWorkDayID { get; set; }
        public int UserID { get; set; }
        public int? InsertEditDateID { get; set; }
        public int? InsertEditUserID { get; set; }
        public int? DocElmiVisitNum { get; set; }
        public int? DocPubVisitNum { get; set; }
        public int? DaroElmiVisitNum { get; set; }
        public int? DaroPubVisitNum { get; set; }
    }
}
