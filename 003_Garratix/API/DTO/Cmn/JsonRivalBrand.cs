/*
 * Holds one RivalBrand tied to a required RivalCompanyID, with its name, an IsActive flag and
 * nullable audit IDs.
 */
using System.Web;

namespace Garratix.API.DTO.Cmn
{
    public class JsonRivalBrand
    {
        public int RivalBrandID { set; get; }
        public string Name { set; get; }
        public int RivalCompanyID { set; get; }
        public bool IsActive { set; get; }
        public int? InsertDateID { set; get; }
        public int? InsertUserID { set; get; }
        public int? EditDateID { set; get; }
        public int? EditUserID { set; get; }
    }
}
