/*
 * One user row shaped for search results: names, codes, contact details, department, active and
 * app flags, action plan fields and a nullable RowID. Most text fields store the value as set and
 * return it through BaseStatic.ReplaceFunction on each read.
 */
using System;
using Garratix.BusinessLogic.Cmn;

namespace Garratix.BusinessLogic.Profile
{
    public partial class UserSearch : BaseEntity
    {
        public int UserID { get; set; }
        /// <summary>
        /// The backing member _FName is a public auto-property, so callers can read or set the
        /// value before ReplaceFunction is applied. The same holds for _LName, _DisplayName,
        /// _PersonelCode and _UserName.
        /// </summary>
        public string _FName { get; set; }
        public string FName { get { return BaseStatic.ReplaceFunction(_FName); } set { _FName = value; } }
        public string _LName { get; set; }
        public string LName { get { return BaseStatic.ReplaceFunction(_LName); } set { _LName = value; } }
        public string _DisplayName { get; set; }
        public string DisplayName { get { return BaseStatic.ReplaceFunction(_DisplayName); } set { _DisplayName = value; } }
        public Nullable<bool> Gender { get; set; }
        public string _PersonelCode { get; set; }
        public string PersonelCode { get { return BaseStatic.ReplaceFunction(_PersonelCode); } set { _PersonelCode = value; } }
        public string _UserName { get; set; }
        public string UserName { get { return BaseStatic.ReplaceFunction(_UserName); } set { _UserName = value; } }
        /// <summary>
        /// Pass is the only text field outside the underscore members that is read and written as
        /// is, without ReplaceFunction.
        /// </summary>
        public string Pass { get; set; }
        /// <summary>
        /// From BirthDateP onward the backing fields are private, so outside code can read only the
        /// processed value.
        /// </summary>
        private string _BirthDateP;
        public string BirthDateP { get { return BaseStatic.ReplaceFunction(_BirthDateP); } set { _BirthDateP = value; } }
        public Nullable<byte> UserTypeID { get; set; }
        private string _Email;
        public string Email { get { return BaseStatic.ReplaceFunction(_Email); } set { _Email = value; } }
        private string _Telephone;
        public string Telephone { get { return BaseStatic.ReplaceFunction(_Telephone); } set { _Telephone = value; } }
        private string _Address;
        public string Address { get { return BaseStatic.ReplaceFunction(_Address); } set { _Address = value; } }
        public Int16 DepartmentID { get; set; }
        private string _ChartCode;
        public string ChartCode { get { return BaseStatic.ReplaceFunction(_ChartCode); } set { _ChartCode = value; } }
        public bool IsActive { get; set; }
        public Nullable<bool> IsAppUser { get; set; }
        public Int32? InsertDateID { get; set; }
        public Int32? InsertUserID { get; set; }
        public Int32? EditDateID { get; set; }
        public Int32? EditUserID { get; set; }
        public Nullable<bool> IsActionPlan { get; set; }
        private string _ActionPlanRangeName;
        public string ActionPlanRangeName { get { return BaseStatic.ReplaceFunction(_ActionPlanRangeName); } set { _ActionPlanRangeName = value; } }
        public Nullable<long> RowID { get; set; }
    }
}
