/*
 * Exposes a set of database stored procedures as typed methods on an Entity Framework
 * ObjectContext, so callers can run them with ordinary C# arguments. Every method follows one
 * pattern: each argument becomes a named ObjectParameter, and ExecuteFunction then runs the
 * procedure by its name. A null argument still becomes a parameter, one that carries only its CLR
 * type, so the database receives NULL. Methods returning int use the non-generic ExecuteFunction,
 * and methods returning ObjectResult map result rows onto the Cmn types. Output values come back
 * through ObjectParameter arguments that the caller creates, which are passed on untouched rather
 * than built here.
 */
namespace Garratix.BusinessLogic.Data
{
    using System;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    
    public partial class GarratixObjectContext : ObjectContext
    {
        /// <summary>
        /// Runs SP_MW_ActionType_Up with seven inputs and returns the int from the non-generic
        /// ExecuteFunction. actionTypeID is the last parameter, after the fields being written and
        /// the editing user, so positional callers must not put it first.
        /// </summary>
        public int SP_MW_ActionType_Up(string name, string eName, Nullable<int> actionTypeDfnID, Nullable<int> baseInfoTypeDfnID, Nullable<bool> isActive, Nullable<int> editeUserID, Nullable<int> actionTypeID)
        {
            // A null name is not skipped. The parameter is still created, typed as string with no
            // value, so the procedure receives NULL for Name rather than missing an argument.
            var nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));
    
            // EName follows the same rule as Name: an empty string is a value and is sent as
            // given, and only a null becomes a typed NULL.
            var eNameParameter = eName != null ?
                new ObjectParameter("EName", eName) :
                new ObjectParameter("EName", typeof(string));
    
            // When HasValue is true, the Nullable<int> is boxed as a plain int, so actionTypeDfnID
            // = 5 sends ActionTypeDfnID = 5. With no value, the typeof(int) form still tells the
            // provider the parameter's type.
            var actionTypeDfnIDParameter = actionTypeDfnID.HasValue ?
                new ObjectParameter("ActionTypeDfnID", actionTypeDfnID) :
                new ObjectParameter("ActionTypeDfnID", typeof(int));
    
            var baseInfoTypeDfnIDParameter = baseInfoTypeDfnID.HasValue ?
                new ObjectParameter("BaseInfoTypeDfnID", baseInfoTypeDfnID) :
                new ObjectParameter("BaseInfoTypeDfnID", typeof(int));
    
            // IsActive is sent as a bool here, so true or false reach the procedure and null sends
            // a typed NULL.
            var isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(bool));
    
            var editeUserIDParameter = editeUserID.HasValue ?
                new ObjectParameter("EditeUserID", editeUserID) :
                new ObjectParameter("EditeUserID", typeof(int));
    
            var actionTypeIDParameter = actionTypeID.HasValue ?
                new ObjectParameter("ActionTypeID", actionTypeID) :
                new ObjectParameter("ActionTypeID", typeof(int));
    
            // The parameter names, including the EditeUserID spelling, must match the function
            // import's parameter names exactly. Renaming only one side breaks the call at run
            // time.
            return this.ExecuteFunction("SP_MW_ActionType_Up", nameParameter, eNameParameter, actionTypeDfnIDParameter, baseInfoTypeDfnIDParameter, isActiveParameter, editeUserIDParameter, actionTypeIDParameter);
        }
    
        /// <summary>
        /// Runs the search procedure and returns its rows mapped to ActionType_Search. totalCount
        /// is an output parameter the caller creates. Its Value is filled by the database and is
        /// available only once the returned ObjectResult has been read through.
        /// </summary>
        public ObjectResult<Garratix.BusinessLogic.Cmn.ActionType_Search> SP_MW_ActionType_Search(string name, string eName, Nullable<int> actionTypeDfnID, Nullable<int> baseInfoTypeDfnID, Nullable<int> isActive, Nullable<int> startIndex, Nullable<int> recordNum, ObjectParameter totalCount)
        {
            var nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));
    
            var eNameParameter = eName != null ?
                new ObjectParameter("EName", eName) :
                new ObjectParameter("EName", typeof(string));
    
            var actionTypeDfnIDParameter = actionTypeDfnID.HasValue ?
                new ObjectParameter("ActionTypeDfnID", actionTypeDfnID) :
                new ObjectParameter("ActionTypeDfnID", typeof(int));
    
            var baseInfoTypeDfnIDParameter = baseInfoTypeDfnID.HasValue ?
                new ObjectParameter("BaseInfoTypeDfnID", baseInfoTypeDfnID) :
                new ObjectParameter("BaseInfoTypeDfnID", typeof(int));
    
            // Here IsActive is sent as an int, while SP_MW_ActionType_Up sends it as a bool, so
            // callers pass an int value for this filter.
            var isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(int));
    
            // startIndex and recordNum are forwarded without any range check. For example, 20 and
            // 10 reach the procedure as 20 and 10, and a null for either sends NULL.
            var startIndexParameter = startIndex.HasValue ?
                new ObjectParameter("StartIndex", startIndex) :
                new ObjectParameter("StartIndex", typeof(int));
    
            var recordNumParameter = recordNum.HasValue ?
                new ObjectParameter("RecordNum", recordNum) :
                new ObjectParameter("RecordNum", typeof(int));
    
            // totalCount is passed as given, so it must already carry the name and type the
            // procedure's output parameter uses. The returned ObjectResult can be enumerated only
            // once.
            return this.ExecuteFunction<Garratix.BusinessLogic.Cmn.ActionType_Search>("SP_MW_ActionType_Search", nameParameter, eNameParameter, actionTypeDfnIDParameter, baseInfoTypeDfnIDParameter, isActiveParameter, startIndexParameter, recordNumParameter, totalCount);
        }
    
        /// <summary>
        /// Runs the delete procedure for one Vahed row, passing the acting user as UserID alongside
        /// the key. The int result is whatever the non-generic ExecuteFunction reports.
        /// </summary>
        public int SP_MW_Vahed_Del(Nullable<int> vahedID, Nullable<int> userID)
        {
            var vahedIDParameter = vahedID.HasValue ?
                new ObjectParameter("VahedID", vahedID) :
                new ObjectParameter("VahedID", typeof(int));
    
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));
    
            // Both parameters are always sent. A null vahedID goes to the procedure as NULL
            // instead of stopping here, so this method performs no guard of its own.
            return this.ExecuteFunction("SP_MW_Vahed_Del", vahedIDParameter, userIDParameter);
        }
    
        /// <summary>
        /// Updates a Vahed row through SP_MW_Vahed_Up. vahedID selects the row and comes last,
        /// after the editable fields and EditUserID.
        /// </summary>
        public int SP_MW_Vahed_Up(string name, Nullable<int> noeVahedDfnID, Nullable<double> zaribTabdil, Nullable<bool> isBase, Nullable<int> editUserID, Nullable<int> vahedID)
        {
            var nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));
    
            var noeVahedDfnIDParameter = noeVahedDfnID.HasValue ?
                new ObjectParameter("NoeVahedDfnID", noeVahedDfnID) :
                new ObjectParameter("NoeVahedDfnID", typeof(int));
    
            // zaribTabdil is a Nullable<double>, so a value such as 2.5 is sent as a double and a
            // null as a typed NULL. No rounding or conversion happens in this method.
            var zaribTabdilParameter = zaribTabdil.HasValue ?
                new ObjectParameter("ZaribTabdil", zaribTabdil) :
                new ObjectParameter("ZaribTabdil", typeof(double));
    
            var isBaseParameter = isBase.HasValue ?
                new ObjectParameter("IsBase", isBase) :
                new ObjectParameter("IsBase", typeof(bool));
    
            var editUserIDParameter = editUserID.HasValue ?
                new ObjectParameter("EditUserID", editUserID) :
                new ObjectParameter("EditUserID", typeof(int));
    
            var vahedIDParameter = vahedID.HasValue ?
                new ObjectParameter("VahedID", vahedID) :
                new ObjectParameter("VahedID", typeof(int));
    
            return this.ExecuteFunction("SP_MW_Vahed_Up", nameParameter, noeVahedDfnIDParameter, zaribTabdilParameter, isBaseParameter, editUserIDParameter, vahedIDParameter);
        }
    
        /// <summary>
        /// Inserts a Vahed row. Unlike SP_MW_Vahed_Up, the key is not an input here. vahedID is an
        /// ObjectParameter built by the caller and handed through untouched, so the caller reads
        /// what the procedure writes into its Value after the call.
        /// </summary>
        public int SP_MW_Vahed_Ins(string name, Nullable<int> noeVahedDfnID, Nullable<double> zaribTabdil, Nullable<bool> isBase, Nullable<int> insertUserID, ObjectParameter vahedID)
        {
            var nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));
    
            var noeVahedDfnIDParameter = noeVahedDfnID.HasValue ?
                new ObjectParameter("NoeVahedDfnID", noeVahedDfnID) :
                new ObjectParameter("NoeVahedDfnID", typeof(int));
    
            var zaribTabdilParameter = zaribTabdil.HasValue ?
                new ObjectParameter("ZaribTabdil", zaribTabdil) :
                new ObjectParameter("ZaribTabdil", typeof(double));
    
            var isBaseParameter = isBase.HasValue ?
                new ObjectParameter("IsBase", isBase) :
                new ObjectParameter("IsBase", typeof(bool));
    
            var insertUserIDParameter = insertUserID.HasValue ?
                new ObjectParameter("InsertUserID", insertUserID) :
                new ObjectParameter("InsertUserID", typeof(int));
    
            // The five inputs are created here, but vahedID is the caller's own object. It must be
            // constructed with the name and type the procedure expects before this method is
            // called.
            return this.ExecuteFunction("SP_MW_Vahed_Ins", nameParameter, noeVahedDfnIDParameter, zaribTabdilParameter, isBaseParameter, insertUserIDParameter, vahedID);
        }
    
        /// <summary>
        /// Searches Vahed rows with paging inputs and the totalCount output. As in
        /// SP_MW_ActionType_Search, the IsBase filter is an int here, while SP_MW_Vahed_Up and
        /// SP_MW_Vahed_Ins send IsBase as a bool.
        /// </summary>
        public ObjectResult<Garratix.BusinessLogic.Cmn.Vahed_Search> SP_MW_Vahed_Search(string name, Nullable<int> noeVahedDfnID, Nullable<double> zaribTabdil, Nullable<int> isBase, Nullable<int> startIndex, Nullable<int> recordNum, ObjectParameter totalCount)
        {
            var nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));
    
            var noeVahedDfnIDParameter = noeVahedDfnID.HasValue ?
                new ObjectParameter("NoeVahedDfnID", noeVahedDfnID) :
                new ObjectParameter("NoeVahedDfnID", typeof(int));
    
            var zaribTabdilParameter = zaribTabdil.HasValue ?
                new ObjectParameter("ZaribTabdil", zaribTabdil) :
                new ObjectParameter("ZaribTabdil", typeof(double));
    
            var isBaseParameter = isBase.HasValue ?
                new ObjectParameter("IsBase", isBase) :
                new ObjectParameter("IsBase", typeof(int));
    
            var startIndexParameter = startIndex.HasValue ?
                new ObjectParameter("StartIndex", startIndex) :
                new ObjectParameter("StartIndex", typeof(int));
    
            var recordNumParameter = recordNum.HasValue ?
                new ObjectParameter("RecordNum", recordNum) :
                new ObjectParameter("RecordNum", typeof(int));
    
            // Returns an ObjectResult that can be enumerated only once. totalCount's Value is set
            // only after all of its rows have been read.
            return this.ExecuteFunction<Garratix.BusinessLogic.Cmn.Vahed_Search>("SP_MW_Vahed_Search", nameParameter, noeVahedDfnIDParameter, zaribTabdilParameter, isBaseParameter, startIndexParameter, recordNumParameter, totalCount);
        }
    
        /// <summary>
        /// Returns rows for the given user and AnbarID as PubProductTreeNode objects. They come
        /// back as a flat ObjectResult in the order the procedure yields them, and no tree is
        /// assembled here.
        /// </summary>
        public ObjectResult<Garratix.BusinessLogic.Cmn.PubProductTreeNode> SP_MW_GetPubProductTree_AnbarBase(Nullable<int> userID, Nullable<int> anbarID)
        {
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));
    
            var anbarIDParameter = anbarID.HasValue ?
                new ObjectParameter("AnbarID", anbarID) :
                new ObjectParameter("AnbarID", typeof(int));
    
            // Both inputs go through in UserID, AnbarID order, and either one may be NULL if the
            // caller passes null.
            return this.ExecuteFunction<Garratix.BusinessLogic.Cmn.PubProductTreeNode>("SP_MW_GetPubProductTree_AnbarBase", userIDParameter, anbarIDParameter);
        }
    
        /// <summary>
        /// Returns no rows. The value of interest comes back only through the caller's mojodi
        /// ObjectParameter, and the int result is what the non-generic ExecuteFunction reports.
        /// </summary>
        public int SP_MW_GetMojodiForHavaleh(Nullable<int> pupProductID, Nullable<int> anbarGhesmatID, ObjectParameter mojodi)
        {
            // The parameter name is spelled PupProductID, matching the argument. It must stay that
            // way to line up with the procedure's function import.
            var pupProductIDParameter = pupProductID.HasValue ?
                new ObjectParameter("PupProductID", pupProductID) :
                new ObjectParameter("PupProductID", typeof(int));
    
            var anbarGhesmatIDParameter = anbarGhesmatID.HasValue ?
                new ObjectParameter("AnbarGhesmatID", anbarGhesmatID) :
                new ObjectParameter("AnbarGhesmatID", typeof(int));
    
            return this.ExecuteFunction("SP_MW_GetMojodiForHavaleh", pupProductIDParameter, anbarGhesmatIDParameter, mojodi);
        }
    
        /// <summary>
        /// The only wrapper with no inputs. It runs the procedure with an empty parameter list and
        /// maps each row to LocationTree_Resource.
        /// </summary>
        public ObjectResult<Garratix.BusinessLogic.Cmn.LocationTree_Resource> SP_MW_LocationTree_Resource()
        {
            return this.ExecuteFunction<Garratix.BusinessLogic.Cmn.LocationTree_Resource>("SP_MW_LocationTree_Resource");
        }
    
        /// <summary>
        /// Deletes by LocationID with the acting UserID, the same two-parameter shape as
        /// SP_MW_Vahed_Del and SP_MW_Kardex_Del.
        /// </summary>
        public int SP_MW_Location_Del(Nullable<int> locationID, Nullable<int> userID)
        {
            var locationIDParameter = locationID.HasValue ?
                new ObjectParameter("LocationID", locationID) :
                new ObjectParameter("LocationID", typeof(int));
    
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));
    
            // The int returned is the non-generic ExecuteFunction's result, and it is passed
            // straight back to the caller without interpretation.
            return this.ExecuteFunction("SP_MW_Location_Del", locationIDParameter, userIDParameter);
        }
    
        /// <summary>
        /// Inserts a location. A null parentID sends NULL as ParentID, and the locationID
        /// ObjectParameter supplied by the caller receives the procedure's output.
        /// </summary>
        public int SP_MW_Location_Ins(string name, Nullable<int> parentID, Nullable<bool> isActive, Nullable<bool> isCapital, Nullable<int> insertUserID, ObjectParameter locationID)
        {
            var nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));
    
            var parentIDParameter = parentID.HasValue ?
                new ObjectParameter("ParentID", parentID) :
                new ObjectParameter("ParentID", typeof(int));
    
            var isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(bool));
    
            var isCapitalParameter = isCapital.HasValue ?
                new ObjectParameter("IsCapital", isCapital) :
                new ObjectParameter("IsCapital", typeof(bool));
    
            var insertUserIDParameter = insertUserID.HasValue ?
                new ObjectParameter("InsertUserID", insertUserID) :
                new ObjectParameter("InsertUserID", typeof(int));
    
            return this.ExecuteFunction("SP_MW_Location_Ins", nameParameter, parentIDParameter, isActiveParameter, isCapitalParameter, insertUserIDParameter, locationID);
        }
    
        /// <summary>
        /// Takes the same six parameters in the same order as SP_MW_Location_Ins and differs only
        /// in the procedure it runs. Both compile against identical arguments, so a call to the
        /// wrong one will not be caught by the compiler.
        /// </summary>
        public int SP_MW_Location_City_Ins(string name, Nullable<int> parentID, Nullable<bool> isActive, Nullable<bool> isCapital, Nullable<int> insertUserID, ObjectParameter locationID)
        {
            var nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));
    
            var parentIDParameter = parentID.HasValue ?
                new ObjectParameter("ParentID", parentID) :
                new ObjectParameter("ParentID", typeof(int));
    
            var isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(bool));
    
            var isCapitalParameter = isCapital.HasValue ?
                new ObjectParameter("IsCapital", isCapital) :
                new ObjectParameter("IsCapital", typeof(bool));
    
            var insertUserIDParameter = insertUserID.HasValue ?
                new ObjectParameter("InsertUserID", insertUserID) :
                new ObjectParameter("InsertUserID", typeof(int));
    
            return this.ExecuteFunction("SP_MW_Location_City_Ins", nameParameter, parentIDParameter, isActiveParameter, isCapitalParameter, insertUserIDParameter, locationID);
        }
    
        /// <summary>
        /// Updates a city location. Unlike SP_MW_ActionType_Up and SP_MW_Vahed_Up, the key
        /// LocationID is the first parameter rather than the last.
        /// </summary>
        public int SP_MW_Location_City_Up(Nullable<int> locationID, string name, Nullable<int> parentID, Nullable<bool> isActive, Nullable<bool> isCapital, Nullable<int> editUserID)
        {
            var locationIDParameter = locationID.HasValue ?
                new ObjectParameter("LocationID", locationID) :
                new ObjectParameter("LocationID", typeof(int));
    
            var nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));
    
            var parentIDParameter = parentID.HasValue ?
                new ObjectParameter("ParentID", parentID) :
                new ObjectParameter("ParentID", typeof(int));
    
            var isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(bool));
    
            var isCapitalParameter = isCapital.HasValue ?
                new ObjectParameter("IsCapital", isCapital) :
                new ObjectParameter("IsCapital", typeof(bool));
    
            var editUserIDParameter = editUserID.HasValue ?
                new ObjectParameter("EditUserID", editUserID) :
                new ObjectParameter("EditUserID", typeof(int));
    
            return this.ExecuteFunction("SP_MW_Location_City_Up", locationIDParameter, nameParameter, parentIDParameter, isActiveParameter, isCapitalParameter, editUserIDParameter);
        }
    
        /// <summary>
        /// Kardex search with eleven filters, paging inputs and the totalCount output. Each filter
        /// follows the null-to-typed-NULL rule. For example, passing only anbarID = 3 sends AnbarID
        /// = 3 and NULL for the other ten filters.
        /// </summary>
        public ObjectResult<Garratix.BusinessLogic.Cmn.Kardex_Search> SP_MW_Kardex_Search(string codeNoeForm, Nullable<int> dorehMaly, Nullable<int> shomarehForm, Nullable<int> tarikhFormAz, Nullable<int> tarikhFormTa, Nullable<int> pakhshID, Nullable<int> pakhshMarkazID, Nullable<int> anbarID, Nullable<int> anbarGhesmatID, Nullable<int> tourID, string tahvilGirandehID, Nullable<int> startIndex, Nullable<int> recordNum, ObjectParameter totalCount)
        {
            var codeNoeFormParameter = codeNoeForm != null ?
                new ObjectParameter("CodeNoeForm", codeNoeForm) :
                new ObjectParameter("CodeNoeForm", typeof(string));
    
            var dorehMalyParameter = dorehMaly.HasValue ?
                new ObjectParameter("DorehMaly", dorehMaly) :
                new ObjectParameter("DorehMaly", typeof(int));
    
            var shomarehFormParameter = shomarehForm.HasValue ?
                new ObjectParameter("ShomarehForm", shomarehForm) :
                new ObjectParameter("ShomarehForm", typeof(int));
    
            // TarikhFormAz and TarikhFormTa are plain ints, and this method does not check how the
            // two compare.
            var tarikhFormAzParameter = tarikhFormAz.HasValue ?
                new ObjectParameter("TarikhFormAz", tarikhFormAz) :
                new ObjectParameter("TarikhFormAz", typeof(int));
    
            var tarikhFormTaParameter = tarikhFormTa.HasValue ?
                new ObjectParameter("TarikhFormTa", tarikhFormTa) :
                new ObjectParameter("TarikhFormTa", typeof(int));
    
            var pakhshIDParameter = pakhshID.HasValue ?
                new ObjectParameter("PakhshID", pakhshID) :
                new ObjectParameter("PakhshID", typeof(int));
    
            var pakhshMarkazIDParameter = pakhshMarkazID.HasValue ?
                new ObjectParameter("PakhshMarkazID", pakhshMarkazID) :
                new ObjectParameter("PakhshMarkazID", typeof(int));
    
            var anbarIDParameter = anbarID.HasValue ?
                new ObjectParameter("AnbarID", anbarID) :
                new ObjectParameter("AnbarID", typeof(int));
    
            var anbarGhesmatIDParameter = anbarGhesmatID.HasValue ?
                new ObjectParameter("AnbarGhesmatID", anbarGhesmatID) :
                new ObjectParameter("AnbarGhesmatID", typeof(int));
    
            var tourIDParameter = tourID.HasValue ?
                new ObjectParameter("TourID", tourID) :
                new ObjectParameter("TourID", typeof(int));
    
            // tahvilGirandehID is a string, while the other IDs in this method are ints. It
            // therefore takes the string null check and a typeof(string) NULL.
            var tahvilGirandehIDParameter = tahvilGirandehID != null ?
                new ObjectParameter("TahvilGirandehID", tahvilGirandehID) :
                new ObjectParameter("TahvilGirandehID", typeof(string));
    
            var startIndexParameter = startIndex.HasValue ?
                new ObjectParameter("StartIndex", startIndex) :
                new ObjectParameter("StartIndex", typeof(int));
    
            var recordNumParameter = recordNum.HasValue ?
                new ObjectParameter("RecordNum", recordNum) :
                new ObjectParameter("RecordNum", typeof(int));
    
            // Fourteen parameters are passed in the same order as the signature, with the caller's
            // totalCount last. Its Value is readable only after the returned rows are consumed.
            return this.ExecuteFunction<Garratix.BusinessLogic.Cmn.Kardex_Search>("SP_MW_Kardex_Search", codeNoeFormParameter, dorehMalyParameter, shomarehFormParameter, tarikhFormAzParameter, tarikhFormTaParameter, pakhshIDParameter, pakhshMarkazIDParameter, anbarIDParameter, anbarGhesmatIDParameter, tourIDParameter, tahvilGirandehIDParameter, startIndexParameter, recordNumParameter, totalCount);
        }
    
        /// <summary>
        /// Deletes a Kardex entry by KardexID with the acting UserID. The int result comes from the
        /// non-generic ExecuteFunction.
        /// </summary>
        public int SP_MW_Kardex_Del(Nullable<int> kardexID, Nullable<int> userID)
        {
            var kardexIDParameter = kardexID.HasValue ?
                new ObjectParameter("KardexID", kardexID) :
                new ObjectParameter("KardexID", typeof(int));
    
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));
    
            return this.ExecuteFunction("SP_MW_Kardex_Del", kardexIDParameter, userIDParameter);
        }
    
        /// <summary>
        /// Takes both a PupProductID and a KardexID along with the acting user. A null for either
        /// key still goes to the procedure as NULL rather than stopping here.
        /// </summary>
        public int SP_MW_Kardex_PubProduct_Del(Nullable<int> pupProductID, Nullable<int> kardexID, Nullable<int> userID)
        {
            var pupProductIDParameter = pupProductID.HasValue ?
                new ObjectParameter("PupProductID", pupProductID) :
                new ObjectParameter("PupProductID", typeof(int));
    
            var kardexIDParameter = kardexID.HasValue ?
                new ObjectParameter("KardexID", kardexID) :
                new ObjectParameter("KardexID", typeof(int));
    
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));
    
            return this.ExecuteFunction("SP_MW_Kardex_PubProduct_Del", pupProductIDParameter, kardexIDParameter, userIDParameter);
        }
    
        /// <summary>
        /// Reads the detail rows for one KardexID with StartIndex and RecordNum passed unchanged.
        /// totalCount is the caller's output parameter and is read after the rows.
        /// </summary>
        public ObjectResult<Garratix.BusinessLogic.Cmn.Kardex_Detail_Search> SP_MW_Kardex_Detail_Search(Nullable<int> kardexID, Nullable<int> startIndex, Nullable<int> recordNum, ObjectParameter totalCount)
        {
            var kardexIDParameter = kardexID.HasValue ?
                new ObjectParameter("KardexID", kardexID) :
                new ObjectParameter("KardexID", typeof(int));
    
            var startIndexParameter = startIndex.HasValue ?
                new ObjectParameter("StartIndex", startIndex) :
                new ObjectParameter("StartIndex", typeof(int));
    
            var recordNumParameter = recordNum.HasValue ?
                new ObjectParameter("RecordNum", recordNum) :
                new ObjectParameter("RecordNum", typeof(int));
    
            return this.ExecuteFunction<Garratix.BusinessLogic.Cmn.Kardex_Detail_Search>("SP_MW_Kardex_Detail_Search", kardexIDParameter, startIndexParameter, recordNumParameter, totalCount);
        }
    
        /// <summary>
        /// Runs the insert procedure with five int inputs, one string of row details and the
        /// caller's shomarehFormID output, returning the non-generic ExecuteFunction's int.
        /// </summary>
        public int SP_MW_Resid_Back_Ins(Nullable<int> anbarID, Nullable<int> pakhshMarkazID, Nullable<int> pakhshID, Nullable<int> tarikhFormID, Nullable<int> currentUserID, string kardexSatrDetailsStr, ObjectParameter shomarehFormID)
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
    
            // kardexSatrDetailsStr is sent as a single string exactly as received. Nothing inside
            // it is parsed or checked in this method.
            var kardexSatrDetailsStrParameter = kardexSatrDetailsStr != null ?
                new ObjectParameter("KardexSatrDetailsStr", kardexSatrDetailsStr) :
                new ObjectParameter("KardexSatrDetailsStr", typeof(string));
    
            // shomarehFormID holds the procedure's output once the call returns. Like the other
            // outputs in this class, it is created and owned by the caller.
            return this.ExecuteFunction("SP_MW_Resid_Back_Ins", anbarIDParameter, pakhshMarkazIDParameter, pakhshIDParameter, tarikhFormIDParameter, currentUserIDParameter, kardexSatrDetailsStrParameter, shomarehFormID);
        }
    }
}
