/*
 * Link row between a user and a DoubleVisitID, with nullable audit fields and two separate User
 * navigation properties, NpUser and NpUser1.
 */
using Garratix.BusinessLogic.Base;
using Garratix.BusinessLogic.Data;

namespace Garratix.BusinessLogic.Profile;

public class UserDoubleVisit : Base.BaseEntity
{
    public int UserDoubleVisitID { get; set; }
    public int UserID { get; set; }
    public int DoubleVisitID { get; set; }
    public int? InsertEditDateID { get; set; }
    public int? InsertEditUserID { get; set; }

    public virtual User NpUser { get; set; }
    public virtual User NpUser1 { get; set; }
}
