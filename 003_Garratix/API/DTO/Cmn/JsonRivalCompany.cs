/*
 * Holds one RivalCompany with its name, an optional LocationID, contact and address strings, an
 * IsActive flag and audit IDs.
 */
using System.Web;

namespace Garratix.API.DTO.Cmn
{
    public class JsonRivalCompany
    {
        public int RivalCompanyID { set; get; }
        public string Name { set; get; }
        public int? LocationID { set; get; }
        /// <summary>
        /// WebSite, Email and Telephone are plain strings, with no format checks in this class.
        /// </summary>
        public string WebSite { set; get; }
        public string Email { set; get; }
        public string Telephone { set; get; }
        public string Address { set; get; }
        public bool IsActive { set; get; }
        public int? InsertDateID { set; get; }
        public int? InsertUserID { set; get; }
        public int? EditDateID { set; get; }
        public int? EditUserID { set; get; }
    }
}
