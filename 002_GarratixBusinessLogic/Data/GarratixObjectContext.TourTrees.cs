/*
 * Exposes stored procedures as typed methods on the partial GarratixObjectContext. They cover tour
 * packs and their pub products, user, department and grade trees, combo-tree lists and recent
 * visit lists. Every method follows one pattern: each argument becomes a named ObjectParameter,
 * which gets a value when one is given and only a CLR type when the argument is null, and the
 * parameters are handed to ObjectContext.ExecuteFunction under the procedure's name. Methods
 * returning ObjectResult<T> turn the procedure's rows into T objects, while the int-returning ones
 * run commands and return ExecuteFunction's count. The methods keep no state of their own beyond
 * the context they run on.
 */
namespace Garratix.BusinessLogic.Data
{
    using Garratix.BusinessLogic.Darokhanes;
    using Garratix.BusinessLogic.Doctors;
    using Garratix.BusinessLogic.Cmn;
    using Garratix.BusinessLogic.Tours;
    using System;
    using System.Data.Objects;
    
    public partial class GarratixObjectContext : ObjectContext
    {
        /// <summary>
        /// Builds five int parameters and reads the procedure's rows as
        /// GetAllTourVisitPubProductsForTour. The quoted names such as "TourVisitSubTourID" must
        /// match the function import's parameter names exactly. Renaming a C# argument changes
        /// nothing at the database, but editing a quoted name breaks the mapping.
        /// </summary>
        public ObjectResult<GetAllTourVisitPubProductsForTour> SP_MW_GetAllTourVisitPubProductsForTour(Nullable<int> tourVisitSubTourID, Nullable<int> tourVisitPackNum, Nullable<int> subTourTypeID, Nullable<int> gradeID, Nullable<int> userID)
        {
            // A null argument still yields a parameter, typed as int with a null Value, so the
            // procedure receives all five. For example, gradeID = null gives
            // ObjectParameter("GradeID", typeof(int)) instead of leaving GradeID out. The type is
            // needed because no parameter type can be inferred from a null value.
            var tourVisitSubTourIDParameter = tourVisitSubTourID.HasValue ?
                new ObjectParameter("TourVisitSubTourID", tourVisitSubTourID) :
                new ObjectParameter("TourVisitSubTourID", typeof(int));
    
            var tourVisitPackNumParameter = tourVisitPackNum.HasValue ?
                new ObjectParameter("TourVisitPackNum", tourVisitPackNum) :
                new ObjectParameter("TourVisitPackNum", typeof(int));
    
            var subTourTypeIDParameter = subTourTypeID.HasValue ?
                new ObjectParameter("SubTourTypeID", subTourTypeID) :
                new ObjectParameter("SubTourTypeID", typeof(int));
    
            var gradeIDParameter = gradeID.HasValue ?
                new ObjectParameter("GradeID", gradeID) :
                new ObjectParameter("GradeID", typeof(int));
    
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));
    
            // ExecuteFunction runs the procedure during this call. The returned ObjectResult can
            // be enumerated only once, so a caller that needs the rows twice must copy them first,
            // for example with ToList.
            return this.ExecuteFunction<GetAllTourVisitPubProductsForTour>("SP_MW_GetAllTourVisitPubProductsForTour", tourVisitSubTourIDParameter, tourVisitPackNumParameter, subTourTypeIDParameter, gradeIDParameter, userIDParameter);
        }
    
        /// <summary>
        /// Single-parameter form of the pattern: UserID goes to the procedure and rows come back as
        /// TourUserPubProduct_App. The C# argument is capitalized here, unlike in most methods,
        /// which has no effect on the call because only the quoted name reaches the database.
        /// </summary>
        public ObjectResult<TourUserPubProduct_App> SP_APP_GetTourUserPubProducts(Nullable<int> UserID)
        {
            var userIDParameter = UserID.HasValue ?
                new ObjectParameter("UserID", UserID) :
                new ObjectParameter("UserID", typeof(int));
    
            return this.ExecuteFunction<TourUserPubProduct_App>("SP_APP_GetTourUserPubProducts", userIDParameter);
        }
    
        /// <summary>
        /// Passes only AgentID and returns DoctorVisits_App rows. Nothing in this method caps or
        /// filters the result, so how many recent visits come back is decided entirely by the
        /// procedure.
        /// </summary>
        public ObjectResult<DoctorVisits_App> SP_APP_GetAgentRecentDoctorVisitsLimitedSuccess(Nullable<int> AgentID)
        {
            var agentIDParameter = AgentID.HasValue ?
                new ObjectParameter("AgentID", AgentID) :
                new ObjectParameter("AgentID", typeof(int));
    
            return this.ExecuteFunction<DoctorVisits_App>("SP_APP_GetAgentRecentDoctorVisitsLimitedSuccess", agentIDParameter);
        }
    
        /// <summary>
        /// Same shape as the doctor method above, but it calls
        /// SP_APP_GetAgentRecentPharmacyVisitsLimitedSuccess and reads DarokhaneVisits_App rows.
        /// The two differ only in procedure name and row type, so a change to one usually has to be
        /// mirrored in the other.
        /// </summary>
        public ObjectResult<DarokhaneVisits_App> SP_APP_GetAgentRecentPharmacyVisitsLimitedSuccess(Nullable<int> AgentID)
        {
            var agentIDParameter = AgentID.HasValue ?
                new ObjectParameter("AgentID", AgentID) :
                new ObjectParameter("AgentID", typeof(int));
    
            return this.ExecuteFunction<DarokhaneVisits_App>("SP_APP_GetAgentRecentPharmacyVisitsLimitedSuccess", agentIDParameter);
        }
    
        /// <summary>
        /// Command-style call that returns no rows. A null currentUserID is not rejected here; it
        /// reaches the procedure as a typed int null, just like the null key arguments.
        /// </summary>
        public int SP_MW_DeleteTourVisitPubProductByGradeID(Nullable<int> tourVisitSubTourID, Nullable<int> gradeID, Nullable<int> tourVisitPackNum, Nullable<int> currentUserID)
        {
            var tourVisitSubTourIDParameter = tourVisitSubTourID.HasValue ?
                new ObjectParameter("TourVisitSubTourID", tourVisitSubTourID) :
                new ObjectParameter("TourVisitSubTourID", typeof(int));
    
            var gradeIDParameter = gradeID.HasValue ?
                new ObjectParameter("GradeID", gradeID) :
                new ObjectParameter("GradeID", typeof(int));
    
            var tourVisitPackNumParameter = tourVisitPackNum.HasValue ?
                new ObjectParameter("TourVisitPackNum", tourVisitPackNum) :
                new ObjectParameter("TourVisitPackNum", typeof(int));
    
            var currentUserIDParameter = currentUserID.HasValue ?
                new ObjectParameter("CurrentUserID", currentUserID) :
                new ObjectParameter("CurrentUserID", typeof(int));
    
            // The non-generic ExecuteFunction returns an int, the rows-affected figure it reports.
            // It is not a value selected by the procedure, so callers cannot use it to read back a
            // key or status.
            return this.ExecuteFunction("SP_MW_DeleteTourVisitPubProductByGradeID", tourVisitSubTourIDParameter, gradeIDParameter, tourVisitPackNumParameter, currentUserIDParameter);
        }
    
        /// <summary>
        /// Both inputs are strings, so the null test is != null instead of HasValue. An empty
        /// string is not null, so it is sent as an empty value and not as a database null.
        /// </summary>
        public ObjectResult<Get_AnbarPubProduct> SP_MW_Get_AnbarPubProduct(string anbar_Str, string pubProduct_Str)
        {
            var anbar_StrParameter = anbar_Str != null ?
                new ObjectParameter("Anbar_Str", anbar_Str) :
                new ObjectParameter("Anbar_Str", typeof(string));
    
            var pubProduct_StrParameter = pubProduct_Str != null ?
                new ObjectParameter("PubProduct_Str", pubProduct_Str) :
                new ObjectParameter("PubProduct_Str", typeof(string));
    
            return this.ExecuteFunction<Get_AnbarPubProduct>("SP_MW_Get_AnbarPubProduct", anbar_StrParameter, pubProduct_StrParameter);
        }
    
        /// <summary>
        /// Returns AnbarTreeNode rows for the given user. ExecuteFunction yields a flat sequence
        /// with one object per row, so any parent-child nesting has to be assembled from the fields
        /// of the nodes.
        /// </summary>
        public ObjectResult<AnbarTreeNode> SP_MW_GetAnbarTreeWithChild(Nullable<int> userID)
        {
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));
    
            return this.ExecuteFunction<AnbarTreeNode>("SP_MW_GetAnbarTreeWithChild", userIDParameter);
        }
    
        /// <summary>
        /// Same user-scoped query shape as the Anbar tree, but for PubProductTreeNode rows.
        /// SP_MW_GetPubProductTree_AnbarGhesmatBase_ForTour below returns the same row type and
        /// adds further filters.
        /// </summary>
        public ObjectResult<PubProductTreeNode> SP_MW_GetPubProductTreeWithChild(Nullable<int> userID)
        {
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));
    
            return this.ExecuteFunction<PubProductTreeNode>("SP_MW_GetPubProductTreeWithChild", userIDParameter);
        }
    
        /// <summary>
        /// Reads AllTourPackInfo rows keyed only by TourVisitSubTourID.
        /// SP_MW_GetSubTour_TourPackInfo takes the same single argument but calls a different
        /// procedure and returns a different row type, so the two are not interchangeable.
        /// </summary>
        public ObjectResult<AllTourPackInfo> SP_MW_GetAllTourPackInfo(Nullable<int> tourVisitSubTourID)
        {
            var tourVisitSubTourIDParameter = tourVisitSubTourID.HasValue ?
                new ObjectParameter("TourVisitSubTourID", tourVisitSubTourID) :
                new ObjectParameter("TourVisitSubTourID", typeof(int));
    
            return this.ExecuteFunction<AllTourPackInfo>("SP_MW_GetAllTourPackInfo", tourVisitSubTourIDParameter);
        }
    
        /// <summary>
        /// Sends the sub-tour key, the strData string and the acting user to SP_MW_TourPack_UP.
        /// strData is forwarded untouched and its layout is read only by the procedure, so any
        /// change to how callers build it must be matched there.
        /// </summary>
        public int SP_MW_TourPack_UP(Nullable<int> tourVisitSubTourID, string strData, Nullable<int> currentUserID)
        {
            var tourVisitSubTourIDParameter = tourVisitSubTourID.HasValue ?
                new ObjectParameter("TourVisitSubTourID", tourVisitSubTourID) :
                new ObjectParameter("TourVisitSubTourID", typeof(int));
    
            var strDataParameter = strData != null ?
                new ObjectParameter("strData", strData) :
                new ObjectParameter("strData", typeof(string));
    
            var currentUserIDParameter = currentUserID.HasValue ?
                new ObjectParameter("CurrentUserID", currentUserID) :
                new ObjectParameter("CurrentUserID", typeof(int));
    
            return this.ExecuteFunction("SP_MW_TourPack_UP", tourVisitSubTourIDParameter, strDataParameter, currentUserIDParameter);
        }
    
        /// <summary>
        /// Four int filters, each nullable on its own; a caller can leave any of them null and the
        /// procedure receives a typed null for that filter. For example, userID 5 with
        /// anbarGhesmatID null sends UserID = 5 and AnbarGhesmatID = null, while SubTourTypeID and
        /// TourID carry whatever was given.
        /// </summary>
        public ObjectResult<PubProductTreeNode> SP_MW_GetPubProductTree_AnbarGhesmatBase_ForTour(Nullable<int> userID, Nullable<int> anbarGhesmatID, Nullable<int> subTourTypeID, Nullable<int> tourID)
        {
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));
    
            var anbarGhesmatIDParameter = anbarGhesmatID.HasValue ?
                new ObjectParameter("AnbarGhesmatID", anbarGhesmatID) :
                new ObjectParameter("AnbarGhesmatID", typeof(int));
    
            var subTourTypeIDParameter = subTourTypeID.HasValue ?
                new ObjectParameter("SubTourTypeID", subTourTypeID) :
                new ObjectParameter("SubTourTypeID", typeof(int));
    
            var tourIDParameter = tourID.HasValue ?
                new ObjectParameter("TourID", tourID) :
                new ObjectParameter("TourID", typeof(int));
    
            return this.ExecuteFunction<PubProductTreeNode>("SP_MW_GetPubProductTree_AnbarGhesmatBase_ForTour", userIDParameter, anbarGhesmatIDParameter, subTourTypeIDParameter, tourIDParameter);
        }
    
        /// <summary>
        /// Parameterless call: ExecuteFunction gets only the procedure name, so nothing from the
        /// caller, such as a user ID, can narrow the rows returned.
        /// </summary>
        public ObjectResult<DorehMalyTreeNode> SP_MW_GetDorehMalyTree()
        {
            return this.ExecuteFunction<DorehMalyTreeNode>("SP_MW_GetDorehMalyTree");
        }
    
        /// <summary>
        /// The widest call here, mixing int, string, byte and bool parameters. Each null test fits
        /// its type: HasValue for the nullable value types and != null for strData and
        /// tourVisitPackName. All seven parameters are always sent, each either with a value or as
        /// a typed null.
        /// </summary>
        public int SP_MW_UpsertTourVisitPubProductGradeDarsad(Nullable<int> tourVisitSubTourID, string strData, Nullable<int> tourVisitPackNum, string tourVisitPackName, Nullable<byte> visitPackDarsad, Nullable<bool> isPackActive, Nullable<int> currentUserID)
        {
            var tourVisitSubTourIDParameter = tourVisitSubTourID.HasValue ?
                new ObjectParameter("TourVisitSubTourID", tourVisitSubTourID) :
                new ObjectParameter("TourVisitSubTourID", typeof(int));
    
            var strDataParameter = strData != null ?
                new ObjectParameter("strData", strData) :
                new ObjectParameter("strData", typeof(string));
    
            var tourVisitPackNumParameter = tourVisitPackNum.HasValue ?
                new ObjectParameter("TourVisitPackNum", tourVisitPackNum) :
                new ObjectParameter("TourVisitPackNum", typeof(int));
    
            var tourVisitPackNameParameter = tourVisitPackName != null ?
                new ObjectParameter("TourVisitPackName", tourVisitPackName) :
                new ObjectParameter("TourVisitPackName", typeof(string));
    
            // VisitPackDarsad is a byte, so C# already limits it to 0 through 255. A value such as
            // 40 is sent as byte 40, and null becomes a byte-typed null. If the procedure's
            // parameter type changes, the typeof here must change with it.
            var visitPackDarsadParameter = visitPackDarsad.HasValue ?
                new ObjectParameter("VisitPackDarsad", visitPackDarsad) :
                new ObjectParameter("VisitPackDarsad", typeof(byte));
    
            // IsPackActive has three states at this level: true, false, or a bool-typed null when
            // the caller leaves it unset.
            var isPackActiveParameter = isPackActive.HasValue ?
                new ObjectParameter("IsPackActive", isPackActive) :
                new ObjectParameter("IsPackActive", typeof(bool));
    
            var currentUserIDParameter = currentUserID.HasValue ?
                new ObjectParameter("CurrentUserID", currentUserID) :
                new ObjectParameter("CurrentUserID", typeof(int));
    
            return this.ExecuteFunction("SP_MW_UpsertTourVisitPubProductGradeDarsad", tourVisitSubTourIDParameter, strDataParameter, tourVisitPackNumParameter, tourVisitPackNameParameter, visitPackDarsadParameter, isPackActiveParameter, currentUserIDParameter);
        }
    
        /// <summary>
        /// userIDs carries several user IDs in a single string parameter. The string is passed as
        /// given, with no splitting or checking here, and an empty string still counts as a value.
        /// </summary>
        public int SP_MW_TourUserPubProduct_InsUp(string userIDs, Nullable<int> tourID, Nullable<int> insertUserID)
        {
            var userIDsParameter = userIDs != null ?
                new ObjectParameter("UserIDs", userIDs) :
                new ObjectParameter("UserIDs", typeof(string));
    
            var tourIDParameter = tourID.HasValue ?
                new ObjectParameter("TourID", tourID) :
                new ObjectParameter("TourID", typeof(int));
    
            var insertUserIDParameter = insertUserID.HasValue ?
                new ObjectParameter("InsertUserID", insertUserID) :
                new ObjectParameter("InsertUserID", typeof(int));
    
            return this.ExecuteFunction("SP_MW_TourUserPubProduct_InsUp", userIDsParameter, tourIDParameter, insertUserIDParameter);
        }
    
        /// <summary>
        /// Reads GetTourUserPubProduct rows for a tour, narrowed by SubTourTypeID. When
        /// subTourTypeID is null the procedure gets a typed null and decides for itself what that
        /// means.
        /// </summary>
        public ObjectResult<GetTourUserPubProduct> SP_MW_GetTourUserPubProduct(Nullable<int> tourID, Nullable<int> subTourTypeID)
        {
            var tourIDParameter = tourID.HasValue ?
                new ObjectParameter("TourID", tourID) :
                new ObjectParameter("TourID", typeof(int));
    
            var subTourTypeIDParameter = subTourTypeID.HasValue ?
                new ObjectParameter("SubTourTypeID", subTourTypeID) :
                new ObjectParameter("SubTourTypeID", typeof(int));
    
            return this.ExecuteFunction<GetTourUserPubProduct>("SP_MW_GetTourUserPubProduct", tourIDParameter, subTourTypeIDParameter);
        }
    
        /// <summary>
        /// User-scoped tree query returning DepartmentUserTreeNode rows; like the other tree reads,
        /// the result is a flat sequence of nodes.
        /// </summary>
        public ObjectResult<DepartmentUserTreeNode> SP_MW_GetDepartmentUserTree(Nullable<int> userID)
        {
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));
    
            return this.ExecuteFunction<DepartmentUserTreeNode>("SP_MW_GetDepartmentUserTree", userIDParameter);
        }
    
        /// <summary>
        /// Takes no arguments and passes none, like SP_MW_GetDorehMalyTree, so every caller gets
        /// the same grade rows.
        /// </summary>
        public ObjectResult<GradeTreeNode> SP_MW_GetGradeTree()
        {
            return this.ExecuteFunction<GradeTreeNode>("SP_MW_GetGradeTree");
        }
    
        /// <summary>
        /// One int key in, SubTour_TourPackInfo rows out. A null key is still sent as a typed int
        /// null and not refused here.
        /// </summary>
        public ObjectResult<SubTour_TourPackInfo> SP_MW_GetSubTour_TourPackInfo(Nullable<int> tourVisitSubTourID)
        {
            var tourVisitSubTourIDParameter = tourVisitSubTourID.HasValue ?
                new ObjectParameter("TourVisitSubTourID", tourVisitSubTourID) :
                new ObjectParameter("TourVisitSubTourID", typeof(int));
    
            return this.ExecuteFunction<SubTour_TourPackInfo>("SP_MW_GetSubTour_TourPackInfo", tourVisitSubTourIDParameter);
        }
    
        /// <summary>
        /// userDepIDs arrives as a single string, so several IDs can be sent in one round trip;
        /// rows come back as UserDepWorkDay. A null string becomes a string-typed null parameter.
        /// </summary>
        public ObjectResult<UserDepWorkDay> SP_MW_GetUserWorkDay(string userDepIDs)
        {
            var userDepIDsParameter = userDepIDs != null ?
                new ObjectParameter("UserDepIDs", userDepIDs) :
                new ObjectParameter("UserDepIDs", typeof(string));
    
            return this.ExecuteFunction<UserDepWorkDay>("SP_MW_GetUserWorkDay", userDepIDsParameter);
        }
    
        /// <summary>
        /// Writes a status for one sub-tour. statusNumber is a raw int with no range check here, so
        /// any int value reaches the procedure unchanged.
        /// </summary>
        public int SP_MW_UpdateTourStatus(Nullable<int> tourVisitSubTourID, Nullable<int> statusNumber)
        {
            var tourVisitSubTourIDParameter = tourVisitSubTourID.HasValue ?
                new ObjectParameter("TourVisitSubTourID", tourVisitSubTourID) :
                new ObjectParameter("TourVisitSubTourID", typeof(int));
    
            var statusNumberParameter = statusNumber.HasValue ?
                new ObjectParameter("StatusNumber", statusNumber) :
                new ObjectParameter("StatusNumber", typeof(int));
    
            return this.ExecuteFunction("SP_MW_UpdateTourStatus", tourVisitSubTourIDParameter, statusNumberParameter);
        }
    
        /// <summary>
        /// Takes the same two keys and returns the same TourPack_Detail type as
        /// SP_MW_Get_TourPack_Detail_Doctor below. Only the procedure name differs, so callers pick
        /// the Darokhane or Doctor detail by choosing the method.
        /// </summary>
        public ObjectResult<TourPack_Detail> SP_MW_Get_TourPack_Detail_Darokhane(Nullable<int> tourVisitSubTourID, Nullable<int> tourVisitPackNum)
        {
            var tourVisitSubTourIDParameter = tourVisitSubTourID.HasValue ?
                new ObjectParameter("TourVisitSubTourID", tourVisitSubTourID) :
                new ObjectParameter("TourVisitSubTourID", typeof(int));
    
            var tourVisitPackNumParameter = tourVisitPackNum.HasValue ?
                new ObjectParameter("TourVisitPackNum", tourVisitPackNum) :
                new ObjectParameter("TourVisitPackNum", typeof(int));
    
            return this.ExecuteFunction<TourPack_Detail>("SP_MW_Get_TourPack_Detail_Darokhane", tourVisitSubTourIDParameter, tourVisitPackNumParameter);
        }
    
        /// <summary>
        /// Twin of the Darokhane method above. Parameter names and row type match, so a change to
        /// TourPack_Detail affects both calls.
        /// </summary>
        public ObjectResult<TourPack_Detail> SP_MW_Get_TourPack_Detail_Doctor(Nullable<int> tourVisitSubTourID, Nullable<int> tourVisitPackNum)
        {
            var tourVisitSubTourIDParameter = tourVisitSubTourID.HasValue ?
                new ObjectParameter("TourVisitSubTourID", tourVisitSubTourID) :
                new ObjectParameter("TourVisitSubTourID", typeof(int));
    
            var tourVisitPackNumParameter = tourVisitPackNum.HasValue ?
                new ObjectParameter("TourVisitPackNum", tourVisitPackNum) :
                new ObjectParameter("TourVisitPackNum", typeof(int));
    
            return this.ExecuteFunction<TourPack_Detail>("SP_MW_Get_TourPack_Detail_Doctor", tourVisitSubTourIDParameter, tourVisitPackNumParameter);
        }
    
        /// <summary>
        /// isActive is a nullable int, not a bool. Null sends a typed null, while 0, 1 or any other
        /// int is passed through as it is. companyName and brandName follow the string rule: null
        /// gives a null parameter, but an empty string is still a value.
        /// </summary>
        public ObjectResult<CompanyBrandTreeNode> SP_MW_GetCompanyBrandTree_Resource(Nullable<int> userID, string companyName, string brandName, Nullable<int> isActive)
        {
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));
    
            var companyNameParameter = companyName != null ?
                new ObjectParameter("CompanyName", companyName) :
                new ObjectParameter("CompanyName", typeof(string));
    
            var brandNameParameter = brandName != null ?
                new ObjectParameter("BrandName", brandName) :
                new ObjectParameter("BrandName", typeof(string));
    
            var isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(int));
    
            return this.ExecuteFunction<CompanyBrandTreeNode>("SP_MW_GetCompanyBrandTree_Resource", userIDParameter, companyNameParameter, brandNameParameter, isActiveParameter);
        }
    
        /// <summary>
        /// A single name filter in, ActionTypeTreeNode rows out. Passing null sends a string-typed
        /// null; any matching rules belong to the procedure.
        /// </summary>
        public ObjectResult<ActionTypeTreeNode> SP_MW_GetActionTypeTree(string name)
        {
            var nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));
    
            return this.ExecuteFunction<ActionTypeTreeNode>("SP_MW_GetActionTypeTree", nameParameter);
        }
    
        /// <summary>
        /// startDateID and endDateID are ints, not DateTime values, and they reach the procedure
        /// unchanged. Nothing here checks that the start comes before the end or that either one is
        /// set.
        /// </summary>
        public ObjectResult<HamayeshTreeNode> SP_MW_GetHamayeshTree(string name, Nullable<int> startDateID, Nullable<int> endDateID)
        {
            var nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));
    
            var startDateIDParameter = startDateID.HasValue ?
                new ObjectParameter("StartDateID", startDateID) :
                new ObjectParameter("StartDateID", typeof(int));
    
            var endDateIDParameter = endDateID.HasValue ?
                new ObjectParameter("EndDateID", endDateID) :
                new ObjectParameter("EndDateID", typeof(int));
    
            return this.ExecuteFunction<HamayeshTreeNode>("SP_MW_GetHamayeshTree", nameParameter, startDateIDParameter, endDateIDParameter);
        }
    
        /// <summary>
        /// Parameterless variant that returns the same HamayeshTreeNode type as
        /// SP_MW_GetHamayeshTree but sends no name or date filters, so code that consumes one
        /// result can consume the other.
        /// </summary>
        public ObjectResult<HamayeshTreeNode> SP_MW_GetHamayeshTree_ComboTree()
        {
            return this.ExecuteFunction<HamayeshTreeNode>("SP_MW_GetHamayeshTree_ComboTree");
        }
    
        /// <summary>
        /// Passes the sub-tour key and the user and reads CheckSubTour_AllPacks rows. Whatever the
        /// check concludes is carried in those rows, not in a return code.
        /// </summary>
        public ObjectResult<CheckSubTour_AllPacks> SP_MW_CheckSubTour_AllPacks(Nullable<int> tourVisitSubTourID, Nullable<int> userID)
        {
            var tourVisitSubTourIDParameter = tourVisitSubTourID.HasValue ?
                new ObjectParameter("TourVisitSubTourID", tourVisitSubTourID) :
                new ObjectParameter("TourVisitSubTourID", typeof(int));
    
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));
    
            return this.ExecuteFunction<CheckSubTour_AllPacks>("SP_MW_CheckSubTour_AllPacks", tourVisitSubTourIDParameter, userIDParameter);
        }
    
        /// <summary>
        /// Returns Tour_PackUserTreeNode rows for a tour, with SubTourTypeID as a second filter
        /// that can be left null.
        /// </summary>
        public ObjectResult<Tour_PackUserTreeNode> SP_MW_Get_Tour_PackUser_ByTourID(Nullable<int> tourID, Nullable<int> subTourTypeID)
        {
            var tourIDParameter = tourID.HasValue ?
                new ObjectParameter("TourID", tourID) :
                new ObjectParameter("TourID", typeof(int));
    
            var subTourTypeIDParameter = subTourTypeID.HasValue ?
                new ObjectParameter("SubTourTypeID", subTourTypeID) :
                new ObjectParameter("SubTourTypeID", typeof(int));
    
            return this.ExecuteFunction<Tour_PackUserTreeNode>("SP_MW_Get_Tour_PackUser_ByTourID", tourIDParameter, subTourTypeIDParameter);
        }
    
        /// <summary>
        /// Each ComboTree method from here to the end takes only userID. Anbar, CompanyBrand, Form
        /// and Hamayesh all return ComboTreeGenericNode rows, so the same handling code can consume
        /// any of them.
        /// </summary>
        public ObjectResult<ComboTreeGenericNode> SP_MW_ComboTree_Anbar(Nullable<int> userID)
        {
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));
    
            return this.ExecuteFunction<ComboTreeGenericNode>("SP_MW_ComboTree_Anbar", userIDParameter);
        }
    
        /// <summary>
        /// Same generic combo-tree row type as SP_MW_ComboTree_Anbar; only the procedure name
        /// differs.
        /// </summary>
        public ObjectResult<ComboTreeGenericNode> SP_MW_ComboTree_CompanyBrand(Nullable<int> userID)
        {
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));
    
            return this.ExecuteFunction<ComboTreeGenericNode>("SP_MW_ComboTree_CompanyBrand", userIDParameter);
        }

        /// <summary>
        /// The only combo-tree call with its own row type, ComboTreeDepartmentUserNode, so code
        /// written for ComboTreeGenericNode cannot take this result directly.
        /// </summary>
        public ObjectResult<ComboTreeDepartmentUserNode> SP_MW_ComboTree_DepartmentUser(Nullable<int> userID)
        {
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return this.ExecuteFunction<ComboTreeDepartmentUserNode>("SP_MW_ComboTree_DepartmentUser", userIDParameter);
        }
    
        /// <summary>
        /// Generic combo-tree rows from the Form procedure, scoped by the same nullable userID as
        /// the other combo-tree calls.
        /// </summary>
        public ObjectResult<ComboTreeGenericNode> SP_MW_ComboTree_Form(Nullable<int> userID)
        {
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));
    
            return this.ExecuteFunction<ComboTreeGenericNode>("SP_MW_ComboTree_Form", userIDParameter);
        }
    
        /// <summary>
        /// Last of the generic combo-tree reads. It returns ComboTreeGenericNode instead of the
        /// HamayeshTreeNode used by the other Hamayesh methods above.
        /// </summary>
        public ObjectResult<ComboTreeGenericNode> SP_MW_ComboTree_Hamayesh(Nullable<int> userID)
        {
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));
    
            return this.ExecuteFunction<ComboTreeGenericNode>("SP_MW_ComboTree_Hamayesh", userIDParameter);
        }
    }
}
