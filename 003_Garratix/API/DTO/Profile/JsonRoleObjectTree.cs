/*
 * Node of a role object tree; TreeID and TreeParentID are long, RealID is int, and
 * RoleObjectHasResource is an int rather than a bool.
 */
namespace Garratix.API.DTO.Profile
{
    public class JsonRoleObjectTree
    {
        public long TreeID { get; set; }
        public long TreeParentID { get; set; }
        public int RealID { get; set; }
        public string Name { get; set; }
        public string Type { get; set; }
        public int RoleObjectHasResource { get; set; }
        public string RoleName { get; set; }
        public bool RoleIsActive { get; set; }
    }
}
