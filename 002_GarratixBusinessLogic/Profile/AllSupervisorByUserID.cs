/*
 * Plain data holder for one user's identity, login, contact, department and audit fields. It
 * derives from BaseEntity and has no behaviour of its own.
 */
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Configuration;
using Garratix.BusinessLogic.Base;
using Garratix.BusinessLogic.Data;

namespace Garratix.BusinessLogic.Profile;

public class AllSupervisorByUserID : BaseEntity
{
    public int UserID { get; set; }
    public string FName { get; set; }
    public string LName { get; set; }
    public string DisplayName { get; set; }
    /// <summary>
    /// Gender is nullable, so an unset value stays separate from false.
    /// </summary>
    public bool? Gender { get; set; }
    public string PersonelCode { get; set; }
    public string UserName { get; set; }
    public string Pass { get; set; }
    public string BirthDateP { get; set; }
    public byte? UserTypeID { get; set; }
    public string Email { get; set; }
    public string Telephone { get; set; }
    public string Address { get; set; }
    public short DepartmentID { get; set; }
    public string ChartCode { get; set; }
    public bool IsActive { get; set; }
    public bool? IsAppUser { get; set; }
    /// <summary>
    /// The insert and edit IDs are nullable ints, so each may be null. The DateID fields hold
    /// integers, not DateTime values.
    /// </summary>
    public int? InsertDateID { get; set; }
    public int? InsertUserID { get; set; }
    public int? EditDateID { get; set; }
    public int? EditUserID { get; set; }
    public bool? IsActionPlan { get; set; }



}
