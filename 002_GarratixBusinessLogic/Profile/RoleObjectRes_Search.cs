/*
 * Search result row for a role: ID, name, type and type name, with every value-typed field
 * nullable.
 */
using Garratix.BusinessLogic.Base;

namespace Garratix.BusinessLogic.Profile;

public class RoleObjectRes_Search : BaseEntity
{
    public int? RoleEntityID { get; set; }
    public string Name { get; set; }
    public bool? IsActive { get; set; }
    public int? RoleType { get; set; }
    public string RoleTypeName { get; set; }
}
