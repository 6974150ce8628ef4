/*
 * Defines data-transfer classes that carry action-plan, reference-list, configuration, doctor and
 * device records through the web API. Each class derives from BaseJsonObject and holds only
 * auto-implemented properties, with no logic or shared state. Dates and users appear as integer
 * IDs, sometimes beside a string that holds display text, and nullable types mark columns that may
 * be absent. Some properties carry XmlElement(IsNullable = true), which changes only how
 * XmlSerializer writes a null: as an element marked xsi:nil instead of an omitted element. No call
 * order is required: a caller fills the properties and hands the object to a serializer.
 */
using System;
using System.Xml.Serialization;
using Garratix.BusinessLogic.ActionPlans;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.Common;

namespace Garratix.Web.API.DTO.Doctors
{
    #region JsonActionPlanDto

    /// <summary>
    /// Flat action-plan record holding the ID columns plus the StartDateStr, ToDateStr and
    /// EntityName strings. The non-nullable members ActionPlanID, NemaiandeID, RecommendUserID,
    /// IsConfirmed and IsActive read as 0 or false when a sender leaves them out, so a missing
    /// value cannot be told from a real zero.
    /// </summary>
    public class JsonActionPlan: BaseJsonObject
    {
        public int ActionPlanID { get; set; }
        public Nullable<int> ActionPlanTypeID { get; set; }
        /// <summary>
        /// Byte-sized, so a clock-set ID is null or 0 to 255. An int ID such as 300 has to be
        /// range-checked before it is cast into this property, while JsonActionPlanPure declares
        /// the same-named ID as an int.
        /// </summary>
        public Nullable<byte> ActionPlanClockSetID { get; set; }
        public Nullable<int> CallTypeID { get; set; }
        public Nullable<int> StartDateID { get; set; }
        public Nullable<int> ToDateID { get; set; }
        /// <summary>
        /// StartTime and EndTime are plain strings here, while JsonActionPlanClockSet declares its
        /// StartTime and EndTime as TimeSpan, so copying between the two needs parsing or
        /// formatting.
        /// </summary>
        public string StartTime { get; set; }
        public string EndTime { get; set; }
        public Nullable<byte> EntityID { get; set; }
        public Nullable<int> EntityObjectID { get; set; }
        /// <summary>
        /// Pri is a nullable short: either null or a value from -32768 to 32767.
        /// </summary>
        public Nullable<short> Pri { get; set; }
        public int NemaiandeID { get; set; }
        public Nullable<int> ConfirmUserID { get; set; }
        public int RecommendUserID { get; set; }
        public bool IsConfirmed { get; set; }
        /// <summary>
        /// IsNullable = true makes XmlSerializer write a null EntityMsg as an element flagged
        /// xsi:nil="true" instead of dropping it. The attribute comes from System.Xml.Serialization
        /// and governs only that serializer's output.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string EntityMsg { get; set; }
        public bool IsActive { get; set; }
        public Nullable<int> EntityVisitID { get; set; }
        public Nullable<int> EntityVisitAddressID { get; set; }
        public Nullable<int> EntityVisitLocationID { get; set; }
        public Nullable<int> EntityVisitDateID { get; set; }
        public Nullable<int> EntityVisitTourID { get; set; }
        public Nullable<byte> EntityVisitClockSetID { get; set; }
        /// <summary>
        /// Every insert and edit stamp here is nullable, so a record may carry an insert stamp and
        /// no edit stamp, or neither.
        /// </summary>
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        [XmlElement(IsNullable = true)]
        public string Description { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        public Nullable<int> ActionPlanStatusDfnID { get; set; }
        public Nullable<int> ActionPlanDeviceTypeID { get; set; }
        /// <summary>
        /// StartDateStr and ToDateStr sit beside StartDateID and ToDateID, but nothing in the class
        /// keeps each pair in step, so whoever fills one side has to fill the other.
        /// </summary>
        public string StartDateStr { get; set; }
        public string ToDateStr { get; set; }
        public string EntityName { get; set; }
    }

    #endregion

    #region JsonTempActionPlanDto

    /// <summary>
    /// Same property list, names and types as JsonActionPlan except that ActionPlanID is int? here,
    /// so a null ID is allowed. The two classes share no base beyond BaseJsonObject, so copying
    /// between them is done property by property.
    /// </summary>
    public class JsonTempActionPlan : BaseJsonObject
    {
        public Nullable<int> ActionPlanID { get; set; }
        public Nullable<int> ActionPlanTypeID { get; set; }
        public Nullable<byte> ActionPlanClockSetID { get; set; }
        public Nullable<int> CallTypeID { get; set; }
        public Nullable<int> StartDateID { get; set; }
        public Nullable<int> ToDateID { get; set; }
        public string StartTime { get; set; }
        public string EndTime { get; set; }
        public Nullable<byte> EntityID { get; set; }
        public Nullable<int> EntityObjectID { get; set; }
        public Nullable<short> Pri { get; set; }
        public int NemaiandeID { get; set; }
        public Nullable<int> ConfirmUserID { get; set; }
        public int RecommendUserID { get; set; }
        public bool IsConfirmed { get; set; }
        [XmlElement(IsNullable = true)]
        public string EntityMsg { get; set; }
        public bool IsActive { get; set; }
        public Nullable<int> EntityVisitID { get; set; }
        public Nullable<int> EntityVisitAddressID { get; set; }
        public Nullable<int> EntityVisitLocationID { get; set; }
        public Nullable<int> EntityVisitDateID { get; set; }
        public Nullable<int> EntityVisitTourID { get; set; }
        public Nullable<byte> EntityVisitClockSetID { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        [XmlElement(IsNullable = true)]
        public string Description { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        public Nullable<int> ActionPlanStatusDfnID { get; set; }
        public Nullable<int> ActionPlanDeviceTypeID { get; set; }
        public string StartDateStr { get; set; }
        public string ToDateStr { get; set; }
        public string EntityName { get; set; }
    }

    public class JsonTempActionPlanWithEntityName: JsonTempActionPlan
    {
        public string EntityName { get; set; }
    }

    #endregion

    #region JsonActionPlanClockSetDto
    /// <summary>
    /// One time slot with a TimeSpan StartTime and EndTime and two name strings, PName and EName.
    /// Its key is a byte (0 to 255), matching the byte? type of ActionPlanClockSetID in
    /// JsonActionPlan.
    /// </summary>
    public class JsonActionPlanClockSet : BaseJsonObject
    {
        public byte ActionPlanClockSetID { get; set; }
        public TimeSpan StartTime { get; set; }
        public TimeSpan EndTime { get; set; }
        [XmlElement(IsNullable = true)]
        public string PName { get; set; }
        [XmlElement(IsNullable = true)]
        public string EName { get; set; }
        /// <summary>
        /// A single InsertEditDateID and InsertEditUserID pair covers both creation and editing,
        /// unlike the separate Insert and Edit pairs in JsonActionPlan and JsonConfig.
        /// </summary>
        public Nullable<int> InsertEditDateID { get; set; }
        public Nullable<int> InsertEditUserID { get; set; }
    }
    #endregion

    #region JsonActionPlanFavoriteDoctorDto

    /// <summary>
    /// Doctor row combining profile text, the DOWAP counters and a FrequencyResult string. DoctorID
    /// is the only non-nullable value-type member, so an absent DoctorID reads as 0 while the other
    /// numbers read as null.
    /// </summary>
    public class JsonActionPlanFavoriteDoctor : BaseJsonObject
    {
        public int DoctorID { get; set; }
        /// <summary>
        /// Each XmlElement attribute in this class applies to the property after the blank line
        /// that follows it; the blank line does not detach the attribute.
        /// </summary>
        [XmlElement(IsNullable = true)]

        public string PName { get; set; }
        [XmlElement(IsNullable = true)]

        public string BirthDate { get; set; }
        [XmlElement(IsNullable = true)]

        public string DisplayName { get; set; }
        [XmlElement(IsNullable = true)]

        public string Nezam { get; set; }
        [XmlElement(IsNullable = true)]

        public string ActionTypeName { get; set; }
        [XmlElement(IsNullable = true)]

        public string GradeName { get; set; }
        [XmlElement(IsNullable = true)]

        public string Skills { get; set; }
        [XmlElement(IsNullable = true)]

        public string Darokhanes { get; set; }
        [XmlElement(IsNullable = true)]

        public string DocDesc { get; set; }
        [XmlElement(IsNullable = true)]

        public string Address { get; set; }
        /// <summary>
        /// DOWAP11 through DOWAP72 form seven numbered groups of two, with suffix 1 and 2 for
        /// groups 1 to 7, fourteen nullable ints in all. Code that reads or fills them by name has
        /// to cover all fourteen.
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
        public string FrequencyResult { get; set; }
        /// <summary>
        /// This attribute decorates AddressCount, a nullable int, and not FrequencyResult above it.
        /// With IsNullable = true, XmlSerializer writes a null count as an xsi:nil element.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public Nullable<int> AddressCount { get; set; }

        public Nullable<int> UserID { get; set; }

        public string ContactInfo { get; set; }
    }

    #endregion



    #region JsonActionPlanPure
    /// <summary>
    /// Slim action-plan shape that pairs IDs with text such as CallType_Per, Namayande and
    /// StartDate. CallTypeID, ActionPlanClockSetID and UserID are non-nullable ints here, so absent
    /// values read as 0. ActionPlanId uses a lowercase d, unlike ActionPlanID elsewhere, which
    /// matters to any case-sensitive name mapping.
    /// </summary>
    public class JsonActionPlanPure : BaseJsonObject
    {
        public int ActionPlanId { get; set; }
        public int ActionPlanClockSetID { get; set; }
        public string ActionPlanClockSet { get; set; }
        public int CallTypeID { get; set; }
        public string CallType_Per { get; set; }
        public int UserID { get; set; }
        public string Namayande { get; set; }
        public Nullable<int> StartDateID { get; set; }
        public string StartDate { get; set; }
        public Nullable<int> ToDateID { get; set; }
        public string ToDate { get; set; }
        public string Description { get; set; }
    }

    #endregion

    #region JsonActionPlanSearch

    /// <summary>
    /// Search-result row carrying most of the JsonActionPlan ID columns plus text columns for
    /// display, a RowID, and status and user-type fields. It does not derive from JsonActionPlan,
    /// so the shared members are copied one by one.
    /// </summary>
    public class JsonActionPlanSearch : BaseJsonObject
    {
        /// <summary>
        /// RowID is a nullable long, wider than the int IDs, so it can hold values past
        /// 2,147,483,647.
        /// </summary>
        public Nullable<long> RowID { get; set; }
        public int ActionPlanID { get; set; }
        public Nullable<int> ActionPlanTypeID { get; set; }
        public Nullable<byte> ActionPlanClockSetID { get; set; }
        public Nullable<int> CallTypeID { get; set; }
        [XmlElement(IsNullable = true)]

        public string CallType_Per { get; set; }
        public Nullable<int> StartDateID { get; set; }

        public Nullable<int> ToDateID { get; set; }

        public string StartTime { get; set; }

        public string EndTime { get; set; }

        public Nullable<byte> EntityID { get; set; }

        public Nullable<int> EntityObjectID { get; set; }

        public Nullable<short> Pri { get; set; }

        public int NemaiandeID { get; set; }

        public Nullable<int> ConfirmUserID { get; set; }

        public int RecommendUserID { get; set; }

        public bool IsConfirmed { get; set; }
        [XmlElement(IsNullable = true)]

        public string EntityMsg { get; set; }

        public bool IsActive { get; set; }

        public Nullable<int> EntityVisitID { get; set; }

        public Nullable<int> EntityVisitAddressID { get; set; }

        public Nullable<int> EntityVisitLocationID { get; set; }

        public Nullable<int> EntityVisitDateID { get; set; }

        public Nullable<int> EntityVisitTourID { get; set; }

        public Nullable<byte> EntityVisitClockSetID { get; set; }
        [XmlElement(IsNullable = true)]

        public string ActionPlanType { get; set; }

        /// <summary>
        /// DateID is a separate nullable date ID; nothing in this class ties it to StartDateID or
        /// ToDateID.
        /// </summary>
        public Nullable<int> DateID { get; set; }
        [XmlElement(IsNullable = true)]

        public string StartDate { get; set; }
        [XmlElement(IsNullable = true)]

        public string ToDate { get; set; }
        [XmlElement(IsNullable = true)]

        public string EntityTitle { get; set; }
        [XmlElement(IsNullable = true)]

        public string Namayande { get; set; }
        [XmlElement(IsNullable = true)]

        public string RecommendUser { get; set; }
        [XmlElement(IsNullable = true)]

        public string ConfirmUser { get; set; }
        [XmlElement(IsNullable = true)]

        public string ActionPlanClockSet { get; set; }
        [XmlElement(IsNullable = true)]
        public string Description { get; set; }
        [XmlElement(IsNullable = true)]
        public string EntityObjectTitle { get; set; }

        [XmlElement(IsNullable = true)]
        public string EntityObjectInfo { get; set; }
        [XmlElement(IsNullable = true)]
        public string Address { get; set; }

        public Nullable<int> InsertUserID { get; set; }

        public Nullable<int> InsertDateID { get; set; }

        [XmlElement(IsNullable = true)]
        public string InsertDateP { get; set; }

        [XmlElement(IsNullable = true)]
        public string InsertUserDisplayName { get; set; }

        [XmlElement(IsNullable = true)]
        public string RegistInfo { get; set; }

        [XmlElement(IsNullable = true)]
        public string RegistVisitInfo { get; set; }

        /// <summary>
        /// IsMissedCall is bool?, so it has three states: true, false, and null when unset.
        /// </summary>
        public Nullable<bool> IsMissedCall { get; set; }

        public Nullable<int> ActionPlanStatusDfnID { get; set; }

        /// <summary>
        /// ActionplanStatusName has no XmlElement attribute, so XmlSerializer omits it when it is
        /// null, unlike the nil-marked strings above.
        /// </summary>
        public string ActionplanStatusName { get; set; }

        /// <summary>
        /// UserTypeID is a nullable byte: null or 0 to 255.
        /// </summary>
        public Nullable<byte> UserTypeID { get; set; }

    }

    #endregion

    #region JsonActionPlanTypeDto

    /// <summary>
    /// Action-plan type row with two name strings. LostOfVisit is bool?, so it may be true, false
    /// or null.
    /// </summary>
    public class JsonActionPlanType : BaseJsonObject
    {
        public int ActionPlanTypeID { get; set; }
        [XmlElement(IsNullable = true)]

        public string PName { get; set; }
        [XmlElement(IsNullable = true)]

        public string EName { get; set; }
        public Nullable<bool> LostOfVisit { get; set; }
        public Nullable<int> InsertEditDateID { get; set; }
        public Nullable<int> InsertEditUserID { get; set; }
    }

    #endregion

    #region JsonActionTypeDto

    /// <summary>
    /// ActionType is a byte (0 to 255) distinct from the int key ActionTypeID. BaseInfoType and
    /// BaseInfoTypePer carry no nil marking, so XmlSerializer omits them when they are null.
    /// </summary>
    public class JsonActionType : BaseJsonObject
    {
        public int ActionTypeID { get; set; }
        public string Name { get; set; }
        public string EnName { get; set; }
        public byte ActionType { get; set; }
        public bool IsActive { get; set; }
        public string BaseInfoType { get; set; }
        public string BaseInfoTypePer { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        public Nullable<int> BaseInfoTypeDfnID { get; set; }
        public Nullable<int> ActionTypeDfnID { get; set; }
    }

    #endregion

    #region JsonBrandDto

    /// <summary>
    /// CompanyID is a short, the same type as JsonCompany.CompanyID, so a brand's company key is
    /// limited to -32768 to 32767.
    /// </summary>
    public class JsonBrand : BaseJsonObject
    {
        public int BrandID { get; set; }
        [XmlElement(IsNullable = true)]
        public string Name { get; set; }
        public short CompanyID { get; set; }
        public bool IsActive { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        public string CompanyBrandName { get; set; }
    }

    #endregion

    #region JsonCallTypeDto

    /// <summary>
    /// Call-type row with CallType_Per and CallType_En strings. JsonActionPlanSearch and
    /// JsonActionPlanPure carry the CallType_Per text beside their CallTypeID.
    /// </summary>
    public class JsonCallType : BaseJsonObject
    {
        public int CallTypeID { get; set; }
        [XmlElement(IsNullable = true)]

        public string CallType_Per { get; set; }
        [XmlElement(IsNullable = true)]

        public string CallType_En { get; set; }
        public Nullable<int> InsertEditDateID { get; set; }
        public Nullable<int> InsertEditUserID { get; set; }
    }

    #endregion

    #region JsonCompanyDto

    /// <summary>
    /// CompanyID is a non-nullable short, so an absent key reads as 0. Logo is declared as a
    /// string, whereas JsonDoctor.Image1, JsonDoctor.Image2 and JsonConfig.ReportHeaderImage are
    /// byte arrays.
    /// </summary>
    public class JsonCompany : BaseJsonObject
    {
        public short CompanyID { get; set; }
        [XmlElement(IsNullable = true)]

        public string Name { get; set; }
        public Nullable<int> LocationID { get; set; }
        [XmlElement(IsNullable = true)]

        public string WebSite { get; set; }
        [XmlElement(IsNullable = true)]

        public string Email { get; set; }
        [XmlElement(IsNullable = true)]

        public string Telephone { get; set; }
        [XmlElement(IsNullable = true)]

        public string Address { get; set; }
        public bool IsActive { get; set; }
        public Nullable<int> InsertEditDateID { get; set; }
        public Nullable<int> InsertEditUserID { get; set; }
        public string Logo { get; set; }
    }

    #endregion

    #region JsonConfigDto

    /// <summary>
    /// Settings record keyed by ConfigID, with mostly nullable settings. The non-nullable ints
    /// VisitCustomerRange_Meter, CostUserLimit_Month, Havaleh_WithoutSubTour, GpsDistanceFilter and
    /// RFM_SalesMonth, and the bool UserNameForSync, read as 0 or false when absent rather than
    /// null.
    /// </summary>
    public class JsonConfig : BaseJsonObject
    {
        public int ConfigID { get; set; }
        [XmlElement(IsNullable = true)]

        public string MaxVisitColor { get; set; }
        [XmlElement(IsNullable = true)]

        public string MinVisitColor { get; set; }
        public Nullable<int> MaxRowCount { get; set; }
        /// <summary>
        /// Byte-typed settings such as WorkDayOfMonth, MaxCountBrndOrProInTour, ActionPlanFromNDay
        /// and ActionPlanToNDay accept only null or 0 to 255.
        /// </summary>
        public Nullable<byte> WorkDayOfMonth { get; set; }
        public Nullable<byte> MaxCountBrndOrProInTour { get; set; }
        [XmlElement(IsNullable = true)]

        public string IPAddress { get; set; }
        [XmlElement(IsNullable = true)]

        public string Port { get; set; }
        public Nullable<byte> NumNazarSanjiOnAFormQ { get; set; }
        [XmlElement(IsNullable = true)]

        public string StartSMS { get; set; }
        [XmlElement(IsNullable = true)]

        public string EndSMS { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<byte> ActionPlanFromNDay { get; set; }
        public Nullable<byte> ActionPlanToNDay { get; set; }
        public Nullable<byte> CheckDoctorNezam { get; set; }
        public Nullable<byte> InvoiceMojodi_ForceStatus { get; set; }
        public Nullable<bool> EnableAnbar { get; set; }
        public Nullable<byte> LeastCharacterForSearchOnKeyDown { get; set; }
        [XmlElement(IsNullable = true)]

        public string AccountDomain { get; set; }
        [XmlElement(IsNullable = true)]

        public string AccountPassword { get; set; }
        [XmlElement(IsNullable = true)]

        public string AccountUsername { get; set; }
        public Nullable<int> MaxSMSRecipient { get; set; }
        public Nullable<bool> DoLog { get; set; }
        public Nullable<byte> LastTradeZoneLevel { get; set; }
        public string RemoteUrl { get; set; }
        public Nullable<bool> CheckEconomicCodeEn { get; set; }
        [XmlElement(IsNullable = true)]

        public byte[] ReportHeaderImage { get; set; }
        [XmlElement(IsNullable = true)]

        public string AutoSync { get; set; }
        public Nullable<bool> SendSMSLoginToSupervisor { get; set; }
        public Nullable<bool> SendSMSLogOutToSupervisor { get; set; }
        public Nullable<int> LocationID_Tehran { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        public int VisitCustomerRange_Meter { get; set; }
        public Nullable<int> DoctorDepartmentGrade { get; set; }
        public Nullable<int> DarokhaneDepartmentGrade { get; set; }
        public Nullable<bool> DoctorProductGrade { get; set; }
        public Nullable<bool> DarokhaneProductAdoption { get; set; }
        public Nullable<bool> DoctorProductAdoption { get; set; }
        public int CostUserLimit_Month { get; set; }
        public int Havaleh_WithoutSubTour { get; set; }
        public Nullable<int> DarokhaneRouteAssignCount { get; set; }
        public Nullable<int> PointDisplayOnMapCount { get; set; }
        public int GpsDistanceFilter { get; set; }
        public string AutoSyncDec { get; set; }
        public bool UserNameForSync { get; set; }
        public string companyLOGO { get; set; }
        public int RFM_SalesMonth { get; set; }
    }

    /// <summary>
    /// Link row joining one DarokhaneID to one DoctorID under its own DarokhaneDoctorID key. All
    /// three are non-nullable ints that read as 0 when absent. Its placement inside the config
    /// region has no effect on the compiled type.
    /// </summary>
    public class JsonDarokhaneDoctor : BaseJsonObject
    {
        public int DarokhaneDoctorID { get; set; }
        public int DarokhaneID { get; set; }
        public int DoctorID { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
    }
    #endregion

    #region JsonDepartmentDto

    /// <summary>
    /// ParentDepartmentID is a nullable short, the same type as DepartmentID, so a department can
    /// point at another department's key, or at none when it is null.
    /// </summary>
    public class JsonDepartment : BaseJsonObject
    {
        public short DepartmentID { get; set; }
        [XmlElement(IsNullable = true)]

        public string MainCode { get; set; }
        [XmlElement(IsNullable = true)]

        public string Name { get; set; }
        [XmlElement(IsNullable = true)]

        public string ChartCode { get; set; }
        public Nullable<short> ParentDepartmentID { get; set; }
        public Nullable<int> PakhshID { get; set; }
        public Nullable<int> PakhshMarkazID { get; set; }
        public bool IsActive { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        public string DepartmentFullText { get; set; }
    }

    #endregion

    #region JsonDeviceDto

    /// <summary>
    /// IsActive is an int here rather than the bool used by most classes in this file. UserID,
    /// UserIsActive and CheckStatus are strings, so values read from this class need converting
    /// before they are compared with int or bool fields elsewhere.
    /// </summary>
    public class JsonDevice : BaseJsonObject
    {
        public int DeviceID { get; set; }
        [XmlElement(IsNullable = true)]

        public string Name { get; set; }
        [XmlElement(IsNullable = true)]

        public string PhoneNumber { get; set; }
        [XmlElement(IsNullable = true)]

        public string SerialNumber { get; set; }
        public int IsActive { get; set; }
        [XmlElement(IsNullable = true)]

        public string Description { get; set; }
        public Nullable<int> InsertEditDateID { get; set; }
        public Nullable<int> InsertEditUserID { get; set; }
        public string UserID { get; set; }
        public string UserIsActive { get; set; }
        public string CheckStatus { get; set; }
        public string FireBaseTockenNotification { get; set; }
    }

    #endregion

    #region JsonDeviceUserDto

    /// <summary>
    /// Ties one DeviceID to one UserID. FromDateID is a required int that reads as 0 when absent,
    /// while ToDateID may be null.
    /// </summary>
    public class JsonDeviceUser : BaseJsonObject
    {
        public int DeviceUserID { get; set; }
        public int DeviceID { get; set; }
        public int UserID { get; set; }
        public int FromDateID { get; set; }
        public Nullable<int> ToDateID { get; set; }
        public Nullable<int> InsertEditDateID { get; set; }
        public Nullable<int> InsertEditUserID { get; set; }
    }

    #endregion

    #region JsonDoctorDto

    /// <summary>
    /// Doctor profile with FName, LName and a separate DisplayName that nothing in the class
    /// derives from the other two. Image1 and Image2 are byte arrays without XmlElement attributes,
    /// so XmlSerializer writes them as base64 and omits them when null.
    /// </summary>
    public class JsonDoctor : BaseJsonObject
    {
        public int DoctorID { get; set; }
        [XmlElement(IsNullable = true)]

        public string FName { get; set; }
        [XmlElement(IsNullable = true)]

        public string LName { get; set; }
        [XmlElement(IsNullable = true)]

        public string DisplayName { get; set; }
        /// <summary>
        /// Gender is bool?, so it has three states: true, false, or null when unset.
        /// </summary>
        public Nullable<bool> Gender { get; set; }
        [XmlElement(IsNullable = true)]

        public string BirthDate { get; set; }
        [XmlElement(IsNullable = true)]

        public string Nezam { get; set; }
        public Nullable<int> GradeID { get; set; }
        public byte[] Image1 { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public Nullable<int> ActionTypeID { get; set; }
        [XmlElement(IsNullable = true)]

        public string Monshi { get; set; }
        public byte[] Image2 { get; set; }
        [XmlElement(IsNullable = true)]

        public string DocDesc { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        [XmlElement(IsNullable = true)]

        public string FaxNumber { get; set; }
        [XmlElement(IsNullable = true)]

        public string WebSite { get; set; }
        [XmlElement(IsNullable = true)]

        public string DoctorAddress { get; set; }

        public string DoctorAddressLocation { get; set; }

        public string DoctorGradeName { get; set; }

        public string ActionTypeName { get; set; }

        public string DoctorSkills { get; set; }

        public string RouteName { get; set; }

        public Nullable<int> RouteID { get; set; }

        /// <summary>
        /// The lowercase doctor* strings carry XmlElement(IsNullable = true), whereas
        /// HospitalLocation and DoctorBuildingLocation below do not, so only the former appear as
        /// nil elements when null.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string doctorBuilding { get; set; }

        [XmlElement(IsNullable = true)]
        public string doctorHospital { get; set; }

        [XmlElement(IsNullable = true)]
        public string doctorAddressBuilding { get; set; }

        [XmlElement(IsNullable = true)]
        public string doctorAddressHospital { get; set; }

        [XmlElement(IsNullable = true)]
        public string doctorAddressMatab { get; set; }

        [XmlElement(IsNullable = true)]
        public string doctorAddressRouteMatab { get; set; }

        [XmlElement(IsNullable = true)]
        public string doctorAddressRouteBuilding { get; set; }

        [XmlElement(IsNullable = true)]
        public string doctorAddressRouteHospital { get; set; }

        public string HospitalLocation { get; set; }

        public string DoctorBuildingLocation { get; set; }

        /// <summary>
        /// DoctorAddressID, DoctorBuildingID and HospitalAddressID are non-nullable ints, so an
        /// absent ID reads as 0, not null.
        /// </summary>
        public int DoctorAddressID { get; set; }

        public int DoctorBuildingID { get; set; }

        public int HospitalAddressID { get; set; }
    }

    #endregion

    #region JsonDoctorAddressDto

    /// <summary>
    /// One address row for one DoctorID, keyed by DoctorAddressID. LAT and LANG are separate
    /// nullable doubles, so a point is complete only when both are non-null.
    /// </summary>
    public class JsonDoctorAddress : BaseJsonObject
    {
        public int DoctorAddressID { get; set; }
        public int DoctorID { get; set; }
        public Nullable<int> LocationID { get; set; }
        [XmlElement(IsNullable = true)]

        public string Address { get; set; }
        [XmlElement(IsNullable = true)]

        public string PostCode { get; set; }
        [XmlElement(IsNullable = true)]

        public string Telephone { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        public Nullable<double> LAT { get; set; }
        public Nullable<double> LANG { get; set; }
        public Nullable<int> RouteID { get; set; }

        /// <summary>
        /// LocationText and RouteName sit beside LocationID and RouteID, but the class does nothing
        /// to keep the text and the IDs in step.
        /// </summary>
        public string LocationText { get; set; }

        public string RouteName { get; set; }
    }

    #endregion
}
