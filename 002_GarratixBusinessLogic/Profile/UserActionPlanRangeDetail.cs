/*
 * Row pairing a user with an action-plan range and one of its detail lines. The range and detail
 * fields are nullable, so a row can carry only UserID and DisplayName.
 */
using Garratix.BusinessLogic.Doctors;
using System;
using Garratix.BusinessLogic.Base;
using Garratix.BusinessLogic.Cmn;

namespace Garratix.BusinessLogic.Profile;

public class UserActionPlanRangeDetail
{
    public int UserID { get; set; }
    public string DisplayName { get; set; }
    public int? ActionPlanRangeID { get; set; }
    public string ActionPlanRangeName { get; set; }
    public short? ActionPlanRangeType { get; set; }
    public int? Range { get; set; }
    public int? Limit { get; set; }
    public bool? IsActive { get; set; }
    public int? ActionPlanRangeDetailID { get; set; }
    public short? DayNum { get; set; }
}
