/*
 * Named role whose ObjectIDs and ReportIDs are each stored as a single string rather than a
 * collection, with an active flag and nullable audit fields.
 */
using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Base;

namespace Garratix.BusinessLogic.Profile;

public class RoleObject
{
    public int RoleObjectID { get; set; }
    public string Name { get; set; }
    public string ObjectIDs { get; set; }
    public string ReportIDs { get; set; }
    public bool IsActive { get; set; }
    public int? InsertEditDateID { get; set; }
    public int? InsertEditUserID { get; set; }



}
