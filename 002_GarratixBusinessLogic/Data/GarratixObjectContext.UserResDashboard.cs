/*
 * Runs stored procedures that are mapped as function imports in the entity model, one typed method
 * per procedure, on this ObjectContext. Each method turns its nullable arguments into named
 * ObjectParameter values and passes them to ExecuteFunction, which returns the procedure's rows as
 * an ObjectResult of a Profile type. The insert procedures come in pairs, and the second overload
 * of each pair also takes a MergeOption. The dashboard procedures take a user id string, a hasRes
 * value and, for some of them, a year and a month. The methods keep no state of their own beyond
 * the context and need no particular call order.
 */
using Garratix.BusinessLogic.Profile;
using System;
using System.Data.Objects;
using System.Data.Objects.DataClasses;

namespace Garratix.BusinessLogic.Data
{
    public partial class GarratixObjectContext : ObjectContext
    {
        /// <summary>
        /// Calls SP_Tbl_UserResProductGroupINSERT with five integer ids. Any of them may be null,
        /// and a null id reaches the procedure as a database NULL rather than as zero. The rows
        /// come back under the context's default merge option.
        /// </summary>
        public ObjectResult<UserResProductGroup> SP_Tbl_UserResProductGroupINSERT(int? userID, int? productGroupID, int? productID, int? insertDateID, int? insertUserID)
        {
            // A value-less ObjectParameter still needs its CLR type so that a typed NULL can be
            // sent. For example, userID = null gives a parameter named UserID of type int with no
            // value, while userID = 7 gives UserID = 7. The same pattern repeats for every
            // argument below.
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            var productGroupIDParameter = productGroupID.HasValue ?
                new ObjectParameter("ProductGroupID", productGroupID) :
                new ObjectParameter("ProductGroupID", typeof(int));

            var productIDParameter = productID.HasValue ?
                new ObjectParameter("ProductID", productID) :
                new ObjectParameter("ProductID", typeof(int));

            var insertDateIDParameter = insertDateID.HasValue ?
                new ObjectParameter("InsertDateID", insertDateID) :
                new ObjectParameter("InsertDateID", typeof(int));

            var insertUserIDParameter = insertUserID.HasValue ?
                new ObjectParameter("InsertUserID", insertUserID) :
                new ObjectParameter("InsertUserID", typeof(int));

            // The string must equal the function import's name in the model, and each parameter
            // name must equal a parameter of that import. A mismatch fails only at run time, when
            // ExecuteFunction is called. The ObjectResult can be enumerated only once, so a caller
            // who needs the rows twice must copy them first, for example with ToList.
            return base.ExecuteFunction<Garratix.BusinessLogic.Profile.UserResProductGroup>("SP_Tbl_UserResProductGroupINSERT", userIDParameter, productGroupIDParameter, productIDParameter, insertDateIDParameter, insertUserIDParameter);
        }
    
        /// <summary>
        /// Same call as the overload above, but the caller picks the MergeOption. With NoTracking,
        /// for example, returned entities are not attached to this context.
        /// </summary>
        public ObjectResult<UserResProductGroup> SP_Tbl_UserResProductGroupINSERT(int? userID, int? productGroupID, int? productID, int? insertDateID, int? insertUserID, MergeOption mergeOption)
        {
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            var productGroupIDParameter = productGroupID.HasValue ?
                new ObjectParameter("ProductGroupID", productGroupID) :
                new ObjectParameter("ProductGroupID", typeof(int));

            var productIDParameter = productID.HasValue ?
                new ObjectParameter("ProductID", productID) :
                new ObjectParameter("ProductID", typeof(int));

            var insertDateIDParameter = insertDateID.HasValue ?
                new ObjectParameter("InsertDateID", insertDateID) :
                new ObjectParameter("InsertDateID", typeof(int));

            var insertUserIDParameter = insertUserID.HasValue ?
                new ObjectParameter("InsertUserID", insertUserID) :
                new ObjectParameter("InsertUserID", typeof(int));

            // The MergeOption goes before the parameter list in ExecuteFunction. The function name
            // and parameters are the same as in the overload without it.
            return base.ExecuteFunction<Garratix.BusinessLogic.Profile.UserResProductGroup>("SP_Tbl_UserResProductGroupINSERT", mergeOption, userIDParameter, productGroupIDParameter, productIDParameter, insertDateIDParameter, insertUserIDParameter);
        }
    
        /// <summary>
        /// Calls SP_Tbl_UserResPubProductINSERT with a user id, a PubProductTypeID and a
        /// PubProductID, plus the insert date and user ids. Each null argument is sent as a typed
        /// NULL.
        /// </summary>
        public ObjectResult<UserResPubProduct> SP_Tbl_UserResPubProductINSERT(int? userID, int? pubProductTypeID, int? pubProductID, int? insertDateID, int? insertUserID)
        {
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            var pubProductTypeIDParameter = pubProductTypeID.HasValue ?
                new ObjectParameter("PubProductTypeID", pubProductTypeID) :
                new ObjectParameter("PubProductTypeID", typeof(int));

            var pubProductIDParameter = pubProductID.HasValue ?
                new ObjectParameter("PubProductID", pubProductID) :
                new ObjectParameter("PubProductID", typeof(int));

            var insertDateIDParameter = insertDateID.HasValue ?
                new ObjectParameter("InsertDateID", insertDateID) :
                new ObjectParameter("InsertDateID", typeof(int));

            var insertUserIDParameter = insertUserID.HasValue ?
                new ObjectParameter("InsertUserID", insertUserID) :
                new ObjectParameter("InsertUserID", typeof(int));

            // The rows are materialised as UserResPubProduct, so the procedure's result columns
            // must map onto that type.
            return base.ExecuteFunction<Garratix.BusinessLogic.Profile.UserResPubProduct>("SP_Tbl_UserResPubProductINSERT", userIDParameter, pubProductTypeIDParameter, pubProductIDParameter, insertDateIDParameter, insertUserIDParameter);
        }
    
        /// <summary>
        /// MergeOption overload of the PubProduct insert. It builds the same five parameters and
        /// only changes how the returned objects are tracked.
        /// </summary>
        public ObjectResult<UserResPubProduct> SP_Tbl_UserResPubProductINSERT(int? userID, int? pubProductTypeID, int? pubProductID, int? insertDateID, int? insertUserID, MergeOption mergeOption)
        {
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            var pubProductTypeIDParameter = pubProductTypeID.HasValue ?
                new ObjectParameter("PubProductTypeID", pubProductTypeID) :
                new ObjectParameter("PubProductTypeID", typeof(int));

            var pubProductIDParameter = pubProductID.HasValue ?
                new ObjectParameter("PubProductID", pubProductID) :
                new ObjectParameter("PubProductID", typeof(int));

            var insertDateIDParameter = insertDateID.HasValue ?
                new ObjectParameter("InsertDateID", insertDateID) :
                new ObjectParameter("InsertDateID", typeof(int));

            var insertUserIDParameter = insertUserID.HasValue ?
                new ObjectParameter("InsertUserID", insertUserID) :
                new ObjectParameter("InsertUserID", typeof(int));

            return base.ExecuteFunction<Garratix.BusinessLogic.Profile.UserResPubProduct>("SP_Tbl_UserResPubProductINSERT", mergeOption, userIDParameter, pubProductTypeIDParameter, pubProductIDParameter, insertDateIDParameter, insertUserIDParameter);
        }
    
        /// <summary>
        /// Calls SP_Tbl_UserResSkillINSERT. This insert takes four ids, one fewer than the product
        /// inserts above, because there is only a single SkillID instead of a group/type id and an
        /// item id.
        /// </summary>
        public ObjectResult<UserResSkill> SP_Tbl_UserResSkillINSERT(int? userID, int? skillID, int? insertDateID, int? insertUserID)
        {
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            var skillIDParameter = skillID.HasValue ?
                new ObjectParameter("SkillID", skillID) :
                new ObjectParameter("SkillID", typeof(int));

            var insertDateIDParameter = insertDateID.HasValue ?
                new ObjectParameter("InsertDateID", insertDateID) :
                new ObjectParameter("InsertDateID", typeof(int));

            var insertUserIDParameter = insertUserID.HasValue ?
                new ObjectParameter("InsertUserID", insertUserID) :
                new ObjectParameter("InsertUserID", typeof(int));

            // The order here follows the method signature: UserID, SkillID, InsertDateID,
            // InsertUserID.
            return base.ExecuteFunction<Garratix.BusinessLogic.Profile.UserResSkill>("SP_Tbl_UserResSkillINSERT", userIDParameter, skillIDParameter, insertDateIDParameter, insertUserIDParameter);
        }
    
        /// <summary>
        /// MergeOption overload of the skill insert, with the same four parameters.
        /// </summary>
        public ObjectResult<UserResSkill> SP_Tbl_UserResSkillINSERT(int? userID, int? skillID, int? insertDateID, int? insertUserID, MergeOption mergeOption)
        {
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            var skillIDParameter = skillID.HasValue ?
                new ObjectParameter("SkillID", skillID) :
                new ObjectParameter("SkillID", typeof(int));

            var insertDateIDParameter = insertDateID.HasValue ?
                new ObjectParameter("InsertDateID", insertDateID) :
                new ObjectParameter("InsertDateID", typeof(int));

            var insertUserIDParameter = insertUserID.HasValue ?
                new ObjectParameter("InsertUserID", insertUserID) :
                new ObjectParameter("InsertUserID", typeof(int));

            return base.ExecuteFunction<Garratix.BusinessLogic.Profile.UserResSkill>("SP_Tbl_UserResSkillINSERT", mergeOption, userIDParameter, skillIDParameter, insertDateIDParameter, insertUserIDParameter);
        }
    
        /// <summary>
        /// Calls SP_Tbl_UserResUserINSERT, the widest insert in this class with seven ids.
        /// DepartmentID is the only one declared as short instead of int.
        /// </summary>
        public ObjectResult<UserResUser> SP_Tbl_UserResUserINSERT(int? userID, int? sazmanID, int? sazmanMarkazID, short? departmentID, int? refUserID, int? insertDateID, int? insertUserID)
        {
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            var sazmanIDParameter = sazmanID.HasValue ?
                new ObjectParameter("SazmanID", sazmanID) :
                new ObjectParameter("SazmanID", typeof(int));

            var sazmanMarkazIDParameter = sazmanMarkazID.HasValue ?
                new ObjectParameter("SazmanMarkazID", sazmanMarkazID) :
                new ObjectParameter("SazmanMarkazID", typeof(int));

            // The type-only constructor uses typeof(short) here. That way a null DepartmentID is
            // still described as a 16-bit parameter, matching the non-null case where a short
            // value is passed.
            var departmentIDParameter = departmentID.HasValue ?
                new ObjectParameter("DepartmentID", departmentID) :
                new ObjectParameter("DepartmentID", typeof(short));

            var refUserIDParameter = refUserID.HasValue ?
                new ObjectParameter("RefUserID", refUserID) :
                new ObjectParameter("RefUserID", typeof(int));

            var insertDateIDParameter = insertDateID.HasValue ?
                new ObjectParameter("InsertDateID", insertDateID) :
                new ObjectParameter("InsertDateID", typeof(int));

            var insertUserIDParameter = insertUserID.HasValue ?
                new ObjectParameter("InsertUserID", insertUserID) :
                new ObjectParameter("InsertUserID", typeof(int));

            // All seven parameters are passed in signature order. Adding a parameter to the
            // procedure means adding it to both overloads of this method.
            return base.ExecuteFunction<Garratix.BusinessLogic.Profile.UserResUser>("SP_Tbl_UserResUserINSERT", userIDParameter, sazmanIDParameter, sazmanMarkazIDParameter, departmentIDParameter, refUserIDParameter, insertDateIDParameter, insertUserIDParameter);
        }
    
        /// <summary>
        /// MergeOption overload of the UserResUser insert. Its parameter construction must be kept
        /// in step with the overload above.
        /// </summary>
        public ObjectResult<UserResUser> SP_Tbl_UserResUserINSERT(int? userID, int? sazmanID, int? sazmanMarkazID, short? departmentID, int? refUserID, int? insertDateID, int? insertUserID, MergeOption mergeOption)
        {
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            var sazmanIDParameter = sazmanID.HasValue ?
                new ObjectParameter("SazmanID", sazmanID) :
                new ObjectParameter("SazmanID", typeof(int));

            var sazmanMarkazIDParameter = sazmanMarkazID.HasValue ?
                new ObjectParameter("SazmanMarkazID", sazmanMarkazID) :
                new ObjectParameter("SazmanMarkazID", typeof(int));

            // Same typed-short handling for a null DepartmentID as in the first overload.
            var departmentIDParameter = departmentID.HasValue ?
                new ObjectParameter("DepartmentID", departmentID) :
                new ObjectParameter("DepartmentID", typeof(short));

            var refUserIDParameter = refUserID.HasValue ?
                new ObjectParameter("RefUserID", refUserID) :
                new ObjectParameter("RefUserID", typeof(int));

            var insertDateIDParameter = insertDateID.HasValue ?
                new ObjectParameter("InsertDateID", insertDateID) :
                new ObjectParameter("InsertDateID", typeof(int));

            var insertUserIDParameter = insertUserID.HasValue ?
                new ObjectParameter("InsertUserID", insertUserID) :
                new ObjectParameter("InsertUserID", typeof(int));

            return base.ExecuteFunction<Garratix.BusinessLogic.Profile.UserResUser>("SP_Tbl_UserResUserINSERT", mergeOption, userIDParameter, sazmanIDParameter, sazmanMarkazIDParameter, departmentIDParameter, refUserIDParameter, insertDateIDParameter, insertUserIDParameter);
        }
    
        /// <summary>
        /// Calls the monthly comparative visit procedure for "Darokhane". UserIDs is passed as a
        /// single string, not a list, so any joining of several ids into one value happens in the
        /// caller and must match what the procedure parses.
        /// </summary>
        public ObjectResult<DashboardVisitComparativeMonth> SP_MW_Dash_DarokhaneVisit_Comparative_Month(string userIDs, Nullable<int> hasRes, Nullable<int> yearID, Nullable<int> monthID)
        {
            // UserIDs is the only reference-type argument, so it is tested with != null instead of
            // HasValue. An empty string is not null and is passed through unchanged; only a null
            // reference becomes a typed NULL string parameter.
            var userIDsParameter = userIDs != null ?
                new ObjectParameter("UserIDs", userIDs) :
                new ObjectParameter("UserIDs", typeof(string));

            // hasRes is passed as an int. This method does not check or limit its value, so any
            // integer or NULL reaches the procedure.
            var hasResParameter = hasRes.HasValue ?
                new ObjectParameter("HasRes", hasRes) :
                new ObjectParameter("HasRes", typeof(int));

            var yearIDParameter = yearID.HasValue ?
                new ObjectParameter("YearID", yearID) :
                new ObjectParameter("YearID", typeof(int));

            var monthIDParameter = monthID.HasValue ?
                new ObjectParameter("MonthID", monthID) :
                new ObjectParameter("MonthID", typeof(int));

            // Rows map to DashboardVisitComparativeMonth. The Doctor monthly method further down
            // reuses this row type, so a change to the class affects both procedures.
            return base.ExecuteFunction<Garratix.BusinessLogic.Profile.DashboardVisitComparativeMonth>("SP_MW_Dash_DarokhaneVisit_Comparative_Month", userIDsParameter, hasResParameter, yearIDParameter, monthIDParameter);
        }
    
        /// <summary>
        /// Weekly counterpart of the method above. It takes the same four arguments, including
        /// MonthID, but maps rows to DashboardVisitComparativeWeek.
        /// </summary>
        public ObjectResult<DashboardVisitComparativeWeek> SP_MW_Dash_DarokhaneVisit_Comparative_Week(string userIDs, Nullable<int> hasRes, Nullable<int> yearID, Nullable<int> monthID)
        {
            var userIDsParameter = userIDs != null ?
                new ObjectParameter("UserIDs", userIDs) :
                new ObjectParameter("UserIDs", typeof(string));

            var hasResParameter = hasRes.HasValue ?
                new ObjectParameter("HasRes", hasRes) :
                new ObjectParameter("HasRes", typeof(int));

            var yearIDParameter = yearID.HasValue ?
                new ObjectParameter("YearID", yearID) :
                new ObjectParameter("YearID", typeof(int));

            var monthIDParameter = monthID.HasValue ?
                new ObjectParameter("MonthID", monthID) :
                new ObjectParameter("MonthID", typeof(int));

            return base.ExecuteFunction<Garratix.BusinessLogic.Profile.DashboardVisitComparativeWeek>("SP_MW_Dash_DarokhaneVisit_Comparative_Week", userIDsParameter, hasResParameter, yearIDParameter, monthIDParameter);
        }
    
        /// <summary>
        /// Calls the "Doctor" monthly comparative procedure. Apart from the procedure name it is
        /// the same as the "Darokhane" monthly method, and it returns the same
        /// DashboardVisitComparativeMonth rows.
        /// </summary>
        public ObjectResult<DashboardVisitComparativeMonth> SP_MW_Dash_DoctorVisit_Comparative_Month(string userIDs, Nullable<int> hasRes, Nullable<int> yearID, Nullable<int> monthID)
        {
            var userIDsParameter = userIDs != null ?
                new ObjectParameter("UserIDs", userIDs) :
                new ObjectParameter("UserIDs", typeof(string));

            var hasResParameter = hasRes.HasValue ?
                new ObjectParameter("HasRes", hasRes) :
                new ObjectParameter("HasRes", typeof(int));

            var yearIDParameter = yearID.HasValue ?
                new ObjectParameter("YearID", yearID) :
                new ObjectParameter("YearID", typeof(int));

            var monthIDParameter = monthID.HasValue ?
                new ObjectParameter("MonthID", monthID) :
                new ObjectParameter("MonthID", typeof(int));

            return base.ExecuteFunction<Garratix.BusinessLogic.Profile.DashboardVisitComparativeMonth>("SP_MW_Dash_DoctorVisit_Comparative_Month", userIDsParameter, hasResParameter, yearIDParameter, monthIDParameter);
        }
    
        /// <summary>
        /// Doctor weekly comparative procedure. It shares DashboardVisitComparativeWeek with the
        /// Darokhane weekly method and takes the same four arguments.
        /// </summary>
        public ObjectResult<DashboardVisitComparativeWeek> SP_MW_Dash_DoctorVisit_Comparative_Week(string userIDs, Nullable<int> hasRes, Nullable<int> yearID, Nullable<int> monthID)
        {
            var userIDsParameter = userIDs != null ?
                new ObjectParameter("UserIDs", userIDs) :
                new ObjectParameter("UserIDs", typeof(string));

            var hasResParameter = hasRes.HasValue ?
                new ObjectParameter("HasRes", hasRes) :
                new ObjectParameter("HasRes", typeof(int));

            var yearIDParameter = yearID.HasValue ?
                new ObjectParameter("YearID", yearID) :
                new ObjectParameter("YearID", typeof(int));

            var monthIDParameter = monthID.HasValue ?
                new ObjectParameter("MonthID", monthID) :
                new ObjectParameter("MonthID", typeof(int));

            return base.ExecuteFunction<Garratix.BusinessLogic.Profile.DashboardVisitComparativeWeek>("SP_MW_Dash_DoctorVisit_Comparative_Week", userIDsParameter, hasResParameter, yearIDParameter, monthIDParameter);
        }
    
        /// <summary>
        /// Calls the monthly action-plan visit procedure for "Darokhane" and returns
        /// DashboardActionPlanVisit rows. The yearly variant and the Doctor monthly variant below
        /// return the same row type.
        /// </summary>
        public ObjectResult<DashboardActionPlanVisit> SP_MW_Dash_DarokhaneActionPlanVisit_Month(string userIDs, Nullable<int> hasRes, Nullable<int> yearID, Nullable<int> monthID)
        {
            var userIDsParameter = userIDs != null ?
                new ObjectParameter("UserIDs", userIDs) :
                new ObjectParameter("UserIDs", typeof(string));

            var hasResParameter = hasRes.HasValue ?
                new ObjectParameter("HasRes", hasRes) :
                new ObjectParameter("HasRes", typeof(int));

            var yearIDParameter = yearID.HasValue ?
                new ObjectParameter("YearID", yearID) :
                new ObjectParameter("YearID", typeof(int));

            var monthIDParameter = monthID.HasValue ?
                new ObjectParameter("MonthID", monthID) :
                new ObjectParameter("MonthID", typeof(int));

            return base.ExecuteFunction<Garratix.BusinessLogic.Profile.DashboardActionPlanVisit>("SP_MW_Dash_DarokhaneActionPlanVisit_Month", userIDsParameter, hasResParameter, yearIDParameter, monthIDParameter);
        }
    
        /// <summary>
        /// Weekly action-plan procedure. It is the only method here returning
        /// DashboardActionPlanVisitWeek, and it still takes the YearID and MonthID arguments.
        /// </summary>
        public ObjectResult<DashboardActionPlanVisitWeek> SP_MW_Dash_DarokhaneActionPlanVisit_Week(string userIDs, Nullable<int> hasRes, Nullable<int> yearID, Nullable<int> monthID)
        {
            var userIDsParameter = userIDs != null ?
                new ObjectParameter("UserIDs", userIDs) :
                new ObjectParameter("UserIDs", typeof(string));

            var hasResParameter = hasRes.HasValue ?
                new ObjectParameter("HasRes", hasRes) :
                new ObjectParameter("HasRes", typeof(int));

            var yearIDParameter = yearID.HasValue ?
                new ObjectParameter("YearID", yearID) :
                new ObjectParameter("YearID", typeof(int));

            var monthIDParameter = monthID.HasValue ?
                new ObjectParameter("MonthID", monthID) :
                new ObjectParameter("MonthID", typeof(int));

            return base.ExecuteFunction<Garratix.BusinessLogic.Profile.DashboardActionPlanVisitWeek>("SP_MW_Dash_DarokhaneActionPlanVisit_Week", userIDsParameter, hasResParameter, yearIDParameter, monthIDParameter);
        }
    
        /// <summary>
        /// Yearly action-plan procedure. It has no monthID argument, so it builds only three
        /// parameters and sends no MonthID at all, rather than sending a NULL one.
        /// </summary>
        public ObjectResult<DashboardActionPlanVisit> SP_MW_Dash_DarokhaneActionPlanVisit_Year(string userIDs, Nullable<int> hasRes, Nullable<int> yearID)
        {
            var userIDsParameter = userIDs != null ?
                new ObjectParameter("UserIDs", userIDs) :
                new ObjectParameter("UserIDs", typeof(string));

            var hasResParameter = hasRes.HasValue ?
                new ObjectParameter("HasRes", hasRes) :
                new ObjectParameter("HasRes", typeof(int));

            var yearIDParameter = yearID.HasValue ?
                new ObjectParameter("YearID", yearID) :
                new ObjectParameter("YearID", typeof(int));

            // Only UserIDs, HasRes and YearID are passed, so the function import for this
            // procedure must declare exactly these three parameters.
            return base.ExecuteFunction<Garratix.BusinessLogic.Profile.DashboardActionPlanVisit>("SP_MW_Dash_DarokhaneActionPlanVisit_Year", userIDsParameter, hasResParameter, yearIDParameter);
        }
    
        /// <summary>
        /// Calls the grade pie-chart procedure. It takes only the user id string and hasRes, with
        /// no year or month, and returns DashboardPie rows.
        /// </summary>
        public ObjectResult<DashboardPie> SP_MW_Dash_DarokhaneGrade_Pie(string userIDs, Nullable<int> hasRes)
        {
            var userIDsParameter = userIDs != null ?
                new ObjectParameter("UserIDs", userIDs) :
                new ObjectParameter("UserIDs", typeof(string));

            var hasResParameter = hasRes.HasValue ?
                new ObjectParameter("HasRes", hasRes) :
                new ObjectParameter("HasRes", typeof(int));

            // With both arguments null, the procedure receives a NULL UserIDs string and a NULL
            // HasRes int.
            return base.ExecuteFunction<Garratix.BusinessLogic.Profile.DashboardPie>("SP_MW_Dash_DarokhaneGrade_Pie", userIDsParameter, hasResParameter);
        }
    
        /// <summary>
        /// Location pie-chart procedure. It has the same two parameters and the same DashboardPie
        /// row type as the grade pie above; only the procedure name differs.
        /// </summary>
        public ObjectResult<DashboardPie> SP_MW_Dash_DarokhaneLocation_Pie(string userIDs, Nullable<int> hasRes)
        {
            var userIDsParameter = userIDs != null ?
                new ObjectParameter("UserIDs", userIDs) :
                new ObjectParameter("UserIDs", typeof(string));

            var hasResParameter = hasRes.HasValue ?
                new ObjectParameter("HasRes", hasRes) :
                new ObjectParameter("HasRes", typeof(int));

            return base.ExecuteFunction<Garratix.BusinessLogic.Profile.DashboardPie>("SP_MW_Dash_DarokhaneLocation_Pie", userIDsParameter, hasResParameter);
        }
    
        /// <summary>
        /// Doctor monthly action-plan procedure. It mirrors the Darokhane monthly action-plan
        /// method and reuses DashboardActionPlanVisit.
        /// </summary>
        public ObjectResult<DashboardActionPlanVisit> SP_MW_Dash_DoctorActionPlanVisit_Month(string userIDs, Nullable<int> hasRes, Nullable<int> yearID, Nullable<int> monthID)
        {
            var userIDsParameter = userIDs != null ?
                new ObjectParameter("UserIDs", userIDs) :
                new ObjectParameter("UserIDs", typeof(string));

            var hasResParameter = hasRes.HasValue ?
                new ObjectParameter("HasRes", hasRes) :
                new ObjectParameter("HasRes", typeof(int));

            var yearIDParameter = yearID.HasValue ?
                new ObjectParameter("YearID", yearID) :
                new ObjectParameter("YearID", typeof(int));

            var monthIDParameter = monthID.HasValue ?
                new ObjectParameter("MonthID", monthID) :
                new ObjectParameter("MonthID", typeof(int));

            // As with every method here, the procedure runs against the context's connection, and
            // the returned ObjectResult should be fully enumerated or disposed so that the
            // underlying reader is released.
            return base.ExecuteFunction<Garratix.BusinessLogic.Profile.DashboardActionPlanVisit>("SP_MW_Dash_DoctorActionPlanVisit_Month", userIDsParameter, hasResParameter, yearIDParameter, monthIDParameter);
        }

    }
}
