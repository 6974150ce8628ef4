/*
 * Tree node for role objects. TreeID and TreeParentID link nodes as long values, while RealID
 * holds an int ID.
 */
using Garratix.BusinessLogic.Base;

namespace Garratix.BusinessLogic.Profile;

public class RoleObjectTree
{
    public long TreeID { get; set; }
    public long TreeParentID { get; set; }
    public int RealID { get; set; }
    public string Name { get; set; }
    public string Type { get; set; }
    public int RoleObjectHasResource { get; set; }
}
