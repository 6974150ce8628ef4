/*
 * One schedule entry of a user route. It holds optional week-of-month and day-of-week definition
 * IDs, an optional day of month and audit fields. It also carries two Definition navigation
 * properties, NpDefinition and NpDefinition1, beside the UserRoute link.
 */
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Base;
using Garratix.BusinessLogic.Data;

namespace Garratix.BusinessLogic.Profile;

public class UserRouteDetail : BaseEntity
{
    public int UserRouteDetailID { get; set; }
    public int UserRouteID { get; set; }
    public long? WeekOfMonthDfnID { get; set; }
    public long? DayOfWeekDfnID { get; set; }
    public byte? DayOfMonth { get; set; }
    public int? InsertDateID { get; set; }
    public int? InsertUserID { get; set; }
    public int? EditDateID { get; set; }
    public int? EditUserID { get; set; }


    public virtual Definition NpDefinition { get; set; }
    public virtual Definition NpDefinition1 { get; set; }
    public virtual UserRoute NpUserRoute { get; set; }
}
