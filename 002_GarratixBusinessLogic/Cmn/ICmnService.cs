/*
 * Declares the contract for a broad shared service: tree and combo-tree lookups,
 * create/update/delete and paged search for many reference entities, date and calendar conversion,
 * GPS and visit-point queries, stock-form operations, spreadsheet import, roles, costs and
 * invoices. It holds no state and runs no logic of its own, so every behaviour comes from the
 * class that implements it. Some patterns repeat across its regions. Create methods return a
 * number (int, or long in the rival and bonus regions), Update and Delete mostly return nothing,
 * and Search methods are paged by StartIndex and RecordNum. Many filters take several IDs packed
 * into one string instead of a list.
 */
using System;
using System.Collections.Generic;
using System.Web;
using Garratix.Common;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Profile;
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Foroshes;
using Garratix.BusinessLogic.Tours;
using System.Data;
using Garratix.BusinessLogic.Hospitals;

namespace Garratix.BusinessLogic.Cmn
{
    /// <summary>
    /// Every member is implicitly public and abstract. Adding, removing or re-typing a member here
    /// breaks every implementing class and every test double until they are changed to match.
    /// </summary>
    public interface ICmnService
    {
        /// <summary>
        /// Takes no filter. GetLocationTree_Resource returns the same element type but narrows by a
        /// name, so a caller that wants everything uses this overload-free form.
        /// </summary>
        List<LocationTree_Resource> GetLocationTree();
        /// <summary>
        /// isDepartmentActive is an int rather than a bool, so it can carry more than two states;
        /// what each value selects is decided by the implementation.
        /// </summary>
        List<OrganizationTreeNode> GetOrganizationTree(string departmentName, string userName, int isDepartmentActive);
        List<ProductPriceType> GetProductPriceType();
        /// <summary>
        /// Returns int?, so a caller must handle null before using the value as an ID.
        /// </summary>
        int? GetTehranID();
        List<SkillTreeNode> GetSkillTree();
        List<SkillTreeNode> GetSkillTree_Resource(string skillName);
        List<LocationTree_Resource> GetLocationTree_Resource(string LocationName);
        List<DepartmentUserTreeNode> GetDepartmentUserTree();
        List<ProductTreeNode> GetProductTree();
        /// <summary>
        /// PakhshID, BrandID and CompanyID are plain ints, so a caller cannot pass null to mean "no
        /// filter". Any sentinel for that is set by the implementation. GetRivalProduct_Resource
        /// uses int? for the same kind of filter.
        /// </summary>
        List<ProductTreeNode> GetProductTreeResource(string ProductName, string productCode, int PakhshID , int BrandID, int CompanyID);
        List<ProductTreeNode> GetRivalProductTreeResource(string Name, int RivalBrandID, int RivalCompanyID);
        /// <summary>
        /// SampleType is nullable while both text filters are strings, which a caller may leave
        /// null or empty.
        /// </summary>
        List<PubProductTreeNode> GetPubProductTreeResource(string PubProductName, string PubProductCode, int? SampleType);
        List<PubProductTreeNode> GetPubProductTree();
        List<PubProductTreeNode> GetPubProductTreeAnbarBase(int anbarID);
        List<PubProductTreeNode> GetPubProductTypeByAnbarGhesmatID(int AnbarGhesmatID);
        /// <summary>
        /// AnbarGhesmatID and TourUserID are required, while TourID and TourTypeID are int? and may
        /// be omitted by passing null.
        /// </summary>
        List<PubProductTreeNode> GetPubProductTypeByAnbarGhesmatIDForTour(int AnbarGhesmatID,int TourUserID,int? TourID ,int? TourTypeID);
        List<AnbarGhesmat> GetAnbarGhesmatByAnbarID(int AnbarID);
        List<Anbar> GetAnbarByAnbarTypeID(int AnbarTypeID);
        List<TourTreeNode> GetTourTree();
        List<TourUserPubProduct> GetTourByUserID(int UserID);
        List<PakhshTreeNode> GetPakhshTree();
        List<CompanyBrandTreeNode> GetCompanyBrandTree(string companyName, string brandName, int isActive);
        List<AnbarTreeNode> GetAnbarTree();
        /// <summary>
        /// All three IDs are non-nullable ints, so each filter must be given a value even when the
        /// caller wants only one level.
        /// </summary>
        List<VAnbarPubProduct> GetAnbarPubProduct(int AnbarTypeID, int AnbarID, int AnbarGhesmatID);
        List<VAnbarGhesmatPupProduct> GetAllAnbarPubProduct();
        /// <summary>
        /// Both ID sets travel as single strings. The caller must serialize the IDs in the form the
        /// implementation parses, since the signature does not fix a separator.
        /// </summary>
        List<Get_AnbarPubProduct> GetAnbarPubProductByAnbarAnbarGhesmatID(string AnbarIDs, string PubProductIDs);
        /// <summary>
        /// Deletion is keyed by the pair of IDs, not by a row ID. Both must match the link to be
        /// removed.
        /// </summary>
        void DeleteAnbarPubProduct(int AnbarGhesmatID, int PubProductID);
        /// <summary>
        /// Paged: StartIndex gives the first record and RecordNum the page size. Both filters are
        /// ID strings packed like those of CreateAnbarPubProduct below.
        /// </summary>
        PagedList<AnbarGhesmatPubProduct_Search> GetAnbarPubProductById(string AnbarEntiryIDs, string PubProductTypeIDs, int StartIndex, int RecordNum);
        /// <summary>
        /// Takes the same two ID strings as the search above and returns nothing, so the caller
        /// gets no count or IDs of created links back.
        /// </summary>
        void CreateAnbarPubProduct(string AnbarEntiryIDs, string PubProductTypeIDs);
        /// <summary>
        /// Four filters: three ints and a name string. None is nullable, so "no filter" must be
        /// expressed by a value the implementation treats that way.
        /// </summary>
        List<AnbarTreeNode> GetAnbarTree_Resource(int SazmanID, int SazmanMarkazID, int AnbarTypeID, string AnbarName);
        List<AnbarTreeNode> GetAnbarTreeWithChild();
        List<PubProductTreeNode> GetPubProductTreeWithChild();
        List<RouteTreeNode> GetRouteTree();
        List<FormTreeNode> GetFormTree();
        List<HamayeshTreeNode> GetHamayeshTree();
        List<WorkDayTreeNode> GetWorkDayTree();
        List<DepartmentUserDeviceTreeNode> GetDepartmentUserDeviceTree();
        /// <summary>
        /// These four methods return plain strings rather than entity objects, so a caller gets no
        /// IDs with them.
        /// </summary>
        List<string> GetActiveProducts();
        List<string> GetActivePubProducts();
        List<string> GetActiveSkills();
        List<string> GetActiveLocations();
        /// <summary>
        /// Most combo-tree methods return ComboTreeGenericNode, but GetDepartmentUserComboTreeData
        /// and GetLocationComboTreeData return their own node types. Code that handles all of them
        /// generically must treat those two apart.
        /// </summary>
        List<ComboTreeGenericNode> GetAnbarComboTreeData();
        List<ComboTreeGenericNode> GetCompanyBrandComboTreeData();
        List<ComboTreeDepartmentUserNode> GetDepartmentUserComboTreeData();
        List<ComboTreeGenericNode> GetFormComboTreeData();
        List<ComboTreeGenericNode> GetHamayeshComboTreeData();
        List<ComboTreeLocationNode> GetLocationComboTreeData();
        List<ComboTreeGenericNode> GetPakhshComboTreeData();
        List<ComboTreeGenericNode> GetProductComboTreeData();
        List<ComboTreeGenericNode> GetRivalProductComboTreeData();
        List<ComboTreeGenericNode> GetRivalCompanyBrandComboTreeData();
        List<ComboTreeGenericNode> GetPubProductComboTreeData();
        List<ComboTreeGenericNode> GetRouteComboTreeData();
        List<ComboTreeGenericNode> GetSkillComboTreeData();
        List<ComboTreeGenericNode> GetTourComboTreeData();
        List<ComboTreeGenericNode> GetWorkDayComboTreeData();
        /// <summary>
        /// EntityID is one int, while EntityObjectIDs packs many object IDs into one string for a
        /// single call.
        /// </summary>
        List<EntityPoints> GetAllEntityPointsByIDs(int EntityID, string EntityObjectIDs);
        /// <summary>
        /// All three IDs are int?, so any mix of them may be supplied; which combinations are valid
        /// is left to the implementation.
        /// </summary>
        List<EntityPoint> GetEntityAddressPoints(int? EntityID, int? EntityObjectID, int? EntityAddressID);
        DarokhaneAddress GetDarokhaneAddressById(int darokhaneId);
        /// <summary>
        /// Takes the whole DarokhaneAddress object, the same type GetDarokhaneAddressById returns.
        /// A caller can therefore load it, change the point and pass it back.
        /// </summary>
        void UpdateDarokhaneAddressPoint(DarokhaneAddress darokhaneAddress);
        /// <summary>
        /// Takes a batch of points as an array, with the server-side date ID and time string passed
        /// separately from the points themselves. Dates are ints here and times are strings, as in
        /// the calendar methods.
        /// </summary>
        void CreateGpsData(GpsData[] gpsData, int ServerDateID, string ServerTime);
        /// <summary>
        /// deviceId, dateId, clocksetId and pointTypeId are all required ints, so the query always
        /// names one device and one date.
        /// </summary>
        List<GpsData> GetAllGpsDataBySerialAndDate(int  deviceId, int dateId, int clocksetId, int pointTypeId);
        List<VisitPathInfo> GetAllVisitByDeviceAndDate(int deviceId, int dateId);
        List<VisitPathInfo> LoadGpsPointTodayPlans(int deviceId, int dateId);
        List<Cmn.PointDoctor> GetPointsDoctorByDoctorId(int doctorId);
        List<Cmn.PointDarokhane> GetPointsDarokhaneByDarokhaneId(int darokhaneId);
        List<Cmn.PointHospital> GetPointsHospitalByhospitalId(int hospitalId);
        /// <summary>
        /// Differs from the next method's name by a single letter. This one takes only device and
        /// date and returns VisitPathInfo, while the next also needs routeIds, routeStatus and
        /// clocksetId and returns a different type.
        /// </summary>
        List<VisitPathInfo> GetAllDoctorDarokhanePointsByDeviceAndDates(int deviceId, int dateId);
        List<GetAllDoctorDarokhanePoints> GetAllDoctorDarokhanePointsByDeviceAndDate(int deviceId, int dateId, string routeIds, int routeStatus, int clocksetId);
        /// <summary>
        /// Keyed by userId where the neighbouring point queries use deviceId, so a caller must
        /// resolve the right one of the two.
        /// </summary>
        List<GetAllDoctorDarokhaneVisitPoints> GetAllDoctorDarokhaneVisitPoints(int userId, int dateId, string routeIds, int routeStatus, int clocksetId);
        List<GetAllDoctorDarokhaneMapShowHelp> GetAllDoctorDarokhaneMapShowHelp(int deviceId, int dateId, string routeIds, int routeStatus, int clocksetId);
        /// <summary>
        /// Takes a single visit and an EntityID but returns a list, so one visit can yield several
        /// items.
        /// </summary>
        List<GetAllDoctorDarokhaneVisitItem> GetDoctorDarokhaneVisitInfo(int VisitID, int EntityID);
        DoctorAddressPoint showAllDoctorAddressTypePoin(int addressTypeId, int entityAddressID);

        #region Definition
        /// <summary>
        /// This region name appears twice in the interface. Regions only group lines in the editor
        /// and have no effect on compilation or on the contract.
        /// </summary>
        List<Definition> GetAllProductStatusInfoDoctor();
        /// <summary>
        /// StatusTypeDfnID is a byte, so a caller holding an int must narrow it to 0–255 before
        /// calling.
        /// </summary>
        int GetTourStatusTypeByValNum(byte StatusTypeDfnID, int parentID);
        #endregion

        #region Calender
        /// <summary>
        /// Compares two int date IDs and returns only a yes/no answer, with no detail on which rule
        /// failed.
        /// </summary>
        bool CheckDoreMaly(int ResidDateID, int Today);
        List<DorehMaly> GetAllDoreMaly();
        DorehMaly GetDoreMalyByID(int DoreMalyID);
        List<DorehMalyTreeNode> GetDoremalyTree_Resource();
        /// <summary>
        /// Both range bounds are ints, the same form this interface uses for date IDs elsewhere.
        /// The int result is returned to the caller while UpdateDoreMaly and DeleteDoreMaly return
        /// nothing.
        /// </summary>
        int CreateDoreMaly(string DoreMalyName, int AzTarikh, int TaTarikh);
        void DeleteDoreMaly(int DoreMalyID);
        void UpdateDoreMaly(int DoreMalyID, string DoreMalyName, int AzTarikh, int TaTarikh);
        /// <summary>
        /// Times come back as strings, and dates move as int IDs. GetShamsiDateIDFromDateTime and
        /// GetDateStrFromDateID convert between a DateTime, an int ID and a display string.
        /// </summary>
        string GetCurrentTime();
        string GetDateStrFromDateID(int dateId);
        int GetShamsiDateIDFromDateTime(DateTime dateTime);
        string GetTimeFromDateTime(DateTime dateTime);
        List<CmnList> GetAllYear();
        List<CmnList> GetAllPMonth();
        /// <summary>
        /// Works on two int date IDs and returns an int, so callers never do date arithmetic on the
        /// raw IDs themselves.
        /// </summary>
        int GetDiffBetween2Dates(int date1, int date2);
        /// <summary>
        /// Queried by separate Year and Month ints rather than a date ID.
        /// </summary>
        List<HolidaysMonth> GetMonthHolidays(int Year, int Month);
        /// <summary>
        /// LocationIDs packs the locations a holiday applies to into one string, and HolidayType is
        /// an int code.
        /// </summary>
        void CreateHoliday(int DateID, string Title, int HolidayType, string LocationIDs);
        /// <summary>
        /// Keyed by DateID alone, with no holiday ID, so a caller identifies what to remove only by
        /// its date.
        /// </summary>
        void DeleteHoliday(int DateID);
        #endregion

        #region Location
        /// <summary>
        /// Codes is one string of several codes, and the result pairs each with a LocationCode
        /// entry.
        /// </summary>
        List<LocationCode> GetLocationByCode(string Codes);
        List<Location> GetAllCities();
        /// <summary>
        /// ParentCode is an int here but a byte? in UpdateLocation. A caller moving the value from
        /// create to update must keep it within 0–255 and decide how to express its absence as
        /// null.
        /// </summary>
        int CreateLocation(string Name, int? ParentID, bool IsActive, bool IsCapital, int ParentCode);
        /// <summary>
        /// Unlike most update methods in this interface it returns an int, which a caller can read
        /// after the update.
        /// </summary>
        int UpdateLocation(int LocationID, string Name, int? ParentID, bool IsActive, bool IsCapital, byte? ParentCode);
        void DeleteLocation(int LocationID);
        #endregion

        #region Department
        Department GetDepartmentByID(int DepartmentID);
        /// <summary>
        /// Sazman and SazmanMarkaz are required ints, while ParentDepartmentID is int? so a
        /// department may be created with no parent.
        /// </summary>
        int CreateDepartment(string Name, int Sazman, int SazmanMarkaz, int? ParentDepartmentID, bool IsActive);
        void UpdateDepartment(int DepartmentID, string Name, int Sazman, int SazmanMarkaz, int? ParentDepartmentID, bool IsActive);
        void DeleteDepartment(int DepartmentID);
        /// <summary>
        /// IsActive is int? here, so null can be passed alongside the three packed ID strings. The
        /// result is paged by StartIndex and RecordNum.
        /// </summary>
        PagedList<Department_Search> SearchDepartments(string Name, string SazmanIDs, string SazmanMarkazIDs, string ParentDepartmentIDs, int? IsActive, int StartIndex, int RecordNum);
        #endregion

        #region Pakhsh
        Pakhsh GetPakhshByID(int PakhshID);
        PakhshMarkaz GetPakhshMarkazByID(int PakhshMarkazID);
        PakhshMarkaz GetPakhshMarkazByPakhshID(int pakhshID);
        List<PakhshMarkaz> GetAllPakhshMarkazForPakhsh(int PakhshID);
        /// <summary>
        /// IsCodeUnique is supplied by the caller on both create and update rather than derived, so
        /// each call decides it afresh.
        /// </summary>
        int CreatePakhsh(string Name, string Code, string Address, string Tel, string Website, string Email, bool IsActive, bool IsCodeUnique);
        void UpdatePakhsh(int PakhshID, string Name, string Code, string Address, string Tel, string Website, string Email, bool IsActive, bool IsCodeUnique);
        void DeletePakhsh(int PakhshID);
        /// <summary>
        /// Eleven parameters in a fixed order, with IsActive and IsCodeUnique as int?. Positional
        /// callers must keep the strings and ints in this exact order.
        /// </summary>
        PagedList<PakhshSearch> SearchPakhsh(string Name, string Code, string Address, string Tel, int? IsActive, string Website, string Email, int? IsCodeUnique, string PakhshMarkazIDs, int StartIndex, int RecordNum);
        int CreatePakhshMarkaz(int PakhshID, string MarkazName, string Code, string Tel, string Fax, string Address, string Website, string Email, bool IsActive, bool IsCentralStock);
        void UpdatePakhshMarkaz(int PakhshMarkazID, int PakhshID, string MarkazName, string Code, string Tel, string Fax, string Address, string Website, string Email, bool IsActive, bool IsCentralStock);
        void DeletePakhshMarkaz(int PakhshMarkazID);
        PagedList<PakhshMarkazSearch> SearchPakhshMarkaz(string Name, string PakhshIDs, string PakhshMarkazCode, int? IsActive, int? IsCentralStock, string Tel, string Fax, string WebSite, string Email, string Address, int StartIndex, int RecordNum);
        #endregion

        #region Product
        /// <summary>
        /// GetProductForEdit, GetProductByID and GetAllProductByID all take a ProductID and return
        /// a Product. The signatures do not say how their results differ, so callers should not
        /// treat them as interchangeable.
        /// </summary>
        Product GetProductForEdit(int ProductID);
        ProductGroup GetProductGroupByID(int ProductGroupID);
        int CreateProductGroup(string name, int? parentID, bool isActive);
        void UpdateProductGroup(int ProductGroupID, string Name, int? ParentID, bool IsActive);
        void DeleteProductGroup(int ProductGroupID);
        PagedList<ProductGroup_Search> SearchProductGroups(string Name, int? ParentID, string ProductIDs, int? IsActive, int StartIndex, int RecordNum);
        /// <summary>
        /// SaleCoefficient and SaleAVGPoint are nullable, while ProductGroupID, BrandID and
        /// CompanyID are required ints.
        /// </summary>
        int CreateProduct(string Name, string CommonName, string PacketPCName, double? SaleCoefficient, int? SaleAVGPoint, int ProductGroupID, int BrandID, bool IsActive, bool HasGrade, bool HasAdoption, int CompanyID);
        /// <summary>
        /// Codes and prices arrive as one encoded string per call and attach to an existing
        /// ProductID. For a new product these calls need its ID first.
        /// </summary>
        void CreateProductCode(string ProductCodeStr, int ProductID);
        void CreateProductPrice(string ProductPriceStr, int ProductID);
        List<ProductPrice> GetAllProductPrices();
        List<ForoshDaily> GetAllMojoodiForInvoice();
        /// <summary>
        /// Same string-plus-owner form as CreateProductPrice, but attached to a PubProductID.
        /// </summary>
        void CreatePubProductPrice(string PubProductPriceStr, int PubProductID);
        void UpdateProduct(int ProductID, string Name, string CommonName, string PacketPCName, double? SaleCoefficient, int? SaleAVGPoint, int ProductGroupID, int BrandID, bool IsActive, bool HasGrade, bool HasAdoption, int CompanyID);
        void DeleteProduct(int ProductID);
        int CreatePubProductType(string Name, int? ParentID, bool IsActive);
        void UpdatePubProductType(int PubProductTypeID, string Name, int? ParentID, bool IsActive);
        void DeletePubProductType(int PubProductTypeID);
        PagedList<PubProductType_Search> SearchPubProductTypes(string Name, int? ParentID, string PubProductIDs, int? IsActive, int StartIndex, int RecordNum);
        /// <summary>
        /// ProductID is int?, so a record of this kind may be created with no link to a product.
        /// SampleType is nullable too.
        /// </summary>
        int CreatePubProduct(int PubProductTypeID, string Name, string PacketPCName, string Code, int? ProductID, int? SampleType, bool IsActive);
        void UpdatePubProduct(int PubProductID, int PubProductTypeID, string Name, string PacketPCName, string Code, int? ProductID, int? SampleType, bool IsActive);
        void DeletePubProduct(int PubProductID);
        #endregion

        #region Company
        List<Location> GetAllCountries();
        /// <summary>
        /// GetAllCompanies and GetCompanies take no arguments and return the same type, so the
        /// difference between them lies wholly in the implementation.
        /// </summary>
        List<Company> GetAllCompanies();
        List<Company> GetCompanies();
        List<Brand> GetAllBrands();
        /// <summary>
        /// Filtered by a token string rather than an ID.
        /// </summary>
        List<Brand> GetAllBrands_Resource(string token);
        List<Brand> GetAllBrandsForCompany(int CompanyID);
        int CreateCompany(string Name, int? LocationID, bool IsActive, string Tel, string Website, string Email, string Address);
        void UpdateCompany(int CompanyID, string Name, int? LocationID, bool IsActive, string Tel, string Website, string Email, string Address);
        void DeleteCompany(int CompanyID);
        PagedList<Company_Search> SearchCompanies(string Name, string LocationIDs, string Tel, string Website, string Email, string Address, int? IsActive, int StartIndex, int RecordNum);
        int CreateBrand(string Name, int CompanyID, bool IsActive);
        void UpdateBrand(int BrandID, string Name, int CompanyID, bool IsActive);
        PagedList<Brand_Search> SearchBrands(string Name, string CompanyIDs, int? IsActive, int StartIndex, int RecordNum);
        void DeleteBrand(int BrandID);
        #endregion

        #region RivalProduct
        List<RivalCompanyBrandTreeNode> GetRivalCompanyBrandTree();
        /// <summary>
        /// Both brand and company filters are int? here, while GetRivalProductTreeResource takes
        /// the same filters as plain ints.
        /// </summary>
        List<ProductTreeNode> GetRivalProduct_Resource(string Name, int? RivalBrandID, int? RivalCompanyID);
        List<RivalCompany> GetRivalCompanies();
        List<RivalBrand> GetRivalBrands();
        RivalCompany GetRivalCompanyById(int RivalCompanyID);
        RivalBrand GetAllRivalBrandById(int BrandID);
        List<ChildRivalProductGroup> GetChildRivalProductByProductGroupId(int RivalProductGroupID);
        List<RivalProductPrice> GetRivalProductPriceByID(int RivalProductID);
        void CreateRivalProductPrice(string ProductPriceStr, int RivalProductID);
        /// <summary>
        /// Rival create methods return long where most other creates return int. Storing the result
        /// in an int requires an explicit narrowing cast.
        /// </summary>
        long CreateRivalBrand(string Name, int RivalCompanyID, bool IsActive);
        void UpdateRivalBrand(int RivalBrandID, string Name, int RivalCompanyID, bool IsActive);
        void DeleteRivalCompany(int RivalCompanyID);
        void DeleteRivalBrand(int RivalBrandID);
        List<RivalBrand> GetAllRivalBrandByCompanyID(int RivalCompanyID);
        long CreateRivalCompany(string Name, int? LocationID, bool IsActive, string Tel, string Website, string Email, string Address);
        void UpdateRivalCompany(int RivalCompanyID, string Name, int? LocationID, bool IsActive, string Tel, string Website, string Email, string Address);
        RivalProductGroup GetRivalProductGroupByID(int RivalProductGroupID);
        RivalProduct GetRivalProductByID(int RivalProductID);
        long CreateRivalProductGroup(string Name, int? ParentID, bool IsActive);
        void UpdateRivalProductGroup(int RivalProductGroupID, string Name, int? ParentID, bool IsActive);
        long CreateRivalProduct(string Name, int RivalProductGroupID, int BrandID, bool IsActive, int CompanyID);
        void UpdateRivalProduct(int RivalProductID, string Name, int RivalProductGroupID, int BrandID, bool IsActive, int CompanyID);
        void DeleteRivalProduct(int RivalProductID);
        void DeleteRivalProductGroup(int RivalProductGroupID);
        /// <summary>
        /// A match is created from the two product IDs but removed by DeleteRivalProductMatch using
        /// a single ProductRivalProductID. The caller must therefore look that ID up, for example
        /// from SearchRivalProducts, before deleting.
        /// </summary>
        void MatchRivalProduct(int ProductID, int RivalProductID);
        /// <summary>
        /// Not paged, unlike most searches here; it returns the whole result as a List.
        /// </summary>
        List<RivalProductSearch> SearchRivalProducts(string ProductStr, string RivalProductStr, string CompanyBrandStr, string RivalCompanyBrandStr);
        void DeleteRivalProductMatch(int ProductRivalProductID);
        #endregion

        #region BonusProduct
        BonusProduct GetBonusProductByID(int BonusProductID);
        /// <summary>
        /// The date range is passed as int IDs and the result is a long.
        /// </summary>
        long CreateBonusProduct(string Name, int FromDateID, int ToDateID, string Description, bool IsActive, int ProductID, int RivalProductID);
        void UpdateBonusProduct(int BonusProductID, string Name, int FromDateID, int ToDateID, string Description, bool IsActive, int ProductID, int RivalProductID);
        void DeleteBonusProduct(int BonusProductID);
        /// <summary>
        /// The method shares its name with its element type, which C# allows. Its date filters are
        /// strings while CreateBonusProduct takes int IDs, and IsActive is a plain int. Paging is
        /// by StartIndex and RecordNum.
        /// </summary>
        PagedList<BonusProductSearch> BonusProductSearch(string Name, string FromDate, string ToDate, string Description, int IsActive, int ProductID, int RivalProductID, int StartIndex, int RecordNum);
        #endregion

        #region Skill
        Skill GetSkillByID_Resource(int SkillID);
        int CreateSkill(string Name, int? ParentID, bool IsActive);
        void UpdateSkill(int SkillID, string Name, int? ParentID, bool IsActive);
        void DeleteSkill(int SkillID);
        /// <summary>
        /// ParentIDs is a packed string, IsActive is int?, and the result is paged.
        /// </summary>
        PagedList<Skill_Search> SearchSkills(string Name, string ParentIDs, int? IsActive, int StartIndex, int RecordNum);
        #endregion

        #region Definition
        List<Definition> GetAllDefinition();
        /// <summary>
        /// Returns a single Definition, not a list, even though the name refers to children.
        /// </summary>
        Definition GetAllChildDefinitionByParentID(int childID);
        /// <summary>
        /// Path-based lookups come in two forms: this one and a 1Level variant, which by its name
        /// limits the result to one level below the path.
        /// </summary>
        List<Definition> GetAllChildDefinitionByPath(string path);
        List<Definition> GetAllChildDefinitionByPath1Level(string path);
        List<Definition> GetAllChildDefinitionByID(int parentID);
        List<Definition> GetAllChildDefinitionByIDOrderVal1(int parentID);
        Definition GetDefinitionById(int definitionId);
        Definition GetDefinitionByPath(string path);
        /// <summary>
        /// ProductID is int? while BrandID is required. A caller can therefore ask by brand alone
        /// by passing null for the product.
        /// </summary>
        LastDarokhaneProductStatusForVisit GetLastDarokhaneProductStatusForVisit(int NemaiandeID, int DarokhaneID, int? ProductID, int BrandID);
        LastDoctorProductStatusForVisit GetLastDoctorProductStatusForVisit(int NemaiandeID, int DoctorID, int? ProductID, int BrandID);
        List<Definition> GetEjbariFiled(int PakhshID, int foroshType);
        /// <summary>
        /// Looks up by path plus either a numeric value or a text value. Each overload returns one
        /// Definition.
        /// </summary>
        Definition GetDefinitionByPathAndValNum(string path, int valNum);
        Definition GetDefinitionByPathAndValTxt(string path, string valTxt);
        List<Definition> GetAllVisitFrequency(string path);
        List<GetLastVisitProductDFN> GetLastVisitProductDFNByUserID(int nemaiandeID, int DoctorID, int DarokhaneID);
        List<Definition> GetAllVisitImportance(string path);
        List<Definition> GetAllProductStatusInfoDarokhane();
        Definition GetVisitImportancebyDFNID(int VisitImportanceDfnID);
        ScriptAction GetScriptActionByName(string name);
        List<FilePath> GetAllFilePaths();
        #endregion

        #region Device
        /// <summary>
        /// Device insert and update return a string rather than an ID.
        /// </summary>
        string InsertDevice(Device device);
        string InsertUserGetInfoHistory(DeviceUserGetInfoHistory deviceUserGetInfoHistory);
        string UpdateDevice(Device device);
        /// <summary>
        /// IsActive and HasUser are plain ints here, and NemaiandeIDs packs the user IDs into one
        /// string. The result is paged.
        /// </summary>
        PagedList<DeviceSearch> SearchDevice(string Name, string SerialNumber, string PhoneNumber, string Description, int IsActive, int HasUser, string NemaiandeIDs, int startIndex, int RecordNum);
        Device GetDeviceById(int deviceId);
        DeviceUser GetUserByDeviceId(int deviceId);
        List<User> GetUserByDepartmentId(int departmentId);
        List<UserDepWorkDay> GetUserWorkDayByDepartmentId(string UserDepIDs);
        DeviceUser GetDeviceUserById(int userId);
        User GetUserStausByDeviceId(int deviceId);
        /// <summary>
        /// Links a user to a device and returns a string result.
        /// </summary>
        string DeviceUserIns(int userId, int deviceId);
        void DeviceDel(int deviceId);
        void DeviceAppIns(DeviceApp deviceApp);
        List<DeviceApp> GetAllDeviceApp(string token);
        List<string> readFromFile(string filename);
        /// <summary>
        /// filepath has a default of null, so callers may omit it. The HttpPostedFileBase parameter
        /// ties this member to System.Web.
        /// </summary>
        string UploadFile(HttpPostedFileBase file, string code, string filepath = null);
        List<string> GetColumn(string tableName);
        /// <summary>
        /// Takes the sheet as a System.Data DataTable with its import settings. productPriceTypeID
        /// is a string here while FinalImportForosh takes the same concept as an int.
        /// </summary>
        ForoshBulkInsertResult bulkInsert(DataTable table, int pakhshID, int foroshTypeID, int foroshDailyDateID, string productPriceTypeID, ExcelImportFileInfo excelFileInfo);
        List<ForoshImport_Errors> bulkInsert_HamkaranKardex(DataTable table);
        List<Definition> GetAllDefByParentIDDfnID(int ID);
        List<Definition> GetAllActiveDefByParentIDDfnID(int ID);
        List<Definition> GetAllDefByParentIDDfnIDForForosh(int ForoshId, int ForoshDailyId);
        /// <summary>
        /// These two DataRow/DataColumn checks are exposed on the service, so import code can test
        /// emptiness through the same interface it imports with.
        /// </summary>
        bool AreRowEmpty(DataRow dr);
        bool AreColumnEmpty(DataColumn dr);
        /// <summary>
        /// Maps one spreadsheet column name to a target name per PakhshID, so the same header can
        /// map differently for each.
        /// </summary>
        string GetMappedColumn(string ExcelColumn, int PakhshID);
        Forosh GetforoshByProductID(int productid, string code, int pakhshID);
        DoctorVisitFrequencyCalc CheckDoctorVisitFrequencyCalc();
        DarokhaneVisitFrequencyCalc CheckDarokhaneVisitFrequencyCalc();
        void CreateUserPermission(UserPermission jsonUserPermission);
        void UpdateUserPermission(UserPermission jsonUserPermission);
        /// <summary>
        /// Coordinates are doubles, separate from the GpsData batch path.
        /// </summary>
        void UpdateUserLocation(int userID, double UserLAT, double UserLANG);
        List<ForoshMappingColumns> fetchMappedCol(int PakhshID);
        /// <summary>
        /// All mappings arrive as one encoded string.
        /// </summary>
        void ForoshMappingColumnsIns(string mapStr);
        List<ForoshMappingColumns> GetForoshMappingColumnsColName(int pakhshID);
        /// <summary>
        /// Keyed by excelImportFileID, the same key CancelExcelForoshImport uses. Both act on one
        /// earlier import identified by that ID, one by finishing it and the other by cancelling
        /// it.
        /// </summary>
        List<ForoshImport_Errors> FinalImportForosh(int foroshTypeID, int pakhshID, int salesType, int foroshDailyDateID, int ProductPriceTypeID, int ChkPriceType, int excelImportFileID);
        void CancelExcelForoshImport(int excelImportFileID);
        List<TourSegmentation> GetTourSegmentations();
        #endregion

        #region SkillGroup
        /// <summary>
        /// SkillIds packs the group's skills into one string on both create and update.
        /// </summary>
        int CreateSkillGroup(string Name, string SkillIds, bool IsActive);
        void UpdateSkillGroup(int ID, string Name, string SkillIds, bool IsActive);
        SkillGroup GetSkillGroupByID(int ID);
        List<Skill> GetSkillsBySkillGroup(int skillgroupID);
        /// <summary>
        /// IsActive is a short here, unlike the int or int? used by other searches.
        /// </summary>
        PagedList<SkillGroupSearch> SearchSkillGroups(string Name, string SkillIds, short IsActive, int StartIndex, int RecordNum);
        void DeleteSkillGroupByID(int skillgroupID);
        List<SkillGroupSkill> GetSkillGroups();
        List<SkillGroup> SearchSkillGroupsByName(string Name);
        #endregion

        #region User Route

        List<GetRouteUser> GetUserRoutes(int UserID);
        /// <summary>
        /// routeIDs is a packed string, and deleteFavorite is a flag the caller must set on each
        /// update.
        /// </summary>
        void UpdateUserRoute(int userID, string routeIDs, bool deleteFavorite);
        int CreateUserRouteDetails(string UserRouteStr, int UserRouteID);
        #endregion

        #region Role
        List<RoleObjectTree> GetRoleObjectTree(int ID);
        List<RoleObject> GetAllObjectRoles();
        /// <summary>
        /// Objects and reports are each given as a packed ID string.
        /// </summary>
        int AddRoleObject(string Name, bool IsActive, string ObjectIDs, string ReportIDs);
        void UpdateRoleObject(int ID, string Name, bool IsActive, string ObjectIDs, string ReportIDs);
        RoleObject GetRoleObjectByID(int ID);
        void SetUserRoleObject(int userID, int roleObjectID);
        List<RoleResourceTree> GetRoleResourceTree(int ID);
        List<GetAnbarPubProductTree> GetAnbarPubProductTree(int ID);
        List<RoleRes> GetAllResourceRoles();
        /// <summary>
        /// Create takes a RoleRes object and returns a string. Update takes the object plus
        /// RoleResID separately, so the ID passed is the one that decides which record changes.
        /// </summary>
        string CreateRoleResource(RoleRes jsonRoleRes);
        void UpdateRoleResource(RoleRes jsonRoleRes, int RoleResID);
        List<RoleResourceTree> GetRoleResourceByID(int RoleResID);
        RoleRes GetRoleResourcePropByID(int RoleResID);
        /// <summary>
        /// changeType is an int code whose values the implementation defines.
        /// </summary>
        void SetUserRoleResource(int userID, int roleResourceID, int changeType);
        PagedList<RoleObjectRes_Search> SearchRoles(string Name, int Type, int IsActive, int StartIndex, int RecordNum);
        void DeleteRoleRes(int RoleResID);
        void DeleteRoleObject(int RoleObjectID);
        #endregion

        #region Cost
        List<Definition> GetAllDefByParentDfnID(int ParentDfnID);
        List<Cost> GetNonIsCalcCostField();
        /// <summary>
        /// Updates many cost users at once: their IDs are packed in one string, and the byte status
        /// and comment apply to all of them.
        /// </summary>
        void UpdateCartableStatusIDs(string CostUserIDs, byte CartableStatusID, string Comment);
        List<CostUser> GetAllCostUserByDeviceToken(string deviceToken);
        List<CostDetail> GetAllCostDetails();
        List<Cost> GetAllCosts();
        CostUser GetCostUserByID(int CostUserID);
        List<CostUser> GetCostUserByIDs(string CostUserIDs);
        int CreateCostUser(int UserID, int CostID, int CostDateID, int? LocationID, int? CalcTypeID, int Amount,
            string Description, byte Status, string StatusComment);
        /// <summary>
        /// Same fields as CreateCostUser plus a deviceToken string.
        /// </summary>
        int InsertCostUser_Tab(int UserID, int CostID, int CostDateID, int? LocationID, int? CalcTypeID, int Amount, string Description, byte Status, string StatusComment, string deviceToken);
        int CostUserUserType(int CostUserID);
        /// <summary>
        /// Returns bool while UpdateCostUser_Tab returns void, so only this form tells the caller
        /// whether the update applied.
        /// </summary>
        bool UpdateCostUser(int CostUserID, int UserID, int CostID, int CostDateID, int? LocationID, int? CalcTypeID,
            int Amount, string Description, byte Status, string StatusComment);
        void UpdateCostUser_Tab(int CostUserID, int UserID, int CostID, int CostDateID, int? LocationID, int? CalcTypeID, int Amount, string Description, byte Status, string StatusComment, string deviceToken);
        /// <summary>
        /// StatusIDs comes after the paging parameters, so positional calls must place it last.
        /// Amount is int? while FromDate, ToDate and Month are plain ints.
        /// </summary>
        PagedList<CostUserSearch> SearchCostUsers(int FromDate, int ToDate, int Month, int? Amount, string CostIds, string ProductIds, string PubProductIds, string LocationIds, string NamayandeIds, int StartIndex, int RecordNum, string StatusIDs);
        /// <summary>
        /// Takes CurrentUserID first, with the same filters as SearchCostUsers, but has no
        /// StatusIDs.
        /// </summary>
        PagedList<CostUser_Kartabl> SearchCostUsers__Cartable(int CurrentUserID, int FromDate, int ToDate, int Month, int? Amount, string CostIds, string ProductIds, string PubProductIds, string LocationIds, string NamayandeIds, int startIndex, int recordNum);
        void DeleteCostUser(int CostUserID);
        Cost GetCostByID(int CostID);
        /// <summary>
        /// CostType and CalcType are bytes, so int values must be narrowed to 0–255.
        /// </summary>
        int CreateCost(string CostName, byte CostType, byte CalcType, bool IsCalc, bool IsActive);
        void UpdateCostIsActive(int CostID, bool IsActive);
        void DeleteCost(int CostID);
        CostDetail GetCostDetailByID(int CostDetailID);
        /// <summary>
        /// ToDateID, EntityID, EntityObjectID and CalcTypeID are int?. FromDateID, CalcSource, Per
        /// and Amount are required.
        /// </summary>
        int CreateCostDetail(int CostID, int CalcSource, int FromDateID, int? ToDateID, int Per, int? EntityID,
            int? EntityObjectID, int Amount, int? CalcTypeID);
        void UpdateCostDetail(int CostDetailID, int CostID, int CalcSource, int FromDateID, int? ToDateID, int Per, int? EntityID,
            int? EntityObjectID, int Amount, int? CalcTypeID);
        void DeleteCostDetail(int CostDetailID);
        PagedList<CostSearch> SearchCosts(string CostName, string CostTypeIds, string CalcTypeIds, int IsCalc, int IsActive, int StartIndex, int RecordNum);
        /// <summary>
        /// An overload of the parameterless GetAllCostDetails with a different return type. C#
        /// allows this because the parameter lists differ.
        /// </summary>
        List<GetAllCostDetail> GetAllCostDetails(int CostID);
        #endregion

        #region Invoice
        Product GetProductByID(int ProductID);
        List<ProductCode> GetAllProductCode();
        List<ProductCode> GetProductCodeByID(int ProductID);
        List<ProductCode> GetAllProductCodeForDefualtPakhsh();
        List<ProductPrice> GetProductPriceByID(int ProductID);
        List<PubProductPrice> GetPubProductPriceByID(int PubProductID);
        Product GetAllProductByID(int ProductID);
        /// <summary>
        /// Returns an int count-style answer rather than a bool.
        /// </summary>
        int CheckHasVisitwithAdoption(int ProductID);
        /// <summary>
        /// ResType selects what kind of resource ResourceObjectID refers to.
        /// </summary>
        List<Tour> CheckResourceTypeUsesInTour(int ResourceObjectID, int ResType);
        PubProduct GetPubProductByID(int PubProductID);
        PubProduct GetAllPubProductByID(int PubProductID);
        Location GetLocationByID_Resource(int LocationID);
        Location GetParentlocationForOstan(int ParentID);
        /// <summary>
        /// Twenty-one parameters in a fixed order, mixing String and string, which are the same
        /// type in C#. Dates and delivery times are strings, and status filters are plain ints.
        /// </summary>
        PagedList<InvoiceSearch> InvoiceSearch(int EntityID, String UserIDs, string ProductIDs, string LocationIDs, string PakhshIDs, string DoctorIDs, string DarokhaneIDs,
    string InvoiceDateFrom, string InvoiceDateTo, int InvoiceStatusDfnID, int InvoiceDetailStatusDfnID, int CauseNoInvoiceDfnID, int PaymentTypeDfnID,
    string OrdererName, string DeliveryDays, string DeliveryTime_From, string DeliveryTime_To, int DarokhanePakhshCodeDeteceStatus, string InvoiceDesc, int StartIndex, int RecordNum);
        List<GetDarokhaneVisitInvoiceDetails> GetDarokhaneVisitInvoiceDetailsByID(int DarokhaneVisitInvoiceID);
        /// <summary>
        /// Despite the singular parameter name, the ID is passed as a string, so it may carry
        /// several IDs packed together.
        /// </summary>
        List<Cmn.GetDarokhaneVisitInvoice_ForSend> GetDarokhaneVisitInvoiceDetailsByID_ForSend(string DarokhaneVisitInvoiceID);
        List<ExternalSalesChannel> GetAllExternalSalesChannel();
        /// <summary>
        /// Applies a list of send statuses with the acting user and a server date ID and time
        /// string, the same stamp form as CreateGpsData.
        /// </summary>
        void DarokhaneVisitInvoiceDetails_Staus_Up(List<VisitInvoiceSendStatus> lstVisitInvoiceSendStatus, int UserID, int ServerDateID, string ServerTime);
        /// <summary>
        /// entityId comes first, so the invoice ID is read in the context of that entity.
        /// </summary>
        void DeleteDarokhaneVisitInvoice(int entityId, int entityVisitInvoiceId);
        void DeleteDarokhaneVisitInvoiceDetails(int entityId, int darokhaneVisitInvoiceDetailId);
        #endregion

        #region Kardex

        List<Definition> GetDefinitionsByParentDfnID(int ParentDfnID);
        AnbarType GetAnbarTypeByID_Resource(int AnbarTypeID);
        Anbar GetAnbarByID_Resource(int AnbarID);
        AnbarGhesmat GetAnbarGhesmatByID_Resource(int AnbarID);
        List<AnbarType> GetAllAnbarTypes_Resource();
        /// <summary>
        /// GetAllAnbars_Resource and GetAllAnbars_Res take no arguments and return the same type.
        /// Which one a caller needs is decided by the implementation.
        /// </summary>
        List<Anbar> GetAllAnbars_Resource();
        List<Anbar> GetAllAnbars_Res();
        int CreateAnbarType(string Name, string Code, bool IsActive);
        int CreateAnbar(string Name, int AnbarTypeID, string Code, string Tel, string Address, bool IsActive);
        /// <summary>
        /// All size, position and weight fields are nullable, and the length and weight units are
        /// int? IDs, presumably of Vahed records returned by GetAllSizeUnits and GetAllWeightUnits.
        /// </summary>
        int CreateAnbarGhesmat(string Name, int AnbarID, string Code, byte? Tabaghe, byte? Rahro, int? Ghafase, byte? Satr, byte? Sotoon, double? Tool, double? Arz, double? Ertefa, int? LengthUnit, double? MaxWeight, int? WeightUnit, bool IsActive);
        void UpdateAnbarType(int AnbarTypeID, string Name, string Code, bool IsActive);
        void UpdateAnbar(int AnbarID, string Name, int AnbarTypeID, string Code, string Tel, string Address, bool IsActive);
        void UpdateAnbarGhesmat(int AnbarGhesmatID, string Name, int AnbarID, string Code, byte? Tabaghe, byte? Rahro, int? Ghafase, byte? Satr, byte? Sotoon, double? Tool, double? Arz, double? Ertefa, int? LengthUnit, double? MaxWeight, int? WeightUnit, bool IsActive);
        void DeleteAnbarType(int AnbarTypeID);
        void DeleteAnbar(int AnbarID);
        void DeleteAnbarGhesmat(int AnbarGhesmatID);
        List<AnbarGhesmatPubProduct> GetAnbarGhesmatByAnbarPubProductID(int PupProductID, int AnbarID);
        List<Kardex_Hamkaran> GetKardex_Hamkaran();
        /// <summary>
        /// TahvilGirandehID is a string while every other filter is an int. The result is paged.
        /// </summary>
        PagedList<Kardex_Search> KardexSearch(string CodeNoeForm, int DorehMalyID, int ShomarehFormID, int TarikhFormAz, int TarikhFormTa, int PakhshID, int PakhshMarkazID, int AnbarID, int AnbarGhesmatID, int TourID, string TahvilGirandehID, int StartIndex, int RecordNum);
        PagedList<Kardex_Detail_Search> GetKardexDetailByKardexID(int KardexID, int StartIndex, int RecordNum);
        void DeleteKardexByKardexID(int kardexID);
        void DeleteKardexPubProductByKardexID(int kardexID, int pubProductID);
        /// <summary>
        /// Form rows arrive packed in kardexSatrDetailsStr, and the create methods in this region
        /// each return an int.
        /// </summary>
        int CreateResid(int AnbarID, int PakhshMarkazID, int PakhshID, int TarikhFormID, string kardexSatrDetailsStr);
        int CreateResidBack(int AnbarID, int PakhshMarkazID, int PakhshID, int TarikhFormID, string kardexSatrDetailsStr);
        /// <summary>
        /// Returns int?, while the other two checks below return a plain int, so only this one can
        /// report no value.
        /// </summary>
        int? GetMojodiCanBack(int AnbarGhesmatID, int TarikhFormID, int PupProductID);
        int GetMojodiCanHavalehOutTourBack(int PupProductID, int UserID, int DateID);
        int GetMojodiCanBackInNemaideHaval(int TourID, int SubTourTypeID, int PupProductID, int UserID);
        /// <summary>
        /// SubTourTypeID is int? here but a required int in the other havaleh create methods.
        /// </summary>
        int Createhavaleh(int AnbarID, int PakhshMarkazID, int PakhshID, int TarikhFormID, int TourID, int? SubTourTypeID, int TahvilGirandeID, string kardexSatrDetailsStr);
        int CreatehavalehNemaindeBack(int AnbarID, int PakhshMarkazID, int PakhshID, int TarikhFormID, int TourID, int SubTourTypeID, int TahvilGirandeID, string kardexSatrDetailsStr);
        int CreateHavalehOutTourBack(int AnbarID, int PakhshMarkazID, int PakhshID, int TarikhFormID, int TourID, int SubTourTypeID, int TahvilGirandeID, string kardexSatrDetailsStr);
        int CreatehavalehOutTour(int AnbarID, int PakhshMarkazID, int PakhshID, int TarikhFormID, int TourID, int SubTourTypeID, int TahvilGirandeID, string kardexSatrDetailsStr);
        /// <summary>
        /// Takes a single ID and returns an int form number.
        /// </summary>
        int GetShomareFormByKardexID(int ResultKardexID);
        #endregion

        #region Vahed
        List<Vahed> GetAllSizeUnits();
        List<Vahed> GetAllWeightUnits();
        /// <summary>
        /// ZaribTabdil is a double and IsBase a bool. NoeVahedDfnID is a required int.
        /// </summary>
        int CreateVahed(string Name, double ZaribTabdil, bool IsBase, int NoeVahedDfnID);
        void UpdateVahed(int VahedID, string Name, double ZaribTabdil, bool IsBase, int NoeVahedDfnID);
        /// <summary>
        /// Every filter is non-nullable, including the double ZaribTabdil. The result is paged.
        /// </summary>
        PagedList<Vahed_Search> SearchVaheds(string Name, double ZaribTabdil, int IsBase, int NoeVahedDfnID, int StartIndex, int RecordNum);
        Vahed GetVahedById(int VahedID);
        void DeleteVahed(int VahedID);
        #endregion

        #region Route

        /// <summary>
        /// isActive is an int on both create and update rather than a bool.
        /// </summary>
        int CreateRoute(string Name, int isActive);
        void updateRoute(int routeId, string Name, int isActive);
        void DeleteRoute(int routeId);
        void DeleteRouteAsign(int userRouteId);
        Route GetRouteById(int routeId);
        UserRoute GetUserRouteById(int UserRouteID);
        List<UserRouteDetail> GetUserRouteDetailsById(int UserRouteID);
        PagedList<RouteSearch> SearchRoute(string Name, string DoctorIDs, string DarokhaneIDs, int IsActive, int StartIndex, int RecordNum);
        /// <summary>
        /// The paging start is named StartIndexint here. Named-argument callers must use that
        /// spelling.
        /// </summary>
        PagedList<UserRouteSearch> SearchRouteAsign(string RouteIDs, string UserIDs, int AccessTypeDfnID,
            string WeekOfMonthDfnIDs, string DayOfWeekDfnIDs,string DayOfMonths, int StartIndexint, int RecordNum);
        List<Route> GetAllRouts();
        /// <summary>
        /// Takes a date range as two int IDs for one user.
        /// </summary>
        List<DoctorDarokhaneCalcRoute> GetUserRouteGenericActionPlans(int UserID, int StartDateID, int EndDateID);
        /// <summary>
        /// Creates many plans from one array in a single call.
        /// </summary>
        void CreateActionPlansPlural(ActionPlanPlural[] ActionPlansPlural);
        #endregion

        #region Error
        List<ExceptionLog> GetAllExceptionLogs();
        /// <summary>
        /// The IDs to delete arrive as one packed string.
        /// </summary>
        void DeleteExceptionLogs(string ids);
        /// <summary>
        /// Returns a list of strings with no structured status.
        /// </summary>
        List<string> CheckServerStatus();

        #endregion

        #region DoctorBuilding

        /// <summary>
        /// Both lookups return AutoComplete entries: one matches by name, the other resolves a
        /// packed ID string.
        /// </summary>
        List<AutoComplete> DoctorBuildingAutoCompleteSearch(string Name);

        List<AutoComplete> GetAllDoctorBuildingsByIds(string doctorBuildingIds);

        /// <summary>
        /// LocationIDs is packed into one string, and the result is paged.
        /// </summary>
        PagedList<DoctorBuildingSearch_Compact> DoctorBuildingSearch_Compact(string Name, string Address,
            string LocationIDs, int StartIndex, int RecordNum);

        #endregion DoctorBuilding

        #region Grade
        List<DepartmentGrade> GetAllDepartmentGrades();
        List<ProductGrade> GetAllProductGrades();
        int CreateGrade(string Name, bool IsActive);
        void UpdateGrade(int GradeID, string Name, bool IsActive);
        Grade GetGradeByID(int GradeID);
        void DeleteGrade(int GradeID);
        /// <summary>
        /// IsActive is int? and the result is paged, matching SearchSkills.
        /// </summary>
        PagedList<Grade_Search> SearchGrades(string Name, int? IsActive, int StartIndex, int RecordNum);
        List<GradeTreeNode> GetGrade_Resource();
        #endregion

        #region Hamayesh
        /// <summary>
        /// StartDateID and EndDateID are int?, so either end of the range can be left open by
        /// passing null.
        /// </summary>
        List<HamayeshTreeNode> GetHamayesh_Resource(string Name, int? StartDateID, int? EndDateID);
        #endregion
    }
}
