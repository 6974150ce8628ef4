/*
 * Tree node like RoleObjectTree, but with int rather than long tree IDs and a UserHasResource
 * field in place of RoleObjectHasResource.
 */
namespace Garratix.BusinessLogic.Profile;

public class RoleResourceTree
{
    public int TreeID { get; set; }
    public int TreeParentID { get; set; }
    public int RealID { get; set; }
    public string Name { get; set; }
    public string Type { get; set; }
    public int UserHasResource { get; set; }
}
