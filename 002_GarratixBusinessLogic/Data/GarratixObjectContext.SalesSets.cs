/*
 * Exposes the tables and views of the Entity Framework object context as typed ObjectSet
 * properties, one per entity set. Every getter follows the same pattern: on the first read it asks
 * the base ObjectContext for the named entity set, stores the result in a field, and returns that
 * same instance on every later read from the same context. Reading a property runs no query; SQL
 * runs only when a query built on the set is enumerated, and added or changed entities are written
 * only when the context saves. The string passed to CreateObjectSet must be the entity set name in
 * the model, which differs from the property name for the Tbl_ and Vw_ sets.
 */
using Garratix.BusinessLogic.App;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Hospitals;
using Garratix.BusinessLogic.Notifs;
using Garratix.BusinessLogic.Foroshes;
using Garratix.BusinessLogic.Profile;
using Garratix.BusinessLogic.QGs;
using System.Data.Objects;

namespace Garratix.BusinessLogic.Data
{
    public partial class GarratixObjectContext : ObjectContext
    {
        /// <summary>
        /// The set is created on demand: the first get on a context builds it, and later gets on
        /// that context return the cached instance, so two reads compare equal by reference.
        /// </summary>
        public ObjectSet<DarokhaneVisitFrequency> DarokhaneVisitFrequencies
        {
            get
            {
                // Null means this context has not read the property yet. Once assigned, the field
                // is never cleared here, so the set lives as long as its context.
                if (_DarokhaneVisitFrequency == null)
                {
                    // CreateObjectSet looks this name up in the model's default container and
                    // fails if no set of that name holds DarokhaneVisitFrequency. The string must
                    // follow the model, not the property.
                    _DarokhaneVisitFrequency = CreateObjectSet<DarokhaneVisitFrequency>("DarokhaneVisitFrequencies");
                }
                return _DarokhaneVisitFrequency;
            }
        }

        /// <summary>
        /// LINQ over this set becomes SQL only when it is enumerated, and rows come back as
        /// FormAnswerDetail entities tracked by this context.
        /// </summary>
        public ObjectSet<FormAnswerDetail> FormAnswerDetails
        {
            get
            {
                if (_FormAnswerDetails == null)
                {
                    _FormAnswerDetails = CreateObjectSet<FormAnswerDetail>("FormAnswerDetails");
                }
                return _FormAnswerDetails;
            }
        }

        /// <summary>
        /// VDarokhaneVisit rows are read the same way. Whether changes to them can be saved depends
        /// on how the model maps the set, not on this getter.
        /// </summary>
        public ObjectSet<VDarokhaneVisit> VDarokhaneVisits
        {
            get
            {
                if (_VDarokhaneVisits == null)
                {
                    _VDarokhaneVisits = CreateObjectSet<VDarokhaneVisit>("VDarokhaneVisits");
                }
                return _VDarokhaneVisits;
            }
        }

        /// <summary>
        /// The property is DoctorVisitProducts, but the entity set is Tbl_DoctorVisitProduct.
        /// Renaming the set in the model without changing this string breaks the first read of the
        /// property at run time, not at compile time.
        /// </summary>
        public ObjectSet<DoctorVisitProduct> DoctorVisitProducts
        {
            get
            {
                if (_DoctorVisitProducts == null)
                {
                    _DoctorVisitProducts = CreateObjectSet<DoctorVisitProduct>("Tbl_DoctorVisitProduct");
                }
                return _DoctorVisitProducts;
            }
        }

        /// <summary>
        /// This set uses the same Tbl_ naming as DoctorVisitProducts above, so the string again
        /// differs from the property name.
        /// </summary>
        public ObjectSet<DarokhaneVisitProduct> DarokhaneVisitProducts
        {
            get
            {
                if (_DarokhaneVisitProducts == null)
                {
                    _DarokhaneVisitProducts = CreateObjectSet<DarokhaneVisitProduct>("Tbl_DarokhaneVisitProduct");
                }
                return _DarokhaneVisitProducts;
            }
        }

        /// <summary>
        /// Entities passed to AddObject on this set are inserted only when SaveChanges runs on the
        /// context. Until then they exist only in the context's state manager.
        /// </summary>
        public ObjectSet<DarokhaneVisitInvoice> DarokhaneVisitInvoices
        {
            get
            {
                if (_DarokhaneVisitInvoices == null)
                {
                    _DarokhaneVisitInvoices = CreateObjectSet<DarokhaneVisitInvoice>("DarokhaneVisitInvoices");
                }
                return _DarokhaneVisitInvoices;
            }
        }

        /// <summary>
        /// Every set in this class belongs to one context. Entities added to this set and to
        /// DarokhaneVisitInvoices before a single SaveChanges call are therefore written by that
        /// one call.
        /// </summary>
        public ObjectSet<DarokhaneVisitInvoiceDetail> DarokhaneVisitInvoiceDetails
        {
            get
            {
                if (_DarokhaneVisitInvoiceDetails == null)
                {
                    _DarokhaneVisitInvoiceDetails = CreateObjectSet<DarokhaneVisitInvoiceDetail>("DarokhaneVisitInvoiceDetails");
                }
                return _DarokhaneVisitInvoiceDetails;
            }
        }

        /// <summary>
        /// Reading ExternalSalesChannels twice calls CreateObjectSet once and returns two
        /// references to the same ObjectSet.
        /// </summary>
        public ObjectSet<ExternalSalesChannel> ExternalSalesChannels
        {
            get
            {
                if (_ExternalSalesChannels == null)
                {
                    _ExternalSalesChannels = CreateObjectSet<ExternalSalesChannel>("ExternalSalesChannels");
                }
                return _ExternalSalesChannels;
            }
        }

        /// <summary>
        /// Darokhane entities queried here are tracked by key. Two queries that return the same key
        /// give back the same object within this context.
        /// </summary>
        public ObjectSet<Darokhane> Darokhanes
        {
            get
            {
                if (_Darokhanes == null)
                {
                    _Darokhanes = CreateObjectSet<Darokhane>("Darokhanes");
                }
                return _Darokhanes;
            }
        }

        /// <summary>
        /// The entity set name equals the property name, unlike the Tbl_ and Vw_ sets further down.
        /// </summary>
        public ObjectSet<VDarokhaneDecEconomicCode> VDarokhaneDecEconomicCodes
        {
            get
            {
                if (_VDarokhaneDecEconomicCodes == null)
                {
                    _VDarokhaneDecEconomicCodes = CreateObjectSet<VDarokhaneDecEconomicCode>("VDarokhaneDecEconomicCodes");
                }
                return _VDarokhaneDecEconomicCodes;
            }
        }

        /// <summary>
        /// The getter adds no filter, so queries on VDoctorVisits see every row the mapping
        /// exposes.
        /// </summary>
        public ObjectSet<VDoctorVisit> VDoctorVisits
        {
            get
            {
                if (_VDoctorVisits == null)
                {
                    _VDoctorVisits = CreateObjectSet<VDoctorVisit>("VDoctorVisits");
                }
                return _VDoctorVisits;
            }
        }

        /// <summary>
        /// Routes, UserRoutes and UserRouteDetails come from the same context, so one LINQ query
        /// can join them and be translated into a single SQL statement.
        /// </summary>
        public ObjectSet<Route> Routes
        {
            get
            {
                if (_Routes == null)
                {
                    _Routes = CreateObjectSet<Route>("Routes");
                }
                return _Routes;
            }
        }

        /// <summary>
        /// This set and DoctorVisitFrequencies below are created independently; reading one does
        /// not create the other.
        /// </summary>
        public ObjectSet<DoctorVisitFrequencyDetail> DoctorVisitFrequencyDetails
        {
            get
            {
                if (_DoctorVisitFrequencyDetails == null)
                {
                    _DoctorVisitFrequencyDetails = CreateObjectSet<DoctorVisitFrequencyDetail>("DoctorVisitFrequencyDetails");
                }
                return _DoctorVisitFrequencyDetails;
            }
        }

        /// <summary>
        /// Nothing is validated here. The only point of failure is CreateObjectSet on the first
        /// read, when the name does not resolve to a set of DoctorVisitFrequency.
        /// </summary>
        public ObjectSet<DoctorVisitFrequency> DoctorVisitFrequencies
        {
            get
            {
                if (_DoctorVisitFrequencies == null)
                {
                    _DoctorVisitFrequencies = CreateObjectSet<DoctorVisitFrequency>("DoctorVisitFrequencies");
                }
                return _DoctorVisitFrequencies;
            }
        }

        /// <summary>
        /// The getter applies no filter to ACLObjects, so any caller reading this property can
        /// query every row the set maps.
        /// </summary>
        public ObjectSet<ACLObject> ACLObjects
        {
            get
            {
                if (_ACLObjects == null)
                {
                    _ACLObjects = CreateObjectSet<ACLObject>("ACLObjects");
                }
                return _ACLObjects;
            }
        }

        /// <summary>
        /// No ObjectSet for UserObjectTrustee exists on this context until this property is first
        /// read.
        /// </summary>
        public ObjectSet<UserObjectTrustee> UserObjectTrustees
        {
            get
            {
                if (_UserObjectTrustees == null)
                {
                    _UserObjectTrustees = CreateObjectSet<UserObjectTrustee>("UserObjectTrustees");
                }
                return _UserObjectTrustees;
            }
        }

        /// <summary>
        /// DeleteObject on this set only marks a DeviceApp for deletion; the row is removed at the
        /// next save.
        /// </summary>
        public ObjectSet<DeviceApp> DeviceApps
        {
            get
            {
                if (_DeviceApps == null)
                {
                    _DeviceApps = CreateObjectSet<DeviceApp>("DeviceApps");
                }
                return _DeviceApps;
            }
        }

        /// <summary>
        /// Foroshes, ForoshDailies, ForoshDailyImports and ForoshImports all use entity set names
        /// that equal their property names.
        /// </summary>
        public ObjectSet<Forosh> Foroshes
        {
            get
            {
                if (_Foroshes == null)
                {
                    _Foroshes = CreateObjectSet<Forosh>("Foroshes");
                }
                return _Foroshes;
            }
        }

        /// <summary>
        /// The set is cached per context, so a new context gets a fresh ForoshDailies set and its
        /// own tracked entities.
        /// </summary>
        public ObjectSet<ForoshDaily> ForoshDailies
        {
            get
            {
                if (_ForoshDailies == null)
                {
                    _ForoshDailies = CreateObjectSet<ForoshDaily>("ForoshDailies");
                }
                return _ForoshDailies;
            }
        }

        /// <summary>
        /// As with the other sets, a ForoshDailyImport added here is not stored until the context
        /// saves.
        /// </summary>
        public ObjectSet<ForoshDailyImport> ForoshDailyImports
        {
            get
            {
                if (_ForoshDailyImports == null)
                {
                    _ForoshDailyImports = CreateObjectSet<ForoshDailyImport>("ForoshDailyImports");
                }
                return _ForoshDailyImports;
            }
        }

        /// <summary>
        /// The set name ForoshImports must exist in the model for the first read of this property
        /// to succeed.
        /// </summary>
        public ObjectSet<ForoshImport> ForoshImports
        {
            get
            {
                if (_ForoshImports == null)
                {
                    _ForoshImports = CreateObjectSet<ForoshImport>("ForoshImports");
                }
                return _ForoshImports;
            }
        }
        /// <summary>
        /// The getter opens no connection, so reading it succeeds even when the database cannot be
        /// reached. Errors appear only when a query runs.
        /// </summary>
        public ObjectSet<GarratixVersion> GarratixVersions
        {
            get
            {
                if (_GarratixVersions == null)
                {
                    _GarratixVersions = CreateObjectSet<GarratixVersion>("GarratixVersions");
                }
                return _GarratixVersions;
            }
        }

        /// <summary>
        /// UserSMSSendHistories follows the same lazy pattern, with the set name equal to the
        /// property name.
        /// </summary>
        public ObjectSet<UserSMSSendHistory> UserSMSSendHistories
        {
            get
            {
                if (_UserSMSSendHistories == null)
                {
                    _UserSMSSendHistories = CreateObjectSet<UserSMSSendHistory>("UserSMSSendHistories");
                }
                return _UserSMSSendHistories;
            }
        }

        /// <summary>
        /// The property has the same name as the entity type UserSMS. Inside the type argument only
        /// types are looked up, so CreateObjectSet&lt;UserSMS&gt; still refers to the entity class.
        /// </summary>
        public ObjectSet<UserSMS> UserSMS
        {
            get
            {
                if (_UserSMS == null)
                {
                    _UserSMS = CreateObjectSet<UserSMS>("UserSMS");
                }
                return _UserSMS;
            }
        }

        /// <summary>
        /// The cached instance is returned from the second read onward.
        /// </summary>
        public ObjectSet<DeviceUserGetInfoHistory> DeviceUserGetInfoHistories
        {
            get
            {
                if (_DeviceUserGetInfoHistories == null)
                {
                    _DeviceUserGetInfoHistories = CreateObjectSet<DeviceUserGetInfoHistory>("DeviceUserGetInfoHistories");
                }
                return _DeviceUserGetInfoHistories;
            }
        }

        /// <summary>
        /// The set name Tbl_UserDoubleVisit appears only in this string. Queries written against
        /// the UserDoubleVisits property use the returned ObjectSet and never that name.
        /// </summary>
        public ObjectSet<UserDoubleVisit> UserDoubleVisits
        {
            get
            {
                if (_UserDoubleVisits == null)
                {
                    _UserDoubleVisits = CreateObjectSet<UserDoubleVisit>("Tbl_UserDoubleVisit");
                }
                return _UserDoubleVisits;
            }
        }

        /// <summary>
        /// ActionPlanRanges maps to Tbl_ActionPlanRange, so the name check at first read uses the
        /// prefixed, singular form.
        /// </summary>
        public ObjectSet<ActionPlanRange> ActionPlanRanges
        {
            get
            {
                if (_ActionPlanRanges == null)
                {
                    _ActionPlanRanges = CreateObjectSet<ActionPlanRange>("Tbl_ActionPlanRange");
                }
                return _ActionPlanRanges;
            }
        }

        /// <summary>
        /// ActionPlanRangeDetails is created independently of ActionPlanRanges, even though their
        /// names pair them.
        /// </summary>
        public ObjectSet<ActionPlanRangeDetail> ActionPlanRangeDetails
        {
            get
            {
                if (_ActionPlanRangeDetails == null)
                {
                    _ActionPlanRangeDetails = CreateObjectSet<ActionPlanRangeDetail>("Tbl_ActionPlanRangeDetail");
                }
                return _ActionPlanRangeDetails;
            }
        }

        /// <summary>
        /// UserPermissions maps to Tbl_UserPermission; the getter adds no filter by user.
        /// </summary>
        public ObjectSet<UserPermission> UserPermissions
        {
            get
            {
                if (_UserPermissions == null)
                {
                    _UserPermissions = CreateObjectSet<UserPermission>("Tbl_UserPermission");
                }
                return _UserPermissions;
            }
        }

        /// <summary>
        /// SkillGroups maps to Tbl_SkillGroup and follows the same create-once pattern.
        /// </summary>
        public ObjectSet<SkillGroup> SkillGroups
        {
            get
            {
                if (_SkillGroups == null)
                {
                    _SkillGroups = CreateObjectSet<SkillGroup>("Tbl_SkillGroup");
                }
                return _SkillGroups;
            }
        }

        /// <summary>
        /// SkillGroupDetails maps to Tbl_SkillGroupDetail.
        /// </summary>
        public ObjectSet<SkillGroupDetail> SkillGroupDetails
        {
            get
            {
                if (_SkillGroupDetails == null)
                {
                    _SkillGroupDetails = CreateObjectSet<SkillGroupDetail>("Tbl_SkillGroupDetail");
                }
                return _SkillGroupDetails;
            }
        }

        /// <summary>
        /// Costs maps to Tbl_Cost, while CostDetails and CostUsers further down use their own Tbl_
        /// names.
        /// </summary>
        public ObjectSet<Cost> Costs
        {
            get
            {
                if (_Costs == null)
                {
                    _Costs = CreateObjectSet<Cost>("Tbl_Cost");
                }
                return _Costs;
            }
        }

        /// <summary>
        /// UserRoutes keeps a set name equal to its property name, unlike the Tbl_ sets around it.
        /// </summary>
        public ObjectSet<UserRoute> UserRoutes
        {
            get
            {
                if (_UserRoutes == null)
                {
                    _UserRoutes = CreateObjectSet<UserRoute>("UserRoutes");
                }
                return _UserRoutes;
            }
        }
        /// <summary>
        /// UserRouteDetails is cached separately from UserRoutes.
        /// </summary>
        public ObjectSet<UserRouteDetail> UserRouteDetails
        {
            get
            {
                if (_UserRouteDetails == null)
                {
                    _UserRouteDetails = CreateObjectSet<UserRouteDetail>("UserRouteDetails");
                }
                return _UserRouteDetails;
            }
        }

        /// <summary>
        /// This set uses Tbl_RoleObject, while RoleReses below uses the plain name RoleReses, so
        /// both naming styles sit side by side. Check the model before changing either string.
        /// </summary>
        public ObjectSet<RoleObject> RoleObjects
        {
            get
            {
                if (_RoleObjects == null)
                {
                    _RoleObjects = CreateObjectSet<RoleObject>("Tbl_RoleObject");
                }
                return _RoleObjects;
            }
        }

        /// <summary>
        /// RoleReses maps to the set RoleReses, with the type RoleRes.
        /// </summary>
        public ObjectSet<RoleRes> RoleReses
        {
            get
            {
                if (_RoleReses == null)
                {
                    _RoleReses = CreateObjectSet<RoleRes>("RoleReses");
                }
                return _RoleReses;
            }
        }

        /// <summary>
        /// CostDetails maps to Tbl_CostDetail.
        /// </summary>
        public ObjectSet<CostDetail> CostDetails
        {
            get
            {
                if (_CostDetails == null)
                {
                    _CostDetails = CreateObjectSet<CostDetail>("Tbl_CostDetail");
                }
                return _CostDetails;
            }
        }

        /// <summary>
        /// CostUsers maps to Tbl_CostUser.
        /// </summary>
        public ObjectSet<CostUser> CostUsers
        {
            get
            {
                if (_CostUsers == null)
                {
                    _CostUsers = CreateObjectSet<CostUser>("Tbl_CostUser");
                }
                return _CostUsers;
            }
        }

        /// <summary>
        /// RFMs maps to Tbl_RFM, and its element type is RFM.
        /// </summary>
        public ObjectSet<RFM> RFMs
        {
            get
            {
                if (_RFMs == null)
                {
                    _RFMs = CreateObjectSet<RFM>("Tbl_RFM");
                }
                return _RFMs;
            }
        }

        /// <summary>
        /// Reading this property loads no rows; only enumerating a query does. A Where placed
        /// before enumeration therefore runs in SQL rather than in memory.
        /// </summary>
        public ObjectSet<GpsData> GpsDatas
        {
            get
            {
                if (_GpsDatas == null)
                {
                    _GpsDatas = CreateObjectSet<GpsData>("Tbl_GpsData");
                }
                return _GpsDatas;
            }
        }

        /// <summary>
        /// Kardexes maps to Tbl_Kardex, which is a separate set from Kardex_Hamkarans below.
        /// </summary>
        public ObjectSet<Kardex> Kardexes
        {
            get
            {
                if (_Kardexes == null)
                {
                    _Kardexes = CreateObjectSet<Kardex>("Tbl_Kardex");
                }
                return _Kardexes;
            }
        }

        /// <summary>
        /// AnbarGhesmats maps to Tbl_AnbarGhesmat.
        /// </summary>
        public ObjectSet<AnbarGhesmat> AnbarGhesmats
        {
            get
            {
                if (_AnbarGhesmats == null)
                {
                    _AnbarGhesmats = CreateObjectSet<AnbarGhesmat>("Tbl_AnbarGhesmat");
                }
                return _AnbarGhesmats;
            }
        }

        /// <summary>
        /// Vaheds maps to Tbl_Vahed.
        /// </summary>
        public ObjectSet<Vahed> Vaheds
        {
            get
            {
                if (_Vaheds == null)
                {
                    _Vaheds = CreateObjectSet<Vahed>("Tbl_Vahed");
                }
                return _Vaheds;
            }
        }

        /// <summary>
        /// The type name Kardex_Hamkaran keeps its underscore, and the set name Tbl_Kardex_Hamkaran
        /// repeats it.
        /// </summary>
        public ObjectSet<Kardex_Hamkaran> Kardex_Hamkarans
        {
            get
            {
                if (_Kardex_Hamkarans == null)
                {
                    _Kardex_Hamkarans = CreateObjectSet<Kardex_Hamkaran>("Tbl_Kardex_Hamkaran");
                }
                return _Kardex_Hamkarans;
            }
        }

        /// <summary>
        /// ForoshMappingColumns is already plural-looking, and the property adds another suffix to
        /// give ForoshMappingColumnses.
        /// </summary>
        public ObjectSet<ForoshMappingColumns> ForoshMappingColumnses
        {
            get
            {
                if (_ForoshMappingColumnses == null)
                {
                    _ForoshMappingColumnses = CreateObjectSet<ForoshMappingColumns>("Tbl_ForoshMappingColumns");
                }
                return _ForoshMappingColumnses;
            }
        }

        /// <summary>
        /// ExceptionLog entities added here join the context's pending changes and are written by
        /// the same SaveChanges call as any other edits on this context.
        /// </summary>
        public ObjectSet<ExceptionLog> ExceptionLogs
        {
            get
            {
                if (_ExceptionLogs == null)
                {
                    _ExceptionLogs = CreateObjectSet<ExceptionLog>("Tbl_ExceptionLog");
                }
                return _ExceptionLogs;
            }
        }

        /// <summary>
        /// DarokhaneDepartmentGrades maps to Tbl_DarokhaneDepartmentGrade.
        /// </summary>
        public ObjectSet<DarokhaneDepartmentGrade> DarokhaneDepartmentGrades
        {
            get
            {
                if (_DarokhaneDepartmentGrades == null)
                {
                    _DarokhaneDepartmentGrades = CreateObjectSet<DarokhaneDepartmentGrade>("Tbl_DarokhaneDepartmentGrade");
                }
                return _DarokhaneDepartmentGrades;
            }
        }

        /// <summary>
        /// DoctorDepartmentGrades maps to Tbl_DoctorDepartmentGrade.
        /// </summary>
        public ObjectSet<DoctorDepartmentGrade> DoctorDepartmentGrades
        {
            get
            {
                if (_DoctorDepartmentGrades == null)
                {
                    _DoctorDepartmentGrades = CreateObjectSet<DoctorDepartmentGrade>("Tbl_DoctorDepartmentGrade");
                }
                return _DoctorDepartmentGrades;
            }
        }

        /// <summary>
        /// DepartmentGrades maps to Tbl_DepartmentGrade.
        /// </summary>
        public ObjectSet<DepartmentGrade> DepartmentGrades
        {
            get
            {
                if (_DepartmentGrades == null)
                {
                    _DepartmentGrades = CreateObjectSet<DepartmentGrade>("Tbl_DepartmentGrade");
                }
                return _DepartmentGrades;
            }
        }

        /// <summary>
        /// ProductGrades maps to Tbl_ProductGrade.
        /// </summary>
        public ObjectSet<ProductGrade> ProductGrades
        {
            get
            {
                if (_ProductGrades == null)
                {
                    _ProductGrades = CreateObjectSet<ProductGrade>("Tbl_ProductGrade");
                }
                return _ProductGrades;
            }
        }

        /// <summary>
        /// DoctorProductGrades maps to Tbl_DoctorProductGrade.
        /// </summary>
        public ObjectSet<DoctorProductGrade> DoctorProductGrades
        {
            get
            {
                if (_DoctorProductGrades == null)
                {
                    _DoctorProductGrades = CreateObjectSet<DoctorProductGrade>("Tbl_DoctorProductGrade");
                }
                return _DoctorProductGrades;
            }
        }

        /// <summary>
        /// ActionPlans maps to Tbl_ActionPlan, apart from the Tbl_ActionPlanRange sets above.
        /// </summary>
        public ObjectSet<ActionPlan> ActionPlans
        {
            get
            {
                if (_ActionPlans == null)
                {
                    _ActionPlans = CreateObjectSet<ActionPlan>("Tbl_ActionPlan");
                }
                return _ActionPlans;
            }
        }

        /// <summary>
        /// HospitalTimes maps to Tbl_HospitalTime.
        /// </summary>
        public ObjectSet<HospitalTime> HospitalTimes
        {
            get
            {
                if (_HospitalTimes == null)
                {
                    _HospitalTimes = CreateObjectSet<HospitalTime>("Tbl_HospitalTime");
                }
                return _HospitalTimes;
            }
        }

        /// <summary>
        /// Configs uses the unprefixed set name Configs.
        /// </summary>
        public ObjectSet<Config> Configs
        {
            get
            {
                if (_Configs == null)
                {
                    _Configs = CreateObjectSet<Config>("Configs");
                }
                return _Configs;
            }
        }

        /// <summary>
        /// DateHolidays maps to Tbl_DateHoliday.
        /// </summary>
        public ObjectSet<DateHoliday> DateHolidays
        {
            get
            {
                if (_DateHolidays == null)
                {
                    _DateHolidays = CreateObjectSet<DateHoliday>("Tbl_DateHoliday");
                }
                return _DateHolidays;
            }
        }

        /// <summary>
        /// DorehMalys maps to Tbl_DorehMaly.
        /// </summary>
        public ObjectSet<DorehMaly> DorehMalys
        {
            get
            {
                if (_DorehMalys == null)
                {
                    _DorehMalys = CreateObjectSet<DorehMaly>("Tbl_DorehMaly");
                }
                return _DorehMalys;
            }
        }

        /// <summary>
        /// AnbarGhesmatPubProducts maps to Tbl_AnbarGhesmatPubProduct.
        /// </summary>
        public ObjectSet<AnbarGhesmatPubProduct> AnbarGhesmatPubProducts
        {
            get
            {
                if (_AnbarGhesmatPubProducts == null)
                {
                    _AnbarGhesmatPubProducts = CreateObjectSet<AnbarGhesmatPubProduct>("Tbl_AnbarGhesmatPubProduct");
                }
                return _AnbarGhesmatPubProducts;
            }
        }

        /// <summary>
        /// AnbarPubProducts maps to Tbl_AnbarPubProduct; VAnbarPubProducts below is a separate set
        /// with its own type.
        /// </summary>
        public ObjectSet<AnbarPubProduct> AnbarPubProducts
        {
            get
            {
                if (_AnbarPubProducts == null)
                {
                    _AnbarPubProducts = CreateObjectSet<AnbarPubProduct>("Tbl_AnbarPubProduct");
                }
                return _AnbarPubProducts;
            }
        }

        /// <summary>
        /// This set name carries the Vw_ prefix. The type argument must be exactly the entity type
        /// mapped to that set, or CreateObjectSet fails on first read.
        /// </summary>
        public ObjectSet<VAnbarPubProduct> VAnbarPubProducts
        {
            get
            {
                if (_VAnbarPubProducts == null)
                {
                    _VAnbarPubProducts = CreateObjectSet<VAnbarPubProduct>("Vw_AnbarPubProduct");
                }
                return _VAnbarPubProducts;
            }
        }

        /// <summary>
        /// VAnbarGhesmatPupProduct spells Pup where the set above spells Pub. The set name
        /// Vw_AnbarGhesmatPupProduct matches that spelling, and both must stay as the model has
        /// them.
        /// </summary>
        public ObjectSet<VAnbarGhesmatPupProduct> VAnbarGhesmatPupProducts
        {
            get
            {
                if (_VAnbarGhesmatPupProducts == null)
                {
                    _VAnbarGhesmatPupProducts = CreateObjectSet<VAnbarGhesmatPupProduct>("Vw_AnbarGhesmatPupProduct");
                }
                return _VAnbarGhesmatPupProducts;
            }
        }

        /// <summary>
        /// ProductCodes maps to Tbl_ProductCode.
        /// </summary>
        public ObjectSet<ProductCode> ProductCodes
        {
            get
            {
                if (_ProductCodes == null)
                {
                    _ProductCodes = CreateObjectSet<ProductCode>("Tbl_ProductCode");
                }
                return _ProductCodes;
            }
        }

        /// <summary>
        /// PubProductPrices maps to Tbl_PubProductPrice, separate from ProductPrices below.
        /// </summary>
        public ObjectSet<PubProductPrice> PubProductPrices
        {
            get
            {
                if (_PubProductPrices == null)
                {
                    _PubProductPrices = CreateObjectSet<PubProductPrice>("Tbl_PubProductPrice");
                }
                return _PubProductPrices;
            }
        }

        /// <summary>
        /// ProductPrices maps to Tbl_ProductPrice.
        /// </summary>
        public ObjectSet<ProductPrice> ProductPrices
        {
            get
            {
                if (_ProductPrices == null)
                {
                    _ProductPrices = CreateObjectSet<ProductPrice>("Tbl_ProductPrice");
                }
                return _ProductPrices;
            }
        }

        /// <summary>
        /// ProductPriceTypes maps to Tbl_ProductPriceType.
        /// </summary>
        public ObjectSet<ProductPriceType> ProductPriceTypes
        {
            get
            {
                if (_ProductPriceTypes == null)
                {
                    _ProductPriceTypes = CreateObjectSet<ProductPriceType>("Tbl_ProductPriceType");
                }
                return _ProductPriceTypes;
            }
        }

        /// <summary>
        /// The Rival sets from here to ProductRivalProducts all use set names equal to their
        /// property names.
        /// </summary>
        public ObjectSet<RivalBrand> RivalBrands
        {
            get
            {
                if (_RivalBrands == null)
                {
                    _RivalBrands = CreateObjectSet<RivalBrand>("RivalBrands");
                }
                return _RivalBrands;
            }
        }

        /// <summary>
        /// RivalCompanies is cached after its first read.
        /// </summary>
        public ObjectSet<RivalCompany> RivalCompanies
        {
            get
            {
                if (_RivalCompanies == null)
                {
                    _RivalCompanies = CreateObjectSet<RivalCompany>("RivalCompanies");
                }
                return _RivalCompanies;
            }
        }

        /// <summary>
        /// RivalProducts is cached after its first read.
        /// </summary>
        public ObjectSet<RivalProduct> RivalProducts
        {
            get
            {
                if (_RivalProducts == null)
                {
                    _RivalProducts = CreateObjectSet<RivalProduct>("RivalProducts");
                }
                return _RivalProducts;
            }
        }

        /// <summary>
        /// RivalProductGroups is cached after its first read.
        /// </summary>
        public ObjectSet<RivalProductGroup> RivalProductGroups
        {
            get
            {
                if (_RivalProductGroups == null)
                {
                    _RivalProductGroups = CreateObjectSet<RivalProductGroup>("RivalProductGroups");
                }
                return _RivalProductGroups;
            }
        }

        /// <summary>
        /// RivalProductPrices is cached after its first read.
        /// </summary>
        public ObjectSet<RivalProductPrice> RivalProductPrices
        {
            get
            {
                if (_RivalProductPrices == null)
                {
                    _RivalProductPrices = CreateObjectSet<RivalProductPrice>("RivalProductPrices");
                }
                return _RivalProductPrices;
            }
        }

        /// <summary>
        /// ProductRivalProducts is cached after its first read.
        /// </summary>
        public ObjectSet<ProductRivalProduct> ProductRivalProducts
        {
            get
            {
                if (_ProductRivalProducts == null)
                {
                    _ProductRivalProducts = CreateObjectSet<ProductRivalProduct>("ProductRivalProducts");
                }
                return _ProductRivalProducts;
            }
        }

        /// <summary>
        /// BonusProducts uses the same create-once pattern as the other sets.
        /// </summary>
        public ObjectSet<BonusProduct> BonusProducts
        {
            get
            {
                if (_BonusProducts == null)
                {
                    _BonusProducts = CreateObjectSet<BonusProduct>("BonusProducts");
                }
                return _BonusProducts;
            }
        }

        /// <summary>
        /// TourSegmentations uses the same create-once pattern as the other sets.
        /// </summary>
        public ObjectSet<TourSegmentation> TourSegmentations
        {
            get
            {
                if (_TourSegmentations == null)
                {
                    _TourSegmentations = CreateObjectSet<TourSegmentation>("TourSegmentations");
                }
                return _TourSegmentations;
            }
        }

        /// <summary>
        /// The property DarokhaneVisitProductsStatus keeps the plural on Products and matches its
        /// set name, while the element type DarokhaneVisitProductStatus is singular.
        /// </summary>
        public ObjectSet<DarokhaneVisitProductStatus> DarokhaneVisitProductsStatus
        {
            get
            {
                if (_DarokhaneVisitProductsStatus == null)
                {
                    _DarokhaneVisitProductsStatus = CreateObjectSet<DarokhaneVisitProductStatus>("DarokhaneVisitProductsStatus");
                }
                return _DarokhaneVisitProductsStatus;
            }
        }

        /// <summary>
        /// DoctorVisitProductsStatus follows the same naming as the pharmacy-visit status set
        /// above.
        /// </summary>
        public ObjectSet<DoctorVisitProductStatus> DoctorVisitProductsStatus
        {
            get
            {
                if (_DoctorVisitProductsStatus == null)
                {
                    _DoctorVisitProductsStatus = CreateObjectSet<DoctorVisitProductStatus>("DoctorVisitProductsStatus");
                }
                return _DoctorVisitProductsStatus;
            }
        }

        /// <summary>
        /// The element type is the lower-case i18n, and the set name i18ns matches the property.
        /// </summary>
        public ObjectSet<i18n> i18ns
        {
            get
            {
                if (_i18ns == null)
                {
                    _i18ns = CreateObjectSet<i18n>("i18ns");
                }
                return _i18ns;
            }
        }

        /// <summary>
        /// The backing field here is the lower-case _notifications, unlike the others, but the lazy
        /// pattern is the same.
        /// </summary>
        public ObjectSet<Notification> Notifications
        {
            get
            {
                if (_notifications == null)
                {
                    _notifications = CreateObjectSet<Notification>("Notifications");
                }
                return _notifications;
            }
        }

        /// <summary>
        /// NotificationSchedules likewise uses the lower-case field _notificationSchedules.
        /// </summary>
        public ObjectSet<NotificationSchedule> NotificationSchedules
        {
            get
            {
                if (_notificationSchedules == null)
                {
                    _notificationSchedules = CreateObjectSet<NotificationSchedule>("NotificationSchedules");
                }
                return _notificationSchedules;
            }
        }
    }
}
