/*
 * Per-user settings row: permission flags, optional action-plan range and visit range, join and
 * employment-end date integers, image, location and post code. It has navigation properties to the
 * User and the ActionPlanRange.
 */
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Base;
using Garratix.BusinessLogic.Data;

namespace Garratix.BusinessLogic.Profile;

public class UserPermission : BaseEntity
{
    public int UserPermissionID { get; set; }
    public int UserID { get; set; }
    public bool CanChangeCustomerPosition { get; set; }
    public bool CanSetVisitOutOfRange { get; set; }
    public int? ActionPlanRangeID { get; set; }
    public int? VisitRange { get; set; }
    public int? UserJoinDateID { get; set; }
    public string UserImage { get; set; }
    /// <summary>
    /// UserLAT and UserLANG are nullable doubles, so a user with no stored position keeps both null
    /// rather than zero.
    /// </summary>
    public double? UserLAT { get; set; }
    public double? UserLANG { get; set; }
    public bool VisitPerFingerPrint { get; set; }
    public string PostCode { get; set; }
    public bool Darokhane_Access_Favorite { get; set; }
    public bool Doctor_Access_Favorite { get; set; }
    public bool ActiveFraudDetection { get; set; }
    /// <summary>
    /// EmploymentEndDate is an int like the other date fields, not a DateTime.
    /// </summary>
    public int? EmploymentEndDate { get; set; }
    public virtual User NpUser { get; set; }
    public virtual ActionPlanRange NpActionPlanRange { get; set; }
 
}
