/*
 * Combines a user's profile with their permission settings in one record. Profile text fields keep
 * the raw value in a backing member and return it passed through ReplaceFunction. Permission
 * fields are mostly nullable; UserID, DepartmentID, IsActive and the two favorite flags and fraud
 * flag are not, so they read as 0 or false when unset.
 */
using Garratix.BusinessLogic.Cmn;
using System;

namespace Garratix.API.DTO.Profile
{

    public class JsonUserUserpermission
    {
        /// <summary>
        /// Nullable here though an int in JsonUserPermission, so the record can carry no permission
        /// ID.
        /// </summary>
        public Nullable<int> UserPermissionID { get; set; }
        public int UserID { get; set; }
        public Nullable<int> UserJoinDateID { get; set; }
        public string UserImage { get; set; }
        public string PFullDate { get; set; }
        /// <summary>
        /// An int, unlike the string PFullDate above.
        /// </summary>
        public Nullable<int> EmploymentEndDate { get; set; }
        public Nullable<double> UserLAT { get; set; }
        public Nullable<double> UserLANG { get; set; }
        /// <summary>
        /// These three flags are nullable here, whereas JsonUserPermission holds them as plain
        /// bool.
        /// </summary>
        public Nullable<bool> CanSetVisitOutOfRange { get; set; }
        public Nullable<bool> VisitPerFingerPrint { get; set; }
        public Nullable<bool> CanChangeCustomerPosition { get; set; }
        public Nullable<int> VisitRange { get; set; }
        public string PostCode { get; set; }
        public bool Doctor_Access_Favorite { get; set; }
        public bool Darokhane_Access_Favorite { get; set; }
        public bool ActiveFraudDetection { get; set; }


        /// <summary>
        /// Raw text sits in this public backing property. FName reads it through ReplaceFunction
        /// and stores writes unchanged, so both forms are visible to callers.
        /// </summary>
        public string _FName { get; set; }
        public string FName { get { return _FName.ReplaceFunction(); } set { _FName = value; } }
        public string _LName { get; set; }
        public string LName { get { return _LName.ReplaceFunction(); } set { _LName = value; } }
        public string _DisplayName { get; set; }
        public string DisplayName { get { return _DisplayName.ReplaceFunction(); } set { _DisplayName = value; } }
        public Nullable<bool> Gender { get; set; }
        public string _PersonelCode { get; set; }
        public string PersonelCode { get { return _PersonelCode.ReplaceFunction(); } set { _PersonelCode = value; } }
        public string _UserName { get; set; }
        public string UserName { get { return _UserName.ReplaceFunction(); } set { _UserName = value; } }
        /// <summary>
        /// Pass is stored and returned as given, with no ReplaceFunction step.
        /// </summary>
        public string Pass { get; set; }
        /// <summary>
        /// From here on the backing fields are private, so only the processed BirthDateP, Email,
        /// Telephone, Address and ChartCode can be reached.
        /// </summary>
        private string _BirthDateP;
        public string BirthDateP { get { return _BirthDateP.ReplaceFunction(); } set { _BirthDateP = value; } }
        public Nullable<byte> UserTypeID { get; set; }
        private string _Email;
        public string Email { get { return _Email.ReplaceFunction(); } set { _Email = value; } }
        private string _Telephone;
        public string Telephone { get { return _Telephone.ReplaceFunction(); } set { _Telephone = value; } }
        private string _Address;
        public string Address { get { return _Address.ReplaceFunction(); } set { _Address = value; } }
        public short DepartmentID { get; set; }
        private string _ChartCode;
        public string ChartCode { get { return _ChartCode.ReplaceFunction(); } set { _ChartCode = value; } }
        public Nullable<int> ActionPlanRangeID { get; set; }
        public bool IsActive { get; set; }
        public Nullable<bool> IsAppUser { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        public Nullable<bool> IsActionPlan { get; set; }
        /// <summary>
        /// Nullable, so an unset value is distinct from false.
        /// </summary>
        public Nullable<bool> MustChangePass { get; set; }
    }
}
