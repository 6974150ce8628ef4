/*
 * Exposes database stored procedures as typed methods on the Entity Framework object context. Each
 * method turns its arguments into named ObjectParameter objects. A nullable argument with no
 * value, or a null string, becomes a parameter that carries only its type, so the procedure
 * receives a typed database NULL. Methods that change data call the non-generic ExecuteFunction
 * and return its int, while lookups return an ObjectResult of a mapped row type that is read from
 * the open data reader. Several methods also take caller-built ObjectParameter objects that
 * receive output values such as a new ID or a total count, and nothing is shared between calls
 * except the context and its connection.
 */
namespace Garratix.BusinessLogic.Data
{
    using System;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;


    public partial class GarratixObjectContext : ObjectContext
    {
        /// <summary>
        /// Sends eleven input parameters and the caller's kardexOutID to the procedure in one call.
        /// The kardexOutID parameter is not created here: the caller builds it with the name the
        /// function import expects, and after the call its Value holds what the procedure wrote
        /// back. The kardexSatrDetailsStr text is passed through unchanged, and its format is
        /// defined entirely by the procedure.
        /// </summary>
        public int SP_MW_Havaleh_Ins(Nullable<int> anbarID, Nullable<int> pakhshMarkazID, Nullable<int> pakhshID, Nullable<int> tarikhFormID, Nullable<int> tahvilGirandehID, Nullable<int> tourID, Nullable<int> subTourTypeID, Nullable<int> currentUserID, Nullable<int> codeNoeForm, Nullable<int> codeNoeAmaliat, string kardexSatrDetailsStr, ObjectParameter kardexOutID)
        {
            // When anbarID has a value it is wrapped directly. Otherwise the type-only constructor
            // is used, so the parameter still declares int and goes out as NULL instead of having
            // no type. Every input parameter below follows this same pattern.
            var anbarIDParameter = anbarID.HasValue ?
                new ObjectParameter("AnbarID", anbarID) :
                new ObjectParameter("AnbarID", typeof(int));


            var pakhshMarkazIDParameter = pakhshMarkazID.HasValue ?
                new ObjectParameter("PakhshMarkazID", pakhshMarkazID) :
                new ObjectParameter("PakhshMarkazID", typeof(int));


            var pakhshIDParameter = pakhshID.HasValue ?
                new ObjectParameter("PakhshID", pakhshID) :
                new ObjectParameter("PakhshID", typeof(int));


            var tarikhFormIDParameter = tarikhFormID.HasValue ?
                new ObjectParameter("TarikhFormID", tarikhFormID) :
                new ObjectParameter("TarikhFormID", typeof(int));


            var tahvilGirandehIDParameter = tahvilGirandehID.HasValue ?
                new ObjectParameter("TahvilGirandehID", tahvilGirandehID) :
                new ObjectParameter("TahvilGirandehID", typeof(int));


            var tourIDParameter = tourID.HasValue ?
                new ObjectParameter("TourID", tourID) :
                new ObjectParameter("TourID", typeof(int));


            var subTourTypeIDParameter = subTourTypeID.HasValue ?
                new ObjectParameter("SubTourTypeID", subTourTypeID) :
                new ObjectParameter("SubTourTypeID", typeof(int));


            var currentUserIDParameter = currentUserID.HasValue ?
                new ObjectParameter("CurrentUserID", currentUserID) :
                new ObjectParameter("CurrentUserID", typeof(int));


            var codeNoeFormParameter = codeNoeForm.HasValue ?
                new ObjectParameter("CodeNoeForm", codeNoeForm) :
                new ObjectParameter("CodeNoeForm", typeof(int));


            var codeNoeAmaliatParameter = codeNoeAmaliat.HasValue ?
                new ObjectParameter("CodeNoeAmaliat", codeNoeAmaliat) :
                new ObjectParameter("CodeNoeAmaliat", typeof(int));


            // Only a null reference becomes NULL here. An empty string has a value, so "" is sent
            // as an empty string, not as NULL.
            var kardexSatrDetailsStrParameter = kardexSatrDetailsStr != null ?
                new ObjectParameter("KardexSatrDetailsStr", kardexSatrDetailsStr) :
                new ObjectParameter("KardexSatrDetailsStr", typeof(string));

            // The int returned is the affected-row count the provider reports for the execution,
            // not an ID. A caller that needs the created record's key must read kardexOutID.Value
            // after this returns.
            return ExecuteFunction("SP_MW_Havaleh_Ins", anbarIDParameter, pakhshMarkazIDParameter, pakhshIDParameter, tarikhFormIDParameter, tahvilGirandehIDParameter, tourIDParameter, subTourTypeIDParameter, currentUserIDParameter, codeNoeFormParameter, codeNoeAmaliatParameter, kardexSatrDetailsStrParameter, kardexOutID);
        }
    
        /// <summary>
        /// Returns rows shaped as GetAnbarPubProductTree. ExecuteFunction runs the procedure at
        /// once, but the ObjectResult reads its rows from the open reader and can be enumerated
        /// only once. A caller that needs the rows twice, or after the context is disposed, must
        /// copy them into a list first.
        /// </summary>
        public ObjectResult<Garratix.BusinessLogic.Cmn.GetAnbarPubProductTree> SP_MW_GetAnbarPubProductTree(Nullable<int> userID)
        {
            // A null userID is sent as a typed NULL rather than being left out. How the procedure
            // filters with a NULL user is decided on the database side.
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return this.ExecuteFunction<Garratix.BusinessLogic.Cmn.GetAnbarPubProductTree>("SP_MW_GetAnbarPubProductTree", userIDParameter);
        }
    
        /// <summary>
        /// Links warehouse entities to published products. Both ID sets arrive as single strings
        /// that go straight to the procedure, so the list format and any splitting happen there. A
        /// null string becomes NULL, while an empty string is sent as "".
        /// </summary>
        public int SP_MW_AnbarPubProduct_Ins(string anbarEntiryIDs, string pubProductEntityIDs, Nullable<int> currentUserID)
        {
            var anbarEntiryIDsParameter = anbarEntiryIDs != null ?
                new ObjectParameter("AnbarEntiryIDs", anbarEntiryIDs) :
                new ObjectParameter("AnbarEntiryIDs", typeof(string));


            var pubProductEntityIDsParameter = pubProductEntityIDs != null ?
                new ObjectParameter("PubProductEntityIDs", pubProductEntityIDs) :
                new ObjectParameter("PubProductEntityIDs", typeof(string));


            var currentUserIDParameter = currentUserID.HasValue ?
                new ObjectParameter("CurrentUserID", currentUserID) :
                new ObjectParameter("CurrentUserID", typeof(int));

            // The result is the reported row count. No output parameter is passed, so a caller
            // gets no new keys back from this call.
            return ExecuteFunction("SP_MW_AnbarPubProduct_Ins", anbarEntiryIDsParameter, pubProductEntityIDsParameter, currentUserIDParameter);
        }

        /// <summary>
        /// Deletes by the pair of anbarGhesmatID and pubProductID. Either ID may be sent as NULL if
        /// it has no value, and what a NULL key matches is decided by the procedure.
        /// </summary>
        public int SP_MW_AnbarGhesmatPubProduct_Del(Nullable<int> anbarGhesmatID, Nullable<int> pubProductID)
        {
            var anbarGhesmatIDParameter = anbarGhesmatID.HasValue ?
                new ObjectParameter("AnbarGhesmatID", anbarGhesmatID) :
                new ObjectParameter("AnbarGhesmatID", typeof(int));


            var pubProductIDParameter = pubProductID.HasValue ?
                new ObjectParameter("PubProductID", pubProductID) :
                new ObjectParameter("PubProductID", typeof(int));

            // A return of zero means the provider reported no affected rows. It does not raise an
            // error here.
            return ExecuteFunction("SP_MW_AnbarGhesmatPubProduct_Del", anbarGhesmatIDParameter, pubProductIDParameter);
        }

        /// <summary>
        /// A paged search over the same two ID-list strings used by SP_MW_AnbarPubProduct_Ins.
        /// startIndex and recordNum are forwarded as given, with no range check in this method.
        /// Negative or missing values therefore reach the procedure unchanged.
        /// </summary>
        public ObjectResult<Garratix.BusinessLogic.Cmn.AnbarGhesmatPubProduct_Search> SP_MW_AnbarGhesmatPubProduct_Search(string anbarEntiryIDs, string pubProductEntityIDs, Nullable<int> startIndex, Nullable<int> recordNum, ObjectParameter totalCount)
        {
            var anbarEntiryIDsParameter = anbarEntiryIDs != null ?
                new ObjectParameter("AnbarEntiryIDs", anbarEntiryIDs) :
                new ObjectParameter("AnbarEntiryIDs", typeof(string));


            var pubProductEntityIDsParameter = pubProductEntityIDs != null ?
                new ObjectParameter("PubProductEntityIDs", pubProductEntityIDs) :
                new ObjectParameter("PubProductEntityIDs", typeof(string));


            var startIndexParameter = startIndex.HasValue ?
                new ObjectParameter("StartIndex", startIndex) :
                new ObjectParameter("StartIndex", typeof(int));


            var recordNumParameter = recordNum.HasValue ?
                new ObjectParameter("RecordNum", recordNum) :
                new ObjectParameter("RecordNum", typeof(int));

            // The caller-built totalCount parameter receives the procedure's output. With EF,
            // output values of a procedure that also returns rows are only set once the reader is
            // finished. A caller should enumerate or dispose the ObjectResult before reading
            // totalCount.Value.
            return this.ExecuteFunction<Garratix.BusinessLogic.Cmn.AnbarGhesmatPubProduct_Search>("SP_MW_AnbarGhesmatPubProduct_Search", anbarEntiryIDsParameter, pubProductEntityIDsParameter, startIndexParameter, recordNumParameter, totalCount);
        }

        /// <summary>
        /// Returns SkillTreeNode rows for the given user, filtered by skillName. A null skillName
        /// is sent as NULL, while "" is sent as an empty string, and the procedure may treat these
        /// two cases differently.
        /// </summary>
        public ObjectResult<Garratix.BusinessLogic.Cmn.SkillTreeNode> SP_MW_GetSkillTree(Nullable<int> userID, string skillName)
        {
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));


            var skillNameParameter = skillName != null ?
                new ObjectParameter("SkillName", skillName) :
                new ObjectParameter("SkillName", typeof(string));

            // The rows are read from the reader as they are enumerated, and the result can be
            // walked only once.
            return this.ExecuteFunction<Garratix.BusinessLogic.Cmn.SkillTreeNode>("SP_MW_GetSkillTree", userIDParameter, skillNameParameter);
        }
    
        /// <summary>
        /// Updates a published product in one call. Every field is always sent, so a caller
        /// changing one field still has to supply the others. A null argument reaches the procedure
        /// as NULL, and whether that clears the column or leaves it alone is decided there.
        /// </summary>
        public int SP_MW_PubProduct_Up(Nullable<int> pubProductID, Nullable<int> pubProductTypeID, string name, string packetPCName, string code, Nullable<int> productID, Nullable<int> sampleType, Nullable<bool> isActive, Nullable<int> editUserID)
        {
            var pubProductIDParameter = pubProductID.HasValue ?
                new ObjectParameter("PubProductID", pubProductID) :
                new ObjectParameter("PubProductID", typeof(int));


            var pubProductTypeIDParameter = pubProductTypeID.HasValue ?
                new ObjectParameter("PubProductTypeID", pubProductTypeID) :
                new ObjectParameter("PubProductTypeID", typeof(int));


            var nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));


            var packetPCNameParameter = packetPCName != null ?
                new ObjectParameter("PacketPCName", packetPCName) :
                new ObjectParameter("PacketPCName", typeof(string));


            var codeParameter = code != null ?
                new ObjectParameter("Code", code) :
                new ObjectParameter("Code", typeof(string));


            var productIDParameter = productID.HasValue ?
                new ObjectParameter("ProductID", productID) :
                new ObjectParameter("ProductID", typeof(int));


            var sampleTypeParameter = sampleType.HasValue ?
                new ObjectParameter("SampleType", sampleType) :
                new ObjectParameter("SampleType", typeof(int));


            // The bool flag follows the same pattern with typeof(bool). A missing isActive is sent
            // as a bool-typed NULL, not as false.
            var isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(bool));


            var editUserIDParameter = editUserID.HasValue ?
                new ObjectParameter("EditUserID", editUserID) :
                new ObjectParameter("EditUserID", typeof(int));

            // The return value is only the reported row count. The procedure gives no other
            // confirmation that the row identified by PubProductID existed.
            return ExecuteFunction("SP_MW_PubProduct_Up", pubProductIDParameter, pubProductTypeIDParameter, nameParameter, packetPCNameParameter, codeParameter, productIDParameter, sampleTypeParameter, isActiveParameter, editUserIDParameter);
        }

        /// <summary>
        /// Has the same fields as SP_MW_PubProduct_Up, except that the key is an output. The caller
        /// passes a pre-built pubProductID parameter, and its Value carries the procedure's new key
        /// once the call returns.
        /// </summary>
        public int SP_MW_PubProduct_Ins(Nullable<int> pubProductTypeID, string name, string packetPCName, string code, Nullable<int> productID, Nullable<int> sampleType, Nullable<bool> isActive, Nullable<int> insertUserID, ObjectParameter pubProductID)
        {
            var pubProductTypeIDParameter = pubProductTypeID.HasValue ?
                new ObjectParameter("PubProductTypeID", pubProductTypeID) :
                new ObjectParameter("PubProductTypeID", typeof(int));


            var nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));


            var packetPCNameParameter = packetPCName != null ?
                new ObjectParameter("PacketPCName", packetPCName) :
                new ObjectParameter("PacketPCName", typeof(string));


            var codeParameter = code != null ?
                new ObjectParameter("Code", code) :
                new ObjectParameter("Code", typeof(string));


            var productIDParameter = productID.HasValue ?
                new ObjectParameter("ProductID", productID) :
                new ObjectParameter("ProductID", typeof(int));


            var sampleTypeParameter = sampleType.HasValue ?
                new ObjectParameter("SampleType", sampleType) :
                new ObjectParameter("SampleType", typeof(int));


            var isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(bool));


            var insertUserIDParameter = insertUserID.HasValue ?
                new ObjectParameter("InsertUserID", insertUserID) :
                new ObjectParameter("InsertUserID", typeof(int));

            // The caller's pubProductID is passed last, next to the built inputs, and the object
            // itself is passed on. The caller therefore reads the new key from the same instance
            // it supplied.
            return ExecuteFunction("SP_MW_PubProduct_Ins", pubProductTypeIDParameter, nameParameter, packetPCNameParameter, codeParameter, productIDParameter, sampleTypeParameter, isActiveParameter, insertUserIDParameter, pubProductID);
        }

        /// <summary>
        /// Returns ProductTreeNode rows filtered by name, code, pakhshID, brandID and companyID.
        /// Any filter left null is sent as NULL, so the procedure decides whether NULL means "no
        /// filter". Passing "" for productName instead of null sends an empty string, which may
        /// filter differently.
        /// </summary>
        public ObjectResult<Garratix.BusinessLogic.Cmn.ProductTreeNode> SP_MW_GetProductTree(Nullable<int> userID, string productName, string productCode, Nullable<int> pakhshID, Nullable<int> brandID, Nullable<int> companyID)
        {
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));


            var productNameParameter = productName != null ?
                new ObjectParameter("ProductName", productName) :
                new ObjectParameter("ProductName", typeof(string));


            var productCodeParameter = productCode != null ?
                new ObjectParameter("ProductCode", productCode) :
                new ObjectParameter("ProductCode", typeof(string));


            var pakhshIDParameter = pakhshID.HasValue ?
                new ObjectParameter("PakhshID", pakhshID) :
                new ObjectParameter("PakhshID", typeof(int));


            var brandIDParameter = brandID.HasValue ?
                new ObjectParameter("BrandID", brandID) :
                new ObjectParameter("BrandID", typeof(int));


            var companyIDParameter = companyID.HasValue ?
                new ObjectParameter("CompanyID", companyID) :
                new ObjectParameter("CompanyID", typeof(int));

            return this.ExecuteFunction<Garratix.BusinessLogic.Cmn.ProductTreeNode>("SP_MW_GetProductTree", userIDParameter, productNameParameter, productCodeParameter, pakhshIDParameter, brandIDParameter, companyIDParameter);
        }

        /// <summary>
        /// The parameters Name, RivalBrandID and RivalCompanyID keep their capitalized names and
        /// map to parameters of the same names. The method returns the same ProductTreeNode type as
        /// SP_MW_GetProductTree, so both trees can be consumed by the same code.
        /// </summary>
        public ObjectResult<Garratix.BusinessLogic.Cmn.ProductTreeNode> SP_MW_GetRivalProductTree(Nullable<int> userID, string Name, Nullable<int> RivalBrandID, Nullable<int> RivalCompanyID)
        {
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));


            var nameParameter = Name != null ?
                new ObjectParameter("Name", Name) :
                new ObjectParameter("Name", typeof(string));


            var rivalBrandIDParameter = RivalBrandID.HasValue ?
                new ObjectParameter("RivalBrandID", RivalBrandID) :
                new ObjectParameter("RivalBrandID", typeof(int));


            var rivalCompanyIDParameter = RivalCompanyID.HasValue ?
                new ObjectParameter("RivalCompanyID", RivalCompanyID) :
                new ObjectParameter("RivalCompanyID", typeof(int));

            return this.ExecuteFunction<Garratix.BusinessLogic.Cmn.ProductTreeNode>("SP_MW_GetRivalProductTree", userIDParameter, nameParameter, rivalBrandIDParameter, rivalCompanyIDParameter);
        }

        /// <summary>
        /// Stores product codes for one productID. All codes arrive as a single productCodeStr
        /// string that is passed through unchanged, and its layout is set by the procedure.
        /// </summary>
        public int SP_MW_ProductCode_Ins(string productCodeStr, Nullable<int> productID, Nullable<int> userID)
        {
            var productCodeStrParameter = productCodeStr != null ?
                new ObjectParameter("ProductCodeStr", productCodeStr) :
                new ObjectParameter("ProductCodeStr", typeof(string));


            var productIDParameter = productID.HasValue ?
                new ObjectParameter("ProductID", productID) :
                new ObjectParameter("ProductID", typeof(int));


            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            // Returns the reported row count. This count may reflect several rows if the procedure
            // writes one row for each code in the string.
            return ExecuteFunction("SP_MW_ProductCode_Ins", productCodeStrParameter, productIDParameter, userIDParameter);
        }

        /// <summary>
        /// Same shape as SP_MW_ProductCode_Ins, but the packed string carries prices. The string
        /// and the two IDs go to SP_MW_ProductPrice_Ins with no parsing or checks at this layer.
        /// </summary>
        public int SP_MW_ProductPrice_Ins(string productPriceStr, Nullable<int> productID, Nullable<int> userID)
        {
            var productPriceStrParameter = productPriceStr != null ?
                new ObjectParameter("ProductPriceStr", productPriceStr) :
                new ObjectParameter("ProductPriceStr", typeof(string));


            var productIDParameter = productID.HasValue ?
                new ObjectParameter("ProductID", productID) :
                new ObjectParameter("ProductID", typeof(int));


            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return ExecuteFunction("SP_MW_ProductPrice_Ins", productPriceStrParameter, productIDParameter, userIDParameter);
        }

        /// <summary>
        /// The published-product counterpart of SP_MW_ProductPrice_Ins. The prices are again one
        /// packed string, keyed by pubProductID and not by productID.
        /// </summary>
        public int SP_MW_PubProductPrice_Ins(string pubProductPriceStr, Nullable<int> pubProductID, Nullable<int> userID)
        {
            var pubProductPriceStrParameter = pubProductPriceStr != null ?
                new ObjectParameter("PubProductPriceStr", pubProductPriceStr) :
                new ObjectParameter("PubProductPriceStr", typeof(string));


            var pubProductIDParameter = pubProductID.HasValue ?
                new ObjectParameter("PubProductID", pubProductID) :
                new ObjectParameter("PubProductID", typeof(int));


            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            // The int is the provider's affected-row count for the whole call, not a count of
            // prices parsed from the string.
            return ExecuteFunction("SP_MW_PubProductPrice_Ins", pubProductPriceStrParameter, pubProductIDParameter, userIDParameter);
        }

        /// <summary>
        /// Returns LocationTree_Resource rows for the user, filtered by locationName. A null name
        /// becomes a typed string NULL.
        /// </summary>
        public ObjectResult<Garratix.BusinessLogic.Cmn.LocationTree_Resource> SP_MW_GetLocationTree(Nullable<int> userID, string locationName)
        {
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));


            var locationNameParameter = locationName != null ?
                new ObjectParameter("LocationName", locationName) :
                new ObjectParameter("LocationName", typeof(string));

            return this.ExecuteFunction<Garratix.BusinessLogic.Cmn.LocationTree_Resource>("SP_MW_GetLocationTree", userIDParameter, locationNameParameter);
        }

        /// <summary>
        /// Returns AnbarTreeNode rows. Five filters are sent, and each unset nullable filter
        /// becomes a typed NULL. As with the other tree lookups, the rows can be enumerated only
        /// once.
        /// </summary>
        public ObjectResult<Garratix.BusinessLogic.Cmn.AnbarTreeNode> SP_MW_GetAnbarTree(Nullable<int> userID, string anbarName, Nullable<int> anbarTypeID, Nullable<int> pakhshID, Nullable<int> pakhshMarkazID)
        {
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));


            var anbarNameParameter = anbarName != null ?
                new ObjectParameter("AnbarName", anbarName) :
                new ObjectParameter("AnbarName", typeof(string));


            var anbarTypeIDParameter = anbarTypeID.HasValue ?
                new ObjectParameter("AnbarTypeID", anbarTypeID) :
                new ObjectParameter("AnbarTypeID", typeof(int));


            var pakhshIDParameter = pakhshID.HasValue ?
                new ObjectParameter("PakhshID", pakhshID) :
                new ObjectParameter("PakhshID", typeof(int));


            var pakhshMarkazIDParameter = pakhshMarkazID.HasValue ?
                new ObjectParameter("PakhshMarkazID", pakhshMarkazID) :
                new ObjectParameter("PakhshMarkazID", typeof(int));

            return this.ExecuteFunction<Garratix.BusinessLogic.Cmn.AnbarTreeNode>("SP_MW_GetAnbarTree", userIDParameter, anbarNameParameter, anbarTypeIDParameter, pakhshIDParameter, pakhshMarkazIDParameter);
        }

        /// <summary>
        /// Creates a record with a name and two integer bounds, azTarikh and taTarikh. This method
        /// does not check that azTarikh is not greater than taTarikh, or that either value is set.
        /// The caller's dorehMalyID parameter receives the new key.
        /// </summary>
        public int SP_MW_DoreMaly_Ins(string name, Nullable<int> azTarikh, Nullable<int> taTarikh, Nullable<int> insertUserID, ObjectParameter dorehMalyID)
        {
            var nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));


            var azTarikhParameter = azTarikh.HasValue ?
                new ObjectParameter("AzTarikh", azTarikh) :
                new ObjectParameter("AzTarikh", typeof(int));


            var taTarikhParameter = taTarikh.HasValue ?
                new ObjectParameter("TaTarikh", taTarikh) :
                new ObjectParameter("TaTarikh", typeof(int));


            var insertUserIDParameter = insertUserID.HasValue ?
                new ObjectParameter("InsertUserID", insertUserID) :
                new ObjectParameter("InsertUserID", typeof(int));

            // After this returns, dorehMalyID.Value holds what the procedure wrote to that output.
            // The int result is only the row count.
            return ExecuteFunction("SP_MW_DoreMaly_Ins", nameParameter, azTarikhParameter, taTarikhParameter, insertUserIDParameter, dorehMalyID);
        }

        /// <summary>
        /// Deletes by id and records the acting userID. This procedure's key parameter is named
        /// "DoreMalyID", while the insert and update procedures use "DorehMalyID". Each name has to
        /// match its own function import.
        /// </summary>
        public int SP_MW_DoreMaly_Del(Nullable<int> doreMalyID, Nullable<int> userID)
        {
            var doreMalyIDParameter = doreMalyID.HasValue ?
                new ObjectParameter("DoreMalyID", doreMalyID) :
                new ObjectParameter("DoreMalyID", typeof(int));


            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            // Returns the reported row count, so zero indicates that the provider reported nothing
            // deleted.
            return ExecuteFunction("SP_MW_DoreMaly_Del", doreMalyIDParameter, userIDParameter);
        }

        /// <summary>
        /// Replaces the name and both bounds of an existing record identified by dorehMalyID. The
        /// acting user is sent under the name "InsertUserID", the same name the insert uses,
        /// because that is the parameter this function import declares.
        /// </summary>
        public int SP_MW_DoreMaly_Up(Nullable<int> dorehMalyID, string name, Nullable<int> azTarikh, Nullable<int> taTarikh, Nullable<int> insertUserID)
        {
            var dorehMalyIDParameter = dorehMalyID.HasValue ?
                new ObjectParameter("DorehMalyID", dorehMalyID) :
                new ObjectParameter("DorehMalyID", typeof(int));


            var nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));


            var azTarikhParameter = azTarikh.HasValue ?
                new ObjectParameter("AzTarikh", azTarikh) :
                new ObjectParameter("AzTarikh", typeof(int));


            var taTarikhParameter = taTarikh.HasValue ?
                new ObjectParameter("TaTarikh", taTarikh) :
                new ObjectParameter("TaTarikh", typeof(int));


            var insertUserIDParameter = insertUserID.HasValue ?
                new ObjectParameter("InsertUserID", insertUserID) :
                new ObjectParameter("InsertUserID", typeof(int));

            // All five parameters are always sent. A null name or bound reaches the procedure as
            // NULL rather than being skipped.
            return ExecuteFunction("SP_MW_DoreMaly_Up", dorehMalyIDParameter, nameParameter, azTarikhParameter, taTarikhParameter, insertUserIDParameter);
        }

        /// <summary>
        /// Returns ParentDepartmentUser rows for one departmentID. A missing departmentID is sent
        /// as a typed NULL.
        /// </summary>
        public ObjectResult<Garratix.BusinessLogic.Profile.ParentDepartmentUser> SP_MW_GetParentDepartmentUser(Nullable<int> departmentID)
        {
            var departmentIDParameter = departmentID.HasValue ?
                new ObjectParameter("DepartmentID", departmentID) :
                new ObjectParameter("DepartmentID", typeof(int));

            return this.ExecuteFunction<Garratix.BusinessLogic.Profile.ParentDepartmentUser>("SP_MW_GetParentDepartmentUser", departmentIDParameter);
        }

        /// <summary>
        /// Takes the same location and date keys as SP_MW_Havaleh_Ins but none of the recipient,
        /// tour or form-code fields. The kardexSatrDetailsStr rows are passed through as one
        /// string, and the new key comes back in the caller's kardexOutID.
        /// </summary>
        public int SP_MW_Resid_Ins(Nullable<int> anbarID, Nullable<int> pakhshMarkazID, Nullable<int> pakhshID, Nullable<int> tarikhFormID, Nullable<int> currentUserID, string kardexSatrDetailsStr, ObjectParameter kardexOutID)
        {
            var anbarIDParameter = anbarID.HasValue ?
                new ObjectParameter("AnbarID", anbarID) :
                new ObjectParameter("AnbarID", typeof(int));


            var pakhshMarkazIDParameter = pakhshMarkazID.HasValue ?
                new ObjectParameter("PakhshMarkazID", pakhshMarkazID) :
                new ObjectParameter("PakhshMarkazID", typeof(int));


            var pakhshIDParameter = pakhshID.HasValue ?
                new ObjectParameter("PakhshID", pakhshID) :
                new ObjectParameter("PakhshID", typeof(int));


            var tarikhFormIDParameter = tarikhFormID.HasValue ?
                new ObjectParameter("TarikhFormID", tarikhFormID) :
                new ObjectParameter("TarikhFormID", typeof(int));


            var currentUserIDParameter = currentUserID.HasValue ?
                new ObjectParameter("CurrentUserID", currentUserID) :
                new ObjectParameter("CurrentUserID", typeof(int));


            var kardexSatrDetailsStrParameter = kardexSatrDetailsStr != null ?
                new ObjectParameter("KardexSatrDetailsStr", kardexSatrDetailsStr) :
                new ObjectParameter("KardexSatrDetailsStr", typeof(string));

            // As with SP_MW_Havaleh_Ins, the int is a row count. The created key must be read from
            // kardexOutID.Value after the call.
            return ExecuteFunction("SP_MW_Resid_Ins", anbarIDParameter, pakhshMarkazIDParameter, pakhshIDParameter, tarikhFormIDParameter, currentUserIDParameter, kardexSatrDetailsStrParameter, kardexOutID);
        }
    }
}
