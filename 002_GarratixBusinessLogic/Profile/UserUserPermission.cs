/*
 * A user row merged with permission settings: identity, contact and location fields, action plan
 * fields, visit range and fingerprint flags, and favorite access flags. As in UserSearch, text
 * fields store the value given and pass it through BaseStatic.ReplaceFunction when read.
 * ClearUserName then runs the already processed UserName through CheckLogin.ProductChangeInfo.
 */
using System;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Doctors;

namespace Garratix.BusinessLogic.Profile
{
    public class UserUserPermission
    {
        public int UserID { get; set; }

        public string PFullDate { get; set; }

        public Nullable<Int32> UserJoinDateID { get; set; }

        public String UserImage { get; set; }

        /// <summary>
        /// UserLAT and UserLANG are separate nullable doubles, so a user can have neither, or only
        /// one of them, set.
        /// </summary>
        public Double? UserLAT { get; set; }

        public Double? UserLANG { get; set; }

        /// <summary>
        /// _FName, _LName, _DisplayName, _PersonelCode and _UserName are public, so the value
        /// before ReplaceFunction is reachable. Later backing fields, such as _BirthDateP, are
        /// private.
        /// </summary>
        public String _FName { get; set; }
        public String FName { get { return BaseStatic.ReplaceFunction(_FName); } set { _FName = value; } }

        public String _LName { get; set; }
        public String LName { get { return BaseStatic.ReplaceFunction(_LName); } set { _LName = value; } }

        public String _DisplayName { get; set; }
        public String DisplayName { get { return BaseStatic.ReplaceFunction(_DisplayName); } set { _DisplayName = value; } }

        public Boolean? Gender { get; set; }

        public String _PersonelCode { get; set; }
        public String PersonelCode { get { return BaseStatic.ReplaceFunction(_PersonelCode); } set { _PersonelCode = value; } }

        public String _UserName { get; set; }
        public String UserName { get { return BaseStatic.ReplaceFunction(_UserName); } set { _UserName = value; } }

        public String Pass { get; set; }

        private String _BirthDateP;
        public String BirthDateP { get { return BaseStatic.ReplaceFunction(_BirthDateP); } set { _BirthDateP = value; } }

        public Byte? UserTypeID { get; set; }

        private String _Email;
        public String Email { get { return BaseStatic.ReplaceFunction(_Email); } set { _Email = value; } }
        
        private String _Telephone;
        public String Telephone { get { return BaseStatic.ReplaceFunction(_Telephone); } set { _Telephone = value; } }
        
        private String _Address;
        public String Address { get { return BaseStatic.ReplaceFunction(_Address); } set { _Address = value; } }
        
        public Int16 DepartmentID { get; set; }
        
        private String _ChartCode;
        public String ChartCode { get { return BaseStatic.ReplaceFunction(_ChartCode); } set { _ChartCode = value; } }
        
        /// <summary>
        /// This class holds ActionPlanRangeID, while UserSearch exposes ActionPlanRangeName
        /// instead.
        /// </summary>
        public Nullable<Int32> ActionPlanRangeID { get; set; }
        
        public Boolean IsActive { get; set; }
        
        public Nullable<Boolean> IsAppUser { get; set; }
        
        public Int32? InsertDateID { get; set; }
        
        public Int32? InsertUserID { get; set; }
        
        public Int32? EditDateID { get; set; }
        
        public Int32? EditUserID { get; set; }
        
        public Nullable<Boolean> IsActionPlan { get; set; }

        public Nullable<Boolean> MustChangePass { get; set; }

        /// <summary>
        /// Computed on each read: a new CheckLogin is built and ProductChangeInfo is applied to
        /// UserName. Its input has therefore already passed through ReplaceFunction, and no result
        /// is cached.
        /// </summary>
        public String ClearUserName
        {
            get {
                CheckLogin a = new CheckLogin();
                return a.ProductChangeInfo(UserName); }
        }

        public Nullable<Boolean> CanChangeCustomerPosition { get; set; }
        public Nullable<Boolean> CanSetVisitOutOfRange { get; set; }
        public Nullable<Int32> VisitRange { get; set; }
        
        public Nullable<Boolean> VisitPerFingerPrint { get; set; }

        public String PostCode { get; set; }

        public Nullable<Int32> UserPermissionID { get; set; }

        /// <summary>
        /// The two favorite access flags are non-nullable bools, so they read false until set.
        /// </summary>
        public bool Doctor_Access_Favorite { get; set; }
        public bool Darokhane_Access_Favorite { get; set; }

        /// <summary>
        /// EmploymentEndDate is a nullable int, not a DateTime.
        /// </summary>
        public Nullable<int> EmploymentEndDate { get; set; }
    }
}
