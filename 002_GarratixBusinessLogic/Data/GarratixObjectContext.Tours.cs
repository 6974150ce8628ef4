/*
 * Exposes database stored procedures as ordinary C# methods on the Entity Framework object
 * context: child lookups for product types, product groups, locations, skills and anbar entities,
 * tour insert, update, delete and search, the pub-product tree reader, and the tour visit product
 * insert, delete and update calls. Each method follows the same path. Every value argument becomes
 * an ObjectParameter named after the procedure's parameter. A null string or an empty Nullable
 * becomes a typed parameter with no value, so the database receives NULL. The parameters then go
 * to base.ExecuteFunction in the method's own argument order. Methods that map rows return
 * ObjectResult<T>, whose rows are read as the caller enumerates it, and the others return the
 * affected-row count that ExecuteFunction reports. Tour insert and tour search also take a
 * caller-built ObjectParameter, so a value written back by the procedure can be read from it after
 * the call.
 */
using System;

namespace Garratix.BusinessLogic.Data
{
    public partial class GarratixObjectContext : System.Data.Objects.ObjectContext
    {
        #region Function Imports
        /// <summary>
        /// Runs the SP_MW_GetChildPubProductTypePubProduct import and maps each returned row to
        /// ChildPubProductType. A null pubProductTypeID is not rejected: the procedure still
        /// receives its one parameter, as a NULL int.
        /// </summary>
        public System.Data.Objects.ObjectResult<Garratix.BusinessLogic.Doctors.ChildPubProductType> SP_MW_GetChildPubProductTypePubProduct(Nullable<int> pubProductTypeID)
        {
            // HasValue picks the constructor. With a value, the boxed int sets both the value and
            // the type. Without one, typeof(int) gives the parameter its type but no value, which
            // reaches the database as NULL. For example, 5 sends PubProductTypeID = 5, while null
            // sends PubProductTypeID = NULL.
            var pubProductTypeIDParameter = pubProductTypeID.HasValue ?
                new System.Data.Objects.ObjectParameter("PubProductTypeID", pubProductTypeID) :
                new System.Data.Objects.ObjectParameter("PubProductTypeID", typeof(int));

            // The function name here must match the import declared in the model, and the
            // parameter name above must match that import's parameter. The returned ObjectResult
            // can be enumerated only once, so a caller that needs the rows twice must copy them
            // first.
            return base.ExecuteFunction<Garratix.BusinessLogic.Doctors.ChildPubProductType>("SP_MW_GetChildPubProductTypePubProduct", pubProductTypeIDParameter);
        }

        /// <summary>
        /// Uses the same single-ID pattern as the pub product type lookup, here for product groups,
        /// with rows mapped to ChildProductGroup.
        /// </summary>
        public System.Data.Objects.ObjectResult<Garratix.BusinessLogic.Doctors.ChildProductGroup> SP_MW_GetChildProductGroupProduct(Nullable<int> productGroupID)
        {
            var productGroupIDParameter = productGroupID.HasValue ?
                new System.Data.Objects.ObjectParameter("ProductGroupID", productGroupID) :
                new System.Data.Objects.ObjectParameter("ProductGroupID", typeof(int));

            // Rows are read from the open reader as the caller enumerates, so the context must not
            // be disposed until enumeration ends.
            return base.ExecuteFunction<Garratix.BusinessLogic.Doctors.ChildProductGroup>("SP_MW_GetChildProductGroupProduct", productGroupIDParameter);
        }

        /// <summary>
        /// Reads ChildLocation rows for one location ID. A null ID is passed through as a NULL int
        /// rather than rejected, so the procedure decides what a missing ID returns.
        /// </summary>
        public System.Data.Objects.ObjectResult<Garratix.BusinessLogic.Cmn.ChildLocation> SP_MW_GetChildLocation(Nullable<int> locationID)
        {
            var locationIDParameter = locationID.HasValue ?
                new System.Data.Objects.ObjectParameter("LocationID", locationID) :
                new System.Data.Objects.ObjectParameter("LocationID", typeof(int));

            return base.ExecuteFunction<Garratix.BusinessLogic.Cmn.ChildLocation>("SP_MW_GetChildLocation", locationIDParameter);
        }

        /// <summary>
        /// Reads ChildSkill rows for one skill ID and is built the same way as the other single-ID
        /// lookups above.
        /// </summary>
        public System.Data.Objects.ObjectResult<Garratix.BusinessLogic.Cmn.ChildSkill> SP_MW_GetChildSkill(Nullable<int> skillID)
        {
            var skillIDParameter = skillID.HasValue ?
                new System.Data.Objects.ObjectParameter("SkillID", skillID) :
                new System.Data.Objects.ObjectParameter("SkillID", typeof(int));

            return base.ExecuteFunction<Garratix.BusinessLogic.Cmn.ChildSkill>("SP_MW_GetChildSkill", skillIDParameter);
        }

        /// <summary>
        /// Takes two filters and converts each on its own. Any of the four combinations of present
        /// and missing IDs is therefore sent, with the missing ones as NULL.
        /// </summary>
        public System.Data.Objects.ObjectResult<Garratix.BusinessLogic.Cmn.ChildAnbarEntity> SP_MW_GetChildAnbarTypeAnbar(Nullable<int> anbarTypeID, Nullable<int> anbarID)
        {
            var anbarTypeIDParameter = anbarTypeID.HasValue ?
                new System.Data.Objects.ObjectParameter("AnbarTypeID", anbarTypeID) :
                new System.Data.Objects.ObjectParameter("AnbarTypeID", typeof(int));

            var anbarIDParameter = anbarID.HasValue ?
                new System.Data.Objects.ObjectParameter("AnbarID", anbarID) :
                new System.Data.Objects.ObjectParameter("AnbarID", typeof(int));

            // Arguments go in declaration order, AnbarTypeID then AnbarID, and rows map to
            // ChildAnbarEntity.
            return base.ExecuteFunction<Garratix.BusinessLogic.Cmn.ChildAnbarEntity>("SP_MW_GetChildAnbarTypeAnbar", anbarTypeIDParameter, anbarIDParameter);
        }

        /// <summary>
        /// Inserts a tour through SP_MW_Tour_Ins. The eight value arguments are wrapped here, but
        /// tourID is an ObjectParameter the caller creates and keeps, and it is handed over
        /// unchanged. Its name must therefore match the import's parameter. If that parameter is an
        /// output, the caller reads the written value from tourID.Value after this returns.
        /// </summary>
        public int SP_MW_Tour_Ins(string name, Nullable<int> startDateID, Nullable<int> endDateID, string workDayNum, Nullable<bool> isActive, Nullable<bool> isOverDraftEnabled, string tourDesc, Nullable<int> insertUserID, System.Data.Objects.ObjectParameter tourID)
        {
            // Strings are tested against null, not HasValue. An empty string is non-null and is
            // sent as an empty value, while only null becomes a typed NULL parameter.
            var nameParameter = name != null ?
                new System.Data.Objects.ObjectParameter("Name", name) :
                new System.Data.Objects.ObjectParameter("Name", typeof(string));

            var startDateIDParameter = startDateID.HasValue ?
                new System.Data.Objects.ObjectParameter("StartDateID", startDateID) :
                new System.Data.Objects.ObjectParameter("StartDateID", typeof(int));

            var endDateIDParameter = endDateID.HasValue ?
                new System.Data.Objects.ObjectParameter("EndDateID", endDateID) :
                new System.Data.Objects.ObjectParameter("EndDateID", typeof(int));

            var workDayNumParameter = workDayNum != null ?
                new System.Data.Objects.ObjectParameter("WorkDayNum", workDayNum) :
                new System.Data.Objects.ObjectParameter("WorkDayNum", typeof(string));

            // The flags are Nullable<bool>, so IsActive or IsOverDraftEnabled can be sent as NULL
            // instead of false.
            var isActiveParameter = isActive.HasValue ?
                new System.Data.Objects.ObjectParameter("IsActive", isActive) :
                new System.Data.Objects.ObjectParameter("IsActive", typeof(bool));

            var isOverDraftEnabledParameter = isOverDraftEnabled.HasValue ?
                new System.Data.Objects.ObjectParameter("IsOverDraftEnabled", isOverDraftEnabled) :
                new System.Data.Objects.ObjectParameter("IsOverDraftEnabled", typeof(bool));

            var tourDescParameter = tourDesc != null ?
                new System.Data.Objects.ObjectParameter("TourDesc", tourDesc) :
                new System.Data.Objects.ObjectParameter("TourDesc", typeof(string));

            var insertUserIDParameter = insertUserID.HasValue ?
                new System.Data.Objects.ObjectParameter("InsertUserID", insertUserID) :
                new System.Data.Objects.ObjectParameter("InsertUserID", typeof(int));

            // The int result is the affected-row count from ExecuteFunction, not the new tour ID.
            // Any ID comes back only through tourID.
            return base.ExecuteFunction("SP_MW_Tour_Ins", nameParameter, startDateIDParameter, endDateIDParameter, workDayNumParameter, isActiveParameter, isOverDraftEnabledParameter, tourDescParameter, insertUserIDParameter, tourID);
        }

        /// <summary>
        /// Updates a tour. Unlike the insert, TourID is an input value placed first, and every
        /// argument is wrapped here. Nothing flows back to the caller except the returned count.
        /// </summary>
        public int SP_MW_Tour_Up(Nullable<int> tourID, string name, Nullable<int> startDateID, Nullable<int> endDateID, string workDayNum, Nullable<bool> isActive, Nullable<bool> isOverDraftEnabled, string tourDesc, Nullable<int> insertUserID)
        {
            // A null tourID is not rejected. It is sent as a NULL int, and the procedure decides
            // what that does.
            var tourIDParameter = tourID.HasValue ?
                new System.Data.Objects.ObjectParameter("TourID", tourID) :
                new System.Data.Objects.ObjectParameter("TourID", typeof(int));

            var nameParameter = name != null ?
                new System.Data.Objects.ObjectParameter("Name", name) :
                new System.Data.Objects.ObjectParameter("Name", typeof(string));

            var startDateIDParameter = startDateID.HasValue ?
                new System.Data.Objects.ObjectParameter("StartDateID", startDateID) :
                new System.Data.Objects.ObjectParameter("StartDateID", typeof(int));

            var endDateIDParameter = endDateID.HasValue ?
                new System.Data.Objects.ObjectParameter("EndDateID", endDateID) :
                new System.Data.Objects.ObjectParameter("EndDateID", typeof(int));

            var workDayNumParameter = workDayNum != null ?
                new System.Data.Objects.ObjectParameter("WorkDayNum", workDayNum) :
                new System.Data.Objects.ObjectParameter("WorkDayNum", typeof(string));

            var isActiveParameter = isActive.HasValue ?
                new System.Data.Objects.ObjectParameter("IsActive", isActive) :
                new System.Data.Objects.ObjectParameter("IsActive", typeof(bool));

            var isOverDraftEnabledParameter = isOverDraftEnabled.HasValue ?
                new System.Data.Objects.ObjectParameter("IsOverDraftEnabled", isOverDraftEnabled) :
                new System.Data.Objects.ObjectParameter("IsOverDraftEnabled", typeof(bool));

            var tourDescParameter = tourDesc != null ?
                new System.Data.Objects.ObjectParameter("TourDesc", tourDesc) :
                new System.Data.Objects.ObjectParameter("TourDesc", typeof(string));

            var insertUserIDParameter = insertUserID.HasValue ?
                new System.Data.Objects.ObjectParameter("InsertUserID", insertUserID) :
                new System.Data.Objects.ObjectParameter("InsertUserID", typeof(int));

            // Arguments go in this method's declaration order, with TourID before Name.
            return base.ExecuteFunction("SP_MW_Tour_Up", tourIDParameter, nameParameter, startDateIDParameter, endDateIDParameter, workDayNumParameter, isActiveParameter, isOverDraftEnabledParameter, tourDescParameter, insertUserIDParameter);
        }

        /// <summary>
        /// Runs SP_MW_TourVisitProduct_InsDel with nine scalar inputs. strDataTblBrandProduct is
        /// passed as one string value with no parsing or checks here, so its content must already
        /// be in the form the procedure expects.
        /// </summary>
        public int SP_MW_TourVisitProduct_InsDel(Nullable<int> tourVisitProductID, string strDataTblBrandProduct, Nullable<int> subTourTypeID, Nullable<int> tourVisitPackNum, Nullable<int> visitLevel, Nullable<int> visitPackDarsad, Nullable<int> tourVisitSubTourID, Nullable<bool> isPackActive, Nullable<int> insertUserID)
        {
            var tourVisitProductIDParameter = tourVisitProductID.HasValue ?
                new System.Data.Objects.ObjectParameter("TourVisitProductID", tourVisitProductID) :
                new System.Data.Objects.ObjectParameter("TourVisitProductID", typeof(int));

            // This parameter name starts lower case, strDataTblBrandProduct, unlike the others. It
            // must stay spelled exactly as the import declares it.
            var strDataTblBrandProductParameter = strDataTblBrandProduct != null ?
                new System.Data.Objects.ObjectParameter("strDataTblBrandProduct", strDataTblBrandProduct) :
                new System.Data.Objects.ObjectParameter("strDataTblBrandProduct", typeof(string));

            var subTourTypeIDParameter = subTourTypeID.HasValue ?
                new System.Data.Objects.ObjectParameter("SubTourTypeID", subTourTypeID) :
                new System.Data.Objects.ObjectParameter("SubTourTypeID", typeof(int));

            var tourVisitPackNumParameter = tourVisitPackNum.HasValue ?
                new System.Data.Objects.ObjectParameter("TourVisitPackNum", tourVisitPackNum) :
                new System.Data.Objects.ObjectParameter("TourVisitPackNum", typeof(int));

            var visitLevelParameter = visitLevel.HasValue ?
                new System.Data.Objects.ObjectParameter("VisitLevel", visitLevel) :
                new System.Data.Objects.ObjectParameter("VisitLevel", typeof(int));

            // VisitPackDarsad is an int like the level and pack number, and this method checks no
            // range on any of them.
            var visitPackDarsadParameter = visitPackDarsad.HasValue ?
                new System.Data.Objects.ObjectParameter("VisitPackDarsad", visitPackDarsad) :
                new System.Data.Objects.ObjectParameter("VisitPackDarsad", typeof(int));

            var tourVisitSubTourIDParameter = tourVisitSubTourID.HasValue ?
                new System.Data.Objects.ObjectParameter("TourVisitSubTourID", tourVisitSubTourID) :
                new System.Data.Objects.ObjectParameter("TourVisitSubTourID", typeof(int));

            var isPackActiveParameter = isPackActive.HasValue ?
                new System.Data.Objects.ObjectParameter("IsPackActive", isPackActive) :
                new System.Data.Objects.ObjectParameter("IsPackActive", typeof(bool));

            var insertUserIDParameter = insertUserID.HasValue ?
                new System.Data.Objects.ObjectParameter("InsertUserID", insertUserID) :
                new System.Data.Objects.ObjectParameter("InsertUserID", typeof(int));

            // Returns the affected-row count from ExecuteFunction. No parameter is written back to
            // the caller.
            return base.ExecuteFunction("SP_MW_TourVisitProduct_InsDel", tourVisitProductIDParameter, strDataTblBrandProductParameter, subTourTypeIDParameter, tourVisitPackNumParameter, visitLevelParameter, visitPackDarsadParameter, tourVisitSubTourIDParameter, isPackActiveParameter, insertUserIDParameter);
        }

        /// <summary>
        /// Searches tours. The Str_ filters and tour_Name are strings passed unchanged, and
        /// isActive is a nullable byte rather than a bool. startIndex and recordNum are sent as
        /// given, without bounds checks. totalCount is a caller-created ObjectParameter, like
        /// tourID in the insert.
        /// </summary>
        public System.Data.Objects.ObjectResult<Garratix.BusinessLogic.Tours.TourSearch> SP_MW_TourSearch(string str_UserID, string str_PubProductID, string str_ProductID, string str_SkillID, string str_SubTourTypeID, string str_InsertUserID, string tour_Name, Nullable<byte> isActive, Nullable<int> startDateID, Nullable<int> endDateID, Nullable<int> userID, Nullable<int> startIndex, Nullable<int> recordNum, System.Data.Objects.ObjectParameter totalCount)
        {
            var str_UserIDParameter = str_UserID != null ?
                new System.Data.Objects.ObjectParameter("Str_UserID", str_UserID) :
                new System.Data.Objects.ObjectParameter("Str_UserID", typeof(string));

            var str_PubProductIDParameter = str_PubProductID != null ?
                new System.Data.Objects.ObjectParameter("Str_PubProductID", str_PubProductID) :
                new System.Data.Objects.ObjectParameter("Str_PubProductID", typeof(string));

            var str_ProductIDParameter = str_ProductID != null ?
                new System.Data.Objects.ObjectParameter("Str_ProductID", str_ProductID) :
                new System.Data.Objects.ObjectParameter("Str_ProductID", typeof(string));

            var str_SkillIDParameter = str_SkillID != null ?
                new System.Data.Objects.ObjectParameter("Str_SkillID", str_SkillID) :
                new System.Data.Objects.ObjectParameter("Str_SkillID", typeof(string));

            var str_SubTourTypeIDParameter = str_SubTourTypeID != null ?
                new System.Data.Objects.ObjectParameter("Str_SubTourTypeID", str_SubTourTypeID) :
                new System.Data.Objects.ObjectParameter("Str_SubTourTypeID", typeof(string));

            var str_InsertUserIDParameter = str_InsertUserID != null ?
                new System.Data.Objects.ObjectParameter("Str_InsertUserID", str_InsertUserID) :
                new System.Data.Objects.ObjectParameter("Str_InsertUserID", typeof(string));

            var tour_NameParameter = tour_Name != null ?
                new System.Data.Objects.ObjectParameter("Tour_Name", tour_Name) :
                new System.Data.Objects.ObjectParameter("Tour_Name", typeof(string));

            // The null form also uses typeof(byte), so the parameter type stays byte whether or
            // not a value is given.
            var isActiveParameter = isActive.HasValue ?
                new System.Data.Objects.ObjectParameter("IsActive", isActive) :
                new System.Data.Objects.ObjectParameter("IsActive", typeof(byte));

            var startDateIDParameter = startDateID.HasValue ?
                new System.Data.Objects.ObjectParameter("StartDateID", startDateID) :
                new System.Data.Objects.ObjectParameter("StartDateID", typeof(int));

            var endDateIDParameter = endDateID.HasValue ?
                new System.Data.Objects.ObjectParameter("EndDateID", endDateID) :
                new System.Data.Objects.ObjectParameter("EndDateID", typeof(int));

            var userIDParameter = userID.HasValue ?
                new System.Data.Objects.ObjectParameter("UserID", userID) :
                new System.Data.Objects.ObjectParameter("UserID", typeof(int));

            var startIndexParameter = startIndex.HasValue ?
                new System.Data.Objects.ObjectParameter("StartIndex", startIndex) :
                new System.Data.Objects.ObjectParameter("StartIndex", typeof(int));

            var recordNumParameter = recordNum.HasValue ?
                new System.Data.Objects.ObjectParameter("RecordNum", recordNum) :
                new System.Data.Objects.ObjectParameter("RecordNum", typeof(int));

            // Rows stream back as TourSearch objects. Entity Framework fills output parameters
            // such as totalCount only after the result reader is closed. Read totalCount.Value
            // after enumerating or disposing the result, not right after this call.
            return base.ExecuteFunction<Garratix.BusinessLogic.Tours.TourSearch>("SP_MW_TourSearch", str_UserIDParameter, str_PubProductIDParameter, str_ProductIDParameter, str_SkillIDParameter, str_SubTourTypeIDParameter, str_InsertUserIDParameter, tour_NameParameter, isActiveParameter, startDateIDParameter, endDateIDParameter, userIDParameter, startIndexParameter, recordNumParameter, totalCount);
        }

        /// <summary>
        /// Deletes one tour, sending userID alongside tourID. Either may be NULL.
        /// </summary>
        public int SP_MW_Tour_Del(Nullable<int> tourID, Nullable<int> userID)
        {
            var tourIDParameter = tourID.HasValue ?
                new System.Data.Objects.ObjectParameter("TourID", tourID) :
                new System.Data.Objects.ObjectParameter("TourID", typeof(int));

            var userIDParameter = userID.HasValue ?
                new System.Data.Objects.ObjectParameter("UserID", userID) :
                new System.Data.Objects.ObjectParameter("UserID", typeof(int));

            // The only result is the affected-row count from ExecuteFunction.
            return base.ExecuteFunction("SP_MW_Tour_Del", tourIDParameter, userIDParameter);
        }

        /// <summary>
        /// Reads PubProductTreeNode rows for a user and an AnbarGhesmatID. Both arguments are
        /// optional and are sent as NULL when absent.
        /// </summary>
        public System.Data.Objects.ObjectResult<Garratix.BusinessLogic.Cmn.PubProductTreeNode> SP_MW_GetPubProductTree_AnbarGhesmatBase(Nullable<int> userID, Nullable<int> anbarGhesmatID)
        {
            var userIDParameter = userID.HasValue ?
                new System.Data.Objects.ObjectParameter("UserID", userID) :
                new System.Data.Objects.ObjectParameter("UserID", typeof(int));

            var anbarGhesmatIDParameter = anbarGhesmatID.HasValue ?
                new System.Data.Objects.ObjectParameter("AnbarGhesmatID", anbarGhesmatID) :
                new System.Data.Objects.ObjectParameter("AnbarGhesmatID", typeof(int));

            // Arguments go in declaration order, UserID then AnbarGhesmatID.
            return base.ExecuteFunction<Garratix.BusinessLogic.Cmn.PubProductTreeNode>("SP_MW_GetPubProductTree_AnbarGhesmatBase", userIDParameter, anbarGhesmatIDParameter);
        }

        /// <summary>
        /// Insert-only counterpart of the InsDel call. It has no TourVisitProductID but adds
        /// TourVisitPackName, and keeps the other parameters in the same order.
        /// </summary>
        public int SP_MW_TourVisitProduct_Ins(string strDataTblBrandProduct, string tourVisitPackName, Nullable<int> subTourTypeID, Nullable<int> tourVisitPackNum, Nullable<int> visitLevel, Nullable<int> visitPackDarsad, Nullable<int> tourVisitSubTourID, Nullable<bool> isPackActive, Nullable<int> insertUserID)
        {
            var strDataTblBrandProductParameter = strDataTblBrandProduct != null ?
                new System.Data.Objects.ObjectParameter("strDataTblBrandProduct", strDataTblBrandProduct) :
                new System.Data.Objects.ObjectParameter("strDataTblBrandProduct", typeof(string));

            // A null pack name goes as a typed NULL string, while an empty string is sent as is.
            var tourVisitPackNameParameter = tourVisitPackName != null ?
                new System.Data.Objects.ObjectParameter("TourVisitPackName", tourVisitPackName) :
                new System.Data.Objects.ObjectParameter("TourVisitPackName", typeof(string));

            var subTourTypeIDParameter = subTourTypeID.HasValue ?
                new System.Data.Objects.ObjectParameter("SubTourTypeID", subTourTypeID) :
                new System.Data.Objects.ObjectParameter("SubTourTypeID", typeof(int));

            var tourVisitPackNumParameter = tourVisitPackNum.HasValue ?
                new System.Data.Objects.ObjectParameter("TourVisitPackNum", tourVisitPackNum) :
                new System.Data.Objects.ObjectParameter("TourVisitPackNum", typeof(int));

            var visitLevelParameter = visitLevel.HasValue ?
                new System.Data.Objects.ObjectParameter("VisitLevel", visitLevel) :
                new System.Data.Objects.ObjectParameter("VisitLevel", typeof(int));

            var visitPackDarsadParameter = visitPackDarsad.HasValue ?
                new System.Data.Objects.ObjectParameter("VisitPackDarsad", visitPackDarsad) :
                new System.Data.Objects.ObjectParameter("VisitPackDarsad", typeof(int));

            var tourVisitSubTourIDParameter = tourVisitSubTourID.HasValue ?
                new System.Data.Objects.ObjectParameter("TourVisitSubTourID", tourVisitSubTourID) :
                new System.Data.Objects.ObjectParameter("TourVisitSubTourID", typeof(int));

            var isPackActiveParameter = isPackActive.HasValue ?
                new System.Data.Objects.ObjectParameter("IsPackActive", isPackActive) :
                new System.Data.Objects.ObjectParameter("IsPackActive", typeof(bool));

            var insertUserIDParameter = insertUserID.HasValue ?
                new System.Data.Objects.ObjectParameter("InsertUserID", insertUserID) :
                new System.Data.Objects.ObjectParameter("InsertUserID", typeof(int));

            // Returns the affected-row count from ExecuteFunction, with nothing written back
            // through the parameters.
            return base.ExecuteFunction("SP_MW_TourVisitProduct_Ins", strDataTblBrandProductParameter, tourVisitPackNameParameter, subTourTypeIDParameter, tourVisitPackNumParameter, visitLevelParameter, visitPackDarsadParameter, tourVisitSubTourIDParameter, isPackActiveParameter, insertUserIDParameter);
        }

        /// <summary>
        /// Deletes one tour visit product by ID and sends the user ID with it. Both may be NULL.
        /// </summary>
        public int SP_MW_TourVisitProduct_Del(Nullable<int> tourVisitProductID, Nullable<int> userID)
        {
            var tourVisitProductIDParameter = tourVisitProductID.HasValue ?
                new System.Data.Objects.ObjectParameter("TourVisitProductID", tourVisitProductID) :
                new System.Data.Objects.ObjectParameter("TourVisitProductID", typeof(int));

            var userIDParameter = userID.HasValue ?
                new System.Data.Objects.ObjectParameter("UserID", userID) :
                new System.Data.Objects.ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_TourVisitProduct_Del", tourVisitProductIDParameter, userIDParameter);
        }

        /// <summary>
        /// Updates a tour visit product using separate company, brand and product IDs instead of
        /// the single string the insert methods take, and adds IsForced and IsProActive flags. It
        /// returns ObjectResult&lt;string&gt;, so the procedure's output is read as string rows,
        /// not a count.
        /// </summary>
        public System.Data.Objects.ObjectResult<string> SP_MW_TourVisitProduct_Up(Nullable<int> tourVisitProductID, Nullable<int> companyID, Nullable<int> brandID, Nullable<int> productID, Nullable<int> subTourTypeID, Nullable<int> tourVisitPackNum, Nullable<int> visitLevel, Nullable<int> visitPackDarsad, Nullable<int> tourVisitSubTourID, Nullable<bool> isPackActive, Nullable<bool> isForced, Nullable<bool> isProActive, Nullable<int> userID)
        {
            var tourVisitProductIDParameter = tourVisitProductID.HasValue ?
                new System.Data.Objects.ObjectParameter("TourVisitProductID", tourVisitProductID) :
                new System.Data.Objects.ObjectParameter("TourVisitProductID", typeof(int));

            var companyIDParameter = companyID.HasValue ?
                new System.Data.Objects.ObjectParameter("CompanyID", companyID) :
                new System.Data.Objects.ObjectParameter("CompanyID", typeof(int));

            var brandIDParameter = brandID.HasValue ?
                new System.Data.Objects.ObjectParameter("BrandID", brandID) :
                new System.Data.Objects.ObjectParameter("BrandID", typeof(int));

            var productIDParameter = productID.HasValue ?
                new System.Data.Objects.ObjectParameter("ProductID", productID) :
                new System.Data.Objects.ObjectParameter("ProductID", typeof(int));

            var subTourTypeIDParameter = subTourTypeID.HasValue ?
                new System.Data.Objects.ObjectParameter("SubTourTypeID", subTourTypeID) :
                new System.Data.Objects.ObjectParameter("SubTourTypeID", typeof(int));

            var tourVisitPackNumParameter = tourVisitPackNum.HasValue ?
                new System.Data.Objects.ObjectParameter("TourVisitPackNum", tourVisitPackNum) :
                new System.Data.Objects.ObjectParameter("TourVisitPackNum", typeof(int));

            var visitLevelParameter = visitLevel.HasValue ?
                new System.Data.Objects.ObjectParameter("VisitLevel", visitLevel) :
                new System.Data.Objects.ObjectParameter("VisitLevel", typeof(int));

            var visitPackDarsadParameter = visitPackDarsad.HasValue ?
                new System.Data.Objects.ObjectParameter("VisitPackDarsad", visitPackDarsad) :
                new System.Data.Objects.ObjectParameter("VisitPackDarsad", typeof(int));

            var tourVisitSubTourIDParameter = tourVisitSubTourID.HasValue ?
                new System.Data.Objects.ObjectParameter("TourVisitSubTourID", tourVisitSubTourID) :
                new System.Data.Objects.ObjectParameter("TourVisitSubTourID", typeof(int));

            var isPackActiveParameter = isPackActive.HasValue ?
                new System.Data.Objects.ObjectParameter("IsPackActive", isPackActive) :
                new System.Data.Objects.ObjectParameter("IsPackActive", typeof(bool));

            // IsForced and IsProActive appear only in the update calls. Leaving them null sends
            // NULL, not false.
            var isForcedParameter = isForced.HasValue ?
                new System.Data.Objects.ObjectParameter("IsForced", isForced) :
                new System.Data.Objects.ObjectParameter("IsForced", typeof(bool));

            var isProActiveParameter = isProActive.HasValue ?
                new System.Data.Objects.ObjectParameter("IsProActive", isProActive) :
                new System.Data.Objects.ObjectParameter("IsProActive", typeof(bool));

            var userIDParameter = userID.HasValue ?
                new System.Data.Objects.ObjectParameter("UserID", userID) :
                new System.Data.Objects.ObjectParameter("UserID", typeof(int));

            // The procedure runs when this is called, but its string rows are read only as the
            // caller enumerates them, and only once.
            return base.ExecuteFunction<string>("SP_MW_TourVisitProduct_Up", tourVisitProductIDParameter, companyIDParameter, brandIDParameter, productIDParameter, subTourTypeIDParameter, tourVisitPackNumParameter, visitLevelParameter, visitPackDarsadParameter, tourVisitSubTourIDParameter, isPackActiveParameter, isForcedParameter, isProActiveParameter, userIDParameter);
        }

        /// <summary>
        /// Updates pack-level fields of a tour visit product: pack number, pack name, level, the
        /// Darsad value and the flags. It takes no company, brand, product or sub tour IDs, and it
        /// returns a count instead of rows.
        /// </summary>
        public int SP_MW_TourVisitProduct_SubTour_Up(Nullable<int> tourVisitProductID, Nullable<int> tourVisitPackNum, string tourVisitPackName, Nullable<int> visitLevel, Nullable<int> visitPackDarsad, Nullable<bool> isPackActive, Nullable<bool> isForced, Nullable<bool> isProActive, Nullable<int> userID)
        {
            var tourVisitProductIDParameter = tourVisitProductID.HasValue ?
                new System.Data.Objects.ObjectParameter("TourVisitProductID", tourVisitProductID) :
                new System.Data.Objects.ObjectParameter("TourVisitProductID", typeof(int));

            var tourVisitPackNumParameter = tourVisitPackNum.HasValue ?
                new System.Data.Objects.ObjectParameter("TourVisitPackNum", tourVisitPackNum) :
                new System.Data.Objects.ObjectParameter("TourVisitPackNum", typeof(int));

            // TourVisitPackName comes third here, after the pack number, whereas the insert puts
            // it second. Argument order must follow each method's own declaration.
            var tourVisitPackNameParameter = tourVisitPackName != null ?
                new System.Data.Objects.ObjectParameter("TourVisitPackName", tourVisitPackName) :
                new System.Data.Objects.ObjectParameter("TourVisitPackName", typeof(string));

            var visitLevelParameter = visitLevel.HasValue ?
                new System.Data.Objects.ObjectParameter("VisitLevel", visitLevel) :
                new System.Data.Objects.ObjectParameter("VisitLevel", typeof(int));

            var visitPackDarsadParameter = visitPackDarsad.HasValue ?
                new System.Data.Objects.ObjectParameter("VisitPackDarsad", visitPackDarsad) :
                new System.Data.Objects.ObjectParameter("VisitPackDarsad", typeof(int));

            var isPackActiveParameter = isPackActive.HasValue ?
                new System.Data.Objects.ObjectParameter("IsPackActive", isPackActive) :
                new System.Data.Objects.ObjectParameter("IsPackActive", typeof(bool));

            var isForcedParameter = isForced.HasValue ?
                new System.Data.Objects.ObjectParameter("IsForced", isForced) :
                new System.Data.Objects.ObjectParameter("IsForced", typeof(bool));

            var isProActiveParameter = isProActive.HasValue ?
                new System.Data.Objects.ObjectParameter("IsProActive", isProActive) :
                new System.Data.Objects.ObjectParameter("IsProActive", typeof(bool));

            var userIDParameter = userID.HasValue ?
                new System.Data.Objects.ObjectParameter("UserID", userID) :
                new System.Data.Objects.ObjectParameter("UserID", typeof(int));

            // Arguments go in this method's declaration order, and the int is the affected-row
            // count from ExecuteFunction.
            return base.ExecuteFunction("SP_MW_TourVisitProduct_SubTour_Up", tourVisitProductIDParameter, tourVisitPackNumParameter, tourVisitPackNameParameter, visitLevelParameter, visitPackDarsadParameter, isPackActiveParameter, isForcedParameter, isProActiveParameter, userIDParameter);
        }

        #endregion
    }
}
