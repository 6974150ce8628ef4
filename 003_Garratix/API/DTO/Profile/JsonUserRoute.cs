/*
 * Links a user to a route with an access-type definition ID and separate insert and edit audit
 * stamps.
 */
using Garratix.Web.API.DTO;
using System;

namespace Garratix.API.DTO.Profile
{

    public class JsonUserRoute : BaseJsonObject
    {
        public int UserRouteID { get; set; }
        public int UserID { get; set; }
        public int RouteID { get; set; }
        /// <summary>
        /// Non-nullable, so it is 0 when not set.
        /// </summary>
        public long AccessTypeDfnID { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }

    }
}
