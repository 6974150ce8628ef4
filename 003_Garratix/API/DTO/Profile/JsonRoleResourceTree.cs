/*
 * Node of a role resource tree, like JsonRoleObjectTree but with int tree IDs and a
 * UserHasResource value.
 */
using Garratix.Web.API.DTO;

namespace Garratix.API.DTO.Profile
{
    public class JsonRoleResourceTree : BaseJsonObject
    {

        public int TreeID { get; set; }
        public int TreeParentID { get; set; }
        public int RealID { get; set; }
        public string Name { get; set; }
        public string Type { get; set; }
        public int UserHasResource { get; set; }
        public string RoleName { get; set; }
        public bool RoleIsActive { get; set; }
    }
}
