/*
 * Extends an Entity Framework ObjectContext with private ObjectSet fields, one for each entity or
 * view type from the Doctors, Darokhanes, Tours, Reports and other imported business namespaces.
 * It also adds thin wrappers that run stored procedures through ExecuteFunction. Each wrapper
 * turns its C# arguments into named ObjectParameter objects: a present value becomes a value
 * parameter, and a missing one becomes a parameter that carries only its CLR type, so the
 * procedure receives NULL. The wrappers share no state beyond the context itself, and none of them
 * needs another to be called first. The #line directives make error and debugger positions point
 * at lines of GarratixObjectContext.cs.
 */
namespace Garratix.BusinessLogic.Data {
    #line 3 "GarratixObjectContext.cs"
    using System.Data.EntityClient;
    
    #line default
    #line hidden
    
    #line 1 "GarratixObjectContext.cs"
    using System;
    
    #line default
    #line hidden
    
    #line 2 "GarratixObjectContext.cs"
    using System.Data.Objects;
    
    #line default
    #line hidden
    
    #line 4 "GarratixObjectContext.cs"
    using System.Data.Objects.DataClasses;
    using Garratix.BusinessLogic.Doctors;
    using Garratix.BusinessLogic.Darokhanes;
    using Garratix.BusinessLogic.Profile;
    using Garratix.BusinessLogic.Hospitals;
    using Garratix.BusinessLogic.Reports;
    using Garratix.BusinessLogic.Tours;
    using Garratix.BusinessLogic.QGs;
    using Garratix.BusinessLogic.Messages;
    using Garratix.BusinessLogic.Cmn;
    using Garratix.BusinessLogic.Foroshes;
    using Garratix.BusinessLogic.App;
    using Garratix.BusinessLogic.Notifs;
    
    #line default
    #line hidden
    
    
    public partial class GarratixObjectContext : ObjectContext {
        /// <summary>
        /// Each field is typed to one entity set of the model. Most names are the plural of the
        /// entity, but some keep the singular form, such as _UserRes, _UserSMS,
        /// _DarokhaneVisitFrequency and _DarokhaneVisitFrequencyDetail, so find a set by its type
        /// rather than by guessing its name. Doctor is written with its full namespace so the field
        /// binds to the Doctors type, whatever else the many imported namespaces contain.
        /// </summary>
        private ObjectSet<Garratix.BusinessLogic.Doctors.Doctor> _Doctors;
        private ObjectSet<DoctorAddress> _DoctorAddresses;
        private ObjectSet<DoctorBuilding> _DoctorBuildings;
        private ObjectSet<DoctorContactInfo> _DoctorContactInfoes;
        private ObjectSet<DoctorDoctorBuilding> _DoctorDoctorBuildings;
        private ObjectSet<DoctorHamayesh> _DoctorHamayeshs;
        private ObjectSet<DoctorHospital> _DoctorHospitals;
        private ObjectSet<DoctorSkill> _DoctorSkills;
        private ObjectSet<DoctorTime> _DoctorTimes;
        private ObjectSet<DoctorTradeZone> _DoctorTradeZones;
        private ObjectSet<DoctorVisit> _DoctorVisits;
        private ObjectSet<DoctorVisitSample> _DoctorVisitSamples;
        private ObjectSet<Skill> _Skills;
        private ObjectSet<Grade> _Grades;
        private ObjectSet<Location> _Locations;
        private ObjectSet<FavoriteDoctor> _FavoriteDoctors;
        private ObjectSet<TblActionType> _TblActionTypes;
        private ObjectSet<TradeZone> _TradeZones;
        private ObjectSet<TradeZoneLocation> _TradeZoneLocations;
        private ObjectSet<DarokhaneAddress> _DarokhaneAddresses;
        private ObjectSet<DarokhaneDoctor> _DarokhaneDoctors;
        private ObjectSet<Hamayesh> _Hamayeshes;
        private ObjectSet<ActionPlanClockSet> _ActionPlanClockSets;
        private ObjectSet<CallType> _CallTypes;
        private ObjectSet<User> _Users;
        private ObjectSet<ActionPlanType> _ActionPlanTypes;
        private ObjectSet<Department> _Departments;
        private ObjectSet<VLocation> _VLocations;
        private ObjectSet<Hospital> _Hospitals;
        private ObjectSet<HospitalAddress> _HospitalAddresses;
        private ObjectSet<Product> _Products;
        private ObjectSet<Date> _Dates;
        private ObjectSet<VDoctorProductAdoption> _VDoctorProductAdoptions;
        private ObjectSet<NemaiandeVisitFee> _NemaiandeVisitFees;
        private ObjectSet<Tour> _Tours;
        private ObjectSet<TourConfig> _TourConfigs;
        private ObjectSet<TourPackUser> _TourPackUsers;
        private ObjectSet<TourTradeZone> _TourTradeZones;
        private ObjectSet<TourUserPubProduct> _TourUserPubProducts;
        private ObjectSet<TourVisitProduct> _TourVisitProducts;
        private ObjectSet<TourVisitPubProduct> _TourVisitPubProducts;
        private ObjectSet<TourVisitSkill> _TourVisitSkills;
        private ObjectSet<TourVisitSubTour> _TourVisitSubTours;
        private ObjectSet<Brand> _Brands;
        private ObjectSet<PubProduct> _PubProducts;
        private ObjectSet<DoctorProductAdoption> _DoctorProductAdoptions;
        private ObjectSet<ProductAdoption> _ProductAdoptions;
        private ObjectSet<Pakhsh> _Pakhshes;
        private ObjectSet<PakhshMarkaz> _PakhshMarkazs;
        private ObjectSet<VDoctorVisitProduct> _VDoctorVisitProducts;
        private ObjectSet<VDoctorVisitSample> _VDoctorVisitSamples;
        private ObjectSet<ProductGroup> _ProductGroups;
        private ObjectSet<PubProductType> _PubProductTypes;
        private ObjectSet<DarokhaneContactInfo> _DarokhaneContactInfoes;
        private ObjectSet<DarokhaneHamayesh> _DarokhaneHamayeshes;
        private ObjectSet<DarokhaneHospital> _DarokhaneHospitals;
        private ObjectSet<DarokhanePakhshCode> _DarokhanePakhshCodes;
        private ObjectSet<DarokhaneProductAdoption> _DarokhaneProductAdoptions;
        private ObjectSet<DarokhaneTime> _DarokhaneTimes;
        private ObjectSet<DarokhaneTradeZone> _DarokhaneTradeZones;
        private ObjectSet<DarokhaneVisit> _DarokhaneVisits;
        private ObjectSet<DarokhaneVisitClient> _DarokhaneVisitClients;
        private ObjectSet<DarokhaneVisitSample> _DarokhaneVisitSamples;
        private ObjectSet<FavoriteDarokhane> _FavoriteDarokhanes;
        private ObjectSet<VDarokhaneVisitProduct> _VDarokhaneVisitProducts;
        private ObjectSet<VDarokhaneVisitSample> _VDarokhaneVisitSamples;
        private ObjectSet<Report> _Reports;
        private ObjectSet<ReportParam> _ReportParams;
        private ObjectSet<UserRes> _UserRes;
        private ObjectSet<Company> _Companies;
        private ObjectSet<FavoriteHospital> _FavoriteHospitals;
        private ObjectSet<HospitalContactInfo> _HospitalContactInfoes;
        private ObjectSet<HospitalSection> _HospitalSections;
        private ObjectSet<HospitalSectionDetailInfo> _HospitalSectionDetailInfoes;
        private ObjectSet<HospitalTradeZone> _HospitalTradeZones;
        private ObjectSet<Anbar> _Anbars;
        private ObjectSet<AnbarType> _AnbarTypes;
        private ObjectSet<UserReportTrustee> _UserReportTrustees;
        private ObjectSet<SaleTarget> _SaleTargets;
        private ObjectSet<ObjectWebMapper> _ObjectWebMappers;
        private ObjectSet<DayOfWeeek> _DayOfWeeeks;
        private ObjectSet<Device> _Devices;
        private ObjectSet<DeviceTocken> _DeviceTockens;
        private ObjectSet<DeviceUser> _DeviceUsers;
        /// <summary>
        /// Entity is also qualified with the Doctors namespace, which keeps this field bound to
        /// that type regardless of other Entity types the imports bring in.
        /// </summary>
        private ObjectSet<Garratix.BusinessLogic.Doctors.Entity> _Entities;
        private ObjectSet<VDarokhanePakhshCode> _VDarokhanePakhshCodes;
        private ObjectSet<SubTourType> _SubTourTypes;
        private ObjectSet<Form> _Forms;
        private ObjectSet<FormType> _FormTypes;
        private ObjectSet<Definition> _Definitions;
        private ObjectSet<Feedback> _Feedbacks;
        private ObjectSet<EntitySepDimensionType> _EntitySepDimensionTypes;
        private ObjectSet<FormEntity> _FormEntities;
        private ObjectSet<AnswerType> _AnswerTypes;
        private ObjectSet<FormAnswer> _FormAnswers;
        private ObjectSet<FormQuestion> _FormQuestions;
        private ObjectSet<FormQuestionAnswer> _FormQuestionAnswers;
        private ObjectSet<FormQuestionAnswerDetail> _FormQuestionAnswerDetails;
        private ObjectSet<LookUp> _LookUps;
        private ObjectSet<Message> _Messages;
        private ObjectSet<ScriptAction> _ScriptActions;
        private ObjectSet<PMonth> _PMonths;
        private ObjectSet<Quarter> _Quarters;
        private ObjectSet<UserWorkDay> _UserWorkDays;
        private ObjectSet<UserType> _UserTypes;
        private ObjectSet<UserResAnbar> _UserResAnbars;
        private ObjectSet<UserResLocation> _UserResLocations;
        private ObjectSet<UserResPakhsh> _UserResPakhshes;
        private ObjectSet<UserResProductGroup> _UserResProductGroups;
        private ObjectSet<UserResPubProduct> _UserResPubProducts;
        private ObjectSet<UserResSkill> _UserResSkills;
        private ObjectSet<UserResUser> _UserResUsers;
        private ObjectSet<FilePath> _FilePaths;
        private ObjectSet<DoctorVisitFrequencyCalc> _DoctorVisitFrequencyCalcs;
        private ObjectSet<DarokhaneVisitFrequencyCalc> _DarokhaneVisitFrequencyCalcs;
        private ObjectSet<DarokhaneVisitFrequencyDetail> _DarokhaneVisitFrequencyDetail;
        private ObjectSet<DarokhaneVisitFrequency> _DarokhaneVisitFrequency;
        private ObjectSet<FormAnswerDetail> _FormAnswerDetails;
        private ObjectSet<VDarokhaneVisit> _VDarokhaneVisits;
        private ObjectSet<DoctorVisitProduct> _DoctorVisitProducts;
        private ObjectSet<DarokhaneVisitProduct> _DarokhaneVisitProducts;
        private ObjectSet<DarokhaneVisitInvoice> _DarokhaneVisitInvoices;
        private ObjectSet<DarokhaneVisitInvoiceDetail> _DarokhaneVisitInvoiceDetails;
        private ObjectSet<ExternalSalesChannel> _ExternalSalesChannels;
        private ObjectSet<Darokhane> _Darokhanes;
        private ObjectSet<VDarokhaneDecEconomicCode> _VDarokhaneDecEconomicCodes;
        private ObjectSet<VDoctorVisit> _VDoctorVisits;
        private ObjectSet<Route> _Routes;
        private ObjectSet<DoctorVisitFrequencyDetail> _DoctorVisitFrequencyDetails;
        private ObjectSet<DoctorVisitFrequency> _DoctorVisitFrequencies;
        private ObjectSet<ACLObject> _ACLObjects;
        private ObjectSet<UserObjectTrustee> _UserObjectTrustees;
        private ObjectSet<DeviceApp> _DeviceApps;
        private ObjectSet<Forosh> _Foroshes;
        private ObjectSet<ForoshDaily> _ForoshDailies;
        private ObjectSet<ForoshDailyImport> _ForoshDailyImports;
        private ObjectSet<ForoshImport> _ForoshImports;
        private ObjectSet<GarratixVersion> _GarratixVersions;
        private ObjectSet<UserSMSSendHistory> _UserSMSSendHistories;
        private ObjectSet<UserSMS> _UserSMS;
        private ObjectSet<DeviceUserGetInfoHistory> _DeviceUserGetInfoHistories;
        private ObjectSet<UserDoubleVisit> _UserDoubleVisits;
        private ObjectSet<ActionPlanRange> _ActionPlanRanges;
        private ObjectSet<ActionPlanRangeDetail> _ActionPlanRangeDetails;
        private ObjectSet<UserPermission> _UserPermissions;
        private ObjectSet<SkillGroup> _SkillGroups;
        private ObjectSet<SkillGroupDetail> _SkillGroupDetails;
        private ObjectSet<Cost> _Costs;
        private ObjectSet<UserRoute> _UserRoutes;
        private ObjectSet<UserRouteDetail> _UserRouteDetails;
        private ObjectSet<RoleObject> _RoleObjects;
        private ObjectSet<RoleRes> _RoleReses;
        private ObjectSet<CostDetail> _CostDetails;
        private ObjectSet<CostUser> _CostUsers;
        private ObjectSet<RFM> _RFMs;
        private ObjectSet<GpsData> _GpsDatas;
        private ObjectSet<Kardex> _Kardexes;
        private ObjectSet<AnbarGhesmat> _AnbarGhesmats;
        private ObjectSet<Vahed> _Vaheds;
        private ObjectSet<Kardex_Hamkaran> _Kardex_Hamkarans;
        private ObjectSet<ForoshMappingColumns> _ForoshMappingColumnses;
        private ObjectSet<ExceptionLog> _ExceptionLogs;
        private ObjectSet<DarokhaneDepartmentGrade> _DarokhaneDepartmentGrades;
        private ObjectSet<DoctorDepartmentGrade> _DoctorDepartmentGrades;
        private ObjectSet<DepartmentGrade> _DepartmentGrades;
        private ObjectSet<ProductGrade> _ProductGrades;
        private ObjectSet<DoctorProductGrade> _DoctorProductGrades;
        private ObjectSet<ActionPlan> _ActionPlans;
        private ObjectSet<HospitalTime> _HospitalTimes;
        private ObjectSet<Config> _Configs;
        private ObjectSet<DateHoliday> _DateHolidays;
        private ObjectSet<DorehMaly> _DorehMalys;
        private ObjectSet<AnbarGhesmatPubProduct> _AnbarGhesmatPubProducts;
        private ObjectSet<AnbarPubProduct> _AnbarPubProducts;
        private ObjectSet<VAnbarPubProduct> _VAnbarPubProducts;
        private ObjectSet<VAnbarGhesmatPupProduct> _VAnbarGhesmatPupProducts;
        private ObjectSet<ProductCode> _ProductCodes;
        private ObjectSet<PubProductPrice> _PubProductPrices;
        private ObjectSet<ProductPrice> _ProductPrices;
        private ObjectSet<ProductPriceType> _ProductPriceTypes;
        private ObjectSet<RivalBrand> _RivalBrands;
        private ObjectSet<RivalCompany> _RivalCompanies;
        private ObjectSet<RivalProduct> _RivalProducts;
        private ObjectSet<RivalProductGroup> _RivalProductGroups;
        private ObjectSet<RivalProductPrice> _RivalProductPrices;
        private ObjectSet<ProductRivalProduct> _ProductRivalProducts;
        private ObjectSet<BonusProduct> _BonusProducts;
        private ObjectSet<TourSegmentation> _TourSegmentations;
        private ObjectSet<DarokhaneVisitProductStatus> _DarokhaneVisitProductsStatus;
        private ObjectSet<DoctorVisitProductStatus> _DoctorVisitProductsStatus;
        private ObjectSet<i18n> _i18ns;
        private ObjectSet<Notification> _notifications;
        private ObjectSet<NotificationSchedule> _notificationSchedules;
        
        /// <summary>
        /// Runs SP_MW_DarokhaneDoctor_InsDel with a user id, a doctor id and a list of Darokhane
        /// ids packed into one string. The string is passed on without being parsed or checked, so
        /// its format and any splitting are left to the procedure. The int returned is whatever
        /// ExecuteFunction reports for the call, and it is passed back without being inspected.
        /// </summary>
        public int SP_MW_DarokhaneDoctor_InsDel(Nullable<int> userID, Nullable<int> doctorID, string darokhaneIDs)
        {
            ObjectParameter userIDParameter;
            // HasValue chooses between two constructors. The value form takes the parameter type
            // from the boxed int, which it cannot do from null, so a missing id needs the typed
            // form below. For example, userID = 7 gives UserID = 7, while userID = null gives
            // UserID typed Int32 with no value, which reaches the database as NULL.
            if (userID.HasValue)
            {
                userIDParameter = new ObjectParameter("UserID", userID);
            }
            else
            {
                // typeof(int) gives the parameter its type without a value; this is the only way a
                // null id is sent here.
                userIDParameter = new ObjectParameter("UserID", typeof(int));
            }
            ObjectParameter doctorIDParameter;
            if (doctorID.HasValue)
            {
                doctorIDParameter = new ObjectParameter("DoctorID", doctorID);
            }
            else
            {
                doctorIDParameter = new ObjectParameter("DoctorID", typeof(int));
            }
            ObjectParameter darokhaneIDsParameter;
            // Only null counts as missing for strings; an empty string is still a value, so "" is
            // sent as an empty string rather than as NULL.
            if ((darokhaneIDs != null))
            {
                darokhaneIDsParameter = new ObjectParameter("DarokhaneIDs", darokhaneIDs);
            }
            else
            {
                // The typed form with typeof(string) lets the procedure receive a NULL list
                // instead of the call failing while the parameter is built.
                darokhaneIDsParameter = new ObjectParameter("DarokhaneIDs", typeof(string));
            }
            // The procedure name must match a function import in the model's container, and that
            // is checked only when this call runs. Each ObjectParameter name must likewise be one
            // the import declares.
            return ExecuteFunction("SP_MW_DarokhaneDoctor_InsDel", userIDParameter, doctorIDParameter, darokhaneIDsParameter);
        }
        
        /// <summary>
        /// Links a doctor to a hospital through SP_MW_DoctorHospital_Ins. The three ids get the
        /// same null handling as in the other wrappers, but iD arrives already built by the caller
        /// and goes to ExecuteFunction untouched. Its name and type are therefore up to the caller,
        /// and any value the call writes into it is read from that same object after the method
        /// returns.
        /// </summary>
        public int SP_MW_DoctorHospital_Ins(Nullable<int> doctorID, Nullable<int> hospitalID, Nullable<int> userID, ObjectParameter iD)
        {
            ObjectParameter doctorIDParameter;
            if (doctorID.HasValue)
            {
                doctorIDParameter = new ObjectParameter("DoctorID", doctorID);
            }
            else
            {
                doctorIDParameter = new ObjectParameter("DoctorID", typeof(int));
            }
            ObjectParameter hospitalIDParameter;
            if (hospitalID.HasValue)
            {
                hospitalIDParameter = new ObjectParameter("HospitalID", hospitalID);
            }
            else
            {
                hospitalIDParameter = new ObjectParameter("HospitalID", typeof(int));
            }
            // userID comes third here, after doctorID and hospitalID, while the DarokhaneDoctor
            // and DoctorSkill wrappers take it first; callers using positional arguments must
            // follow each signature.
            ObjectParameter userIDParameter;
            if (userID.HasValue)
            {
                userIDParameter = new ObjectParameter("UserID", userID);
            }
            else
            {
                userIDParameter = new ObjectParameter("UserID", typeof(int));
            }
            return ExecuteFunction("SP_MW_DoctorHospital_Ins", doctorIDParameter, hospitalIDParameter, userIDParameter, iD);
        }
        
        /// <summary>
        /// Passes five values to SP_MW_DoctorTime_InsUpDel: two ids, two strings and userID.
        /// doctorTimesStr is sent as one opaque string, so the caller builds every entry into it
        /// and the procedure decodes it; nothing here checks its content.
        /// </summary>
        public int SP_MW_DoctorTime_InsUpDel(Nullable<int> doctorID, Nullable<int> idForTime, string timeType, string doctorTimesStr, Nullable<int> userID)
        {
            ObjectParameter doctorIDParameter;
            if (doctorID.HasValue)
            {
                doctorIDParameter = new ObjectParameter("DoctorID", doctorID);
            }
            else
            {
                doctorIDParameter = new ObjectParameter("DoctorID", typeof(int));
            }
            // idForTime is handled separately from doctorID, so either one can be NULL while the
            // other has a value. This method sends whatever combination it receives without
            // requiring that either of them be set.
            ObjectParameter idForTimeParameter;
            if (idForTime.HasValue)
            {
                idForTimeParameter = new ObjectParameter("IdForTime", idForTime);
            }
            else
            {
                idForTimeParameter = new ObjectParameter("IdForTime", typeof(int));
            }
            ObjectParameter timeTypeParameter;
            // timeType follows the same string rule: null becomes a typed NULL, and any other
            // string, "" included, is sent unchanged.
            if ((timeType != null))
            {
                timeTypeParameter = new ObjectParameter("TimeType", timeType);
            }
            else
            {
                timeTypeParameter = new ObjectParameter("TimeType", typeof(string));
            }
            ObjectParameter doctorTimesStrParameter;
            if ((doctorTimesStr != null))
            {
                doctorTimesStrParameter = new ObjectParameter("DoctorTimesStr", doctorTimesStr);
            }
            else
            {
                doctorTimesStrParameter = new ObjectParameter("DoctorTimesStr", typeof(string));
            }
            ObjectParameter userIDParameter;
            if (userID.HasValue)
            {
                userIDParameter = new ObjectParameter("UserID", userID);
            }
            else
            {
                userIDParameter = new ObjectParameter("UserID", typeof(int));
            }
            // The result of ExecuteFunction is returned as is, with no check added, so a zero or
            // negative count reaches the caller unchanged.
            return ExecuteFunction("SP_MW_DoctorTime_InsUpDel", doctorIDParameter, idForTimeParameter, timeTypeParameter, doctorTimesStrParameter, userIDParameter);
        }
        
        /// <summary>
        /// Writes a doctor's product grades through SP_MW_DoctorProductGrade_InsUpDel. Like the
        /// time wrapper, it takes the doctor id, one packed string and the user id, and the only
        /// handling done here is converting nulls into typed NULL parameters.
        /// </summary>
        public int SP_MW_DoctorProductGrade_InsUpDel(Nullable<int> doctorID, string doctorProductGradesStr, Nullable<int> userID)
        {
            ObjectParameter doctorIDParameter;
            if (doctorID.HasValue)
            {
                doctorIDParameter = new ObjectParameter("DoctorID", doctorID);
            }
            else
            {
                doctorIDParameter = new ObjectParameter("DoctorID", typeof(int));
            }
            ObjectParameter doctorProductGradesStrParameter;
            // If doctorProductGradesStr is null, the procedure gets NULL for the whole set of
            // grades, and what it then inserts, updates or deletes is decided in the database, not
            // in this method.
            if ((doctorProductGradesStr != null))
            {
                doctorProductGradesStrParameter = new ObjectParameter("DoctorProductGradesStr", doctorProductGradesStr);
            }
            else
            {
                doctorProductGradesStrParameter = new ObjectParameter("DoctorProductGradesStr", typeof(string));
            }
            ObjectParameter userIDParameter;
            if (userID.HasValue)
            {
                userIDParameter = new ObjectParameter("UserID", userID);
            }
            else
            {
                userIDParameter = new ObjectParameter("UserID", typeof(int));
            }
            return ExecuteFunction("SP_MW_DoctorProductGrade_InsUpDel", doctorIDParameter, doctorProductGradesStrParameter, userIDParameter);
        }
        
        /// <summary>
        /// Sends a doctor's skill ids as one string to SP_MW_DoctorSkill_InsDel, with userID first
        /// and doctorID second, the same order SP_MW_DarokhaneDoctor_InsDel uses. The two wrappers
        /// differ only in the procedure name and in the name of the list parameter.
        /// </summary>
        public int SP_MW_DoctorSkill_InsDel(Nullable<int> userID, Nullable<int> doctorID, string skillIDs)
        {
            ObjectParameter userIDParameter;
            if (userID.HasValue)
            {
                userIDParameter = new ObjectParameter("UserID", userID);
            }
            else
            {
                userIDParameter = new ObjectParameter("UserID", typeof(int));
            }
            ObjectParameter doctorIDParameter;
            if (doctorID.HasValue)
            {
                doctorIDParameter = new ObjectParameter("DoctorID", doctorID);
            }
            else
            {
                doctorIDParameter = new ObjectParameter("DoctorID", typeof(int));
            }
            ObjectParameter skillIDsParameter;
            // Example: userID = 3, doctorID = 12 and skillIDs = null give UserID = 3, DoctorID =
            // 12 and SkillIDs as a typed NULL string, so the call still runs with all three
            // parameters present.
            if ((skillIDs != null))
            {
                skillIDsParameter = new ObjectParameter("SkillIDs", skillIDs);
            }
            else
            {
                skillIDsParameter = new ObjectParameter("SkillIDs", typeof(string));
            }
            // Every ObjectParameter passed here is created fresh on each call, so repeated calls
            // share no parameter objects. This differs from SP_MW_DoctorHospital_Ins, whose iD
            // object comes from the caller.
            return ExecuteFunction("SP_MW_DoctorSkill_InsDel", userIDParameter, doctorIDParameter, skillIDsParameter);
        }
    }
}
