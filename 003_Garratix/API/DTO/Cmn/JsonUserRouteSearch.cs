/*
 * Holds one user-to-route row with an access type, giving the user and route names and the access
 * type PName and EName next to their IDs.
 */
using System.Web;

namespace Garratix.API.DTO.Cmn
{
    public class JsonUserRouteSearch
    {

        public long? RowID { get; set; }

        public int UserRouteID { set; get; }

        public int UserID { set; get; }

        public string User_DisplayName { set; get; }

        public int RouteID { set; get; }

        public string Route_Name { set; get; }

        /// <summary>
        /// AccessTypeDfnID is a required long, so it reads 0 when unset, while RowID and the audit
        /// fields are nullable.
        /// </summary>
        public long AccessTypeDfnID { set; get; }
        
        public string AccessType_PName { set; get; }

        public string AccessType_EName { set; get; }

        public int? InsertDateID { set; get; }

        public int? InsertUserID { set; get; }

        public int? EditDateID { set; get; }

        public int? EditUserID { set; get; }

        public string Details { set; get; }

    }
}
