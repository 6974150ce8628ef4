/*
 * A role with its object and report selections held as strings, an active flag and one combined
 * insert/edit audit stamp.
 */
using Garratix.Web.API.DTO;
using System;

namespace Garratix.API.DTO.Profile
{
    public class JsonRoleObject
    {
       
        public int RoleObjectID { get; set; }
        public string Name { get; set; }
        public string ObjectIDs { get; set; }
        public string ReportIDs { get; set; }
        public bool IsActive { get; set; }
        public Nullable<int> InsertEditDateID { get; set; }
        public Nullable<int> InsertEditUserID { get; set; }
    }
}
