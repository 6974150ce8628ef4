/*
 * Search row for a role: nullable entity ID, name, active flag, and role type with its display
 * name.
 */
using Garratix.Web.API.DTO;
using System;

namespace Garratix.API.DTO.Profile
{
    public class JsonRoleObjectRes_Search : BaseJsonObject
    {

        public Nullable<int> RoleEntityID { get; set; }
        public string Name { get; set; }
        public bool? IsActive { get; set; }
        public Nullable<int> RoleType { get; set; }
        public string RoleTypeName { get; set; }
    }
}
