/*
 * Carries one doctor row for display: identity, descriptive texts, grade, skills, Darokhanes,
 * address, fourteen nullable DOWAP integers and a FrequencyResult text, plus an address count, a
 * user id and contact info. Nearly every text field is held raw in a private backing field and
 * handed out through BaseStatic.ReplaceFunction. So the getters, not the setters, decide what
 * callers see. The class has no logic beyond those getters.
 */
using Garratix.BusinessLogic.Cmn;
using System;

namespace Garratix.BusinessLogic.Doctors
{
    #region [1 - doctor] Class
    public partial class ActionPlanFavoriteDoctor
    {
        #region [Info Class]
        public int DoctorID { get; set; }
        /// <summary>
        /// PName is the only string property here that reads back exactly as set, with no
        /// BaseStatic.ReplaceFunction call.
        /// </summary>
        public string PName { get; set; }
        /// <summary>
        /// From here on, every string property keeps what its setter receives in a private field
        /// and applies BaseStatic.ReplaceFunction only when read. Nothing is altered on write, so a
        /// get after a set may return something other than what was assigned, and no public member
        /// returns the stored text unchanged. A new text field needs this same getter shape to be
        /// treated the same way.
        /// </summary>
        private string _BirthDate;
        public string BirthDate
        {
            get { return BaseStatic.ReplaceFunction(_BirthDate); }
            set { _BirthDate = value; }
        }
        private string _DisplayName;
        public string DisplayName
        {
            get { return BaseStatic.ReplaceFunction(_DisplayName); }
            set { _DisplayName = value; }
        }
        private string _Nezam;
        public string Nezam
        {
            get { return BaseStatic.ReplaceFunction(_Nezam); }
            set { _Nezam = value; }
        }
        private string _ActionTypeName;
        public string ActionTypeName
        {
            get { return BaseStatic.ReplaceFunction(_ActionTypeName); }
            set { _ActionTypeName = value; }
        }
        private string _GradeName;
        public string GradeName
        {
            get { return BaseStatic.ReplaceFunction(_GradeName); }
            set { _GradeName = value; }
        }
        private string _Skills;
        public string Skills
        {
            get { return BaseStatic.ReplaceFunction(_Skills); }
            set { _Skills = value; }
        }
        private string _Darokhanes;
        public string Darokhanes
        {
            get { return BaseStatic.ReplaceFunction(_Darokhanes); }
            set { _Darokhanes = value; }
        }
        private string _DocDesc;
        public string DocDesc
        {
            get { return BaseStatic.ReplaceFunction(_DocDesc); }
            set { _DocDesc = value; }
        }
        private string _Address;
        public string Address
        {
            get { return BaseStatic.ReplaceFunction(_Address); }
            set { _Address = value; }
        }
        /// <summary>
        /// Fourteen nullable integers, named DOWAP followed by a digit from 1 to 7 and then a digit
        /// 1 or 2. Null is a state of its own, distinct from 0, and must be checked before the
        /// value is used.
        /// </summary>
        public Nullable<int> DOWAP11 { get; set; }
        public Nullable<int> DOWAP12 { get; set; }
        public Nullable<int> DOWAP21 { get; set; }
        public Nullable<int> DOWAP22 { get; set; }
        public Nullable<int> DOWAP31 { get; set; }
        public Nullable<int> DOWAP32 { get; set; }
        public Nullable<int> DOWAP41 { get; set; }
        public Nullable<int> DOWAP42 { get; set; }
        public Nullable<int> DOWAP51 { get; set; }
        public Nullable<int> DOWAP52 { get; set; }
        public Nullable<int> DOWAP61 { get; set; }
        public Nullable<int> DOWAP62 { get; set; }
        public Nullable<int> DOWAP71 { get; set; }
        public Nullable<int> DOWAP72 { get; set; }
        private string _FrequencyResult;
        public string FrequencyResult
        {
            get { return BaseStatic.ReplaceFunction(_FrequencyResult); }
            set { _FrequencyResult = value; }
        }
        #endregion [Info Class]
        /// <summary>
        /// AddressCount and UserID sit outside the Info Class region and are nullable, so an absent
        /// value is null rather than 0.
        /// </summary>
        public Nullable<int> AddressCount { get; set; }
        public Nullable<int> UserID { get; set; }
        private string _ContactInfo;
        public string ContactInfo
        {
            get { return BaseStatic.ReplaceFunction(_ContactInfo); }
            set { _ContactInfo = value; }
        }
    }
    #endregion [1 - doctor] Class
}
