/*
 * A doctor record holding names, birth date, Nezam, grade and action type IDs, two images, Monshi,
 * description, fax, website and audit fields. It also carries text fields DoctorAddress,
 * DoctorGradeName, ActionTypeName, DoctorSkills and RouteName beside the numeric IDs. Several
 * string properties keep a private backing field and pass it through ReplaceFunction on every
 * read, while their setters store the value untouched. Virtual navigations link the doctor to
 * addresses, skills, times, trade zones, visits and other related records.
 */
using Garratix.BusinessLogic.Cmn;
using System;
using System.Collections.Generic;

namespace Garratix.BusinessLogic.Doctors
{ 
    public class Doctor : BaseEntity
    {
        /// <summary>
        /// The constructor is empty, so every collection navigation starts null. Code must assign a
        /// collection, for example to NpDoctorSkills, before adding items.
        /// </summary>
        public Doctor()
        {
        }
    
        public int DoctorID { get; set; }
        public string FName { get; set; }
        public string LName { get; set; }
        private string _DisplayName;
        /// <summary>
        /// Each read returns ReplaceFunction's output for the stored text, not necessarily what was
        /// assigned. A null field is passed into ReplaceFunction, which decides the result.
        /// BirthDate, Nezam, Monshi, DocDesc, FaxNumber and WebSite follow the same pattern.
        /// </summary>
        public string DisplayName
        {
            get { return _DisplayName.ReplaceFunction(); }
            set { _DisplayName = value; }
        }
        /// <summary>
        /// Has three states: true, false, or null when not given.
        /// </summary>
        public Nullable<bool> Gender { get; set; }
        private string _BirthDate;
        public string BirthDate
        {
            // BirthDate is held as a string rather than a date type, so no format is enforced
            // here.
            get { return _BirthDate.ReplaceFunction(); }
            set { _BirthDate = value; }
        }
        private string _Nezam;
        public string Nezam
        {
            get { return _Nezam.ReplaceFunction(); }
            set { _Nezam = value; }
        }
        public Nullable<int> GradeID { get; set; }
        /// <summary>
        /// Raw image bytes, null when no image is set.
        /// </summary>
        public byte[] Image1 { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public Nullable<int> ActionTypeID { get; set; }
        private string _Monshi;
        public string Monshi
        {
            get { return _Monshi.ReplaceFunction(); }
            set { _Monshi = value; }
        }
        public byte[] Image2 { get; set; }
        private string _DocDesc;
        public string DocDesc
        {
            get { return _DocDesc.ReplaceFunction(); }
            set { _DocDesc = value; }
        }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        private string _FaxNumber;
        public string FaxNumber
        {
            get { return _FaxNumber.ReplaceFunction(); }
            set { _FaxNumber = value; }
        }
        private string _WebSite;
        public string WebSite
        {
            get { return _WebSite.ReplaceFunction(); }
            set { _WebSite = value; }
        }

        /// <summary>
        /// This string property shares its name with the DoctorAddress type. In the generic
        /// argument of NpDoctorAddresses, C# looks up only types, so
        /// ICollection&lt;DoctorAddress&gt; still means the entity collection.
        /// </summary>
        public string DoctorAddress { get; set; }
        public string DoctorAddressLocation { get; set; }
        public string DoctorGradeName { get; set; }
        public string ActionTypeName { get; set; }

        public string DoctorSkills { get; set; }
        public string RouteName { get; set; }
        /// <summary>
        /// Nullable, so a doctor may have no RouteID. RouteName is a separate string with no link
        /// to it enforced here.
        /// </summary>
        public Nullable<int> RouteID { get; set; }

        public virtual ICollection<DoctorAddress> NpDoctorAddresses { get; set; }
        public virtual ICollection<DoctorContactInfo> NpDoctorContactInfoes { get; set; }
        public virtual ICollection<DoctorDoctorBuilding> NpDoctorDoctorBuildings { get; set; }
        public virtual ICollection<DoctorHamayesh> NpDoctorHamayeshs { get; set; }
        public virtual ICollection<DoctorHospital> NpDoctorHospitals { get; set; }
        public virtual ICollection<DoctorProductGrade> NpDoctorProductGrades { get; set; }
        public virtual ICollection<DoctorSkill> NpDoctorSkills { get; set; }
        public virtual ICollection<DoctorTime> NpDoctorTimes { get; set; }
        public virtual ICollection<DoctorTradeZone> NpDoctorTradeZones { get; set; }
        public virtual ICollection<DoctorVisit> NpDoctorVisits { get; set; }
        public virtual Grade NpGrade { get; set; }
        public virtual ICollection<FavoriteDoctor> NpFavoriteDoctors { get; set; }
        public virtual TblActionType NpActionType { get; set; }
        public virtual ICollection<DarokhaneDoctor> NpDarokhaneDoctors { get; set; }
        public virtual ICollection<DoctorProductAdoption> NpDoctorProductAdoptions { get; set; }
        public virtual ICollection<DoctorVisitFrequencyCalc> NpDoctorVisitFrequencyCalcs { get; set; }
        public virtual ICollection<DoctorDepartmentGrade> NpDoctorDepartmentGrades { get; set; }
    }
}
