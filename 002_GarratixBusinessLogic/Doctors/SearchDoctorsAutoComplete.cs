/*
 * Carries one doctor match with its details: name parts, display name, gender, birth date, Nezam,
 * grade and action type ids, two images, Monshi, description, fax, web site and stamps. It also
 * holds flattened address, location, grade, action type, skill and route texts. Most text is
 * stored raw and passed through BaseStatic.ReplaceFunction on read, so the object can return text
 * other than what was stored.
 */
using Garratix.BusinessLogic.Cmn;
using System;


namespace Garratix.BusinessLogic.Doctors
{
    #region [1 - doctors] Class
    public partial class SearchDoctorsAutoComplete
    {
        #region [Info Class]
        public int DoctorID { get; set; }
        public string FName { get; set; }
        public string LName { get; set; }
        /// <summary>
        /// Inside the Info Class region, every string except FName and LName keeps its raw value in
        /// a private field and returns it through BaseStatic.ReplaceFunction on each read.
        /// </summary>
        private string _DisplayName;
        public string DisplayName
        {
            get { return BaseStatic.ReplaceFunction(_DisplayName); }
            set { _DisplayName = value; }
        }
        /// <summary>
        /// Gender is a nullable bool, so null is a third state apart from true and false.
        /// </summary>
        public bool? Gender { get; set; }
        private string _BirthDate;
        public string BirthDate
        {
            get { return BaseStatic.ReplaceFunction(_BirthDate); }
            set { _BirthDate = value; }
        }
        private string _Nezam;
        public string Nezam
        {
            get { return BaseStatic.ReplaceFunction(_Nezam); }
            set { _Nezam = value; }
        }
        public Nullable<int> GradeID { get; set; }
        /// <summary>
        /// The byte array reference is stored as given, so later changes to that array show through
        /// this property.
        /// </summary>
        public byte[] Image1 { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public Nullable<int> ActionTypeID { get; set; }
        private string _Monshi;
        public string Monshi
        {
            get { return BaseStatic.ReplaceFunction(_Monshi); }
            set { _Monshi = value; }
        }
        public byte[] Image2 { get; set; }
        private string _DocDesc;
        public string DocDesc
        {
            get { return BaseStatic.ReplaceFunction(_DocDesc); }
            set { _DocDesc = value; }
        }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        private string _FaxNumber;
        public string FaxNumber
        {
            get { return BaseStatic.ReplaceFunction(_FaxNumber); }
            set { _FaxNumber = value; }
        }
        private string _WebSite;
        public string WebSite
        {
            get { return BaseStatic.ReplaceFunction(_WebSite); }
            set { _WebSite = value; }
        }
        #endregion [Info Class]
        /// <summary>
        /// The strings declared after the region are returned exactly as set, with no
        /// ReplaceFunction call.
        /// </summary>
        public string DoctorAddress { get; set; }
        public string DoctorAddressLocation { get; set; }
        public string DoctorGradeName { get; set; }
        public string ActionTypeName { get; set; }
        public string DoctorSkills { get; set; }
        public string RouteName { get; set; }
        public Nullable<int> RouteID { get; set; }
    }
    #endregion [1 - doctors] Class
}
