/*
 * Links a user to an object as a trustee record by IDs, with separate nullable insert and edit
 * audit stamps.
 */
using Garratix.Web.API.DTO;
using System;

namespace Garratix.API.DTO.Profile
{
    public class JsonUserObjectTrustee : BaseJsonObject
    {
       
        public int UserObjectTrusteeID { get; set; }
        public int UserID { get; set; }
        public int ObjectID { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InserUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
    }
}
