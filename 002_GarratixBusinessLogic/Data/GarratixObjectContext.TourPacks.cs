/*
 * Exposes a set of database stored procedures for tours, visit sub-tours, visit packs, public
 * products, skills and pack users as typed C# methods on the shared Entity Framework object
 * context. Every method follows the same pattern: each argument becomes a named ObjectParameter,
 * then the call goes to the base ObjectContext.ExecuteFunction under the procedure's name. When a
 * nullable argument has no value, or a string argument is null, the parameter is built from its
 * CLR type instead, so the database gets a typed NULL rather than the parameter being left out.
 * The methods share no state beyond the context and need no call order, apart from the
 * caller-built output parameter of the sub-tour insert, which is read after that call returns.
 */
namespace Garratix.BusinessLogic.Data
{
    using System;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    
    public partial class GarratixObjectContext : ObjectContext
    {
        /// <summary>
        /// Runs SP_MW_TourPack_Del with a sub-tour id, a pack number and the acting user's id. The
        /// non-generic ExecuteFunction returns an int, which Entity Framework documents as the
        /// number of rows affected, and that value is returned unchanged.
        /// </summary>
        public int SP_MW_TourPack_Del(Nullable<int> tourVisitSubTourID, Nullable<int> tourVisitPackNum, Nullable<int> currentUserID)
        {
            // For tourVisitSubTourID = 5 this builds a parameter whose value is 5. For null it
            // builds a parameter typed as int with no value, which reaches the procedure as a SQL
            // NULL of the right type. Passing the raw nullable without this split would give no
            // type to infer.
            var ObjecttourVisitSubTourID = tourVisitSubTourID.HasValue ?
                new ObjectParameter("TourVisitSubTourID", tourVisitSubTourID) :
                new ObjectParameter("TourVisitSubTourID", typeof(int));

            var ObjecttourVisitPackNum = tourVisitPackNum.HasValue ?
                new ObjectParameter("TourVisitPackNum", tourVisitPackNum) :
                new ObjectParameter("TourVisitPackNum", typeof(int));

            var ObjectcurrentUserID = currentUserID.HasValue ?
                new ObjectParameter("CurrentUserID", currentUserID) :
                new ObjectParameter("CurrentUserID", typeof(int));

            // The string names given to each ObjectParameter must match the parameter names of the
            // function import in the model. A renamed procedure parameter fails at run time, not
            // at compile time.
            return base.ExecuteFunction("SP_MW_TourPack_Del", ObjecttourVisitSubTourID, ObjecttourVisitPackNum, ObjectcurrentUserID);
        }

        /// <summary>
        /// Inserts a visit sub-tour row. Unlike the other arguments, tourVisitSubTourID is an
        /// ObjectParameter the caller creates, so the caller keeps the reference and can read its
        /// Value after the call, which is the usual way to get a value the procedure writes back,
        /// such as a new id.
        /// </summary>
        public int SP_MW_TourVisitSubTour_Ins(Nullable<int> subTourTypeID, Nullable<int> tourID, Nullable<int> accLevel, Nullable<int> totalVisitNum, string khataDarsad, Nullable<int> tourStatusDfnID, Nullable<int> insertUserID, ObjectParameter tourVisitSubTourID)
        {
            var ObjectsubTourTypeID = subTourTypeID.HasValue ?
                new ObjectParameter("SubTourTypeID", subTourTypeID) :
                new ObjectParameter("SubTourTypeID", typeof(int));

            var ObjecttourID = tourID.HasValue ?
                new ObjectParameter("TourID", tourID) :
                new ObjectParameter("TourID", typeof(int));

            var ObjectaccLevel = accLevel.HasValue ?
                new ObjectParameter("AccLevel", accLevel) :
                new ObjectParameter("AccLevel", typeof(int));

            var ObjecttotalVisitNum = totalVisitNum.HasValue ?
                new ObjectParameter("TotalVisitNum", totalVisitNum) :
                new ObjectParameter("TotalVisitNum", typeof(int));

            // Strings are tested with != null rather than HasValue, so an empty string is sent as
            // an actual empty value and only a null reference becomes a typed NULL of string.
            var ObjectkhataDarsad = khataDarsad != null ?
                new ObjectParameter("KhataDarsad", khataDarsad) :
                new ObjectParameter("KhataDarsad", typeof(string));

            var ObjecttourStatusDfnID = tourStatusDfnID.HasValue ?
                new ObjectParameter("TourStatusDfnID", tourStatusDfnID) :
                new ObjectParameter("TourStatusDfnID", typeof(int));

            var ObjectinsertUserID = insertUserID.HasValue ?
                new ObjectParameter("InsertUserID", insertUserID) :
                new ObjectParameter("InsertUserID", typeof(int));

            // The caller's tourVisitSubTourID object goes straight into the argument list with no
            // null check, so passing null here, instead of an ObjectParameter, is not turned into
            // a typed NULL the way the other arguments are.
            return base.ExecuteFunction("SP_MW_TourVisitSubTour_Ins", ObjectsubTourTypeID, ObjecttourID, ObjectaccLevel, ObjecttotalVisitNum, ObjectkhataDarsad, ObjecttourStatusDfnID, ObjectinsertUserID, tourVisitSubTourID);
        }
    
        /// <summary>
        /// Unlike the int-returning wrappers, this uses the generic ExecuteFunction, so the rows
        /// from SP_MW_Get_Tour_Detail are materialized as Tours.Tour_Detail objects. An
        /// ObjectResult can be enumerated only once, so a caller that needs the rows twice should
        /// copy them, for example with ToList.
        /// </summary>
        public ObjectResult<Tours.Tour_Detail> SP_MW_Get_Tour_Detail(Nullable<int> tourID, Nullable<int> userID)
        {
            var ObjecttourID = tourID.HasValue ?
                new ObjectParameter("TourID", tourID) :
                new ObjectParameter("TourID", typeof(int));

            // The user id goes along with the tour id, so the procedure receives both and the same
            // tour can yield different rows for different userID values.
            var ObjectuserID = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction<Tours.Tour_Detail>("SP_MW_Get_Tour_Detail", ObjecttourID, ObjectuserID);
        }

        /// <summary>
        /// Runs SP_MW_TourVisitPubProduct_Del for one public-product link row, identified by
        /// tourVisitPubProductID, with the acting user's id, and returns ExecuteFunction's int
        /// result.
        /// </summary>
        public int SP_MW_TourVisitPubProduct_Del(Nullable<int> tourVisitPubProductID, Nullable<int> userID)
        {
            var ObjecttourVisitPubProductID = tourVisitPubProductID.HasValue ?
                new ObjectParameter("TourVisitPubProductID", tourVisitPubProductID) :
                new ObjectParameter("TourVisitPubProductID", typeof(int));

            var ObjectuserID = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_TourVisitPubProduct_Del", ObjecttourVisitPubProductID, ObjectuserID);
        }

        /// <summary>
        /// Inserts public products into a visit pack. Besides the pack fields, it passes a single
        /// string, strData, whose format is set by the procedure and not parsed here. Here
        /// VisitPackDarsad is an int, while the skill wrappers pass the same-named value as a byte.
        /// </summary>
        public int SP_MW_TourVisitPubProduct_Ins(string strData, string tourVisitPackName, Nullable<int> subTourTypeID, Nullable<int> tourVisitSubTourID, Nullable<int> tourVisitPackNum, Nullable<int> visitPackDarsad, Nullable<bool> isPackActive, Nullable<int> insertUserID)
        {
            // The procedure parameter here is spelled "strData" in lower camel case, unlike the
            // Pascal-cased names of the other parameters, and that spelling must match the
            // function import exactly.
            var ObjectstrData = strData != null ?
                new ObjectParameter("strData", strData) :
                new ObjectParameter("strData", typeof(string));

            var ObjecttourVisitPackName = tourVisitPackName != null ?
                new ObjectParameter("TourVisitPackName", tourVisitPackName) :
                new ObjectParameter("TourVisitPackName", typeof(string));

            var ObjectsubTourTypeID = subTourTypeID.HasValue ?
                new ObjectParameter("SubTourTypeID", subTourTypeID) :
                new ObjectParameter("SubTourTypeID", typeof(int));

            var ObjecttourVisitSubTourID = tourVisitSubTourID.HasValue ?
                new ObjectParameter("TourVisitSubTourID", tourVisitSubTourID) :
                new ObjectParameter("TourVisitSubTourID", typeof(int));

            var ObjecttourVisitPackNum = tourVisitPackNum.HasValue ?
                new ObjectParameter("TourVisitPackNum", tourVisitPackNum) :
                new ObjectParameter("TourVisitPackNum", typeof(int));

            var ObjectvisitPackDarsad = visitPackDarsad.HasValue ?
                new ObjectParameter("VisitPackDarsad", visitPackDarsad) :
                new ObjectParameter("VisitPackDarsad", typeof(int));

            // Nullable bools follow the same rule: null becomes a NULL typed as bool, not false,
            // so the procedure can tell "not given" apart from an explicit false.
            var ObjectisPackActive = isPackActive.HasValue ?
                new ObjectParameter("IsPackActive", isPackActive) :
                new ObjectParameter("IsPackActive", typeof(bool));

            var ObjectinsertUserID = insertUserID.HasValue ?
                new ObjectParameter("InsertUserID", insertUserID) :
                new ObjectParameter("InsertUserID", typeof(int));

            // Eight parameters are passed in the same order as the method's arguments.
            // ExecuteFunction matches them by name, so the order only needs to stay consistent for
            // readers.
            return base.ExecuteFunction("SP_MW_TourVisitPubProduct_Ins", ObjectstrData, ObjecttourVisitPackName, ObjectsubTourTypeID, ObjecttourVisitSubTourID, ObjecttourVisitPackNum, ObjectvisitPackDarsad, ObjectisPackActive, ObjectinsertUserID);
        }

        /// <summary>
        /// Updates one public-product row identified by tourVisitPubProductID, sending all sixteen
        /// fields at once: pack, grade, product, percentages, limits, flags and the acting user.
        /// Any argument left null becomes a typed NULL. Whether the procedure treats NULL as "keep
        /// the current value" or writes it is decided in the database, not here.
        /// </summary>
        public int SP_MW_TourVisitPubProduct_Up(Nullable<int> tourVisitPubProductID, Nullable<int> subTourTypeID, Nullable<int> tourVisitSubTourID, Nullable<int> tourVisitPackNum, string tourVisitPackName, Nullable<int> gradeID, Nullable<int> gradeDarsad, Nullable<int> pubProductID, Nullable<bool> isForced, Nullable<int> pubProductDarsad, Nullable<int> maxNum, Nullable<int> visitPackDarsad, Nullable<bool> isPackActive, Nullable<bool> isPubActive, Nullable<bool> isOverDraftEnabled, Nullable<int> userID)
        {
            var ObjecttourVisitPubProductID = tourVisitPubProductID.HasValue ?
                new ObjectParameter("TourVisitPubProductID", tourVisitPubProductID) :
                new ObjectParameter("TourVisitPubProductID", typeof(int));

            var ObjectsubTourTypeID = subTourTypeID.HasValue ?
                new ObjectParameter("SubTourTypeID", subTourTypeID) :
                new ObjectParameter("SubTourTypeID", typeof(int));

            var ObjecttourVisitSubTourID = tourVisitSubTourID.HasValue ?
                new ObjectParameter("TourVisitSubTourID", tourVisitSubTourID) :
                new ObjectParameter("TourVisitSubTourID", typeof(int));

            var ObjecttourVisitPackNum = tourVisitPackNum.HasValue ?
                new ObjectParameter("TourVisitPackNum", tourVisitPackNum) :
                new ObjectParameter("TourVisitPackNum", typeof(int));

            var ObjecttourVisitPackName = tourVisitPackName != null ?
                new ObjectParameter("TourVisitPackName", tourVisitPackName) :
                new ObjectParameter("TourVisitPackName", typeof(string));

            var ObjectgradeID = gradeID.HasValue ?
                new ObjectParameter("GradeID", gradeID) :
                new ObjectParameter("GradeID", typeof(int));

            var ObjectgradeDarsad = gradeDarsad.HasValue ?
                new ObjectParameter("GradeDarsad", gradeDarsad) :
                new ObjectParameter("GradeDarsad", typeof(int));

            var ObjectpubProductID = pubProductID.HasValue ?
                new ObjectParameter("PubProductID", pubProductID) :
                new ObjectParameter("PubProductID", typeof(int));

            // IsForced, IsPackActive, IsPubActive and IsOverDraftEnabled are all separate nullable
            // bools, each given its own typed-NULL fallback, so one missing flag does not affect
            // the others.
            var ObjectisForced = isForced.HasValue ?
                new ObjectParameter("IsForced", isForced) :
                new ObjectParameter("IsForced", typeof(bool));

            var ObjectpubProductDarsad = pubProductDarsad.HasValue ?
                new ObjectParameter("PubProductDarsad", pubProductDarsad) :
                new ObjectParameter("PubProductDarsad", typeof(int));

            var ObjectmaxNum = maxNum.HasValue ?
                new ObjectParameter("MaxNum", maxNum) :
                new ObjectParameter("MaxNum", typeof(int));

            var ObjectvisitPackDarsad = visitPackDarsad.HasValue ?
                new ObjectParameter("VisitPackDarsad", visitPackDarsad) :
                new ObjectParameter("VisitPackDarsad", typeof(int));

            var ObjectisPackActive = isPackActive.HasValue ?
                new ObjectParameter("IsPackActive", isPackActive) :
                new ObjectParameter("IsPackActive", typeof(bool));

            var ObjectisPubActive = isPubActive.HasValue ?
                new ObjectParameter("IsPubActive", isPubActive) :
                new ObjectParameter("IsPubActive", typeof(bool));

            var ObjectisOverDraftEnabled = isOverDraftEnabled.HasValue ?
                new ObjectParameter("IsOverDraftEnabled", isOverDraftEnabled) :
                new ObjectParameter("IsOverDraftEnabled", typeof(bool));

            var ObjectuserID = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            // The returned int comes straight from ExecuteFunction. No check is made here that
            // exactly one row changed, so a caller wanting that guarantee must test the result
            // itself.
            return base.ExecuteFunction("SP_MW_TourVisitPubProduct_Up", ObjecttourVisitPubProductID, ObjectsubTourTypeID, ObjecttourVisitSubTourID, ObjecttourVisitPackNum, ObjecttourVisitPackName, ObjectgradeID, ObjectgradeDarsad, ObjectpubProductID, ObjectisForced, ObjectpubProductDarsad, ObjectmaxNum, ObjectvisitPackDarsad, ObjectisPackActive, ObjectisPubActive, ObjectisOverDraftEnabled, ObjectuserID);
        }

        /// <summary>
        /// Runs SP_MW_TourVisitSkill_Del for one skill link row, identified by tourVisitSkillID,
        /// passing the acting user's id, and returns the int from ExecuteFunction.
        /// </summary>
        public int SP_MW_TourVisitSkill_Del(Nullable<int> tourVisitSkillID, Nullable<int> userID)
        {
            var ObjecttourVisitSkillID = tourVisitSkillID.HasValue ?
                new ObjectParameter("TourVisitSkillID", tourVisitSkillID) :
                new ObjectParameter("TourVisitSkillID", typeof(int));

            var ObjectuserID = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_TourVisitSkill_Del", ObjecttourVisitSkillID, ObjectuserID);
        }

        /// <summary>
        /// Inserts skills into a visit pack, with the same argument shape as the public-product
        /// insert. The differences are that visitPackDarsad is a byte, so values above 255 cannot
        /// even be passed, and the pack name comes after the pack number.
        /// </summary>
        public int SP_MW_TourVisitSkill_Ins(string strData, Nullable<int> subTourTypeID, Nullable<int> tourVisitSubTourID, Nullable<int> tourVisitPackNum, string tourVisitPackName, Nullable<byte> visitPackDarsad, Nullable<bool> isPackActive, Nullable<int> insertUserID)
        {
            var ObjectstrData = strData != null ?
                new ObjectParameter("strData", strData) :
                new ObjectParameter("strData", typeof(string));

            var ObjectsubTourTypeID = subTourTypeID.HasValue ?
                new ObjectParameter("SubTourTypeID", subTourTypeID) :
                new ObjectParameter("SubTourTypeID", typeof(int));

            var ObjecttourVisitSubTourID = tourVisitSubTourID.HasValue ?
                new ObjectParameter("TourVisitSubTourID", tourVisitSubTourID) :
                new ObjectParameter("TourVisitSubTourID", typeof(int));

            var ObjecttourVisitPackNum = tourVisitPackNum.HasValue ?
                new ObjectParameter("TourVisitPackNum", tourVisitPackNum) :
                new ObjectParameter("TourVisitPackNum", typeof(int));

            var ObjecttourVisitPackName = tourVisitPackName != null ?
                new ObjectParameter("TourVisitPackName", tourVisitPackName) :
                new ObjectParameter("TourVisitPackName", typeof(string));

            // The fallback type is byte to match the argument. A parameter typed as int here would
            // not match a function import that declares a byte or tinyint parameter.
            var ObjectvisitPackDarsad = visitPackDarsad.HasValue ?
                new ObjectParameter("VisitPackDarsad", visitPackDarsad) :
                new ObjectParameter("VisitPackDarsad", typeof(byte));

            var ObjectisPackActive = isPackActive.HasValue ?
                new ObjectParameter("IsPackActive", isPackActive) :
                new ObjectParameter("IsPackActive", typeof(bool));

            var ObjectinsertUserID = insertUserID.HasValue ?
                new ObjectParameter("InsertUserID", insertUserID) :
                new ObjectParameter("InsertUserID", typeof(int));

            return base.ExecuteFunction("SP_MW_TourVisitSkill_Ins", ObjectstrData, ObjectsubTourTypeID, ObjecttourVisitSubTourID, ObjecttourVisitPackNum, ObjecttourVisitPackName, ObjectvisitPackDarsad, ObjectisPackActive, ObjectinsertUserID);
        }

        /// <summary>
        /// Updates one skill link row identified by tourVisitSkillID. SkillDarsad and
        /// VisitPackDarsad are bytes, limited to 0–255, while the public-product update uses int
        /// for its percentage fields.
        /// </summary>
        public int SP_MW_TourVisitSkill_Up(Nullable<int> tourVisitSkillID, Nullable<int> subTourTypeID, Nullable<int> tourVisitSubTourID, Nullable<int> tourVisitPackNum, string tourVisitPackName, Nullable<int> skillID, Nullable<byte> skillDarsad, Nullable<byte> visitPackDarsad, Nullable<bool> isPackActive, Nullable<bool> isSkillActive, Nullable<int> userID)
        {
            var ObjecttourVisitSkillID = tourVisitSkillID.HasValue ?
                new ObjectParameter("TourVisitSkillID", tourVisitSkillID) :
                new ObjectParameter("TourVisitSkillID", typeof(int));

            var ObjectsubTourTypeID = subTourTypeID.HasValue ?
                new ObjectParameter("SubTourTypeID", subTourTypeID) :
                new ObjectParameter("SubTourTypeID", typeof(int));

            var ObjecttourVisitSubTourID = tourVisitSubTourID.HasValue ?
                new ObjectParameter("TourVisitSubTourID", tourVisitSubTourID) :
                new ObjectParameter("TourVisitSubTourID", typeof(int));

            var ObjecttourVisitPackNum = tourVisitPackNum.HasValue ?
                new ObjectParameter("TourVisitPackNum", tourVisitPackNum) :
                new ObjectParameter("TourVisitPackNum", typeof(int));

            var ObjecttourVisitPackName = tourVisitPackName != null ?
                new ObjectParameter("TourVisitPackName", tourVisitPackName) :
                new ObjectParameter("TourVisitPackName", typeof(string));

            var ObjectskillID = skillID.HasValue ?
                new ObjectParameter("SkillID", skillID) :
                new ObjectParameter("SkillID", typeof(int));

            // SkillDarsad = 40 is sent as a byte-valued parameter 40. A null value becomes a NULL
            // typed as byte, so the type stays the same whether or not a value is given.
            var ObjectskillDarsad = skillDarsad.HasValue ?
                new ObjectParameter("SkillDarsad", skillDarsad) :
                new ObjectParameter("SkillDarsad", typeof(byte));

            var ObjectvisitPackDarsad = visitPackDarsad.HasValue ?
                new ObjectParameter("VisitPackDarsad", visitPackDarsad) :
                new ObjectParameter("VisitPackDarsad", typeof(byte));

            var ObjectisPackActive = isPackActive.HasValue ?
                new ObjectParameter("IsPackActive", isPackActive) :
                new ObjectParameter("IsPackActive", typeof(bool));

            var ObjectisSkillActive = isSkillActive.HasValue ?
                new ObjectParameter("IsSkillActive", isSkillActive) :
                new ObjectParameter("IsSkillActive", typeof(bool));

            var ObjectuserID = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            // The eleven parameters are handed over in argument order, with userID last as the
            // acting user. The int result is returned without interpretation.
            return base.ExecuteFunction("SP_MW_TourVisitSkill_Up", ObjecttourVisitSkillID, ObjectsubTourTypeID, ObjecttourVisitSubTourID, ObjecttourVisitPackNum, ObjecttourVisitPackName, ObjectskillID, ObjectskillDarsad, ObjectvisitPackDarsad, ObjectisPackActive, ObjectisSkillActive, ObjectuserID);
        }

        /// <summary>
        /// Runs SP_MW_TourPackUser_Del for one pack-user row, identified by tourPackUserID, along
        /// with the acting user's id.
        /// </summary>
        public int SP_MW_TourPackUser_Del(Nullable<int> tourPackUserID, Nullable<int> userID)
        {
            var ObjecttourPackUserID = tourPackUserID.HasValue ?
                new ObjectParameter("TourPackUserID", tourPackUserID) :
                new ObjectParameter("TourPackUserID", typeof(int));

            var ObjectuserID = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_TourPackUser_Del", ObjecttourPackUserID, ObjectuserID);
        }

        /// <summary>
        /// Inserts pack users for a tour and sub-tour from the strData string, whose layout is
        /// defined by the procedure. No pack number, name or percentage is passed here, unlike the
        /// update wrapper below.
        /// </summary>
        public int SP_MW_TourPackUser_Ins(string strData, Nullable<int> tourID, Nullable<int> subTourTypeID, Nullable<int> tourVisitSubTourID, Nullable<int> insertUserID)
        {
            var ObjectstrData = strData != null ?
                new ObjectParameter("strData", strData) :
                new ObjectParameter("strData", typeof(string));

            var ObjecttourID = tourID.HasValue ?
                new ObjectParameter("TourID", tourID) :
                new ObjectParameter("TourID", typeof(int));

            var ObjectsubTourTypeID = subTourTypeID.HasValue ?
                new ObjectParameter("SubTourTypeID", subTourTypeID) :
                new ObjectParameter("SubTourTypeID", typeof(int));

            var ObjecttourVisitSubTourID = tourVisitSubTourID.HasValue ?
                new ObjectParameter("TourVisitSubTourID", tourVisitSubTourID) :
                new ObjectParameter("TourVisitSubTourID", typeof(int));

            var ObjectinsertUserID = insertUserID.HasValue ?
                new ObjectParameter("InsertUserID", insertUserID) :
                new ObjectParameter("InsertUserID", typeof(int));

            return base.ExecuteFunction("SP_MW_TourPackUser_Ins", ObjectstrData, ObjecttourID, ObjectsubTourTypeID, ObjecttourVisitSubTourID, ObjectinsertUserID);
        }
    
        /// <summary>
        /// This is the only update wrapper here that returns ObjectResult&lt;string&gt; instead of
        /// an int, so the procedure's single-column result rows reach the caller as strings. As
        /// with any ObjectResult, the rows can be enumerated only once. Here userID is the row's
        /// user, and editUserID is the one doing the edit.
        /// </summary>
        public ObjectResult<string> SP_MW_TourPackUser_Up(Nullable<int> tourPackUserID, Nullable<int> tourID, Nullable<int> subTourTypeID, Nullable<int> tourVisitSubTourID, Nullable<int> tourVisitPackNum, string tourVisitPackName, Nullable<int> userID, Nullable<int> visitPackDarsad, Nullable<int> editUserID)
        {
            var ObjecttourPackUserID = tourPackUserID.HasValue ?
                new ObjectParameter("TourPackUserID", tourPackUserID) :
                new ObjectParameter("TourPackUserID", typeof(int));

            var ObjecttourID = tourID.HasValue ?
                new ObjectParameter("TourID", tourID) :
                new ObjectParameter("TourID", typeof(int));

            var ObjectsubTourTypeID = subTourTypeID.HasValue ?
                new ObjectParameter("SubTourTypeID", subTourTypeID) :
                new ObjectParameter("SubTourTypeID", typeof(int));

            var ObjecttourVisitSubTourID = tourVisitSubTourID.HasValue ?
                new ObjectParameter("TourVisitSubTourID", tourVisitSubTourID) :
                new ObjectParameter("TourVisitSubTourID", typeof(int));

            var ObjecttourVisitPackNum = tourVisitPackNum.HasValue ?
                new ObjectParameter("TourVisitPackNum", tourVisitPackNum) :
                new ObjectParameter("TourVisitPackNum", typeof(int));

            var ObjecttourVisitPackName = tourVisitPackName != null ?
                new ObjectParameter("TourVisitPackName", tourVisitPackName) :
                new ObjectParameter("TourVisitPackName", typeof(string));

            // UserID is the pack user being stored, not the acting user. The acting user goes in
            // EditUserID, so swapping the two arguments still compiles but sends the wrong ids.
            var ObjectuserID = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            var ObjectvisitPackDarsad = visitPackDarsad.HasValue ?
                new ObjectParameter("VisitPackDarsad", visitPackDarsad) :
                new ObjectParameter("VisitPackDarsad", typeof(int));

            var ObjecteditUserID = editUserID.HasValue ?
                new ObjectParameter("EditUserID", editUserID) :
                new ObjectParameter("EditUserID", typeof(int));

            // The generic ExecuteFunction<string> asks the procedure for result rows. A procedure
            // that returns none gives an empty result, not null.
            return base.ExecuteFunction<string>("SP_MW_TourPackUser_Up", ObjecttourPackUserID, ObjecttourID, ObjectsubTourTypeID, ObjecttourVisitSubTourID, ObjecttourVisitPackNum, ObjecttourVisitPackName, ObjectuserID, ObjectvisitPackDarsad, ObjecteditUserID);
        }
    
        /// <summary>
        /// Removes pack users by user and sub-tour rather than by row id, passing the acting user
        /// separately as currentUserID. All three ids are ints and use the typed-NULL fallback.
        /// </summary>
        public int SP_MW_TourPackUser_Del_ByUserID(Nullable<int> userID, Nullable<int> tourVisitSubTourID, Nullable<int> currentUserID)
        {
            var ObjectuserID = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            var ObjecttourVisitSubTourID = tourVisitSubTourID.HasValue ?
                new ObjectParameter("TourVisitSubTourID", tourVisitSubTourID) :
                new ObjectParameter("TourVisitSubTourID", typeof(int));

            var ObjectcurrentUserID = currentUserID.HasValue ?
                new ObjectParameter("CurrentUserID", currentUserID) :
                new ObjectParameter("CurrentUserID", typeof(int));

            return base.ExecuteFunction("SP_MW_TourPackUser_Del_ByUserID", ObjectuserID, ObjecttourVisitSubTourID, ObjectcurrentUserID);
        }
    
        /// <summary>
        /// Updates percentages for a whole sub-tour at once from one encoded string,
        /// str_UserPackNumDarsad, whose layout the procedure defines, with the acting user as
        /// editUserID.
        /// </summary>
        public int SP_MW_TourPackUser_Darsad_Up(Nullable<int> tourVisitSubTourID, string str_UserPackNumDarsad, Nullable<int> editUserID)
        {
            var ObjecttourVisitSubTourID = tourVisitSubTourID.HasValue ?
                new ObjectParameter("TourVisitSubTourID", tourVisitSubTourID) :
                new ObjectParameter("TourVisitSubTourID", typeof(int));

            // The C# argument is str_UserPackNumDarsad, but the procedure parameter is
            // "Str_UserPackNumDarsad" with a capital S. Only the quoted name is matched against
            // the function import.
            var ObjectstrUserPackNumDarsad = str_UserPackNumDarsad != null ?
                new ObjectParameter("Str_UserPackNumDarsad", str_UserPackNumDarsad) :
                new ObjectParameter("Str_UserPackNumDarsad", typeof(string));

            var ObjecteditUserID = editUserID.HasValue ?
                new ObjectParameter("EditUserID", editUserID) :
                new ObjectParameter("EditUserID", typeof(int));

            // Returns ExecuteFunction's int result. A null string reaches the procedure as a typed
            // NULL, not as an empty list, so how an absent list is handled depends on the
            // procedure.
            return base.ExecuteFunction("SP_MW_TourPackUser_Darsad_Up", ObjecttourVisitSubTourID, ObjectstrUserPackNumDarsad, ObjecteditUserID);
        }
    }
}
