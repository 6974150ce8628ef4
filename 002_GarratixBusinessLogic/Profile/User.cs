/*
 * Models a user profile for the business layer. Scalar columns come first. Most text values are
 * kept raw in an underscore-prefixed member and passed through ReplaceFunction on every read. Two
 * computed properties reach outside the entity on each access: one goes to CheckLogin and the
 * other to the IUserService that IoC resolves. They are followed by virtual navigation references
 * and collections that link the user to visits, favorites, tours, permissions and other related
 * records. UserObjectTrustee joins a user to an ACLObject through UserID and ObjectID.
 */
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Infrastructure;
using System.Collections.Generic;

namespace Garratix.BusinessLogic.Profile
{
    public class User : BaseEntity
    {
        public int UserID { get; set; }
        /// <summary>
        /// The raw value is a public property, so code that reads or writes _FName skips the
        /// ReplaceFunction step applied by FName. The same split holds for _LName, _DisplayName,
        /// _PersonelCode and _UserName.
        /// </summary>
        public string _FName { get; set; }
        /// <summary>
        /// Only the getter transforms the value. The setter stores the input unchanged, so reading
        /// back after a write can return a different string.
        /// </summary>
        public string FName { get => _FName.ReplaceFunction(); set => _FName = value; }
        public string _LName { get; set; }
        public string LName { get => _LName.ReplaceFunction(); set => _LName = value; }
        public string _DisplayName { get; set; }
        public string DisplayName { get => _DisplayName.ReplaceFunction(); set => _DisplayName = value; }
        public bool? Gender { get; set; }
        public string _PersonelCode { get; set; }
        public string PersonelCode { get => _PersonelCode.ReplaceFunction(); set => _PersonelCode = value; }
        public string _UserName { get; set; }
        public string UserName { get => _UserName.ReplaceFunction(); set => _UserName = value; }
        /// <summary>
        /// Pass is returned exactly as stored, with no ReplaceFunction call.
        /// </summary>
        public string Pass { get; set; }
        /// <summary>
        /// From here on the raw values are private fields, so BirthDateP, Email, Telephone, Address
        /// and ChartCode can only be reached through their transforming getters.
        /// </summary>
        private string _BirthDateP;
        public string BirthDateP { get => _BirthDateP.ReplaceFunction(); set => _BirthDateP = value; }
        /// <summary>
        /// UserTypeID is a byte, limited to 0–255. It pairs with the NpUserType navigation.
        /// </summary>
        public byte UserTypeID { get; set; }
        private string _Email;
        public string Email { get => _Email.ReplaceFunction(); set => _Email = value; }
        private string _Telephone;
        public string Telephone { get => _Telephone.ReplaceFunction(); set => _Telephone = value; }
        private string _Address;
        public string Address { get => _Address.ReplaceFunction(); set => _Address = value; }
        /// <summary>
        /// DepartmentID is a short, limited to 32767. It pairs with NpDepartment.
        /// </summary>
        public short DepartmentID { get; set; }
        private string _ChartCode;
        public string ChartCode { get => _ChartCode.ReplaceFunction(); set => _ChartCode = value; }
        public bool IsActive { get; set; }
        /// <summary>
        /// These flags are nullable, so each has three states. Callers must treat null apart from
        /// false, while IsActive is always true or false.
        /// </summary>
        public bool? IsAppUser { get; set; }
        /// <summary>
        /// Audit dates and user ids are nullable integers and may be absent on records that were
        /// never edited.
        /// </summary>
        public int? InsertDateID { get; set; }
        public int? InsertUserID { get; set; }
        public int? EditDateID { get; set; }
        public int? EditUserID { get; set; }
        public bool? IsActionPlan { get; set; }
        public bool? MustChangePass { get; set; }
        public int? EmploymentEndDate { get; set; }
        /// <summary>
        /// A new CheckLogin is created on each read. Its input is the transformed UserName, not the
        /// raw _UserName.
        /// </summary>
        public string ClearUserName
        {
            get
            {
                CheckLogin cl = new CheckLogin();
                return cl.ProductChangeInfo(UserName);
            }
        }

        /// <summary>
        /// Nothing is cached. Every read resolves IUserService from the container and runs a fresh
        /// lookup by UserID, so UserID must be set before this property is read.
        /// </summary>
        public List<ACLObject> ACLRights
        {
            get
            {
                var acl = IoC.Resolve<IUserService>().GetAllACLObjectsByUserId(UserID);
                return acl;
            }
        }

        #region one To many virtual collection
        /// <summary>
        /// The navigations are virtual, so a derived type can override them to supply the related
        /// rows.
        /// </summary>
        public virtual ICollection<Doctors.DoctorVisit> NpDoctorVisits { get; set; }
        public virtual ICollection<Doctors.FavoriteDoctor> NpFavoriteDoctors { get; set; }
        public virtual ICollection<Doctors.ActionPlan> NpActionPlans { get; set; }
        public virtual ICollection<UserPermission> NpUserPermissions { get; set; }
        /// <summary>
        /// NpActionPlans, NpActionPlans1 and NpActionPlans2 are separate relationships to the same
        /// type and are not interchangeable.
        /// </summary>
        public virtual ICollection<Doctors.ActionPlan> NpActionPlans1 { get; set; }
        public virtual ICollection<Doctors.ActionPlan> NpActionPlans2 { get; set; }
        public virtual ICollection<Darokhanes.FavoriteDarokhane> NpFavoriteDarokhanes { get; set; }
        public virtual ICollection<UserObjectTrustee> NpUserObjectTrustees { get; set; }
        public virtual ICollection<UserReportTrustee> NpUserReportTrustee { get; set; }
        public virtual ICollection<UserObjectTrustee> NpUserObjectTrustees1 { get; set; }
        public virtual ICollection<NemaiandeVisitFee> NpNemaiandeVisitFees { get; set; }
        public virtual ICollection<Tours.TourPackUser> NpTourPackUsers { get; set; }
        public virtual ICollection<Tours.TourTradeZone> NpTourTradeZones { get; set; }
        public virtual ICollection<Tours.TourUserPubProduct> NpTourUserPubProducts { get; set; }
        public virtual ICollection<DoctorProductAdoption> NpDoctorProductAdoptions { get; set; }
        public virtual ICollection<Darokhanes.DarokhaneVisit> NpDarokhaneVisits { get; set; }
        public virtual ICollection<Cmn.CostUser> NpCostUsers { get; set; }
        #endregion

        #region many To one virtual property        
        /// <summary>
        /// NpDepartment is the object form of DepartmentID. The two should name the same
        /// department.
        /// </summary>
        public virtual Department NpDepartment { get; set; }
        #endregion

        #region one To one propertys
        /// <summary>
        /// Apart from NpUserType, every member in this region is a collection.
        /// </summary>
        public virtual ICollection<Hospitals.FavoriteHospital> NpFavoriteHospitals { get; set; }
        public virtual ICollection<Messages.Feedback> NpFeedbacks { get; set; }
        public virtual ICollection<DeviceUser> NpDeviceUser { get; set; }
        public virtual ICollection<UserWorkDay> NpUserWorkDays { get; set; }
        public virtual UserType NpUserType { get; set; }
        public virtual ICollection<UserResPakhsh> NpUserResPakhshs { get; set; }
        public virtual ICollection<UserResProductGroup> NpUserResProductGroups { get; set; }
        public virtual ICollection<UserResLocation> NpUserResLocations { get; set; }
        public virtual ICollection<UserResSkill> NpUserResSkills { get; set; }
        public virtual ICollection<UserResUser> NpUserResUsers { get; set; }
        public virtual ICollection<UserResUser> NpUserResUsers1 { get; set; }
        public virtual ICollection<UserResAnbar> NpUserResAnbars { get; set; }
        public virtual ICollection<UserDoubleVisit> NpUserDoubleVisits { get; set; }
        public virtual ICollection<UserDoubleVisit> NpUserDoubleVisits1 { get; set; }
        public virtual ICollection<UserResPubProduct> NpUserResPubProducts { get; set; }
        public virtual ICollection<Darokhanes.DarokhaneVisit> NpDarokhaneVisitNemaindeDoubles { get; set; }
        /// <summary>
        /// These two collections point back at User. The numbered and unnumbered forms are distinct
        /// relationships.
        /// </summary>
        public virtual ICollection<User> NpUsersSMSSendHistory1 { get; set; }
        public virtual ICollection<User> NpUsersSMSSendHistory { get; set; }
        public virtual ICollection<Doctors.DoctorVisit> NpDoctorVisitNemaindeDoubles { get; set; }
        public virtual ICollection<UserSMS> NpUserSMS1 { get; set; }
        public virtual ICollection<UserSMS> NpUserSMS { get; set; }
        public virtual ICollection<DeviceUserGetInfoHistory> NpDeviceUsersGetInfoHistory { get; set; }
        public virtual ICollection<Darokhanes.DarokhaneDepartmentGrade> NpDarokhaneDepartmentGrades { get; set; }
        public virtual ICollection<Doctors.DoctorDepartmentGrade> NpDoctorDepartmentGrades { get; set; }
        public virtual ICollection<UserRoute> NpUserRoute { get; set; }
        public virtual ICollection<Cmn.ExternalSalesChannelSendStatus> NpExternalSalesChannelSendStatus { get; set; }
        public virtual ICollection<Cmn.Kardex> NpKardexes { get; set; }
        public virtual ICollection<Cmn.Kardex_Hamkaran> NpKardex_Hamkarans { get; set; }
        #endregion
    }

    /// <summary>
    /// Records that user UserID has a trustee entry for ACL object ObjectID.
    /// </summary>
    public class UserObjectTrustee
    {
        public int UserObjectTrusteeID { get; set; }
        public int UserID { get; set; }
        public int ObjectID { get; set; }
        public int? InsertDateID { get; set; }
        /// <summary>
        /// Holds the inserting user's id. The name is used as it stands.
        /// </summary>
        public int? InserUserID { get; set; }
        public int? EditDateID { get; set; }
        public int? EditUserID { get; set; }

        #region virtual property one to many
        public virtual User NpUser { get; set; }
        /// <summary>
        /// NpUser1 is a second User reference, separate from NpUser. It matches the two trustee
        /// collections on User.
        /// </summary>
        public virtual User NpUser1 { get; set; }
        public virtual ACLObject NpACLObject { get; set; }
        #endregion
    }
}
