using System;
using System.Data.Objects;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Hospitals;
using Garratix.BusinessLogic.Profile;
using Garratix.BusinessLogic.QGs;
using Garratix.BusinessLogic.Tours;

namespace Garratix.BusinessLogic.Data
{
    public partial class GarratixObjectContext : ObjectContext
    {
        /// <summary>
        /// Each wrapper maps its arguments onto a function import of the model. Every
        /// ObjectParameter name must equal the parameter name declared on that import, and the
        /// match is by name, so renaming a string here breaks the call at run time, not at compile
        /// time. Every parameter is always sent, even when it has no value, so a default declared
        /// on the stored procedure never applies: a null argument arrives as a database NULL. The
        /// int returned by the non-generic ExecuteFunction is the rows-affected count reported for
        /// the command, not a value computed by the procedure.
        /// </summary>
        public int SP_MW_ActionPlanConfirm(Nullable<int> actionPlanID, Nullable<int> userID, Nullable<int> opType)
        {
            // The value constructor of ObjectParameter takes the parameter type from the value
            // itself, so it cannot take null. The typeof(int) branch supplies the type when there
            // is no value. A Nullable<int> that has a value boxes to a plain int, so both branches
            // give the same int parameter type.
            ObjectParameter actionPlanIDParameter = actionPlanID.HasValue ?
                new ObjectParameter("ActionPlanID", actionPlanID) :
                new ObjectParameter("ActionPlanID", typeof(int));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            ObjectParameter opTypeParameter = opType.HasValue ?
                new ObjectParameter("OpType", opType) :
                new ObjectParameter("OpType", typeof(int));

            // Nothing is checked before the call. A null actionPlanID or opType goes to the
            // procedure as NULL, and whatever the procedure does with it is what the caller gets.
            return base.ExecuteFunction("SP_MW_ActionPlanConfirm", actionPlanIDParameter, userIDParameter, opTypeParameter);
        }

        /// <summary>
        /// Deletes by ActionPlanRangeID, with UserID sent alongside. Neither is checked here, and a
        /// missing value arrives as NULL.
        /// </summary>
        public int SP_MW_ActionPlanRange_Del(Nullable<int> actionPlanRangeID, Nullable<int> userID)
        {
            ObjectParameter actionPlanRangeIDParameter = actionPlanRangeID.HasValue ?
                new ObjectParameter("ActionPlanRangeID", actionPlanRangeID) :
                new ObjectParameter("ActionPlanRangeID", typeof(int));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_ActionPlanRange_Del", actionPlanRangeIDParameter, userIDParameter);
        }

        /// <summary>
        /// actionPlanRangeID is not wrapped; the caller's own ObjectParameter is passed through as
        /// the output parameter. Its name and type must match the import's output parameter. The
        /// new key is read from its Value after the call, not from the int result, which is only a
        /// row count.
        /// </summary>
        public int SP_MW_ActionPlanRange_Detail_Ins(string name, Nullable<int> type, Nullable<int> range, Nullable<int> limit, string dayNums, Nullable<bool> isActive, Nullable<int> userID, ObjectParameter actionPlanRangeID)
        {
            ObjectParameter nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));

            // Type is sent as int here, but SP_MW_ActionPlanRange_Detail_Up sends it as short.
            // Each wrapper follows the type its own import declares, so a Type value stored
            // through this insert is not guaranteed to fit the update's short parameter.
            ObjectParameter typeParameter = type.HasValue ?
                new ObjectParameter("Type", type) :
                new ObjectParameter("Type", typeof(int));

            ObjectParameter rangeParameter = range.HasValue ?
                new ObjectParameter("Range", range) :
                new ObjectParameter("Range", typeof(int));

            ObjectParameter limitParameter = limit.HasValue ?
                new ObjectParameter("Limit", limit) :
                new ObjectParameter("Limit", typeof(int));

            ObjectParameter dayNumsParameter = dayNums != null ?
                new ObjectParameter("DayNums", dayNums) :
                new ObjectParameter("DayNums", typeof(string));

            ObjectParameter isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(bool));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_ActionPlanRange_Detail_Ins", nameParameter,
                typeParameter,
                rangeParameter,
                limitParameter,
                dayNumsParameter,
                isActiveParameter,
                userIDParameter,
                actionPlanRangeID);
        }

        /// <summary>
        /// The key comes first here, followed by the same fields the insert takes. It is sent as an
        /// input, so the caller must already hold the ActionPlanRangeID, for example from the
        /// insert's output parameter.
        /// </summary>
        public int SP_MW_ActionPlanRange_Detail_Up(Nullable<int> actionPlanRangeID, string name, Nullable<short> type, Nullable<int> range, Nullable<int> limit, string dayNums, Nullable<bool> isActive, Nullable<int> userID)
        {
            ObjectParameter actionPlanRangeIDParameter = actionPlanRangeID.HasValue ?
                new ObjectParameter("ActionPlanRangeID", actionPlanRangeID) :
                new ObjectParameter("ActionPlanRangeID", typeof(int));

            ObjectParameter nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));

            // Type is a short in this wrapper, and the null branch must also stay typeof(short). A
            // boxed short from the value branch carries that type, so both branches send the same
            // parameter type.
            ObjectParameter typeParameter = type.HasValue ?
                new ObjectParameter("Type", type) :
                new ObjectParameter("Type", typeof(short));

            ObjectParameter rangeParameter = range.HasValue ?
                new ObjectParameter("Range", range) :
                new ObjectParameter("Range", typeof(int));

            ObjectParameter limitParameter = limit.HasValue ?
                new ObjectParameter("Limit", limit) :
                new ObjectParameter("Limit", typeof(int));

            ObjectParameter dayNumsParameter = dayNums != null ?
                new ObjectParameter("DayNums", dayNums) :
                new ObjectParameter("DayNums", typeof(string));

            ObjectParameter isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(bool));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_ActionPlanRange_Detail_Up", actionPlanRangeIDParameter,
                nameParameter,
                typeParameter,
                rangeParameter,
                limitParameter,
                dayNumsParameter,
                isActiveParameter,
                userIDParameter);
        }

        /// <summary>
        /// actionPlanIDs is a single string holding several IDs. It is passed through untouched;
        /// this method neither splits nor checks it, so its format is whatever the procedure
        /// expects.
        /// </summary>
        public int SP_MW_ActionPlan_Del(Nullable<int> userID, string actionPlanIDs)
        {
            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            // Only null turns into NULL; an empty string is sent as an empty string, and the
            // procedure may treat the two differently.
            ObjectParameter actionPlanIDsParameter = actionPlanIDs != null ?
                new ObjectParameter("ActionPlanIDs", actionPlanIDs) :
                new ObjectParameter("ActionPlanIDs", typeof(string));

            return base.ExecuteFunction("SP_MW_ActionPlan_Del", userIDParameter, actionPlanIDsParameter);
        }

        /// <summary>
        /// Deletes one action type. The return is a row count, so 0 can mean nothing matched rather
        /// than a failure; errors raised by the procedure surface as exceptions.
        /// </summary>
        public int SP_MW_ActionType_Del(Nullable<int> actionTypeID, Nullable<int> userID)
        {
            ObjectParameter actionTypeIDParameter = actionTypeID.HasValue ?
                new ObjectParameter("ActionTypeID", actionTypeID) :
                new ObjectParameter("ActionTypeID", typeof(int));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_ActionType_Del", actionTypeIDParameter, userIDParameter);
        }

        /// <summary>
        /// actionTypeID is the caller's output parameter, passed through as the last argument. name
        /// and eName are separate strings; null in either arrives as NULL.
        /// </summary>
        public int SP_MW_ActionType_Ins(string name, string eName, Nullable<int> actionType, Nullable<int> baseInfoType, Nullable<bool> isActive, Nullable<int> userID, ObjectParameter actionTypeID)
        {
            ObjectParameter nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));

            ObjectParameter eNameParameter = eName != null ?
                new ObjectParameter("EName", eName) :
                new ObjectParameter("EName", typeof(string));

            ObjectParameter actionTypeParameter = actionType.HasValue ?
                new ObjectParameter("ActionType", actionType) :
                new ObjectParameter("ActionType", typeof(int));

            ObjectParameter baseInfoTypeParameter = baseInfoType.HasValue ?
                new ObjectParameter("BaseInfoType", baseInfoType) :
                new ObjectParameter("BaseInfoType", typeof(int));

            ObjectParameter isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(bool));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_ActionType_Ins", nameParameter,
                eNameParameter,
                actionTypeParameter,
                baseInfoTypeParameter,
                isActiveParameter,
                userIDParameter,
                actionTypeID);
        }

        /// <summary>
        /// Seventeen parameters in a fixed order. tabaghe, rahro, satr and sotoon are byte?, so
        /// their values are limited to 0 to 255 by the type, while ghafase is an int. tool, arz,
        /// ertefa and maxWeight are double; lengthUnit and weightUnit are int.
        /// </summary>
        public int SP_MW_AnbarGhesmat_Up(Nullable<int> anbarGhesmatID, string name, Nullable<int> anbarID, string code, Nullable<byte> tabaghe, Nullable<byte> rahro, Nullable<int> ghafase, Nullable<byte> satr, Nullable<byte> sotoon, Nullable<double> tool, Nullable<double> arz, Nullable<double> ertefa, Nullable<int> lengthUnit, Nullable<double> maxWeight, Nullable<int> weightUnit, Nullable<bool> isActive, Nullable<int> userID)
        {
            ObjectParameter anbarGhesmatIDParameter = anbarGhesmatID.HasValue ?
                new ObjectParameter("AnbarGhesmatID", anbarGhesmatID) :
                new ObjectParameter("AnbarGhesmatID", typeof(int));

            ObjectParameter nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));

            ObjectParameter anbarIDParameter = anbarID.HasValue ?
                new ObjectParameter("AnbarID", anbarID) :
                new ObjectParameter("AnbarID", typeof(int));

            ObjectParameter codeParameter = code != null ?
                new ObjectParameter("Code", code) :
                new ObjectParameter("Code", typeof(string));

            // Tabaghe is a byte; the null branch uses typeof(byte), so it matches the boxed byte
            // from the value branch.
            ObjectParameter tabagheParameter = tabaghe.HasValue ?
                new ObjectParameter("Tabaghe", tabaghe) :
                new ObjectParameter("Tabaghe", typeof(byte));

            ObjectParameter rahroParameter = rahro.HasValue ?
                new ObjectParameter("Rahro", rahro) :
                new ObjectParameter("Rahro", typeof(byte));

            ObjectParameter ghafaseParameter = ghafase.HasValue ?
                new ObjectParameter("Ghafase", ghafase) :
                new ObjectParameter("Ghafase", typeof(int));

            ObjectParameter satrParameter = satr.HasValue ?
                new ObjectParameter("Satr", satr) :
                new ObjectParameter("Satr", typeof(byte));

            ObjectParameter sotoonParameter = sotoon.HasValue ?
                new ObjectParameter("Sotoon", sotoon) :
                new ObjectParameter("Sotoon", typeof(byte));

            ObjectParameter toolParameter = tool.HasValue ?
                new ObjectParameter("Tool", tool) :
                new ObjectParameter("Tool", typeof(double));

            ObjectParameter arzParameter = arz.HasValue ?
                new ObjectParameter("Arz", arz) :
                new ObjectParameter("Arz", typeof(double));

            ObjectParameter ertefaParameter = ertefa.HasValue ?
                new ObjectParameter("Ertefa", ertefa) :
                new ObjectParameter("Ertefa", typeof(double));

            ObjectParameter lengthUnitParameter = lengthUnit.HasValue ?
                new ObjectParameter("LengthUnit", lengthUnit) :
                new ObjectParameter("LengthUnit", typeof(int));

            ObjectParameter maxWeightParameter = maxWeight.HasValue ?
                new ObjectParameter("MaxWeight", maxWeight) :
                new ObjectParameter("MaxWeight", typeof(double));

            ObjectParameter weightUnitParameter = weightUnit.HasValue ?
                new ObjectParameter("WeightUnit", weightUnit) :
                new ObjectParameter("WeightUnit", typeof(int));

            ObjectParameter isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(bool));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_AnbarGhesmat_Up", anbarGhesmatIDParameter,
                nameParameter,
                anbarIDParameter,
                codeParameter,
                tabagheParameter,
                rahroParameter,
                ghafaseParameter,
                satrParameter,
                sotoonParameter,
                toolParameter,
                arzParameter,
                ertefaParameter,
                lengthUnitParameter,
                maxWeightParameter,
                weightUnitParameter,
                isActiveParameter,
                userIDParameter);
        }

        /// <summary>
        /// Deletes an anbar type by ID. userID travels with every write in this group, and null is
        /// sent as NULL like any other parameter.
        /// </summary>
        public int SP_MW_AnbarType_Del(Nullable<int> anbarTypeID, Nullable<int> userID)
        {
            ObjectParameter anbarTypeIDParameter = anbarTypeID.HasValue ?
                new ObjectParameter("AnbarTypeID", anbarTypeID) :
                new ObjectParameter("AnbarTypeID", typeof(int));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_AnbarType_Del", anbarTypeIDParameter, userIDParameter);
        }

        /// <summary>
        /// anbarTypeID is an output parameter supplied by the caller. It is read after the call,
        /// since the int result counts rows.
        /// </summary>
        public int SP_MW_AnbarType_Ins(string name, string code, Nullable<bool> isActive, Nullable<int> userID, ObjectParameter anbarTypeID)
        {
            ObjectParameter nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));

            ObjectParameter codeParameter = code != null ?
                new ObjectParameter("Code", code) :
                new ObjectParameter("Code", typeof(string));

            ObjectParameter isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(bool));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_AnbarType_Ins", nameParameter,
                codeParameter,
                isActiveParameter,
                userIDParameter,
                anbarTypeID);
        }

        /// <summary>
        /// Same fields as SP_MW_AnbarType_Ins, with the key first as an input instead of last as an
        /// output.
        /// </summary>
        public int SP_MW_AnbarType_Up(Nullable<int> anbarTypeID, string name, string code, Nullable<bool> isActive, Nullable<int> userID)
        {
            ObjectParameter anbarTypeIDParameter = anbarTypeID.HasValue ?
                new ObjectParameter("AnbarTypeID", anbarTypeID) :
                new ObjectParameter("AnbarTypeID", typeof(int));

            ObjectParameter nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));

            ObjectParameter codeParameter = code != null ?
                new ObjectParameter("Code", code) :
                new ObjectParameter("Code", typeof(string));

            ObjectParameter isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(bool));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_AnbarType_Up", anbarTypeIDParameter,
                nameParameter,
                codeParameter,
                isActiveParameter,
                userIDParameter);
        }

        /// <summary>
        /// Deletes an anbar by AnbarID. No check is made here that the ID exists; a count of 0 is
        /// the only sign of a miss.
        /// </summary>
        public int SP_MW_Anbar_Del(Nullable<int> anbarID, Nullable<int> userID)
        {
            ObjectParameter anbarIDParameter = anbarID.HasValue ?
                new ObjectParameter("AnbarID", anbarID) :
                new ObjectParameter("AnbarID", typeof(int));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_Anbar_Del", anbarIDParameter, userIDParameter);
        }

        /// <summary>
        /// Ten parameters ending with the output anbarID. address and tel are plain strings
        /// forwarded unchanged, and pakhshID and pakhshMarkazID are independent int? values;
        /// nothing here ties one to the other.
        /// </summary>
        public int SP_MW_Anbar_Ins(string name, string code, Nullable<int> anbarTypeID, string address, string tel, Nullable<int> pakhshID, Nullable<int> pakhshMarkazID, Nullable<bool> isActive, Nullable<int> userID, ObjectParameter anbarID)
        {
            ObjectParameter nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));

            ObjectParameter codeParameter = code != null ?
                new ObjectParameter("Code", code) :
                new ObjectParameter("Code", typeof(string));

            ObjectParameter anbarTypeIDParameter = anbarTypeID.HasValue ?
                new ObjectParameter("AnbarTypeID", anbarTypeID) :
                new ObjectParameter("AnbarTypeID", typeof(int));

            ObjectParameter addressParameter = address != null ?
                new ObjectParameter("Address", address) :
                new ObjectParameter("Address", typeof(string));

            ObjectParameter telParameter = tel != null ?
                new ObjectParameter("Tel", tel) :
                new ObjectParameter("Tel", typeof(string));

            ObjectParameter pakhshIDParameter = pakhshID.HasValue ?
                new ObjectParameter("PakhshID", pakhshID) :
                new ObjectParameter("PakhshID", typeof(int));

            ObjectParameter pakhshMarkazIDParameter = pakhshMarkazID.HasValue ?
                new ObjectParameter("PakhshMarkazID", pakhshMarkazID) :
                new ObjectParameter("PakhshMarkazID", typeof(int));

            ObjectParameter isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(bool));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_Anbar_Ins", nameParameter,
                codeParameter,
                anbarTypeIDParameter,
                addressParameter,
                telParameter,
                pakhshIDParameter,
                pakhshMarkazIDParameter,
                isActiveParameter,
                userIDParameter,
                anbarID);
        }

        /// <summary>
        /// Mirrors SP_MW_Anbar_Ins with anbarID moved to the front as an input. Ten arguments must
        /// be kept in this exact order at positional call sites.
        /// </summary>
        public int SP_MW_Anbar_Up(Nullable<int> anbarID, string name, string code, Nullable<int> anbarTypeID, string address, string tel, Nullable<int> pakhshID, Nullable<int> pakhshMarkazID, Nullable<bool> isActive, Nullable<int> userID)
        {
            ObjectParameter anbarIDParameter = anbarID.HasValue ?
                new ObjectParameter("AnbarID", anbarID) :
                new ObjectParameter("AnbarID", typeof(int));

            ObjectParameter nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));

            ObjectParameter codeParameter = code != null ?
                new ObjectParameter("Code", code) :
                new ObjectParameter("Code", typeof(string));

            ObjectParameter anbarTypeIDParameter = anbarTypeID.HasValue ?
                new ObjectParameter("AnbarTypeID", anbarTypeID) :
                new ObjectParameter("AnbarTypeID", typeof(int));

            ObjectParameter addressParameter = address != null ?
                new ObjectParameter("Address", address) :
                new ObjectParameter("Address", typeof(string));

            ObjectParameter telParameter = tel != null ?
                new ObjectParameter("Tel", tel) :
                new ObjectParameter("Tel", typeof(string));

            ObjectParameter pakhshIDParameter = pakhshID.HasValue ?
                new ObjectParameter("PakhshID", pakhshID) :
                new ObjectParameter("PakhshID", typeof(int));

            ObjectParameter pakhshMarkazIDParameter = pakhshMarkazID.HasValue ?
                new ObjectParameter("PakhshMarkazID", pakhshMarkazID) :
                new ObjectParameter("PakhshMarkazID", typeof(int));

            ObjectParameter isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(bool));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_Anbar_Up", anbarIDParameter,
                nameParameter,
                codeParameter,
                anbarTypeIDParameter,
                addressParameter,
                telParameter,
                pakhshIDParameter,
                pakhshMarkazIDParameter,
                isActiveParameter,
                userIDParameter);
        }

        /// <summary>
        /// Deletes a brand by BrandID, with the acting UserID.
        /// </summary>
        public int SP_MW_Brand_Del(Nullable<int> brandID, Nullable<int> userID)
        {
            ObjectParameter brandIDParameter = brandID.HasValue ?
                new ObjectParameter("BrandID", brandID) :
                new ObjectParameter("BrandID", typeof(int));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_Brand_Del", brandIDParameter, userIDParameter);
        }

        /// <summary>
        /// brandID is the output parameter for the new key. companyID is optional and goes as NULL
        /// when absent.
        /// </summary>
        public int SP_MW_Brand_Ins(string name, Nullable<int> companyID, Nullable<bool> isActive, Nullable<int> userID, ObjectParameter brandID)
        {
            ObjectParameter nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));

            ObjectParameter companyIDParameter = companyID.HasValue ?
                new ObjectParameter("CompanyID", companyID) :
                new ObjectParameter("CompanyID", typeof(int));

            ObjectParameter isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(bool));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_Brand_Ins", nameParameter,
                companyIDParameter,
                isActiveParameter,
                userIDParameter,
                brandID);
        }

        /// <summary>
        /// totalCount is an output parameter the caller creates and reads afterwards. Because this
        /// call returns an ObjectResult, the output value is filled in only after every row has
        /// been read. Reading totalCount.Value straight after this call, before enumerating, gives
        /// no count yet.
        /// </summary>
        public ObjectResult<Brand_Search> SP_MW_Brand_Search(string name, string companyIDs, Nullable<int> isActive, Nullable<int> startIndex, Nullable<int> recordNum, ObjectParameter totalCount)
        {
            ObjectParameter nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));

            ObjectParameter companyIDsParameter = companyIDs != null ?
                new ObjectParameter("CompanyIDs", companyIDs) :
                new ObjectParameter("CompanyIDs", typeof(string));

            // IsActive is an int here, while the insert and update wrappers send a bool. The
            // search filter can therefore carry values other than true and false, and null is sent
            // as NULL rather than as false.
            ObjectParameter isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(int));

            ObjectParameter startIndexParameter = startIndex.HasValue ?
                new ObjectParameter("StartIndex", startIndex) :
                new ObjectParameter("StartIndex", typeof(int));

            ObjectParameter recordNumParameter = recordNum.HasValue ?
                new ObjectParameter("RecordNum", recordNum) :
                new ObjectParameter("RecordNum", typeof(int));

            // The procedure runs on this call, and its reader stays open until the result is fully
            // enumerated or disposed. An ObjectResult can be enumerated only once; a second pass
            // throws, so copy it to a list if it is needed twice.
            return base.ExecuteFunction<Brand_Search>("SP_MW_Brand_Search", nameParameter,
                companyIDsParameter,
                isActiveParameter,
                startIndexParameter,
                recordNumParameter,
                totalCount);
        }

        /// <summary>
        /// Updates a brand. isActive is a bool? here, unlike the int filter of SP_MW_Brand_Search.
        /// </summary>
        public int SP_MW_Brand_Up(Nullable<int> brandID, string name, Nullable<int> companyID, Nullable<bool> isActive, Nullable<int> userID)
        {
            ObjectParameter brandIDParameter = brandID.HasValue ?
                new ObjectParameter("BrandID", brandID) :
                new ObjectParameter("BrandID", typeof(int));

            ObjectParameter nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));

            ObjectParameter companyIDParameter = companyID.HasValue ?
                new ObjectParameter("CompanyID", companyID) :
                new ObjectParameter("CompanyID", typeof(int));

            ObjectParameter isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(bool));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_Brand_Up", brandIDParameter,
                nameParameter,
                companyIDParameter,
                isActiveParameter,
                userIDParameter);
        }

        /// <summary>
        /// Takes no parameters and returns only a row count. Whatever it computes lives entirely in
        /// the procedure.
        /// </summary>
        public int SP_MW_CalcDoctorDarokhaneVisitFrequency()
        {
            return base.ExecuteFunction("SP_MW_CalcDoctorDarokhaneVisitFrequency");
        }

        /// <summary>
        /// Returns rows materialized as Tour. ResType is an int sent as given, and the result can
        /// be enumerated only once.
        /// </summary>
        public ObjectResult<Tour> SP_MW_CheckResourceTypeUsesInTour(Nullable<int> resourceObjectID, Nullable<int> resType)
        {
            ObjectParameter resourceObjectIDParameter = resourceObjectID.HasValue ?
                new ObjectParameter("ResourceObjectID", resourceObjectID) :
                new ObjectParameter("ResourceObjectID", typeof(int));

            ObjectParameter resTypeParameter = resType.HasValue ?
                new ObjectParameter("ResType", resType) :
                new ObjectParameter("ResType", typeof(int));

            return base.ExecuteFunction<Tour>("SP_MW_CheckResourceTypeUsesInTour", resourceObjectIDParameter, resTypeParameter);
        }

        /// <summary>
        /// Deletes a company by CompanyID, with the acting UserID.
        /// </summary>
        public int SP_MW_Company_Del(Nullable<int> companyID, Nullable<int> userID)
        {
            ObjectParameter companyIDParameter = companyID.HasValue ?
                new ObjectParameter("CompanyID", companyID) :
                new ObjectParameter("CompanyID", typeof(int));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_Company_Del", companyIDParameter, userIDParameter);
        }

        /// <summary>
        /// Nine parameters; the output companyID comes last. tel, website, email and address are
        /// four adjacent strings, so their order matters at positional call sites.
        /// </summary>
        public int SP_MW_Company_Ins(string name, Nullable<int> locationID, Nullable<bool> isActive, string tel, string website, string email, string address, Nullable<int> userID, ObjectParameter companyID)
        {
            ObjectParameter nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));

            ObjectParameter locationIDParameter = locationID.HasValue ?
                new ObjectParameter("LocationID", locationID) :
                new ObjectParameter("LocationID", typeof(int));

            ObjectParameter isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(bool));

            ObjectParameter telParameter = tel != null ?
                new ObjectParameter("Tel", tel) :
                new ObjectParameter("Tel", typeof(string));

            ObjectParameter websiteParameter = website != null ?
                new ObjectParameter("Website", website) :
                new ObjectParameter("Website", typeof(string));

            ObjectParameter emailParameter = email != null ?
                new ObjectParameter("Email", email) :
                new ObjectParameter("Email", typeof(string));

            ObjectParameter addressParameter = address != null ?
                new ObjectParameter("Address", address) :
                new ObjectParameter("Address", typeof(string));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_Company_Ins", nameParameter,
                locationIDParameter,
                isActiveParameter,
                telParameter,
                websiteParameter,
                emailParameter,
                addressParameter,
                userIDParameter,
                companyID);
        }

        /// <summary>
        /// Search with paging inputs startIndex and recordNum and the output totalCount. As with
        /// all ObjectResult calls, totalCount is set only once all rows are read. locationIDs is a
        /// multi-ID string passed through unchanged.
        /// </summary>
        public ObjectResult<Company_Search> SP_MW_Company_Search(string name, string locationIDs, Nullable<int> isActive, string tel, string website, string email, string address, Nullable<int> startIndex, Nullable<int> recordNum, ObjectParameter totalCount)
        {
            ObjectParameter nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));

            ObjectParameter locationIDsParameter = locationIDs != null ?
                new ObjectParameter("LocationIDs", locationIDs) :
                new ObjectParameter("LocationIDs", typeof(string));

            ObjectParameter isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(int));

            ObjectParameter telParameter = tel != null ?
                new ObjectParameter("Tel", tel) :
                new ObjectParameter("Tel", typeof(string));

            ObjectParameter websiteParameter = website != null ?
                new ObjectParameter("Website", website) :
                new ObjectParameter("Website", typeof(string));

            ObjectParameter emailParameter = email != null ?
                new ObjectParameter("Email", email) :
                new ObjectParameter("Email", typeof(string));

            ObjectParameter addressParameter = address != null ?
                new ObjectParameter("Address", address) :
                new ObjectParameter("Address", typeof(string));

            ObjectParameter startIndexParameter = startIndex.HasValue ?
                new ObjectParameter("StartIndex", startIndex) :
                new ObjectParameter("StartIndex", typeof(int));

            ObjectParameter recordNumParameter = recordNum.HasValue ?
                new ObjectParameter("RecordNum", recordNum) :
                new ObjectParameter("RecordNum", typeof(int));

            return base.ExecuteFunction<Company_Search>("SP_MW_Company_Search", nameParameter,
                locationIDsParameter,
                isActiveParameter,
                telParameter,
                websiteParameter,
                emailParameter,
                addressParameter,
                startIndexParameter,
                recordNumParameter,
                totalCount);
        }

        /// <summary>
        /// Updates a company. The key comes first, and the remaining fields follow the same order
        /// as SP_MW_Company_Ins.
        /// </summary>
        public int SP_MW_Company_Up(Nullable<int> companyID, string name, Nullable<int> locationID, Nullable<bool> isActive, string tel, string website, string email, string address, Nullable<int> userID)
        {
            ObjectParameter companyIDParameter = companyID.HasValue ?
                new ObjectParameter("CompanyID", companyID) :
                new ObjectParameter("CompanyID", typeof(int));

            ObjectParameter nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));

            ObjectParameter locationIDParameter = locationID.HasValue ?
                new ObjectParameter("LocationID", locationID) :
                new ObjectParameter("LocationID", typeof(int));

            ObjectParameter isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(bool));

            ObjectParameter telParameter = tel != null ?
                new ObjectParameter("Tel", tel) :
                new ObjectParameter("Tel", typeof(string));

            ObjectParameter websiteParameter = website != null ?
                new ObjectParameter("Website", website) :
                new ObjectParameter("Website", typeof(string));

            ObjectParameter emailParameter = email != null ?
                new ObjectParameter("Email", email) :
                new ObjectParameter("Email", typeof(string));

            ObjectParameter addressParameter = address != null ?
                new ObjectParameter("Address", address) :
                new ObjectParameter("Address", typeof(string));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_Company_Up", companyIDParameter,
                nameParameter,
                locationIDParameter,
                isActiveParameter,
                telParameter,
                websiteParameter,
                emailParameter,
                addressParameter,
                userIDParameter);
        }

        /// <summary>
        /// costType and calcType are byte?, so the range 0 to 255 is fixed by the type. costID is
        /// the output parameter for the new key.
        /// </summary>
        public int SP_MW_Cost_Ins(string costName, Nullable<byte> costType, Nullable<byte> calcType, Nullable<bool> isCalc, Nullable<bool> isActive, Nullable<int> userID, ObjectParameter costID)
        {
            ObjectParameter costNameParameter = costName != null ?
                new ObjectParameter("CostName", costName) :
                new ObjectParameter("CostName", typeof(string));

            ObjectParameter costTypeParameter = costType.HasValue ?
                new ObjectParameter("CostType", costType) :
                new ObjectParameter("CostType", typeof(byte));

            ObjectParameter calcTypeParameter = calcType.HasValue ?
                new ObjectParameter("CalcType", calcType) :
                new ObjectParameter("CalcType", typeof(byte));

            ObjectParameter isCalcParameter = isCalc.HasValue ?
                new ObjectParameter("IsCalc", isCalc) :
                new ObjectParameter("IsCalc", typeof(bool));

            ObjectParameter isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(bool));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_Cost_Ins", costNameParameter,
                costTypeParameter,
                calcTypeParameter,
                isCalcParameter,
                isActiveParameter,
                userIDParameter,
                costID);
        }

        /// <summary>
        /// Deletes by EntityContactInfoID, not by a darokhane ID, so the caller must pass the
        /// contact row's own key.
        /// </summary>
        public int SP_MW_DarokhaneContactInfo_Del(Nullable<int> entityContactInfoID, Nullable<int> userID)
        {
            ObjectParameter entityContactInfoIDParameter = entityContactInfoID.HasValue ?
                new ObjectParameter("EntityContactInfoID", entityContactInfoID) :
                new ObjectParameter("EntityContactInfoID", typeof(int));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_DarokhaneContactInfo_Del", entityContactInfoIDParameter, userIDParameter);
        }

        /// <summary>
        /// Deletes one department-grade row by its own ID.
        /// </summary>
        public int SP_MW_DarokhaneDepartmentGrade_Del(Nullable<int> darokhaneDepartmentGradeID, Nullable<int> userID)
        {
            ObjectParameter darokhaneDepartmentGradeIDParameter = darokhaneDepartmentGradeID.HasValue ?
                new ObjectParameter("DarokhaneDepartmentGradeID", darokhaneDepartmentGradeID) :
                new ObjectParameter("DarokhaneDepartmentGradeID", typeof(int));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_DarokhaneDepartmentGrade_Del", darokhaneDepartmentGradeIDParameter, userIDParameter);
        }

        /// <summary>
        /// The whole set of department grades for one darokhane goes in a single string. This
        /// method does not build or check its contents; the procedure parses it.
        /// </summary>
        public int SP_MW_DarokhaneDepartmentGrade_InsUp(Nullable<int> darokhaneID, Nullable<int> userID, string darokhaneDepartmentGradeStr)
        {
            ObjectParameter darokhaneIDParameter = darokhaneID.HasValue ?
                new ObjectParameter("DarokhaneID", darokhaneID) :
                new ObjectParameter("DarokhaneID", typeof(int));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            ObjectParameter darokhaneDepartmentGradeStrParameter = darokhaneDepartmentGradeStr != null ?
                new ObjectParameter("DarokhaneDepartmentGradeStr", darokhaneDepartmentGradeStr) :
                new ObjectParameter("DarokhaneDepartmentGradeStr", typeof(string));

            return base.ExecuteFunction("SP_MW_DarokhaneDepartmentGrade_InsUp", darokhaneIDParameter, userIDParameter, darokhaneDepartmentGradeStrParameter);
        }

        /// <summary>
        /// userID comes first and darokhaneDoctorID second, the reverse of
        /// SP_MW_DoctorDarokhane_Del. Both are int?, so swapping them at a call site compiles and
        /// silently sends the IDs to the wrong parameters.
        /// </summary>
        public int SP_MW_DarokhaneDoctor_Del(Nullable<int> userID, Nullable<int> darokhaneDoctorID)
        {
            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            ObjectParameter darokhaneDoctorIDParameter = darokhaneDoctorID.HasValue ?
                new ObjectParameter("DarokhaneDoctorID", darokhaneDoctorID) :
                new ObjectParameter("DarokhaneDoctorID", typeof(int));

            return base.ExecuteFunction("SP_MW_DarokhaneDoctor_Del", userIDParameter, darokhaneDoctorIDParameter);
        }

        /// <summary>
        /// Returns DarokhaneSearch_Tab rows. code_DepartmentGrade is a string filter, and the three
        /// ID filters are single int? values, not lists.
        /// </summary>
        public ObjectResult<DarokhaneSearch_Tab> SP_MW_DarokhaneSearch_Tab(string name, string address, Nullable<int> locationID, Nullable<int> departmentID, Nullable<int> nemaiandeID, string code_DepartmentGrade, Nullable<int> userID)
        {
            ObjectParameter nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));

            ObjectParameter addressParameter = address != null ?
                new ObjectParameter("Address", address) :
                new ObjectParameter("Address", typeof(string));

            ObjectParameter locationIDParameter = locationID.HasValue ?
                new ObjectParameter("LocationID", locationID) :
                new ObjectParameter("LocationID", typeof(int));

            ObjectParameter departmentIDParameter = departmentID.HasValue ?
                new ObjectParameter("DepartmentID", departmentID) :
                new ObjectParameter("DepartmentID", typeof(int));

            ObjectParameter nemaiandeIDParameter = nemaiandeID.HasValue ?
                new ObjectParameter("NemaiandeID", nemaiandeID) :
                new ObjectParameter("NemaiandeID", typeof(int));

            ObjectParameter code_DepartmentGradeParameter = code_DepartmentGrade != null ?
                new ObjectParameter("Code_DepartmentGrade", code_DepartmentGrade) :
                new ObjectParameter("Code_DepartmentGrade", typeof(string));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction<DarokhaneSearch_Tab>("SP_MW_DarokhaneSearch_Tab", nameParameter,
                addressParameter,
                locationIDParameter,
                departmentIDParameter,
                nemaiandeIDParameter,
                code_DepartmentGradeParameter,
                userIDParameter);
        }

        /// <summary>
        /// Deletes one trade-zone link by its own key.
        /// </summary>
        public int SP_MW_DarokhaneTradeZone_Del(Nullable<int> darokhaneTradeZoneID, Nullable<int> userID)
        {
            ObjectParameter darokhaneTradeZoneIDParameter = darokhaneTradeZoneID.HasValue ?
                new ObjectParameter("DarokhaneTradeZoneID", darokhaneTradeZoneID) :
                new ObjectParameter("DarokhaneTradeZoneID", typeof(int));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_DarokhaneTradeZone_Del", darokhaneTradeZoneIDParameter, userIDParameter);
        }

        /// <summary>
        /// userIDs is a string holding users; hasRes is an int flag. Both are forwarded without
        /// interpretation.
        /// </summary>
        public ObjectResult<DashboardPie> SP_MW_Dash_DarokhaneDepartmentGrade_Pie(string userIDs, Nullable<int> hasRes)
        {
            ObjectParameter userIDsParameter = userIDs != null ?
                new ObjectParameter("UserIDs", userIDs) :
                new ObjectParameter("UserIDs", typeof(string));

            ObjectParameter hasResParameter = hasRes.HasValue ?
                new ObjectParameter("HasRes", hasRes) :
                new ObjectParameter("HasRes", typeof(int));

            return base.ExecuteFunction<DashboardPie>("SP_MW_Dash_DarokhaneDepartmentGrade_Pie", userIDsParameter, hasResParameter);
        }

        /// <summary>
        /// Same inputs as SP_MW_Dash_DarokhaneDepartmentGrade_Pie but materializes
        /// DashboardFrequencyPie, so the two result types are not interchangeable.
        /// </summary>
        public ObjectResult<DashboardFrequencyPie> SP_MW_Dash_DarokhaneFrequencyDepartmentGrade_Pie(string userIDs, Nullable<int> hasRes)
        {
            ObjectParameter userIDsParameter = userIDs != null ?
                new ObjectParameter("UserIDs", userIDs) :
                new ObjectParameter("UserIDs", typeof(string));

            ObjectParameter hasResParameter = hasRes.HasValue ?
                new ObjectParameter("HasRes", hasRes) :
                new ObjectParameter("HasRes", typeof(int));

            return base.ExecuteFunction<DashboardFrequencyPie>("SP_MW_Dash_DarokhaneFrequencyDepartmentGrade_Pie", userIDsParameter, hasResParameter);
        }

        /// <summary>
        /// Returns DashboardPie, the same shape as the darokhane pie, for doctor department grades.
        /// </summary>
        public ObjectResult<DashboardPie> SP_MW_Dash_DoctorDepartmentGrade_Pie(string userIDs, Nullable<int> hasRes)
        {
            ObjectParameter userIDsParameter = userIDs != null ?
                new ObjectParameter("UserIDs", userIDs) :
                new ObjectParameter("UserIDs", typeof(string));

            ObjectParameter hasResParameter = hasRes.HasValue ?
                new ObjectParameter("HasRes", hasRes) :
                new ObjectParameter("HasRes", typeof(int));

            return base.ExecuteFunction<DashboardPie>("SP_MW_Dash_DoctorDepartmentGrade_Pie", userIDsParameter, hasResParameter);
        }

        /// <summary>
        /// Frequency variant for doctors by department grade; the rows are DashboardFrequencyPie.
        /// </summary>
        public ObjectResult<DashboardFrequencyPie> SP_MW_Dash_DoctorFrequencyDepartmentGrade_Pie(string userIDs, Nullable<int> hasRes)
        {
            ObjectParameter userIDsParameter = userIDs != null ?
                new ObjectParameter("UserIDs", userIDs) :
                new ObjectParameter("UserIDs", typeof(string));

            ObjectParameter hasResParameter = hasRes.HasValue ?
                new ObjectParameter("HasRes", hasRes) :
                new ObjectParameter("HasRes", typeof(int));

            return base.ExecuteFunction<DashboardFrequencyPie>("SP_MW_Dash_DoctorFrequencyDepartmentGrade_Pie", userIDsParameter, hasResParameter);
        }

        /// <summary>
        /// Frequency pie grouped by location for doctors. It takes the same userIDs and hasRes
        /// inputs as the other dashboard calls.
        /// </summary>
        public ObjectResult<DashboardFrequencyPie> SP_MW_Dash_DoctorFrequencyLocation_Pie(string userIDs, Nullable<int> hasRes)
        {
            ObjectParameter userIDsParameter = userIDs != null ?
                new ObjectParameter("UserIDs", userIDs) :
                new ObjectParameter("UserIDs", typeof(string));

            ObjectParameter hasResParameter = hasRes.HasValue ?
                new ObjectParameter("HasRes", hasRes) :
                new ObjectParameter("HasRes", typeof(int));

            return base.ExecuteFunction<DashboardFrequencyPie>("SP_MW_Dash_DoctorFrequencyLocation_Pie", userIDsParameter, hasResParameter);
        }

        /// <summary>
        /// Frequency pie grouped by skill for doctors. The single-pass enumeration rule of
        /// ObjectResult applies here as well.
        /// </summary>
        public ObjectResult<DashboardFrequencyPie> SP_MW_Dash_DoctorFrequencySkill_Pie(string userIDs, Nullable<int> hasRes)
        {
            ObjectParameter userIDsParameter = userIDs != null ?
                new ObjectParameter("UserIDs", userIDs) :
                new ObjectParameter("UserIDs", typeof(string));

            ObjectParameter hasResParameter = hasRes.HasValue ?
                new ObjectParameter("HasRes", hasRes) :
                new ObjectParameter("HasRes", typeof(int));

            return base.ExecuteFunction<DashboardFrequencyPie>("SP_MW_Dash_DoctorFrequencySkill_Pie", userIDsParameter, hasResParameter);
        }

        /// <summary>
        /// Deletes a department by DepartmentID, with the acting UserID.
        /// </summary>
        public int SP_MW_Department_Del(Nullable<int> departmentID, Nullable<int> userID)
        {
            ObjectParameter departmentIDParameter = departmentID.HasValue ?
                new ObjectParameter("DepartmentID", departmentID) :
                new ObjectParameter("DepartmentID", typeof(int));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_Department_Del", departmentIDParameter, userIDParameter);
        }

        /// <summary>
        /// sazman, sazmanMarkaz and parentDepartmentID are separate int? values sent as given.
        /// departmentID is the output parameter for the new key.
        /// </summary>
        public int SP_MW_Department_Ins(string name, Nullable<int> sazman, Nullable<int> sazmanMarkaz, Nullable<int> parentDepartmentID, Nullable<bool> isActive, Nullable<int> userID, ObjectParameter departmentID)
        {
            ObjectParameter nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));

            ObjectParameter sazmanParameter = sazman.HasValue ?
                new ObjectParameter("Sazman", sazman) :
                new ObjectParameter("Sazman", typeof(int));

            ObjectParameter sazmanMarkazParameter = sazmanMarkaz.HasValue ?
                new ObjectParameter("SazmanMarkaz", sazmanMarkaz) :
                new ObjectParameter("SazmanMarkaz", typeof(int));

            ObjectParameter parentDepartmentIDParameter = parentDepartmentID.HasValue ?
                new ObjectParameter("ParentDepartmentID", parentDepartmentID) :
                new ObjectParameter("ParentDepartmentID", typeof(int));

            ObjectParameter isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(bool));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_Department_Ins", nameParameter,
                sazmanParameter,
                sazmanMarkazParameter,
                parentDepartmentIDParameter,
                isActiveParameter,
                userIDParameter,
                departmentID);
        }

        /// <summary>
        /// Unlike the insert, the sazman, sazmanMarkaz and parent filters here are strings of IDs,
        /// not single ints. totalCount is readable only after enumeration.
        /// </summary>
        public ObjectResult<Department_Search> SP_MW_Department_Search(string name, string sazmanIDs, string sazmanMarkazIDs, string parentDepartmentIDs, Nullable<int> isActive, Nullable<int> startIndex, Nullable<int> recordNum, ObjectParameter totalCount)
        {
            ObjectParameter nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));

            ObjectParameter sazmanIDsParameter = sazmanIDs != null ?
                new ObjectParameter("SazmanIDs", sazmanIDs) :
                new ObjectParameter("SazmanIDs", typeof(string));

            ObjectParameter sazmanMarkazIDsParameter = sazmanMarkazIDs != null ?
                new ObjectParameter("SazmanMarkazIDs", sazmanMarkazIDs) :
                new ObjectParameter("SazmanMarkazIDs", typeof(string));

            ObjectParameter parentDepartmentIDsParameter = parentDepartmentIDs != null ?
                new ObjectParameter("ParentDepartmentIDs", parentDepartmentIDs) :
                new ObjectParameter("ParentDepartmentIDs", typeof(string));

            ObjectParameter isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(int));

            ObjectParameter startIndexParameter = startIndex.HasValue ?
                new ObjectParameter("StartIndex", startIndex) :
                new ObjectParameter("StartIndex", typeof(int));

            ObjectParameter recordNumParameter = recordNum.HasValue ?
                new ObjectParameter("RecordNum", recordNum) :
                new ObjectParameter("RecordNum", typeof(int));

            return base.ExecuteFunction<Department_Search>("SP_MW_Department_Search", nameParameter,
                sazmanIDsParameter,
                sazmanMarkazIDsParameter,
                parentDepartmentIDsParameter,
                isActiveParameter,
                startIndexParameter,
                recordNumParameter,
                totalCount);
        }

        /// <summary>
        /// The key comes first, then the same fields as SP_MW_Department_Ins, all as inputs.
        /// </summary>
        public int SP_MW_Department_Up(Nullable<int> departmentID, string name, Nullable<int> sazman, Nullable<int> sazmanMarkaz, Nullable<int> parentDepartmentID, Nullable<bool> isActive, Nullable<int> userID)
        {
            ObjectParameter departmentIDParameter = departmentID.HasValue ?
                new ObjectParameter("DepartmentID", departmentID) :
                new ObjectParameter("DepartmentID", typeof(int));

            ObjectParameter nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));

            ObjectParameter sazmanParameter = sazman.HasValue ?
                new ObjectParameter("Sazman", sazman) :
                new ObjectParameter("Sazman", typeof(int));

            ObjectParameter sazmanMarkazParameter = sazmanMarkaz.HasValue ?
                new ObjectParameter("SazmanMarkaz", sazmanMarkaz) :
                new ObjectParameter("SazmanMarkaz", typeof(int));

            ObjectParameter parentDepartmentIDParameter = parentDepartmentID.HasValue ?
                new ObjectParameter("ParentDepartmentID", parentDepartmentID) :
                new ObjectParameter("ParentDepartmentID", typeof(int));

            ObjectParameter isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(bool));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_Department_Up", departmentIDParameter,
                nameParameter,
                sazmanParameter,
                sazmanMarkazParameter,
                parentDepartmentIDParameter,
                isActiveParameter,
                userIDParameter);
        }

        /// <summary>
        /// Takes both doctorID and doctorAddressID. Both are int?, so the order matters: the doctor
        /// comes first, then the address.
        /// </summary>
        public int SP_MW_DoctorAddress_Del(Nullable<int> doctorID, Nullable<int> doctorAddressID, Nullable<int> userID)
        {
            ObjectParameter doctorIDParameter = doctorID.HasValue ?
                new ObjectParameter("DoctorID", doctorID) :
                new ObjectParameter("DoctorID", typeof(int));

            ObjectParameter doctorAddressIDParameter = doctorAddressID.HasValue ?
                new ObjectParameter("DoctorAddressID", doctorAddressID) :
                new ObjectParameter("DoctorAddressID", typeof(int));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_DoctorAddress_Del", doctorIDParameter, doctorAddressIDParameter, userIDParameter);
        }

        /// <summary>
        /// A single string carries the whole address change set; doctorAddressID is an output
        /// parameter returned alongside the row count.
        /// </summary>
        public int SP_MW_DoctorAddress_InsUpDel(string doctorAddressStr, Nullable<int> doctorID, Nullable<int> userID, ObjectParameter doctorAddressID)
        {
            ObjectParameter doctorAddressStrParameter = doctorAddressStr != null ?
                new ObjectParameter("DoctorAddressStr", doctorAddressStr) :
                new ObjectParameter("DoctorAddressStr", typeof(string));

            ObjectParameter doctorIDParameter = doctorID.HasValue ?
                new ObjectParameter("DoctorID", doctorID) :
                new ObjectParameter("DoctorID", typeof(int));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_DoctorAddress_InsUpDel", doctorAddressStrParameter,
                doctorIDParameter,
                userIDParameter,
                doctorAddressID);
        }

        /// <summary>
        /// doctorID, then the contact-info row, then the user: three int? in a row, so a swap
        /// compiles silently.
        /// </summary>
        public int SP_MW_DoctorContactInfo_Del(Nullable<int> doctorID, Nullable<int> doctorContactInfoID, Nullable<int> userID)
        {
            ObjectParameter doctorIDParameter = doctorID.HasValue ?
                new ObjectParameter("DoctorID", doctorID) :
                new ObjectParameter("DoctorID", typeof(int));

            ObjectParameter doctorContactInfoIDParameter = doctorContactInfoID.HasValue ?
                new ObjectParameter("DoctorContactInfoID", doctorContactInfoID) :
                new ObjectParameter("DoctorContactInfoID", typeof(int));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_DoctorContactInfo_Del", doctorIDParameter, doctorContactInfoIDParameter, userIDParameter);
        }

        /// <summary>
        /// insertedStr, updatedStr and deletedStr are three independent strings. Any of them can be
        /// null and is then sent as NULL, while an empty string is sent as empty.
        /// </summary>
        public int SP_MW_DoctorContactInfo_InsUpDel(Nullable<int> doctorID, string insertedStr, string updatedStr, string deletedStr, Nullable<int> userID)
        {
            ObjectParameter doctorIDParameter = doctorID.HasValue ?
                new ObjectParameter("DoctorID", doctorID) :
                new ObjectParameter("DoctorID", typeof(int));

            ObjectParameter insertedStrParameter = insertedStr != null ?
                new ObjectParameter("InsertedStr", insertedStr) :
                new ObjectParameter("InsertedStr", typeof(string));

            ObjectParameter updatedStrParameter = updatedStr != null ?
                new ObjectParameter("UpdatedStr", updatedStr) :
                new ObjectParameter("UpdatedStr", typeof(string));

            ObjectParameter deletedStrParameter = deletedStr != null ?
                new ObjectParameter("DeletedStr", deletedStr) :
                new ObjectParameter("DeletedStr", typeof(string));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_DoctorContactInfo_InsUpDel", doctorIDParameter,
                insertedStrParameter,
                updatedStrParameter,
                deletedStrParameter,
                userIDParameter);
        }

        /// <summary>
        /// darokhaneDoctorID comes first here, the opposite of SP_MW_DarokhaneDoctor_Del. Check the
        /// order when switching a call site from one wrapper to the other.
        /// </summary>
        public int SP_MW_DoctorDarokhane_Del(Nullable<int> darokhaneDoctorID, Nullable<int> userID)
        {
            ObjectParameter darokhaneDoctorIDParameter = darokhaneDoctorID.HasValue ?
                new ObjectParameter("DarokhaneDoctorID", darokhaneDoctorID) :
                new ObjectParameter("DarokhaneDoctorID", typeof(int));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_DoctorDarokhane_Del", darokhaneDoctorIDParameter, userIDParameter);
        }

        /// <summary>
        /// Deletes one doctor department-grade row by its own key.
        /// </summary>
        public int SP_MW_DoctorDepartmentGrade_Del(Nullable<int> doctorDepartmentGradeID, Nullable<int> userID)
        {
            ObjectParameter doctorDepartmentGradeIDParameter = doctorDepartmentGradeID.HasValue ?
                new ObjectParameter("DoctorDepartmentGradeID", doctorDepartmentGradeID) :
                new ObjectParameter("DoctorDepartmentGradeID", typeof(int));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_DoctorDepartmentGrade_Del", doctorDepartmentGradeIDParameter, userIDParameter);
        }

        /// <summary>
        /// userID sits in the middle, before the grade string, in the same order as the darokhane
        /// variant.
        /// </summary>
        public int SP_MW_DoctorDepartmentGrade_InsUp(Nullable<int> doctorID, Nullable<int> userID, string doctorDepartmentGradeStr)
        {
            ObjectParameter doctorIDParameter = doctorID.HasValue ?
                new ObjectParameter("DoctorID", doctorID) :
                new ObjectParameter("DoctorID", typeof(int));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            ObjectParameter doctorDepartmentGradeStrParameter = doctorDepartmentGradeStr != null ?
                new ObjectParameter("DoctorDepartmentGradeStr", doctorDepartmentGradeStr) :
                new ObjectParameter("DoctorDepartmentGradeStr", typeof(string));

            return base.ExecuteFunction("SP_MW_DoctorDepartmentGrade_InsUp", doctorIDParameter, userIDParameter, doctorDepartmentGradeStrParameter);
        }

        /// <summary>
        /// Paged search with startIndex, pageSize and the output totalCount. The count is only set
        /// after the rows are consumed.
        /// </summary>
        public ObjectResult<DoctorDoctorBuildingSearch> SP_MW_DoctorDoctorBuildingSearch(Nullable<int> doctorID, string locationTreeCode, string doctorBuildingName, Nullable<bool> isFirstLoad, Nullable<int> userID, Nullable<int> startIndex, Nullable<int> pageSize, ObjectParameter totalCount)
        {
            ObjectParameter doctorIDParameter = doctorID.HasValue ?
                new ObjectParameter("DoctorID", doctorID) :
                new ObjectParameter("DoctorID", typeof(int));

            ObjectParameter locationTreeCodeParameter = locationTreeCode != null ?
                new ObjectParameter("LocationTreeCode", locationTreeCode) :
                new ObjectParameter("LocationTreeCode", typeof(string));

            ObjectParameter doctorBuildingNameParameter = doctorBuildingName != null ?
                new ObjectParameter("DoctorBuildingName", doctorBuildingName) :
                new ObjectParameter("DoctorBuildingName", typeof(string));

            // IsFirstLoad is a bool here. The int-typed flags of other imports are not
            // interchangeable with it.
            ObjectParameter isFirstLoadParameter = isFirstLoad.HasValue ?
                new ObjectParameter("IsFirstLoad", isFirstLoad) :
                new ObjectParameter("IsFirstLoad", typeof(bool));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            ObjectParameter startIndexParameter = startIndex.HasValue ?
                new ObjectParameter("StartIndex", startIndex) :
                new ObjectParameter("StartIndex", typeof(int));

            ObjectParameter pageSizeParameter = pageSize.HasValue ?
                new ObjectParameter("PageSize", pageSize) :
                new ObjectParameter("PageSize", typeof(int));

            return base.ExecuteFunction<DoctorDoctorBuildingSearch>("SP_MW_DoctorDoctorBuildingSearch", doctorIDParameter,
                locationTreeCodeParameter,
                doctorBuildingNameParameter,
                isFirstLoadParameter,
                userIDParameter,
                startIndexParameter,
                pageSizeParameter,
                totalCount);
        }

        /// <summary>
        /// The building ID comes first and the doctor second here, while
        /// SP_MW_DoctorDoctorBuilding_Ins takes the doctor first.
        /// </summary>
        public int SP_MW_DoctorDoctorBuilding_Del(Nullable<int> doctorBuildingID, Nullable<int> doctorID, Nullable<int> userID)
        {
            ObjectParameter doctorBuildingIDParameter = doctorBuildingID.HasValue ?
                new ObjectParameter("DoctorBuildingID", doctorBuildingID) :
                new ObjectParameter("DoctorBuildingID", typeof(int));

            ObjectParameter doctorIDParameter = doctorID.HasValue ?
                new ObjectParameter("DoctorID", doctorID) :
                new ObjectParameter("DoctorID", typeof(int));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_DoctorDoctorBuilding_Del", doctorBuildingIDParameter, doctorIDParameter, userIDParameter);
        }

        /// <summary>
        /// doctorDoctorBuildingID is the output parameter for the link row created. detailAddress
        /// is forwarded as given.
        /// </summary>
        public int SP_MW_DoctorDoctorBuilding_Ins(Nullable<int> doctorID, Nullable<int> doctorBuildingID, string detailAddress, Nullable<int> userID, ObjectParameter doctorDoctorBuildingID)
        {
            ObjectParameter doctorIDParameter = doctorID.HasValue ?
                new ObjectParameter("DoctorID", doctorID) :
                new ObjectParameter("DoctorID", typeof(int));

            ObjectParameter doctorBuildingIDParameter = doctorBuildingID.HasValue ?
                new ObjectParameter("DoctorBuildingID", doctorBuildingID) :
                new ObjectParameter("DoctorBuildingID", typeof(int));

            ObjectParameter detailAddressParameter = detailAddress != null ?
                new ObjectParameter("DetailAddress", detailAddress) :
                new ObjectParameter("DetailAddress", typeof(string));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_DoctorDoctorBuilding_Ins", doctorIDParameter,
                doctorBuildingIDParameter,
                detailAddressParameter,
                userIDParameter,
                doctorDoctorBuildingID);
        }

        /// <summary>
        /// The row to update is named by the doctorID and doctorBuildingID pair, not by a single
        /// key.
        /// </summary>
        public int SP_MW_DoctorDoctorBuilding_Up(Nullable<int> doctorID, Nullable<int> doctorBuildingID, string detailAddress, Nullable<int> userID)
        {
            ObjectParameter doctorIDParameter = doctorID.HasValue ?
                new ObjectParameter("DoctorID", doctorID) :
                new ObjectParameter("DoctorID", typeof(int));

            ObjectParameter doctorBuildingIDParameter = doctorBuildingID.HasValue ?
                new ObjectParameter("DoctorBuildingID", doctorBuildingID) :
                new ObjectParameter("DoctorBuildingID", typeof(int));

            ObjectParameter detailAddressParameter = detailAddress != null ?
                new ObjectParameter("DetailAddress", detailAddress) :
                new ObjectParameter("DetailAddress", typeof(string));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_DoctorDoctorBuilding_Up", doctorIDParameter,
                doctorBuildingIDParameter,
                detailAddressParameter,
                userIDParameter);
        }

        /// <summary>
        /// doctorVisitFrequencyDetailID is an output parameter. frequency is an int sent as is; no
        /// range is enforced here.
        /// </summary>
        public int SP_MW_DoctorFrequency_Ins(Nullable<int> doctorID, Nullable<int> frequency, Nullable<int> userID, ObjectParameter doctorVisitFrequencyDetailID)
        {
            ObjectParameter doctorIDParameter = doctorID.HasValue ?
                new ObjectParameter("DoctorID", doctorID) :
                new ObjectParameter("DoctorID", typeof(int));

            ObjectParameter frequencyParameter = frequency.HasValue ?
                new ObjectParameter("Frequency", frequency) :
                new ObjectParameter("Frequency", typeof(int));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_DoctorFrequency_Ins", doctorIDParameter,
                frequencyParameter,
                userIDParameter,
                doctorVisitFrequencyDetailID);
        }

        /// <summary>
        /// hamayeshIDs is a multi-ID string; one call covers both inserting and deleting links, as
        /// the name implies, but this wrapper only forwards the values.
        /// </summary>
        public int SP_MW_DoctorHamayesh_InsDel(Nullable<int> userID, Nullable<int> doctorID, string hamayeshIDs)
        {
            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            ObjectParameter doctorIDParameter = doctorID.HasValue ?
                new ObjectParameter("DoctorID", doctorID) :
                new ObjectParameter("DoctorID", typeof(int));

            ObjectParameter hamayeshIDsParameter = hamayeshIDs != null ?
                new ObjectParameter("HamayeshIDs", hamayeshIDs) :
                new ObjectParameter("HamayeshIDs", typeof(string));

            return base.ExecuteFunction("SP_MW_DoctorHamayesh_InsDel", userIDParameter, doctorIDParameter, hamayeshIDsParameter);
        }

        /// <summary>
        /// Removes the doctor and hospital link by the pair of IDs, with the doctor first.
        /// </summary>
        public int SP_MW_DoctorHospital_Del(Nullable<int> doctorID, Nullable<int> hospitalID, Nullable<int> userID)
        {
            ObjectParameter doctorIDParameter = doctorID.HasValue ?
                new ObjectParameter("DoctorID", doctorID) :
                new ObjectParameter("DoctorID", typeof(int));

            ObjectParameter hospitalIDParameter = hospitalID.HasValue ?
                new ObjectParameter("HospitalID", hospitalID) :
                new ObjectParameter("HospitalID", typeof(int));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_DoctorHospital_Del", doctorIDParameter, hospitalIDParameter, userIDParameter);
        }

        /// <summary>
        /// doctorID and doctorProductGradeID are both int?; keep the doctor first.
        /// </summary>
        public int SP_MW_DoctorProductGrade_Del(Nullable<int> doctorID, Nullable<int> doctorProductGradeID, Nullable<int> userID)
        {
            ObjectParameter doctorIDParameter = doctorID.HasValue ?
                new ObjectParameter("DoctorID", doctorID) :
                new ObjectParameter("DoctorID", typeof(int));

            ObjectParameter doctorProductGradeIDParameter = doctorProductGradeID.HasValue ?
                new ObjectParameter("DoctorProductGradeID", doctorProductGradeID) :
                new ObjectParameter("DoctorProductGradeID", typeof(int));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_DoctorProductGrade_Del", doctorIDParameter, doctorProductGradeIDParameter, userIDParameter);
        }

        /// <summary>
        /// nezam and skillName are string filters, and the three ID filters are single values.
        /// userID is sent like the other arguments.
        /// </summary>
        public ObjectResult<DoctorSearch_Tab> SP_MW_DoctorSearch_Tab(string name, string nezam, string skillName, string address, Nullable<int> locationID, Nullable<int> departmentID, Nullable<int> nemaiandeID, string code_DepartmentGrade, Nullable<int> userID)
        {
            ObjectParameter nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));

            ObjectParameter nezamParameter = nezam != null ?
                new ObjectParameter("Nezam", nezam) :
                new ObjectParameter("Nezam", typeof(string));

            ObjectParameter skillNameParameter = skillName != null ?
                new ObjectParameter("SkillName", skillName) :
                new ObjectParameter("SkillName", typeof(string));

            ObjectParameter addressParameter = address != null ?
                new ObjectParameter("Address", address) :
                new ObjectParameter("Address", typeof(string));

            ObjectParameter locationIDParameter = locationID.HasValue ?
                new ObjectParameter("LocationID", locationID) :
                new ObjectParameter("LocationID", typeof(int));

            ObjectParameter departmentIDParameter = departmentID.HasValue ?
                new ObjectParameter("DepartmentID", departmentID) :
                new ObjectParameter("DepartmentID", typeof(int));

            ObjectParameter nemaiandeIDParameter = nemaiandeID.HasValue ?
                new ObjectParameter("NemaiandeID", nemaiandeID) :
                new ObjectParameter("NemaiandeID", typeof(int));

            ObjectParameter code_DepartmentGradeParameter = code_DepartmentGrade != null ?
                new ObjectParameter("Code_DepartmentGrade", code_DepartmentGrade) :
                new ObjectParameter("Code_DepartmentGrade", typeof(string));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction<DoctorSearch_Tab>("SP_MW_DoctorSearch_Tab", nameParameter,
                nezamParameter,
                skillNameParameter,
                addressParameter,
                locationIDParameter,
                departmentIDParameter,
                nemaiandeIDParameter,
                code_DepartmentGradeParameter,
                userIDParameter);
        }

        /// <summary>
        /// Deletes one doctor trade-zone link by its own key.
        /// </summary>
        public int SP_MW_DoctorTradeZone_Del(Nullable<int> doctorTradeZoneID, Nullable<int> userID)
        {
            ObjectParameter doctorTradeZoneIDParameter = doctorTradeZoneID.HasValue ?
                new ObjectParameter("DoctorTradeZoneID", doctorTradeZoneID) :
                new ObjectParameter("DoctorTradeZoneID", typeof(int));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_DoctorTradeZone_Del", doctorTradeZoneIDParameter, userIDParameter);
        }

        /// <summary>
        /// This wrapper has thirty-one parameters, many of them adjacent strings and int?, so a
        /// misplaced positional argument usually compiles. Named arguments keep a call site
        /// readable. visitDateFrom and visitDateTo are int, while visitInsertDateFrom and
        /// visitInsertDateTo are strings, so the two date ranges are passed in different forms.
        /// </summary>
        public ObjectResult<DoctorVisitPointSearch> SP_MW_DoctorVisitPointSearch(Nullable<int> visitDateFrom, Nullable<int> visitDateTo, string visitInsertDateFrom, string visitInsertDateTo, string visitAddress, Nullable<int> visitInsertUser, string doctorNezam, string doctorDisplayName, Nullable<int> doctorGrade, Nullable<int> doctorActionType, Nullable<bool> isElmiVisit, Nullable<bool> isPubVisit, Nullable<bool> isMoreThanOneVisitInDay, string locationIds, string skillIds, string nemaiandeIds, string tourIds, string productIds, string productGroupIds, string pubProductIds, string pubProductTypeIds, string userRes, Nullable<int> isMissedCall, Nullable<int> visitActionPlanClockSet, Nullable<int> callTypeID, Nullable<int> visitImportanceDfnID, string doubleNemaiandeID, string routeIds, string visitDescription, string hospitalsIds, Nullable<bool> visitPointType)
        {
            // VisitDateFrom is an int. Only the procedure decides how it is read; this wrapper
            // does no conversion from a date.
            ObjectParameter visitDateFromParameter = visitDateFrom.HasValue ?
                new ObjectParameter("VisitDateFrom", visitDateFrom) :
                new ObjectParameter("VisitDateFrom", typeof(int));

            ObjectParameter visitDateToParameter = visitDateTo.HasValue ?
                new ObjectParameter("VisitDateTo", visitDateTo) :
                new ObjectParameter("VisitDateTo", typeof(int));

            // The insert-date bounds are strings and are forwarded unchanged, so any formatting
            // must be done by the caller. An empty string is sent as empty, and only null becomes
            // NULL.
            ObjectParameter visitInsertDateFromParameter = visitInsertDateFrom != null ?
                new ObjectParameter("VisitInsertDateFrom", visitInsertDateFrom) :
                new ObjectParameter("VisitInsertDateFrom", typeof(string));

            ObjectParameter visitInsertDateToParameter = visitInsertDateTo != null ?
                new ObjectParameter("VisitInsertDateTo", visitInsertDateTo) :
                new ObjectParameter("VisitInsertDateTo", typeof(string));

            ObjectParameter visitAddressParameter = visitAddress != null ?
                new ObjectParameter("VisitAddress", visitAddress) :
                new ObjectParameter("VisitAddress", typeof(string));

            ObjectParameter visitInsertUserParameter = visitInsertUser.HasValue ?
                new ObjectParameter("VisitInsertUser", visitInsertUser) :
                new ObjectParameter("VisitInsertUser", typeof(int));

            ObjectParameter doctorNezamParameter = doctorNezam != null ?
                new ObjectParameter("DoctorNezam", doctorNezam) :
                new ObjectParameter("DoctorNezam", typeof(string));

            ObjectParameter doctorDisplayNameParameter = doctorDisplayName != null ?
                new ObjectParameter("DoctorDisplayName", doctorDisplayName) :
                new ObjectParameter("DoctorDisplayName", typeof(string));

            ObjectParameter doctorGradeParameter = doctorGrade.HasValue ?
                new ObjectParameter("DoctorGrade", doctorGrade) :
                new ObjectParameter("DoctorGrade", typeof(int));

            ObjectParameter doctorActionTypeParameter = doctorActionType.HasValue ?
                new ObjectParameter("DoctorActionType", doctorActionType) :
                new ObjectParameter("DoctorActionType", typeof(int));

            ObjectParameter isElmiVisitParameter = isElmiVisit.HasValue ?
                new ObjectParameter("IsElmiVisit", isElmiVisit) :
                new ObjectParameter("IsElmiVisit", typeof(bool));

            ObjectParameter isPubVisitParameter = isPubVisit.HasValue ?
                new ObjectParameter("IsPubVisit", isPubVisit) :
                new ObjectParameter("IsPubVisit", typeof(bool));

            ObjectParameter isMoreThanOneVisitInDayParameter = isMoreThanOneVisitInDay.HasValue ?
                new ObjectParameter("IsMoreThanOneVisitInDay", isMoreThanOneVisitInDay) :
                new ObjectParameter("IsMoreThanOneVisitInDay", typeof(bool));

            ObjectParameter locationIdsParameter = locationIds != null ?
                new ObjectParameter("LocationIds", locationIds) :
                new ObjectParameter("LocationIds", typeof(string));

            ObjectParameter skillIdsParameter = skillIds != null ?
                new ObjectParameter("SkillIds", skillIds) :
                new ObjectParameter("SkillIds", typeof(string));

            ObjectParameter nemaiandeIdsParameter = nemaiandeIds != null ?
                new ObjectParameter("NemaiandeIds", nemaiandeIds) :
                new ObjectParameter("NemaiandeIds", typeof(string));

            ObjectParameter tourIdsParameter = tourIds != null ?
                new ObjectParameter("TourIds", tourIds) :
                new ObjectParameter("TourIds", typeof(string));

            ObjectParameter productIdsParameter = productIds != null ?
                new ObjectParameter("ProductIds", productIds) :
                new ObjectParameter("ProductIds", typeof(string));

            ObjectParameter productGroupIdsParameter = productGroupIds != null ?
                new ObjectParameter("ProductGroupIds", productGroupIds) :
                new ObjectParameter("ProductGroupIds", typeof(string));

            ObjectParameter pubProductIdsParameter = pubProductIds != null ?
                new ObjectParameter("PubProductIds", pubProductIds) :
                new ObjectParameter("PubProductIds", typeof(string));

            ObjectParameter pubProductTypeIdsParameter = pubProductTypeIds != null ?
                new ObjectParameter("PubProductTypeIds", pubProductTypeIds) :
                new ObjectParameter("PubProductTypeIds", typeof(string));

            ObjectParameter userResParameter = userRes != null ?
                new ObjectParameter("UserRes", userRes) :
                new ObjectParameter("UserRes", typeof(string));

            // IsMissedCall is an int, not a bool like IsElmiVisit and IsPubVisit above, so it can
            // carry more than two states. Null is sent as NULL.
            ObjectParameter isMissedCallParameter = isMissedCall.HasValue ?
                new ObjectParameter("IsMissedCall", isMissedCall) :
                new ObjectParameter("IsMissedCall", typeof(int));

            ObjectParameter visitActionPlanClockSetParameter = visitActionPlanClockSet.HasValue ?
                new ObjectParameter("VisitActionPlanClockSet", visitActionPlanClockSet) :
                new ObjectParameter("VisitActionPlanClockSet", typeof(int));

            ObjectParameter callTypeIDParameter = callTypeID.HasValue ?
                new ObjectParameter("CallTypeID", callTypeID) :
                new ObjectParameter("CallTypeID", typeof(int));

            ObjectParameter visitImportanceDfnIDParameter = visitImportanceDfnID.HasValue ?
                new ObjectParameter("VisitImportanceDfnID", visitImportanceDfnID) :
                new ObjectParameter("VisitImportanceDfnID", typeof(int));

            ObjectParameter doubleNemaiandeIDParameter = doubleNemaiandeID != null ?
                new ObjectParameter("DoubleNemaiandeID", doubleNemaiandeID) :
                new ObjectParameter("DoubleNemaiandeID", typeof(string));

            ObjectParameter routeIdsParameter = routeIds != null ?
                new ObjectParameter("RouteIds", routeIds) :
                new ObjectParameter("RouteIds", typeof(string));

            ObjectParameter visitDescriptionParameter = visitDescription != null ?
                new ObjectParameter("VisitDescription", visitDescription) :
                new ObjectParameter("VisitDescription", typeof(string));

            ObjectParameter hospitalsIdsParameter = hospitalsIds != null ?
                new ObjectParameter("HospitalsIds", hospitalsIds) :
                new ObjectParameter("HospitalsIds", typeof(string));

            // visitPointType is a bool? filter. Null arrives as NULL, which the procedure may
            // treat differently from false.
            ObjectParameter visitPointTypeParameter = visitPointType.HasValue ?
                new ObjectParameter("VisitPointType", visitPointType) :
                new ObjectParameter("VisitPointType", typeof(bool));

            return base.ExecuteFunction<DoctorVisitPointSearch>("SP_MW_DoctorVisitPointSearch", visitDateFromParameter,
                visitDateToParameter,
                visitInsertDateFromParameter,
                visitInsertDateToParameter,
                visitAddressParameter,
                visitInsertUserParameter,
                doctorNezamParameter,
                doctorDisplayNameParameter,
                doctorGradeParameter,
                doctorActionTypeParameter,
                isElmiVisitParameter,
                isPubVisitParameter,
                isMoreThanOneVisitInDayParameter,
                locationIdsParameter,
                skillIdsParameter,
                nemaiandeIdsParameter,
                tourIdsParameter,
                productIdsParameter,
                productGroupIdsParameter,
                pubProductIdsParameter,
                pubProductTypeIdsParameter,
                userResParameter,
                isMissedCallParameter,
                visitActionPlanClockSetParameter,
                callTypeIDParameter,
                visitImportanceDfnIDParameter,
                doubleNemaiandeIDParameter,
                routeIdsParameter,
                visitDescriptionParameter,
                hospitalsIdsParameter,
                visitPointTypeParameter);
        }

        /// <summary>
        /// flagFirstLoad is an int here, not a bool. locationTreeCode is a string passed unchanged.
        /// </summary>
        public ObjectResult<DoctorWithDarokhaneSearch> SP_MW_DoctorWithDarokhane_Search(string locationTreeCode, string doctorName, Nullable<int> darokhaneID, Nullable<int> userID, Nullable<int> flagFirstLoad)
        {
            ObjectParameter locationTreeCodeParameter = locationTreeCode != null ?
                new ObjectParameter("LocationTreeCode", locationTreeCode) :
                new ObjectParameter("LocationTreeCode", typeof(string));

            ObjectParameter doctorNameParameter = doctorName != null ?
                new ObjectParameter("DoctorName", doctorName) :
                new ObjectParameter("DoctorName", typeof(string));

            ObjectParameter darokhaneIDParameter = darokhaneID.HasValue ?
                new ObjectParameter("DarokhaneID", darokhaneID) :
                new ObjectParameter("DarokhaneID", typeof(int));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            ObjectParameter flagFirstLoadParameter = flagFirstLoad.HasValue ?
                new ObjectParameter("FlagFirstLoad", flagFirstLoad) :
                new ObjectParameter("FlagFirstLoad", typeof(int));

            return base.ExecuteFunction<DoctorWithDarokhaneSearch>("SP_MW_DoctorWithDarokhane_Search", locationTreeCodeParameter,
                doctorNameParameter,
                darokhaneIDParameter,
                userIDParameter,
                flagFirstLoadParameter);
        }

        /// <summary>
        /// Deletes a doctor by DoctorID. The result is a row count, and errors raised by the
        /// procedure surface as exceptions.
        /// </summary>
        public int SP_MW_Doctor_Del(Nullable<int> doctorID, Nullable<int> userID)
        {
            ObjectParameter doctorIDParameter = doctorID.HasValue ?
                new ObjectParameter("DoctorID", doctorID) :
                new ObjectParameter("DoctorID", typeof(int));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_Doctor_Del", doctorIDParameter, userIDParameter);
        }

        /// <summary>
        /// In this insert monshi comes before gender, but SP_MW_Doctor_Up takes gender before
        /// monshi. The types differ (string and bool?), so a positional mix-up fails to compile
        /// rather than sending wrong data.
        /// </summary>
        public int SP_MW_Doctor_Ins(string displayName, string birthDate, string nezam, Nullable<int> gradeID, Nullable<bool> isActive, Nullable<int> actionTypeID, string docDesc, Nullable<int> userID, string monshi, Nullable<bool> gender, ObjectParameter doctorID)
        {
            ObjectParameter displayNameParameter = displayName != null ?
                new ObjectParameter("DisplayName", displayName) :
                new ObjectParameter("DisplayName", typeof(string));

            // BirthDate is a string, so no date parsing or validation happens in this method.
            ObjectParameter birthDateParameter = birthDate != null ?
                new ObjectParameter("BirthDate", birthDate) :
                new ObjectParameter("BirthDate", typeof(string));

            ObjectParameter nezamParameter = nezam != null ?
                new ObjectParameter("Nezam", nezam) :
                new ObjectParameter("Nezam", typeof(string));

            ObjectParameter gradeIDParameter = gradeID.HasValue ?
                new ObjectParameter("GradeID", gradeID) :
                new ObjectParameter("GradeID", typeof(int));

            ObjectParameter isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(bool));

            ObjectParameter actionTypeIDParameter = actionTypeID.HasValue ?
                new ObjectParameter("ActionTypeID", actionTypeID) :
                new ObjectParameter("ActionTypeID", typeof(int));

            ObjectParameter docDescParameter = docDesc != null ?
                new ObjectParameter("DocDesc", docDesc) :
                new ObjectParameter("DocDesc", typeof(string));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            ObjectParameter monshiParameter = monshi != null ?
                new ObjectParameter("Monshi", monshi) :
                new ObjectParameter("Monshi", typeof(string));

            ObjectParameter genderParameter = gender.HasValue ?
                new ObjectParameter("Gender", gender) :
                new ObjectParameter("Gender", typeof(bool));

            return base.ExecuteFunction("SP_MW_Doctor_Ins", displayNameParameter,
                birthDateParameter,
                nezamParameter,
                gradeIDParameter,
                isActiveParameter,
                actionTypeIDParameter,
                docDescParameter,
                userIDParameter,
                monshiParameter,
                genderParameter,
                doctorID);
        }

        /// <summary>
        /// gender precedes monshi here, the reverse of SP_MW_Doctor_Ins. doctorID is an input and
        /// must identify an existing row; it is not an output as in the insert.
        /// </summary>
        public int SP_MW_Doctor_Up(Nullable<int> doctorID, string displayName, string birthDate, string nezam, Nullable<int> gradeID, Nullable<bool> isActive, Nullable<int> actionTypeID, string docDesc, Nullable<int> userID, Nullable<bool> gender, string monshi)
        {
            ObjectParameter doctorIDParameter = doctorID.HasValue ?
                new ObjectParameter("DoctorID", doctorID) :
                new ObjectParameter("DoctorID", typeof(int));

            ObjectParameter displayNameParameter = displayName != null ?
                new ObjectParameter("DisplayName", displayName) :
                new ObjectParameter("DisplayName", typeof(string));

            ObjectParameter birthDateParameter = birthDate != null ?
                new ObjectParameter("BirthDate", birthDate) :
                new ObjectParameter("BirthDate", typeof(string));

            ObjectParameter nezamParameter = nezam != null ?
                new ObjectParameter("Nezam", nezam) :
                new ObjectParameter("Nezam", typeof(string));

            ObjectParameter gradeIDParameter = gradeID.HasValue ?
                new ObjectParameter("GradeID", gradeID) :
                new ObjectParameter("GradeID", typeof(int));

            ObjectParameter isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(bool));

            ObjectParameter actionTypeIDParameter = actionTypeID.HasValue ?
                new ObjectParameter("ActionTypeID", actionTypeID) :
                new ObjectParameter("ActionTypeID", typeof(int));

            ObjectParameter docDescParameter = docDesc != null ?
                new ObjectParameter("DocDesc", docDesc) :
                new ObjectParameter("DocDesc", typeof(string));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            ObjectParameter genderParameter = gender.HasValue ?
                new ObjectParameter("Gender", gender) :
                new ObjectParameter("Gender", typeof(bool));

            ObjectParameter monshiParameter = monshi != null ?
                new ObjectParameter("Monshi", monshi) :
                new ObjectParameter("Monshi", typeof(string));

            return base.ExecuteFunction("SP_MW_Doctor_Up", doctorIDParameter,
                displayNameParameter,
                birthDateParameter,
                nezamParameter,
                gradeIDParameter,
                isActiveParameter,
                actionTypeIDParameter,
                docDescParameter,
                userIDParameter,
                genderParameter,
                monshiParameter);
        }

        /// <summary>
        /// The method with Group in its name materializes DoctorsFileProductGrade, while
        /// SP_MW_DoctorsFileProductGrade materializes the Details type; keep the pairing when
        /// changing either.
        /// </summary>
        public ObjectResult<DoctorsFileProductGrade> SP_MW_DoctorsFileProductGradeGroup(Nullable<int> doctorID)
        {
            ObjectParameter doctorIDParameter = doctorID.HasValue ?
                new ObjectParameter("DoctorID", doctorID) :
                new ObjectParameter("DoctorID", typeof(int));

            return base.ExecuteFunction<DoctorsFileProductGrade>("SP_MW_DoctorsFileProductGradeGroup", doctorIDParameter);
        }

        /// <summary>
        /// Returns DoctorsFileProductGradeDetails for one doctor. A null doctorID is sent as NULL.
        /// </summary>
        public ObjectResult<DoctorsFileProductGradeDetails> SP_MW_DoctorsFileProductGrade(Nullable<int> doctorID)
        {
            ObjectParameter doctorIDParameter = doctorID.HasValue ?
                new ObjectParameter("DoctorID", doctorID) :
                new ObjectParameter("DoctorID", typeof(int));

            return base.ExecuteFunction<DoctorsFileProductGradeDetails>("SP_MW_DoctorsFileProductGrade", doctorIDParameter);
        }

        /// <summary>
        /// userID comes first and doctorID second; both are int?, so a reversed call compiles.
        /// </summary>
        public int SP_MW_FavoriteDoctor_Del(Nullable<int> userID, Nullable<int> doctorID)
        {
            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            ObjectParameter doctorIDParameter = doctorID.HasValue ?
                new ObjectParameter("DoctorID", doctorID) :
                new ObjectParameter("DoctorID", typeof(int));

            return base.ExecuteFunction("SP_MW_FavoriteDoctor_Del", userIDParameter, doctorIDParameter);
        }

        /// <summary>
        /// Takes a single userID and also a userIDs string; the two are sent separately and not
        /// merged here.
        /// </summary>
        public int SP_MW_FavoriteDoctor_InsDel(Nullable<int> userID, Nullable<int> doctorID, string userIDs)
        {
            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            ObjectParameter doctorIDParameter = doctorID.HasValue ?
                new ObjectParameter("DoctorID", doctorID) :
                new ObjectParameter("DoctorID", typeof(int));

            ObjectParameter userIDsParameter = userIDs != null ?
                new ObjectParameter("UserIDs", userIDs) :
                new ObjectParameter("UserIDs", typeof(string));

            return base.ExecuteFunction("SP_MW_FavoriteDoctor_InsDel", userIDParameter, doctorIDParameter, userIDsParameter);
        }

        /// <summary>
        /// Same argument order as SP_MW_FavoriteDoctor_Del: user first, then doctor.
        /// </summary>
        public int SP_MW_FavoriteDoctor_Ins(Nullable<int> userID, Nullable<int> doctorID)
        {
            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            ObjectParameter doctorIDParameter = doctorID.HasValue ?
                new ObjectParameter("DoctorID", doctorID) :
                new ObjectParameter("DoctorID", typeof(int));

            return base.ExecuteFunction("SP_MW_FavoriteDoctor_Ins", userIDParameter, doctorIDParameter);
        }

        /// <summary>
        /// This is a non-query call, so unlike the search wrappers, totalCount can be read as soon
        /// as this method returns. The caller must create it with the name and type the import
        /// declares for its output parameter.
        /// </summary>
        public int SP_MW_FormAnswer_Ins(string answeringCode, Nullable<int> formID, Nullable<int> formQuestionID, Nullable<int> formQuestionAnswerID, Nullable<int> entityID, Nullable<int> entityObjectID, string txt, Nullable<int> dateID, Nullable<double> num, string timeValue, Nullable<int> yesNo, Nullable<int> userID, string formAnswerDetails, ObjectParameter totalCount)
        {
            ObjectParameter answeringCodeParameter = answeringCode != null ?
                new ObjectParameter("AnsweringCode", answeringCode) :
                new ObjectParameter("AnsweringCode", typeof(string));

            ObjectParameter formIDParameter = formID.HasValue ?
                new ObjectParameter("FormID", formID) :
                new ObjectParameter("FormID", typeof(int));

            ObjectParameter formQuestionIDParameter = formQuestionID.HasValue ?
                new ObjectParameter("FormQuestionID", formQuestionID) :
                new ObjectParameter("FormQuestionID", typeof(int));

            ObjectParameter formQuestionAnswerIDParameter = formQuestionAnswerID.HasValue ?
                new ObjectParameter("FormQuestionAnswerID", formQuestionAnswerID) :
                new ObjectParameter("FormQuestionAnswerID", typeof(int));

            ObjectParameter entityIDParameter = entityID.HasValue ?
                new ObjectParameter("EntityID", entityID) :
                new ObjectParameter("EntityID", typeof(int));

            ObjectParameter entityObjectIDParameter = entityObjectID.HasValue ?
                new ObjectParameter("EntityObjectID", entityObjectID) :
                new ObjectParameter("EntityObjectID", typeof(int));

            ObjectParameter txtParameter = txt != null ?
                new ObjectParameter("Txt", txt) :
                new ObjectParameter("Txt", typeof(string));

            ObjectParameter dateIDParameter = dateID.HasValue ?
                new ObjectParameter("DateID", dateID) :
                new ObjectParameter("DateID", typeof(int));

            // Num is a double, so fractional answers pass through; DateID and YesNo are ints.
            ObjectParameter numParameter = num.HasValue ?
                new ObjectParameter("Num", num) :
                new ObjectParameter("Num", typeof(double));

            ObjectParameter timeValueParameter = timeValue != null ?
                new ObjectParameter("TimeValue", timeValue) :
                new ObjectParameter("TimeValue", typeof(string));

            ObjectParameter yesNoParameter = yesNo.HasValue ?
                new ObjectParameter("YesNo", yesNo) :
                new ObjectParameter("YesNo", typeof(int));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            ObjectParameter formAnswerDetailsParameter = formAnswerDetails != null ?
                new ObjectParameter("FormAnswerDetails", formAnswerDetails) :
                new ObjectParameter("FormAnswerDetails", typeof(string));

            return base.ExecuteFunction("SP_MW_FormAnswer_Ins", answeringCodeParameter,
                formIDParameter,
                formQuestionIDParameter,
                formQuestionAnswerIDParameter,
                entityIDParameter,
                entityObjectIDParameter,
                txtParameter,
                dateIDParameter,
                numParameter,
                timeValueParameter,
                yesNoParameter,
                userIDParameter,
                formAnswerDetailsParameter,
                totalCount);
        }

        /// <summary>
        /// Returns FormDoctorVisitSearch rows for one EntityObjectID.
        /// </summary>
        public ObjectResult<FormDoctorVisitSearch> SP_MW_Form_DoctorVisit(Nullable<int> entityObjectID)
        {
            ObjectParameter entityObjectIDParameter = entityObjectID.HasValue ?
                new ObjectParameter("EntityObjectID", entityObjectID) :
                new ObjectParameter("EntityObjectID", typeof(int));

            return base.ExecuteFunction<FormDoctorVisitSearch>("SP_MW_Form_DoctorVisit", entityObjectIDParameter);
        }

        /// <summary>
        /// entityObjectID comes before entityID; both are int?.
        /// </summary>
        public ObjectResult<FilledForm> SP_MW_Forms_Filled_ByEntityObjectID(Nullable<int> entityObjectID, Nullable<int> entityID)
        {
            ObjectParameter entityObjectIDParameter = entityObjectID.HasValue ?
                new ObjectParameter("EntityObjectID", entityObjectID) :
                new ObjectParameter("EntityObjectID", typeof(int));

            ObjectParameter entityIDParameter = entityID.HasValue ?
                new ObjectParameter("EntityID", entityID) :
                new ObjectParameter("EntityID", typeof(int));

            return base.ExecuteFunction<FilledForm>("SP_MW_Forms_Filled_ByEntityObjectID", entityObjectIDParameter, entityIDParameter);
        }

        /// <summary>
        /// mapStr carries the whole mapping in one string, forwarded unchanged.
        /// </summary>
        public int SP_MW_ForoshMappingColumns_Ins(Nullable<int> userID, string mapStr)
        {
            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            ObjectParameter mapStrParameter = mapStr != null ?
                new ObjectParameter("MapStr", mapStr) :
                new ObjectParameter("MapStr", typeof(string));

            return base.ExecuteFunction("SP_MW_ForoshMappingColumns_Ins", userIDParameter, mapStrParameter);
        }

        /// <summary>
        /// whereStr is forwarded as an ordinary string parameter, exactly as given. This method
        /// builds nothing from it and applies no checks.
        /// </summary>
        public ObjectResult<DarokhanesForHospital> SP_MW_GetAllDarokhanesForHospital(Nullable<int> hospitalID, string locationTreeCode, string darokhaneName, string whereStr, Nullable<bool> isFirstLoad, Nullable<int> userID, Nullable<int> startIndex, Nullable<int> pageSize, ObjectParameter totalCount)
        {
            ObjectParameter hospitalIDParameter = hospitalID.HasValue ?
                new ObjectParameter("HospitalID", hospitalID) :
                new ObjectParameter("HospitalID", typeof(int));

            ObjectParameter locationTreeCodeParameter = locationTreeCode != null ?
                new ObjectParameter("LocationTreeCode", locationTreeCode) :
                new ObjectParameter("LocationTreeCode", typeof(string));

            ObjectParameter darokhaneNameParameter = darokhaneName != null ?
                new ObjectParameter("DarokhaneName", darokhaneName) :
                new ObjectParameter("DarokhaneName", typeof(string));

            ObjectParameter whereStrParameter = whereStr != null ?
                new ObjectParameter("WhereStr", whereStr) :
                new ObjectParameter("WhereStr", typeof(string));

            ObjectParameter isFirstLoadParameter = isFirstLoad.HasValue ?
                new ObjectParameter("IsFirstLoad", isFirstLoad) :
                new ObjectParameter("IsFirstLoad", typeof(bool));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            ObjectParameter startIndexParameter = startIndex.HasValue ?
                new ObjectParameter("StartIndex", startIndex) :
                new ObjectParameter("StartIndex", typeof(int));

            ObjectParameter pageSizeParameter = pageSize.HasValue ?
                new ObjectParameter("PageSize", pageSize) :
                new ObjectParameter("PageSize", typeof(int));

            return base.ExecuteFunction<DarokhanesForHospital>("SP_MW_GetAllDarokhanesForHospital", hospitalIDParameter,
                locationTreeCodeParameter,
                darokhaneNameParameter,
                whereStrParameter,
                isFirstLoadParameter,
                userIDParameter,
                startIndexParameter,
                pageSizeParameter,
                totalCount);
        }

        /// <summary>
        /// Both inputs are int. The result type VisitPathInfo is shared with
        /// SP_MW_GetAllVisitByDeviceAndDate and SP_MW_LoadGpsPointTodayPlans.
        /// </summary>
        public ObjectResult<VisitPathInfo> SP_MW_GetAllDoctorDarokhanePointsByDeviceAndDates(Nullable<int> deviceID, Nullable<int> dateID)
        {
            ObjectParameter deviceIDParameter = deviceID.HasValue ?
                new ObjectParameter("DeviceID", deviceID) :
                new ObjectParameter("DeviceID", typeof(int));

            ObjectParameter dateIDParameter = dateID.HasValue ?
                new ObjectParameter("DateID", dateID) :
                new ObjectParameter("DateID", typeof(int));

            return base.ExecuteFunction<VisitPathInfo>("SP_MW_GetAllDoctorDarokhanePointsByDeviceAndDates", deviceIDParameter, dateIDParameter);
        }

        /// <summary>
        /// routeIds is a multi-ID string, while routeStatus and clockSetID are single int? filters.
        /// </summary>
        public ObjectResult<GetAllDoctorDarokhanePoints> SP_MW_GetAllDoctorDarokhanePoints(Nullable<int> deviceID, Nullable<int> visitDateID, string routeIds, Nullable<int> routeStatus, Nullable<int> clockSetID)
        {
            ObjectParameter deviceIDParameter = deviceID.HasValue ?
                new ObjectParameter("DeviceID", deviceID) :
                new ObjectParameter("DeviceID", typeof(int));

            ObjectParameter visitDateIDParameter = visitDateID.HasValue ?
                new ObjectParameter("VisitDateID", visitDateID) :
                new ObjectParameter("VisitDateID", typeof(int));

            ObjectParameter routeIdsParameter = routeIds != null ?
                new ObjectParameter("RouteIds", routeIds) :
                new ObjectParameter("RouteIds", typeof(string));

            ObjectParameter routeStatusParameter = routeStatus.HasValue ?
                new ObjectParameter("RouteStatus", routeStatus) :
                new ObjectParameter("RouteStatus", typeof(int));

            ObjectParameter clockSetIDParameter = clockSetID.HasValue ?
                new ObjectParameter("ClockSetID", clockSetID) :
                new ObjectParameter("ClockSetID", typeof(int));

            return base.ExecuteFunction<GetAllDoctorDarokhanePoints>("SP_MW_GetAllDoctorDarokhanePoints", deviceIDParameter,
                visitDateIDParameter,
                routeIdsParameter,
                routeStatusParameter,
                clockSetIDParameter);
        }

        /// <summary>
        /// visitID comes before entityID; the same visit ID with a different entityID selects
        /// different rows at the procedure.
        /// </summary>
        public ObjectResult<GetAllDoctorDarokhaneVisitItem> SP_MW_GetAllDoctorDarokhaneVisitItem(Nullable<int> visitID, Nullable<int> entityID)
        {
            ObjectParameter visitIDParameter = visitID.HasValue ?
                new ObjectParameter("VisitID", visitID) :
                new ObjectParameter("VisitID", typeof(int));

            ObjectParameter entityIDParameter = entityID.HasValue ?
                new ObjectParameter("EntityID", entityID) :
                new ObjectParameter("EntityID", typeof(int));

            return base.ExecuteFunction<GetAllDoctorDarokhaneVisitItem>("SP_MW_GetAllDoctorDarokhaneVisitItem", visitIDParameter, entityIDParameter);
        }

        /// <summary>
        /// formIDs is a multi-ID string sent unchanged; userID comes first.
        /// </summary>
        public ObjectResult<GetAllFormAnswer> SP_MW_GetAllFormAnswerByFormIds(Nullable<int> userID, string formIDs)
        {
            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            ObjectParameter formIDsParameter = formIDs != null ?
                new ObjectParameter("FormIDs", formIDs) :
                new ObjectParameter("FormIDs", typeof(string));

            return base.ExecuteFunction<GetAllFormAnswer>("SP_MW_GetAllFormAnswerByFormIds", userIDParameter, formIDsParameter);
        }

        /// <summary>
        /// IsFirstLoad is an int in this wrapper, but a bool in SP_MW_DoctorDoctorBuildingSearch
        /// and SP_MW_GetAllDarokhanesForHospital. The same idea is passed with different types
        /// depending on the import.
        /// </summary>
        public ObjectResult<AllHospitalsDoctor> SP_MW_GetAllHospitalsForDoctor(Nullable<int> doctorID, Nullable<int> isFirstLoad, string hospitalName, string locationTreeCode, Nullable<int> userID, Nullable<int> startIndex, Nullable<int> pageSize, ObjectParameter totalCount)
        {
            ObjectParameter doctorIDParameter = doctorID.HasValue ?
                new ObjectParameter("DoctorID", doctorID) :
                new ObjectParameter("DoctorID", typeof(int));

            // Keep typeof(int) in the null branch to match the value branch; changing one without
            // the other sends different parameter types depending on whether a value is given.
            ObjectParameter isFirstLoadParameter = isFirstLoad.HasValue ?
                new ObjectParameter("IsFirstLoad", isFirstLoad) :
                new ObjectParameter("IsFirstLoad", typeof(int));

            ObjectParameter hospitalNameParameter = hospitalName != null ?
                new ObjectParameter("HospitalName", hospitalName) :
                new ObjectParameter("HospitalName", typeof(string));

            ObjectParameter locationTreeCodeParameter = locationTreeCode != null ?
                new ObjectParameter("LocationTreeCode", locationTreeCode) :
                new ObjectParameter("LocationTreeCode", typeof(string));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            ObjectParameter startIndexParameter = startIndex.HasValue ?
                new ObjectParameter("StartIndex", startIndex) :
                new ObjectParameter("StartIndex", typeof(int));

            ObjectParameter pageSizeParameter = pageSize.HasValue ?
                new ObjectParameter("PageSize", pageSize) :
                new ObjectParameter("PageSize", typeof(int));

            return base.ExecuteFunction<AllHospitalsDoctor>("SP_MW_GetAllHospitalsForDoctor", doctorIDParameter,
                isFirstLoadParameter,
                hospitalNameParameter,
                locationTreeCodeParameter,
                userIDParameter,
                startIndexParameter,
                pageSizeParameter,
                totalCount);
        }

        /// <summary>
        /// Returns VisitPathInfo like the points call but from a different procedure, so the rows
        /// are not assumed to be the same.
        /// </summary>
        public ObjectResult<VisitPathInfo> SP_MW_GetAllVisitByDeviceAndDate(Nullable<int> deviceID, Nullable<int> dateID)
        {
            ObjectParameter deviceIDParameter = deviceID.HasValue ?
                new ObjectParameter("DeviceID", deviceID) :
                new ObjectParameter("DeviceID", typeof(int));

            ObjectParameter dateIDParameter = dateID.HasValue ?
                new ObjectParameter("DateID", dateID) :
                new ObjectParameter("DateID", typeof(int));

            return base.ExecuteFunction<VisitPathInfo>("SP_MW_GetAllVisitByDeviceAndDate", deviceIDParameter, dateIDParameter);
        }

        /// <summary>
        /// Returns the product status rows of one darokhane visit.
        /// </summary>
        public ObjectResult<DarokhaneVisitProductStatus> SP_MW_GetDarokhaneVisitProductsStatus(Nullable<int> darokhaneVisitID)
        {
            ObjectParameter darokhaneVisitIDParameter = darokhaneVisitID.HasValue ?
                new ObjectParameter("DarokhaneVisitID", darokhaneVisitID) :
                new ObjectParameter("DarokhaneVisitID", typeof(int));

            return base.ExecuteFunction<DarokhaneVisitProductStatus>("SP_MW_GetDarokhaneVisitProductsStatus", darokhaneVisitIDParameter);
        }

        /// <summary>
        /// Returns tree nodes as flat rows; any nesting has to be rebuilt by the caller.
        /// </summary>
        public ObjectResult<DepartmentUserDeviceTreeNode> SP_MW_GetDepartmentUserDeviceTree(Nullable<int> userID)
        {
            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction<DepartmentUserDeviceTreeNode>("SP_MW_GetDepartmentUserDeviceTree", userIDParameter);
        }

        /// <summary>
        /// doctorIDs is a multi-ID string, and userID is a single value.
        /// </summary>
        public ObjectResult<GetDoctorResource> SP_MW_GetDoctorResource(string doctorIDs, Nullable<int> userID)
        {
            ObjectParameter doctorIDsParameter = doctorIDs != null ?
                new ObjectParameter("DoctorIDs", doctorIDs) :
                new ObjectParameter("DoctorIDs", typeof(string));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction<GetDoctorResource>("SP_MW_GetDoctorResource", doctorIDsParameter, userIDParameter);
        }

        /// <summary>
        /// The doctor counterpart of SP_MW_GetDarokhaneVisitProductsStatus.
        /// </summary>
        public ObjectResult<DoctorVisitProductStatus> SP_MW_GetDoctorVisitProductsStatus(Nullable<int> doctorVisitID)
        {
            ObjectParameter doctorVisitIDParameter = doctorVisitID.HasValue ?
                new ObjectParameter("DoctorVisitID", doctorVisitID) :
                new ObjectParameter("DoctorVisitID", typeof(int));

            return base.ExecuteFunction<DoctorVisitProductStatus>("SP_MW_GetDoctorVisitProductsStatus", doctorVisitIDParameter);
        }

        /// <summary>
        /// Returns FavoritDarokhaneItem rows for one darokhane.
        /// </summary>
        public ObjectResult<FavoritDarokhaneItem> SP_MW_GetFavoriteDarokhane(Nullable<int> darokhaneID)
        {
            ObjectParameter darokhaneIDParameter = darokhaneID.HasValue ?
                new ObjectParameter("DarokhaneID", darokhaneID) :
                new ObjectParameter("DarokhaneID", typeof(int));

            return base.ExecuteFunction<FavoritDarokhaneItem>("SP_MW_GetFavoriteDarokhane", darokhaneIDParameter);
        }

        /// <summary>
        /// Returns FavoritDoctorsItem rows for one doctor.
        /// </summary>
        public ObjectResult<FavoritDoctorsItem> SP_MW_GetFavoriteDoctor(Nullable<int> doctorID)
        {
            ObjectParameter doctorIDParameter = doctorID.HasValue ?
                new ObjectParameter("DoctorID", doctorID) :
                new ObjectParameter("DoctorID", typeof(int));

            return base.ExecuteFunction<FavoritDoctorsItem>("SP_MW_GetFavoriteDoctor", doctorIDParameter);
        }

        /// <summary>
        /// filterStr is the only input and is forwarded unchanged.
        /// </summary>
        public ObjectResult<FireBaseTockenByDepUserDevice> SP_MW_GetFireBaseTockenByDepUserDevice(string filterStr)
        {
            ObjectParameter filterStrParameter = filterStr != null ?
                new ObjectParameter("FilterStr", filterStr) :
                new ObjectParameter("FilterStr", typeof(string));

            return base.ExecuteFunction<FireBaseTockenByDepUserDevice>("SP_MW_GetFireBaseTockenByDepUserDevice", filterStrParameter);
        }

        /// <summary>
        /// Takes no parameters. The result can be read once, so cache it if several callers need
        /// it.
        /// </summary>
        public ObjectResult<GetGarratixVersion> SP_MW_GetGarratixVersion()
        {
            return base.ExecuteFunction<GetGarratixVersion>("SP_MW_GetGarratixVersion");
        }

        /// <summary>
        /// hospitalID comes before userID; the counts come back as rows.
        /// </summary>
        public ObjectResult<HospitalRelatedInfoCount> SP_MW_GetHospitalRelatedInfoCount(Nullable<int> hospitalID, Nullable<int> userID)
        {
            ObjectParameter hospitalIDParameter = hospitalID.HasValue ?
                new ObjectParameter("HospitalID", hospitalID) :
                new ObjectParameter("HospitalID", typeof(int));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction<HospitalRelatedInfoCount>("SP_MW_GetHospitalRelatedInfoCount", hospitalIDParameter, userIDParameter);
        }

        /// <summary>
        /// Three separate optional IDs for product, brand and darokhane. Null in any of them is
        /// sent as NULL.
        /// </summary>
        public ObjectResult<LastDarokhaneProductStatusForVisit> SP_MW_GetLastDarokhaneProductStatusForVisit(Nullable<int> nemaiandeID, Nullable<int> productID, Nullable<int> brandID, Nullable<int> darokhaneID)
        {
            ObjectParameter nemaiandeIDParameter = nemaiandeID.HasValue ?
                new ObjectParameter("NemaiandeID", nemaiandeID) :
                new ObjectParameter("NemaiandeID", typeof(int));

            ObjectParameter productIDParameter = productID.HasValue ?
                new ObjectParameter("ProductID", productID) :
                new ObjectParameter("ProductID", typeof(int));

            ObjectParameter brandIDParameter = brandID.HasValue ?
                new ObjectParameter("BrandID", brandID) :
                new ObjectParameter("BrandID", typeof(int));

            ObjectParameter darokhaneIDParameter = darokhaneID.HasValue ?
                new ObjectParameter("DarokhaneID", darokhaneID) :
                new ObjectParameter("DarokhaneID", typeof(int));

            return base.ExecuteFunction<LastDarokhaneProductStatusForVisit>("SP_MW_GetLastDarokhaneProductStatusForVisit", nemaiandeIDParameter,
                productIDParameter,
                brandIDParameter,
                darokhaneIDParameter);
        }

        /// <summary>
        /// productOrBrandID is a single int that the procedure reads as either a product or a
        /// brand; this wrapper does not tell them apart.
        /// </summary>
        public ObjectResult<DarokhaneVisitProductStatus> SP_MW_GetLastDarokhaneVisitProductByDarokhaneAndProductID(Nullable<int> darokhaneID, Nullable<int> productOrBrandID, Nullable<int> userID)
        {
            ObjectParameter darokhaneIDParameter = darokhaneID.HasValue ?
                new ObjectParameter("DarokhaneID", darokhaneID) :
                new ObjectParameter("DarokhaneID", typeof(int));

            ObjectParameter productOrBrandIDParameter = productOrBrandID.HasValue ?
                new ObjectParameter("ProductOrBrandID", productOrBrandID) :
                new ObjectParameter("ProductOrBrandID", typeof(int));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction<DarokhaneVisitProductStatus>("SP_MW_GetLastDarokhaneVisitProductByDarokhaneAndProductID", darokhaneIDParameter, productOrBrandIDParameter, userIDParameter);
        }

        /// <summary>
        /// The doctor version of SP_MW_GetLastDarokhaneProductStatusForVisit, with doctorID last.
        /// </summary>
        public ObjectResult<LastDoctorProductStatusForVisit> SP_MW_GetLastDoctorProductStatusForVisit(Nullable<int> nemaiandeID, Nullable<int> productID, Nullable<int> brandID, Nullable<int> doctorID)
        {
            ObjectParameter nemaiandeIDParameter = nemaiandeID.HasValue ?
                new ObjectParameter("NemaiandeID", nemaiandeID) :
                new ObjectParameter("NemaiandeID", typeof(int));

            ObjectParameter productIDParameter = productID.HasValue ?
                new ObjectParameter("ProductID", productID) :
                new ObjectParameter("ProductID", typeof(int));

            ObjectParameter brandIDParameter = brandID.HasValue ?
                new ObjectParameter("BrandID", brandID) :
                new ObjectParameter("BrandID", typeof(int));

            ObjectParameter doctorIDParameter = doctorID.HasValue ?
                new ObjectParameter("DoctorID", doctorID) :
                new ObjectParameter("DoctorID", typeof(int));

            return base.ExecuteFunction<LastDoctorProductStatusForVisit>("SP_MW_GetLastDoctorProductStatusForVisit", nemaiandeIDParameter,
                productIDParameter,
                brandIDParameter,
                doctorIDParameter);
        }

        /// <summary>
        /// The same single productOrBrandID input as the darokhane variant.
        /// </summary>
        public ObjectResult<DoctorVisitProductStatus> SP_MW_GetLastDoctorVisitProductByDoctorAndProductID(Nullable<int> doctorID, Nullable<int> productOrBrandID, Nullable<int> userID)
        {
            ObjectParameter doctorIDParameter = doctorID.HasValue ?
                new ObjectParameter("DoctorID", doctorID) :
                new ObjectParameter("DoctorID", typeof(int));

            ObjectParameter productOrBrandIDParameter = productOrBrandID.HasValue ?
                new ObjectParameter("ProductOrBrandID", productOrBrandID) :
                new ObjectParameter("ProductOrBrandID", typeof(int));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction<DoctorVisitProductStatus>("SP_MW_GetLastDoctorVisitProductByDoctorAndProductID", doctorIDParameter, productOrBrandIDParameter, userIDParameter);
        }

        /// <summary>
        /// doctorID and darokhaneID are separate parameters, and either may be null.
        /// </summary>
        public ObjectResult<GetLastVisitProductDFN> SP_MW_GetLastVisitProductDFN(Nullable<int> nemaiandeID, Nullable<int> doctorID, Nullable<int> darokhaneID)
        {
            ObjectParameter nemaiandeIDParameter = nemaiandeID.HasValue ?
                new ObjectParameter("NemaiandeID", nemaiandeID) :
                new ObjectParameter("NemaiandeID", typeof(int));

            ObjectParameter doctorIDParameter = doctorID.HasValue ?
                new ObjectParameter("DoctorID", doctorID) :
                new ObjectParameter("DoctorID", typeof(int));

            ObjectParameter darokhaneIDParameter = darokhaneID.HasValue ?
                new ObjectParameter("DarokhaneID", darokhaneID) :
                new ObjectParameter("DarokhaneID", typeof(int));

            return base.ExecuteFunction<GetLastVisitProductDFN>("SP_MW_GetLastVisitProductDFN", nemaiandeIDParameter, doctorIDParameter, darokhaneIDParameter);
        }

        /// <summary>
        /// isDepartmentActive is an int filter, not a bool; departmentName and userName are
        /// forwarded as given.
        /// </summary>
        public ObjectResult<OrganizationTreeNode> SP_MW_GetOrganizationTree(Nullable<int> userID, string departmentName, string userName, Nullable<int> isDepartmentActive)
        {
            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            ObjectParameter departmentNameParameter = departmentName != null ?
                new ObjectParameter("DepartmentName", departmentName) :
                new ObjectParameter("DepartmentName", typeof(string));

            ObjectParameter userNameParameter = userName != null ?
                new ObjectParameter("UserName", userName) :
                new ObjectParameter("UserName", typeof(string));

            ObjectParameter isDepartmentActiveParameter = isDepartmentActive.HasValue ?
                new ObjectParameter("IsDepartmentActive", isDepartmentActive) :
                new ObjectParameter("IsDepartmentActive", typeof(int));

            return base.ExecuteFunction<OrganizationTreeNode>("SP_MW_GetOrganizationTree", userIDParameter,
                departmentNameParameter,
                userNameParameter,
                isDepartmentActiveParameter);
        }

        /// <summary>
        /// entityAddressID comes before addressTypeID; both are int?.
        /// </summary>
        public ObjectResult<DoctorAddressPoint> SP_MW_GetPointsALLDoctorAddressByTypeAddressID(Nullable<int> entityAddressID, Nullable<int> addressTypeID)
        {
            ObjectParameter entityAddressIDParameter = entityAddressID.HasValue ?
                new ObjectParameter("EntityAddressID", entityAddressID) :
                new ObjectParameter("EntityAddressID", typeof(int));

            ObjectParameter addressTypeIDParameter = addressTypeID.HasValue ?
                new ObjectParameter("AddressTypeID", addressTypeID) :
                new ObjectParameter("AddressTypeID", typeof(int));

            return base.ExecuteFunction<DoctorAddressPoint>("SP_MW_GetPointsALLDoctorAddressByTypeAddressID", entityAddressIDParameter, addressTypeIDParameter);
        }

        /// <summary>
        /// Returns PointDarokhane rows for one darokhane ID.
        /// </summary>
        public ObjectResult<PointDarokhane> SP_MW_GetPointsDarokhaneByDarokhaneId(Nullable<int> darokhaneID)
        {
            ObjectParameter darokhaneIDParameter = darokhaneID.HasValue ?
                new ObjectParameter("DarokhaneID", darokhaneID) :
                new ObjectParameter("DarokhaneID", typeof(int));

            return base.ExecuteFunction<PointDarokhane>("SP_MW_GetPointsDarokhaneByDarokhaneId", darokhaneIDParameter);
        }

        /// <summary>
        /// Returns PointDoctor rows for one doctor ID.
        /// </summary>
        public ObjectResult<PointDoctor> SP_MW_GetPointsDoctorByDoctorId(Nullable<int> doctorID)
        {
            ObjectParameter doctorIDParameter = doctorID.HasValue ?
                new ObjectParameter("DoctorID", doctorID) :
                new ObjectParameter("DoctorID", typeof(int));

            return base.ExecuteFunction<PointDoctor>("SP_MW_GetPointsDoctorByDoctorId", doctorIDParameter);
        }

        /// <summary>
        /// Returns the routes of one user as GetRouteUser rows.
        /// </summary>
        public ObjectResult<GetRouteUser> SP_MW_GetRouteByUserID(Nullable<int> userID)
        {
            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction<GetRouteUser>("SP_MW_GetRouteByUserID", userIDParameter);
        }

        /// <summary>
        /// The only input is userID; the skill groups come back as flat rows.
        /// </summary>
        public ObjectResult<SkillGroupSkill> SP_MW_GetSkillGroupSkill(Nullable<int> userID)
        {
            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction<SkillGroupSkill>("SP_MW_GetSkillGroupSkill", userIDParameter);
        }

        /// <summary>
        /// Returns UserActionPlanRangeDetail rows for one user.
        /// </summary>
        public ObjectResult<UserActionPlanRangeDetail> SP_MW_GetUserActionPlanRangeDetailByUserID(Nullable<int> userID)
        {
            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction<UserActionPlanRangeDetail>("SP_MW_GetUserActionPlanRangeDetailByUserID", userIDParameter);
        }

        /// <summary>
        /// Returns UserSMSUser rows for one user.
        /// </summary>
        public ObjectResult<UserSMSUser> SP_MW_GetUserSMSUser(Nullable<int> userID)
        {
            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction<UserSMSUser>("SP_MW_GetUserSMSUser", userIDParameter);
        }

        /// <summary>
        /// Returns UserUserPermission rows for one user.
        /// </summary>
        public ObjectResult<UserUserPermission> SP_MW_GetUserUserPermissionByID(Nullable<int> userID)
        {
            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction<UserUserPermission>("SP_MW_GetUserUserPermissionByID", userIDParameter);
        }

        /// <summary>
        /// Deletes a grade by GradeID, with the acting UserID.
        /// </summary>
        public int SP_MW_Grade_Del(Nullable<int> gradeID, Nullable<int> userID)
        {
            ObjectParameter gradeIDParameter = gradeID.HasValue ?
                new ObjectParameter("GradeID", gradeID) :
                new ObjectParameter("GradeID", typeof(int));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_Grade_Del", gradeIDParameter, userIDParameter);
        }

        /// <summary>
        /// gradeID is the output parameter. Here it is an ObjectParameter, while in SP_MW_Grade_Up
        /// the same name is an int? input.
        /// </summary>
        public int SP_MW_Grade_Ins(string name, Nullable<bool> isActive, Nullable<int> userID, ObjectParameter gradeID)
        {
            ObjectParameter nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));

            ObjectParameter isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(bool));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_Grade_Ins", nameParameter,
                isActiveParameter,
                userIDParameter,
                gradeID);
        }

        /// <summary>
        /// Paged search; totalCount is set only after the rows are read.
        /// </summary>
        public ObjectResult<Grade_Search> SP_MW_Grade_Search(string name, Nullable<int> isActive, Nullable<int> startIndex, Nullable<int> recordNum, ObjectParameter totalCount)
        {
            ObjectParameter nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));

            ObjectParameter isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(int));

            ObjectParameter startIndexParameter = startIndex.HasValue ?
                new ObjectParameter("StartIndex", startIndex) :
                new ObjectParameter("StartIndex", typeof(int));

            ObjectParameter recordNumParameter = recordNum.HasValue ?
                new ObjectParameter("RecordNum", recordNum) :
                new ObjectParameter("RecordNum", typeof(int));

            return base.ExecuteFunction<Grade_Search>("SP_MW_Grade_Search", nameParameter,
                isActiveParameter,
                startIndexParameter,
                recordNumParameter,
                totalCount);
        }

        /// <summary>
        /// Unlike most update wrappers, the key gradeID comes last, after userID. Both are int?, so
        /// passing them in the usual ID-first order compiles and swaps the grade and the user.
        /// </summary>
        public int SP_MW_Grade_Up(string name, Nullable<bool> isActive, Nullable<int> userID, Nullable<int> gradeID)
        {
            ObjectParameter nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));

            ObjectParameter isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(bool));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            ObjectParameter gradeIDParameter = gradeID.HasValue ?
                new ObjectParameter("GradeID", gradeID) :
                new ObjectParameter("GradeID", typeof(int));

            return base.ExecuteFunction("SP_MW_Grade_Up", nameParameter,
                isActiveParameter,
                userIDParameter,
                gradeIDParameter);
        }

        /// <summary>
        /// Deletes a hamayesh by HamayeshID.
        /// </summary>
        public int SP_MW_Hamayesh_Del(Nullable<int> hamayeshID, Nullable<int> userID)
        {
            ObjectParameter hamayeshIDParameter = hamayeshID.HasValue ?
                new ObjectParameter("HamayeshID", hamayeshID) :
                new ObjectParameter("HamayeshID", typeof(int));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_Hamayesh_Del", hamayeshIDParameter, userIDParameter);
        }

        /// <summary>
        /// startDateID and endDateID are ints; no ordering between them is enforced here.
        /// hamayeshID is the output parameter.
        /// </summary>
        public int SP_MW_Hamayesh_Ins(string name, Nullable<int> startDateID, Nullable<int> endDateID, string hamayeshDesc, Nullable<bool> isActive, Nullable<int> userID, ObjectParameter hamayeshID)
        {
            ObjectParameter nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));

            ObjectParameter startDateIDParameter = startDateID.HasValue ?
                new ObjectParameter("StartDateID", startDateID) :
                new ObjectParameter("StartDateID", typeof(int));

            ObjectParameter endDateIDParameter = endDateID.HasValue ?
                new ObjectParameter("EndDateID", endDateID) :
                new ObjectParameter("EndDateID", typeof(int));

            ObjectParameter hamayeshDescParameter = hamayeshDesc != null ?
                new ObjectParameter("HamayeshDesc", hamayeshDesc) :
                new ObjectParameter("HamayeshDesc", typeof(string));

            ObjectParameter isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(bool));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_Hamayesh_Ins", nameParameter,
                startDateIDParameter,
                endDateIDParameter,
                hamayeshDescParameter,
                isActiveParameter,
                userIDParameter,
                hamayeshID);
        }

        /// <summary>
        /// IsActive is an int filter here, while the insert takes a bool. The paging and totalCount
        /// rules match the other searches.
        /// </summary>
        public ObjectResult<Hamayesh_Search> SP_MW_Hamayesh_Search(string name, Nullable<int> startDateID, Nullable<int> endDateID, string hamayeshDesc, Nullable<int> isActive, Nullable<int> startIndex, Nullable<int> recordNum, ObjectParameter totalCount)
        {
            ObjectParameter nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));

            ObjectParameter startDateIDParameter = startDateID.HasValue ?
                new ObjectParameter("StartDateID", startDateID) :
                new ObjectParameter("StartDateID", typeof(int));

            ObjectParameter endDateIDParameter = endDateID.HasValue ?
                new ObjectParameter("EndDateID", endDateID) :
                new ObjectParameter("EndDateID", typeof(int));

            ObjectParameter hamayeshDescParameter = hamayeshDesc != null ?
                new ObjectParameter("HamayeshDesc", hamayeshDesc) :
                new ObjectParameter("HamayeshDesc", typeof(string));

            ObjectParameter isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(int));

            ObjectParameter startIndexParameter = startIndex.HasValue ?
                new ObjectParameter("StartIndex", startIndex) :
                new ObjectParameter("StartIndex", typeof(int));

            ObjectParameter recordNumParameter = recordNum.HasValue ?
                new ObjectParameter("RecordNum", recordNum) :
                new ObjectParameter("RecordNum", typeof(int));

            return base.ExecuteFunction<Hamayesh_Search>("SP_MW_Hamayesh_Search", nameParameter,
                startDateIDParameter,
                endDateIDParameter,
                hamayeshDescParameter,
                isActiveParameter,
                startIndexParameter,
                recordNumParameter,
                totalCount);
        }

        /// <summary>
        /// hamayeshID comes last, after userID, as in SP_MW_Grade_Up. Since both are int?, the
        /// order must be kept exactly at positional call sites.
        /// </summary>
        public int SP_MW_Hamayesh_Up(string name, Nullable<int> startDateID, Nullable<int> endDateID, string hamayeshDesc, Nullable<bool> isActive, Nullable<int> userID, Nullable<int> hamayeshID)
        {
            ObjectParameter nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));

            ObjectParameter startDateIDParameter = startDateID.HasValue ?
                new ObjectParameter("StartDateID", startDateID) :
                new ObjectParameter("StartDateID", typeof(int));

            ObjectParameter endDateIDParameter = endDateID.HasValue ?
                new ObjectParameter("EndDateID", endDateID) :
                new ObjectParameter("EndDateID", typeof(int));

            ObjectParameter hamayeshDescParameter = hamayeshDesc != null ?
                new ObjectParameter("HamayeshDesc", hamayeshDesc) :
                new ObjectParameter("HamayeshDesc", typeof(string));

            ObjectParameter isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(bool));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            ObjectParameter hamayeshIDParameter = hamayeshID.HasValue ?
                new ObjectParameter("HamayeshID", hamayeshID) :
                new ObjectParameter("HamayeshID", typeof(int));

            return base.ExecuteFunction("SP_MW_Hamayesh_Up", nameParameter,
                startDateIDParameter,
                endDateIDParameter,
                hamayeshDescParameter,
                isActiveParameter,
                userIDParameter,
                hamayeshIDParameter);
        }

        /// <summary>
        /// There is no UserID parameter here, unlike the other writes. IsDelete null is sent as
        /// NULL, not as false.
        /// </summary>
        public int SP_MW_Holiday_InsDel(Nullable<bool> isDelete, Nullable<int> dateID, string title, Nullable<int> holidayType, string locationIDs)
        {
            // Keep typeof(bool) so that a missing IsDelete still goes as a bool-typed NULL.
            ObjectParameter isDeleteParameter = isDelete.HasValue ?
                new ObjectParameter("IsDelete", isDelete) :
                new ObjectParameter("IsDelete", typeof(bool));

            ObjectParameter dateIDParameter = dateID.HasValue ?
                new ObjectParameter("DateID", dateID) :
                new ObjectParameter("DateID", typeof(int));

            ObjectParameter titleParameter = title != null ?
                new ObjectParameter("Title", title) :
                new ObjectParameter("Title", typeof(string));

            ObjectParameter holidayTypeParameter = holidayType.HasValue ?
                new ObjectParameter("HolidayType", holidayType) :
                new ObjectParameter("HolidayType", typeof(int));

            ObjectParameter locationIDsParameter = locationIDs != null ?
                new ObjectParameter("LocationIDs", locationIDs) :
                new ObjectParameter("LocationIDs", typeof(string));

            return base.ExecuteFunction("SP_MW_Holiday_InsDel", isDeleteParameter,
                dateIDParameter,
                titleParameter,
                holidayTypeParameter,
                locationIDsParameter);
        }

        /// <summary>
        /// Deletes by the contact row's own EntityContactInfoID.
        /// </summary>
        public int SP_MW_HospitalContactInfo_Del(Nullable<int> entityContactInfoID, Nullable<int> userID)
        {
            ObjectParameter entityContactInfoIDParameter = entityContactInfoID.HasValue ?
                new ObjectParameter("EntityContactInfoID", entityContactInfoID) :
                new ObjectParameter("EntityContactInfoID", typeof(int));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_HospitalContactInfo_Del", entityContactInfoIDParameter, userIDParameter);
        }

        /// <summary>
        /// Deletes one hospital trade-zone link by its own key.
        /// </summary>
        public int SP_MW_HospitalTradeZone_Del(Nullable<int> hospitalTradeZoneID, Nullable<int> userID)
        {
            ObjectParameter hospitalTradeZoneIDParameter = hospitalTradeZoneID.HasValue ?
                new ObjectParameter("HospitalTradeZoneID", hospitalTradeZoneID) :
                new ObjectParameter("HospitalTradeZoneID", typeof(int));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_HospitalTradeZone_Del", hospitalTradeZoneIDParameter, userIDParameter);
        }

        /// <summary>
        /// Returns VisitPathInfo for one device and DateID.
        /// </summary>
        public ObjectResult<VisitPathInfo> SP_MW_LoadGpsPointTodayPlans(Nullable<int> deviceID, Nullable<int> dateID)
        {
            ObjectParameter deviceIDParameter = deviceID.HasValue ?
                new ObjectParameter("DeviceID", deviceID) :
                new ObjectParameter("DeviceID", typeof(int));

            ObjectParameter dateIDParameter = dateID.HasValue ?
                new ObjectParameter("DateID", dateID) :
                new ObjectParameter("DateID", typeof(int));

            return base.ExecuteFunction<VisitPathInfo>("SP_MW_LoadGpsPointTodayPlans", deviceIDParameter, dateIDParameter);
        }

        /// <summary>
        /// parentID is a single int?, and isCapital is sent alongside isActive.
        /// </summary>
        public int SP_MW_Location_Up(Nullable<int> locationID, string name, Nullable<int> parentID, Nullable<bool> isActive, Nullable<bool> isCapital, Nullable<int> userID)
        {
            ObjectParameter locationIDParameter = locationID.HasValue ?
                new ObjectParameter("LocationID", locationID) :
                new ObjectParameter("LocationID", typeof(int));

            ObjectParameter nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));

            ObjectParameter parentIDParameter = parentID.HasValue ?
                new ObjectParameter("ParentID", parentID) :
                new ObjectParameter("ParentID", typeof(int));

            ObjectParameter isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(bool));

            ObjectParameter isCapitalParameter = isCapital.HasValue ?
                new ObjectParameter("IsCapital", isCapital) :
                new ObjectParameter("IsCapital", typeof(bool));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_Location_Up", locationIDParameter,
                nameParameter,
                parentIDParameter,
                isActiveParameter,
                isCapitalParameter,
                userIDParameter);
        }

        /// <summary>
        /// Deletes a pakhsh markaz by its key.
        /// </summary>
        public int SP_MW_PakhshMarkaz_Del(Nullable<int> pakhshMarkazID, Nullable<int> userID)
        {
            ObjectParameter pakhshMarkazIDParameter = pakhshMarkazID.HasValue ?
                new ObjectParameter("PakhshMarkazID", pakhshMarkazID) :
                new ObjectParameter("PakhshMarkazID", typeof(int));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_PakhshMarkaz_Del", pakhshMarkazIDParameter, userIDParameter);
        }

        /// <summary>
        /// Twelve parameters, with seven strings in a row from markazName to email; named arguments
        /// keep positional mistakes out. pakhshMarkazID is the output parameter.
        /// </summary>
        public int SP_MW_PakhshMarkaz_Ins(Nullable<int> pakhshID, string markazName, string code, string tel, string fax, string address, string website, string email, Nullable<bool> isActive, Nullable<bool> isCentralStock, Nullable<int> userID, ObjectParameter pakhshMarkazID)
        {
            ObjectParameter pakhshIDParameter = pakhshID.HasValue ?
                new ObjectParameter("PakhshID", pakhshID) :
                new ObjectParameter("PakhshID", typeof(int));

            ObjectParameter markazNameParameter = markazName != null ?
                new ObjectParameter("MarkazName", markazName) :
                new ObjectParameter("MarkazName", typeof(string));

            ObjectParameter codeParameter = code != null ?
                new ObjectParameter("Code", code) :
                new ObjectParameter("Code", typeof(string));

            ObjectParameter telParameter = tel != null ?
                new ObjectParameter("Tel", tel) :
                new ObjectParameter("Tel", typeof(string));

            ObjectParameter faxParameter = fax != null ?
                new ObjectParameter("Fax", fax) :
                new ObjectParameter("Fax", typeof(string));

            ObjectParameter addressParameter = address != null ?
                new ObjectParameter("Address", address) :
                new ObjectParameter("Address", typeof(string));

            ObjectParameter websiteParameter = website != null ?
                new ObjectParameter("Website", website) :
                new ObjectParameter("Website", typeof(string));

            ObjectParameter emailParameter = email != null ?
                new ObjectParameter("Email", email) :
                new ObjectParameter("Email", typeof(string));

            ObjectParameter isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(bool));

            ObjectParameter isCentralStockParameter = isCentralStock.HasValue ?
                new ObjectParameter("IsCentralStock", isCentralStock) :
                new ObjectParameter("IsCentralStock", typeof(bool));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_PakhshMarkaz_Ins", pakhshIDParameter,
                markazNameParameter,
                codeParameter,
                telParameter,
                faxParameter,
                addressParameter,
                websiteParameter,
                emailParameter,
                isActiveParameter,
                isCentralStockParameter,
                userIDParameter,
                pakhshMarkazID);
        }

        /// <summary>
        /// isActive and isCentralStock are int filters here, not bools. The field is spelled
        /// WebSite here but Website in the insert and update, and each name must match its own
        /// import.
        /// </summary>
        public ObjectResult<PakhshMarkazSearch> SP_MW_PakhshMarkaz_Search(string name, string pakhshIDs, string pakhshMarkazCode, Nullable<int> isActive, Nullable<int> isCentralStock, string tel, string fax, string webSite, string email, string address, Nullable<int> startIndex, Nullable<int> recordNum, ObjectParameter totalCount)
        {
            ObjectParameter nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));

            ObjectParameter pakhshIDsParameter = pakhshIDs != null ?
                new ObjectParameter("PakhshIDs", pakhshIDs) :
                new ObjectParameter("PakhshIDs", typeof(string));

            ObjectParameter pakhshMarkazCodeParameter = pakhshMarkazCode != null ?
                new ObjectParameter("PakhshMarkazCode", pakhshMarkazCode) :
                new ObjectParameter("PakhshMarkazCode", typeof(string));

            ObjectParameter isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(int));

            ObjectParameter isCentralStockParameter = isCentralStock.HasValue ?
                new ObjectParameter("IsCentralStock", isCentralStock) :
                new ObjectParameter("IsCentralStock", typeof(int));

            ObjectParameter telParameter = tel != null ?
                new ObjectParameter("Tel", tel) :
                new ObjectParameter("Tel", typeof(string));

            ObjectParameter faxParameter = fax != null ?
                new ObjectParameter("Fax", fax) :
                new ObjectParameter("Fax", typeof(string));

            ObjectParameter webSiteParameter = webSite != null ?
                new ObjectParameter("WebSite", webSite) :
                new ObjectParameter("WebSite", typeof(string));

            ObjectParameter emailParameter = email != null ?
                new ObjectParameter("Email", email) :
                new ObjectParameter("Email", typeof(string));

            ObjectParameter addressParameter = address != null ?
                new ObjectParameter("Address", address) :
                new ObjectParameter("Address", typeof(string));

            ObjectParameter startIndexParameter = startIndex.HasValue ?
                new ObjectParameter("StartIndex", startIndex) :
                new ObjectParameter("StartIndex", typeof(int));

            ObjectParameter recordNumParameter = recordNum.HasValue ?
                new ObjectParameter("RecordNum", recordNum) :
                new ObjectParameter("RecordNum", typeof(int));

            return base.ExecuteFunction<PakhshMarkazSearch>("SP_MW_PakhshMarkaz_Search", nameParameter,
                pakhshIDsParameter,
                pakhshMarkazCodeParameter,
                isActiveParameter,
                isCentralStockParameter,
                telParameter,
                faxParameter,
                webSiteParameter,
                emailParameter,
                addressParameter,
                startIndexParameter,
                recordNumParameter,
                totalCount);
        }

        /// <summary>
        /// Update counterpart of SP_MW_PakhshMarkaz_Ins, with the key first as an input.
        /// </summary>
        public int SP_MW_PakhshMarkaz_Up(Nullable<int> pakhshMarkazID, Nullable<int> pakhshID, string markazName, string code, string tel, string fax, string address, string website, string email, Nullable<bool> isActive, Nullable<bool> isCentralStock, Nullable<int> userID)
        {
            ObjectParameter pakhshMarkazIDParameter = pakhshMarkazID.HasValue ?
                new ObjectParameter("PakhshMarkazID", pakhshMarkazID) :
                new ObjectParameter("PakhshMarkazID", typeof(int));

            ObjectParameter pakhshIDParameter = pakhshID.HasValue ?
                new ObjectParameter("PakhshID", pakhshID) :
                new ObjectParameter("PakhshID", typeof(int));

            ObjectParameter markazNameParameter = markazName != null ?
                new ObjectParameter("MarkazName", markazName) :
                new ObjectParameter("MarkazName", typeof(string));

            ObjectParameter codeParameter = code != null ?
                new ObjectParameter("Code", code) :
                new ObjectParameter("Code", typeof(string));

            ObjectParameter telParameter = tel != null ?
                new ObjectParameter("Tel", tel) :
                new ObjectParameter("Tel", typeof(string));

            ObjectParameter faxParameter = fax != null ?
                new ObjectParameter("Fax", fax) :
                new ObjectParameter("Fax", typeof(string));

            ObjectParameter addressParameter = address != null ?
                new ObjectParameter("Address", address) :
                new ObjectParameter("Address", typeof(string));

            ObjectParameter websiteParameter = website != null ?
                new ObjectParameter("Website", website) :
                new ObjectParameter("Website", typeof(string));

            ObjectParameter emailParameter = email != null ?
                new ObjectParameter("Email", email) :
                new ObjectParameter("Email", typeof(string));

            ObjectParameter isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(bool));

            ObjectParameter isCentralStockParameter = isCentralStock.HasValue ?
                new ObjectParameter("IsCentralStock", isCentralStock) :
                new ObjectParameter("IsCentralStock", typeof(bool));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_PakhshMarkaz_Up", pakhshMarkazIDParameter,
                pakhshIDParameter,
                markazNameParameter,
                codeParameter,
                telParameter,
                faxParameter,
                addressParameter,
                websiteParameter,
                emailParameter,
                isActiveParameter,
                isCentralStockParameter,
                userIDParameter);
        }

        /// <summary>
        /// Deletes a pakhsh by PakhshID.
        /// </summary>
        public int SP_MW_Pakhsh_Del(Nullable<int> pakhshID, Nullable<int> userID)
        {
            ObjectParameter pakhshIDParameter = pakhshID.HasValue ?
                new ObjectParameter("PakhshID", pakhshID) :
                new ObjectParameter("PakhshID", typeof(int));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_Pakhsh_Del", pakhshIDParameter, userIDParameter);
        }

        /// <summary>
        /// isCodeUnique is sent as a bool next to isActive. pakhshID is the output parameter.
        /// </summary>
        public int SP_MW_Pakhsh_Ins(string name, string code, string address, string tel, string website, string email, Nullable<bool> isActive, Nullable<bool> isCodeUnique, Nullable<int> userID, ObjectParameter pakhshID)
        {
            ObjectParameter nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));

            ObjectParameter codeParameter = code != null ?
                new ObjectParameter("Code", code) :
                new ObjectParameter("Code", typeof(string));

            ObjectParameter addressParameter = address != null ?
                new ObjectParameter("Address", address) :
                new ObjectParameter("Address", typeof(string));

            ObjectParameter telParameter = tel != null ?
                new ObjectParameter("Tel", tel) :
                new ObjectParameter("Tel", typeof(string));

            ObjectParameter websiteParameter = website != null ?
                new ObjectParameter("Website", website) :
                new ObjectParameter("Website", typeof(string));

            ObjectParameter emailParameter = email != null ?
                new ObjectParameter("Email", email) :
                new ObjectParameter("Email", typeof(string));

            ObjectParameter isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(bool));

            ObjectParameter isCodeUniqueParameter = isCodeUnique.HasValue ?
                new ObjectParameter("IsCodeUnique", isCodeUnique) :
                new ObjectParameter("IsCodeUnique", typeof(bool));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_Pakhsh_Ins", nameParameter,
                codeParameter,
                addressParameter,
                telParameter,
                websiteParameter,
                emailParameter,
                isActiveParameter,
                isCodeUniqueParameter,
                userIDParameter,
                pakhshID);
        }

        /// <summary>
        /// isActive sits between tel and website here, while SP_MW_Pakhsh_Ins has it after email.
        /// It is also an int filter, not a bool. A positional call built from the insert's order
        /// will not line up.
        /// </summary>
        public ObjectResult<PakhshSearch> SP_MW_Pakhsh_Search(string name, string code, string address, string tel, Nullable<int> isActive, string website, string email, Nullable<int> isCodeUnique, string pakhshMarkazIDs, Nullable<int> startIndex, Nullable<int> recordNum, ObjectParameter totalCount)
        {
            ObjectParameter nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));

            ObjectParameter codeParameter = code != null ?
                new ObjectParameter("Code", code) :
                new ObjectParameter("Code", typeof(string));

            ObjectParameter addressParameter = address != null ?
                new ObjectParameter("Address", address) :
                new ObjectParameter("Address", typeof(string));

            ObjectParameter telParameter = tel != null ?
                new ObjectParameter("Tel", tel) :
                new ObjectParameter("Tel", typeof(string));

            ObjectParameter isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(int));

            ObjectParameter websiteParameter = website != null ?
                new ObjectParameter("Website", website) :
                new ObjectParameter("Website", typeof(string));

            ObjectParameter emailParameter = email != null ?
                new ObjectParameter("Email", email) :
                new ObjectParameter("Email", typeof(string));

            ObjectParameter isCodeUniqueParameter = isCodeUnique.HasValue ?
                new ObjectParameter("IsCodeUnique", isCodeUnique) :
                new ObjectParameter("IsCodeUnique", typeof(int));

            ObjectParameter pakhshMarkazIDsParameter = pakhshMarkazIDs != null ?
                new ObjectParameter("PakhshMarkazIDs", pakhshMarkazIDs) :
                new ObjectParameter("PakhshMarkazIDs", typeof(string));

            ObjectParameter startIndexParameter = startIndex.HasValue ?
                new ObjectParameter("StartIndex", startIndex) :
                new ObjectParameter("StartIndex", typeof(int));

            ObjectParameter recordNumParameter = recordNum.HasValue ?
                new ObjectParameter("RecordNum", recordNum) :
                new ObjectParameter("RecordNum", typeof(int));

            return base.ExecuteFunction<PakhshSearch>("SP_MW_Pakhsh_Search", nameParameter,
                codeParameter,
                addressParameter,
                telParameter,
                isActiveParameter,
                websiteParameter,
                emailParameter,
                isCodeUniqueParameter,
                pakhshMarkazIDsParameter,
                startIndexParameter,
                recordNumParameter,
                totalCount);
        }

        /// <summary>
        /// Field order matches SP_MW_Pakhsh_Ins, with the key moved to the front.
        /// </summary>
        public int SP_MW_Pakhsh_Up(Nullable<int> pakhshID, string name, string code, string address, string tel, string website, string email, Nullable<bool> isActive, Nullable<bool> isCodeUnique, Nullable<int> userID)
        {
            ObjectParameter pakhshIDParameter = pakhshID.HasValue ?
                new ObjectParameter("PakhshID", pakhshID) :
                new ObjectParameter("PakhshID", typeof(int));

            ObjectParameter nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));

            ObjectParameter codeParameter = code != null ?
                new ObjectParameter("Code", code) :
                new ObjectParameter("Code", typeof(string));

            ObjectParameter addressParameter = address != null ?
                new ObjectParameter("Address", address) :
                new ObjectParameter("Address", typeof(string));

            ObjectParameter telParameter = tel != null ?
                new ObjectParameter("Tel", tel) :
                new ObjectParameter("Tel", typeof(string));

            ObjectParameter websiteParameter = website != null ?
                new ObjectParameter("Website", website) :
                new ObjectParameter("Website", typeof(string));

            ObjectParameter emailParameter = email != null ?
                new ObjectParameter("Email", email) :
                new ObjectParameter("Email", typeof(string));

            ObjectParameter isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(bool));

            ObjectParameter isCodeUniqueParameter = isCodeUnique.HasValue ?
                new ObjectParameter("IsCodeUnique", isCodeUnique) :
                new ObjectParameter("IsCodeUnique", typeof(bool));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_Pakhsh_Up", pakhshIDParameter,
                nameParameter,
                codeParameter,
                addressParameter,
                telParameter,
                websiteParameter,
                emailParameter,
                isActiveParameter,
                isCodeUniqueParameter,
                userIDParameter);
        }

        /// <summary>
        /// Deletes a product group by its key.
        /// </summary>
        public int SP_MW_ProductGroup_Del(Nullable<int> productGroupID, Nullable<int> userID)
        {
            ObjectParameter productGroupIDParameter = productGroupID.HasValue ?
                new ObjectParameter("ProductGroupID", productGroupID) :
                new ObjectParameter("ProductGroupID", typeof(int));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_ProductGroup_Del", productGroupIDParameter, userIDParameter);
        }

        /// <summary>
        /// parentID is optional and is sent as NULL when absent. productGroupID is the output
        /// parameter.
        /// </summary>
        public int SP_MW_ProductGroup_Ins(string name, Nullable<int> parentID, Nullable<bool> isActive, Nullable<int> userID, ObjectParameter productGroupID)
        {
            ObjectParameter nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));

            ObjectParameter parentIDParameter = parentID.HasValue ?
                new ObjectParameter("ParentID", parentID) :
                new ObjectParameter("ParentID", typeof(int));

            ObjectParameter isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(bool));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_ProductGroup_Ins", nameParameter,
                parentIDParameter,
                isActiveParameter,
                userIDParameter,
                productGroupID);
        }

        /// <summary>
        /// parentID is a single int? filter and productIDs is a string list; totalCount is read
        /// after enumeration.
        /// </summary>
        public ObjectResult<ProductGroup_Search> SP_MW_ProductGroup_Search(string name, string productIDs, Nullable<int> parentID, Nullable<int> isActive, Nullable<int> startIndex, Nullable<int> recordNum, ObjectParameter totalCount)
        {
            ObjectParameter nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));

            ObjectParameter productIDsParameter = productIDs != null ?
                new ObjectParameter("ProductIDs", productIDs) :
                new ObjectParameter("ProductIDs", typeof(string));

            ObjectParameter parentIDParameter = parentID.HasValue ?
                new ObjectParameter("ParentID", parentID) :
                new ObjectParameter("ParentID", typeof(int));

            ObjectParameter isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(int));

            ObjectParameter startIndexParameter = startIndex.HasValue ?
                new ObjectParameter("StartIndex", startIndex) :
                new ObjectParameter("StartIndex", typeof(int));

            ObjectParameter recordNumParameter = recordNum.HasValue ?
                new ObjectParameter("RecordNum", recordNum) :
                new ObjectParameter("RecordNum", typeof(int));

            return base.ExecuteFunction<ProductGroup_Search>("SP_MW_ProductGroup_Search", nameParameter,
                productIDsParameter,
                parentIDParameter,
                isActiveParameter,
                startIndexParameter,
                recordNumParameter,
                totalCount);
        }

        /// <summary>
        /// The key first, then the same fields as the insert.
        /// </summary>
        public int SP_MW_ProductGroup_Up(Nullable<int> productGroupID, string name, Nullable<int> parentID, Nullable<bool> isActive, Nullable<int> userID)
        {
            ObjectParameter productGroupIDParameter = productGroupID.HasValue ?
                new ObjectParameter("ProductGroupID", productGroupID) :
                new ObjectParameter("ProductGroupID", typeof(int));

            ObjectParameter nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));

            ObjectParameter parentIDParameter = parentID.HasValue ?
                new ObjectParameter("ParentID", parentID) :
                new ObjectParameter("ParentID", typeof(int));

            ObjectParameter isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(bool));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_ProductGroup_Up", productGroupIDParameter,
                nameParameter,
                parentIDParameter,
                isActiveParameter,
                userIDParameter);
        }

        /// <summary>
        /// Deletes a product by ProductID.
        /// </summary>
        public int SP_MW_Product_Del(Nullable<int> productID, Nullable<int> userID)
        {
            ObjectParameter productIDParameter = productID.HasValue ?
                new ObjectParameter("ProductID", productID) :
                new ObjectParameter("ProductID", typeof(int));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_Product_Del", productIDParameter, userIDParameter);
        }

        /// <summary>
        /// userID comes before companyID, and productID is the output parameter last.
        /// saleCoefficient is a double and saleAVGPoint an int.
        /// </summary>
        public int SP_MW_Product_Ins(string name, string commonName, string packetPCName, Nullable<double> saleCoefficient, Nullable<int> saleAVGPoint, Nullable<int> productGroupID, Nullable<int> brandID, Nullable<bool> isActive, Nullable<bool> hasGrade, Nullable<bool> hasAdoption, Nullable<int> userID, Nullable<int> companyID, ObjectParameter productID)
        {
            ObjectParameter nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));

            ObjectParameter commonNameParameter = commonName != null ?
                new ObjectParameter("CommonName", commonName) :
                new ObjectParameter("CommonName", typeof(string));

            ObjectParameter packetPCNameParameter = packetPCName != null ?
                new ObjectParameter("PacketPCName", packetPCName) :
                new ObjectParameter("PacketPCName", typeof(string));

            // SaleCoefficient is a double; no range is enforced here.
            ObjectParameter saleCoefficientParameter = saleCoefficient.HasValue ?
                new ObjectParameter("SaleCoefficient", saleCoefficient) :
                new ObjectParameter("SaleCoefficient", typeof(double));

            ObjectParameter saleAVGPointParameter = saleAVGPoint.HasValue ?
                new ObjectParameter("SaleAVGPoint", saleAVGPoint) :
                new ObjectParameter("SaleAVGPoint", typeof(int));

            ObjectParameter productGroupIDParameter = productGroupID.HasValue ?
                new ObjectParameter("ProductGroupID", productGroupID) :
                new ObjectParameter("ProductGroupID", typeof(int));

            ObjectParameter brandIDParameter = brandID.HasValue ?
                new ObjectParameter("BrandID", brandID) :
                new ObjectParameter("BrandID", typeof(int));

            ObjectParameter isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(bool));

            ObjectParameter hasGradeParameter = hasGrade.HasValue ?
                new ObjectParameter("HasGrade", hasGrade) :
                new ObjectParameter("HasGrade", typeof(bool));

            ObjectParameter hasAdoptionParameter = hasAdoption.HasValue ?
                new ObjectParameter("HasAdoption", hasAdoption) :
                new ObjectParameter("HasAdoption", typeof(bool));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            ObjectParameter companyIDParameter = companyID.HasValue ?
                new ObjectParameter("CompanyID", companyID) :
                new ObjectParameter("CompanyID", typeof(int));

            return base.ExecuteFunction("SP_MW_Product_Ins", nameParameter,
                commonNameParameter,
                packetPCNameParameter,
                saleCoefficientParameter,
                saleAVGPointParameter,
                productGroupIDParameter,
                brandIDParameter,
                isActiveParameter,
                hasGradeParameter,
                hasAdoptionParameter,
                userIDParameter,
                companyIDParameter,
                productID);
        }

        /// <summary>
        /// Same field order as SP_MW_Product_Ins with the key first. userID still sits before
        /// companyID.
        /// </summary>
        public int SP_MW_Product_Up(Nullable<int> productID, string name, string commonName, string packetPCName, Nullable<double> saleCoefficient, Nullable<int> saleAVGPoint, Nullable<int> productGroupID, Nullable<int> brandID, Nullable<bool> isActive, Nullable<bool> hasGrade, Nullable<bool> hasAdoption, Nullable<int> userID, Nullable<int> companyID)
        {
            ObjectParameter productIDParameter = productID.HasValue ?
                new ObjectParameter("ProductID", productID) :
                new ObjectParameter("ProductID", typeof(int));

            ObjectParameter nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));

            ObjectParameter commonNameParameter = commonName != null ?
                new ObjectParameter("CommonName", commonName) :
                new ObjectParameter("CommonName", typeof(string));

            ObjectParameter packetPCNameParameter = packetPCName != null ?
                new ObjectParameter("PacketPCName", packetPCName) :
                new ObjectParameter("PacketPCName", typeof(string));

            ObjectParameter saleCoefficientParameter = saleCoefficient.HasValue ?
                new ObjectParameter("SaleCoefficient", saleCoefficient) :
                new ObjectParameter("SaleCoefficient", typeof(double));

            ObjectParameter saleAVGPointParameter = saleAVGPoint.HasValue ?
                new ObjectParameter("SaleAVGPoint", saleAVGPoint) :
                new ObjectParameter("SaleAVGPoint", typeof(int));

            ObjectParameter productGroupIDParameter = productGroupID.HasValue ?
                new ObjectParameter("ProductGroupID", productGroupID) :
                new ObjectParameter("ProductGroupID", typeof(int));

            ObjectParameter brandIDParameter = brandID.HasValue ?
                new ObjectParameter("BrandID", brandID) :
                new ObjectParameter("BrandID", typeof(int));

            ObjectParameter isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(bool));

            ObjectParameter hasGradeParameter = hasGrade.HasValue ?
                new ObjectParameter("HasGrade", hasGrade) :
                new ObjectParameter("HasGrade", typeof(bool));

            ObjectParameter hasAdoptionParameter = hasAdoption.HasValue ?
                new ObjectParameter("HasAdoption", hasAdoption) :
                new ObjectParameter("HasAdoption", typeof(bool));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            ObjectParameter companyIDParameter = companyID.HasValue ?
                new ObjectParameter("CompanyID", companyID) :
                new ObjectParameter("CompanyID", typeof(int));

            return base.ExecuteFunction("SP_MW_Product_Up", productIDParameter,
                nameParameter,
                commonNameParameter,
                packetPCNameParameter,
                saleCoefficientParameter,
                saleAVGPointParameter,
                productGroupIDParameter,
                brandIDParameter,
                isActiveParameter,
                hasGradeParameter,
                hasAdoptionParameter,
                userIDParameter,
                companyIDParameter);
        }

        /// <summary>
        /// Deletes a pub product type by its key.
        /// </summary>
        public int SP_MW_PubProductType_Del(Nullable<int> pubProductTypeID, Nullable<int> userID)
        {
            ObjectParameter pubProductTypeIDParameter = pubProductTypeID.HasValue ?
                new ObjectParameter("PubProductTypeID", pubProductTypeID) :
                new ObjectParameter("PubProductTypeID", typeof(int));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_PubProductType_Del", pubProductTypeIDParameter, userIDParameter);
        }

        /// <summary>
        /// Same shape as SP_MW_ProductGroup_Ins; pubProductTypeID is the output parameter.
        /// </summary>
        public int SP_MW_PubProductType_Ins(string name, Nullable<int> parentID, Nullable<bool> isActive, Nullable<int> userID, ObjectParameter pubProductTypeID)
        {
            ObjectParameter nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));

            ObjectParameter parentIDParameter = parentID.HasValue ?
                new ObjectParameter("ParentID", parentID) :
                new ObjectParameter("ParentID", typeof(int));

            ObjectParameter isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(bool));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_PubProductType_Ins", nameParameter,
                parentIDParameter,
                isActiveParameter,
                userIDParameter,
                pubProductTypeID);
        }

        /// <summary>
        /// pubProductIDs is a string list, while parentID is a single int?.
        /// </summary>
        public ObjectResult<PubProductType_Search> SP_MW_PubProductType_Search(string name, string pubProductIDs, Nullable<int> parentID, Nullable<int> isActive, Nullable<int> startIndex, Nullable<int> recordNum, ObjectParameter totalCount)
        {
            ObjectParameter nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));

            ObjectParameter pubProductIDsParameter = pubProductIDs != null ?
                new ObjectParameter("PubProductIDs", pubProductIDs) :
                new ObjectParameter("PubProductIDs", typeof(string));

            ObjectParameter parentIDParameter = parentID.HasValue ?
                new ObjectParameter("ParentID", parentID) :
                new ObjectParameter("ParentID", typeof(int));

            ObjectParameter isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(int));

            ObjectParameter startIndexParameter = startIndex.HasValue ?
                new ObjectParameter("StartIndex", startIndex) :
                new ObjectParameter("StartIndex", typeof(int));

            ObjectParameter recordNumParameter = recordNum.HasValue ?
                new ObjectParameter("RecordNum", recordNum) :
                new ObjectParameter("RecordNum", typeof(int));

            return base.ExecuteFunction<PubProductType_Search>("SP_MW_PubProductType_Search", nameParameter,
                pubProductIDsParameter,
                parentIDParameter,
                isActiveParameter,
                startIndexParameter,
                recordNumParameter,
                totalCount);
        }

        /// <summary>
        /// The key first, then name, parentID, isActive and userID.
        /// </summary>
        public int SP_MW_PubProductType_Up(Nullable<int> pubProductTypeID, string name, Nullable<int> parentID, Nullable<bool> isActive, Nullable<int> userID)
        {
            ObjectParameter pubProductTypeIDParameter = pubProductTypeID.HasValue ?
                new ObjectParameter("PubProductTypeID", pubProductTypeID) :
                new ObjectParameter("PubProductTypeID", typeof(int));

            ObjectParameter nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));

            ObjectParameter parentIDParameter = parentID.HasValue ?
                new ObjectParameter("ParentID", parentID) :
                new ObjectParameter("ParentID", typeof(int));

            ObjectParameter isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(bool));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_PubProductType_Up", pubProductTypeIDParameter,
                nameParameter,
                parentIDParameter,
                isActiveParameter,
                userIDParameter);
        }

        /// <summary>
        /// Deletes a pub product by its key.
        /// </summary>
        public int SP_MW_PubProduct_Del(Nullable<int> pubProductID, Nullable<int> userID)
        {
            ObjectParameter pubProductIDParameter = pubProductID.HasValue ?
                new ObjectParameter("PubProductID", pubProductID) :
                new ObjectParameter("PubProductID", typeof(int));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_PubProduct_Del", pubProductIDParameter, userIDParameter);
        }

        /// <summary>
        /// Returns the rows for one RoleResID.
        /// </summary>
        public ObjectResult<RoleResourceTree> SP_MW_RES_GetRoleResourceTree(Nullable<int> roleResID)
        {
            ObjectParameter roleResIDParameter = roleResID.HasValue ?
                new ObjectParameter("RoleResID", roleResID) :
                new ObjectParameter("RoleResID", typeof(int));

            return base.ExecuteFunction<RoleResourceTree>("SP_MW_RES_GetRoleResourceTree", roleResIDParameter);
        }

        /// <summary>
        /// Returns RoleObjectTree rows. Note the Res casing, which differs from
        /// SP_MW_RES_GetRoleResourceTree; the import name must match exactly.
        /// </summary>
        public ObjectResult<RoleObjectTree> SP_MW_Res_GetRoleObjectTree(Nullable<int> roleObjectID)
        {
            ObjectParameter roleObjectIDParameter = roleObjectID.HasValue ?
                new ObjectParameter("RoleObjectID", roleObjectID) :
                new ObjectParameter("RoleObjectID", typeof(int));

            return base.ExecuteFunction<RoleObjectTree>("SP_MW_Res_GetRoleObjectTree", roleObjectIDParameter);
        }

        /// <summary>
        /// Deletes a role object by its key.
        /// </summary>
        public int SP_MW_RoleObject_Del(Nullable<int> roleObjectID, Nullable<int> userID)
        {
            ObjectParameter roleObjectIDParameter = roleObjectID.HasValue ?
                new ObjectParameter("RoleObjectID", roleObjectID) :
                new ObjectParameter("RoleObjectID", typeof(int));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_RoleObject_Del", roleObjectIDParameter, userIDParameter);
        }

        /// <summary>
        /// objectIDs and reportIDs are two separate multi-ID strings; roleObjectID is the output
        /// parameter.
        /// </summary>
        public int SP_MW_RoleObject_Ins(string name, string objectIDs, string reportIDs, Nullable<bool> isActive, Nullable<int> userID, ObjectParameter roleObjectID)
        {
            ObjectParameter nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));

            ObjectParameter objectIDsParameter = objectIDs != null ?
                new ObjectParameter("ObjectIDs", objectIDs) :
                new ObjectParameter("ObjectIDs", typeof(string));

            ObjectParameter reportIDsParameter = reportIDs != null ?
                new ObjectParameter("ReportIDs", reportIDs) :
                new ObjectParameter("ReportIDs", typeof(string));

            ObjectParameter isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(bool));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_RoleObject_Ins", nameParameter,
                objectIDsParameter,
                reportIDsParameter,
                isActiveParameter,
                userIDParameter,
                roleObjectID);
        }

        /// <summary>
        /// The key first, then the same strings as the insert.
        /// </summary>
        public int SP_MW_RoleObject_Up(Nullable<int> roleObjectID, string name, string objectIDs, string reportIDs, Nullable<bool> isActive, Nullable<int> userID)
        {
            ObjectParameter roleObjectIDParameter = roleObjectID.HasValue ?
                new ObjectParameter("RoleObjectID", roleObjectID) :
                new ObjectParameter("RoleObjectID", typeof(int));

            ObjectParameter nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));

            ObjectParameter objectIDsParameter = objectIDs != null ?
                new ObjectParameter("ObjectIDs", objectIDs) :
                new ObjectParameter("ObjectIDs", typeof(string));

            ObjectParameter reportIDsParameter = reportIDs != null ?
                new ObjectParameter("ReportIDs", reportIDs) :
                new ObjectParameter("ReportIDs", typeof(string));

            ObjectParameter isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(bool));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_RoleObject_Up", roleObjectIDParameter,
                nameParameter,
                objectIDsParameter,
                reportIDsParameter,
                isActiveParameter,
                userIDParameter);
        }

        /// <summary>
        /// Deletes a role resource by its key.
        /// </summary>
        public int SP_MW_RoleRes_Del(Nullable<int> roleResID, Nullable<int> userID)
        {
            ObjectParameter roleResIDParameter = roleResID.HasValue ?
                new ObjectParameter("RoleResID", roleResID) :
                new ObjectParameter("RoleResID", typeof(int));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_RoleRes_Del", roleResIDParameter, userIDParameter);
        }

        /// <summary>
        /// Same argument order as SP_MW_DoctorContactInfo_Del: doctor, row, user.
        /// </summary>
        public int SP_MW_SecreteryContactInfo_Del(Nullable<int> doctorID, Nullable<int> doctorContactInfoID, Nullable<int> userID)
        {
            ObjectParameter doctorIDParameter = doctorID.HasValue ?
                new ObjectParameter("DoctorID", doctorID) :
                new ObjectParameter("DoctorID", typeof(int));

            ObjectParameter doctorContactInfoIDParameter = doctorContactInfoID.HasValue ?
                new ObjectParameter("DoctorContactInfoID", doctorContactInfoID) :
                new ObjectParameter("DoctorContactInfoID", typeof(int));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_SecreteryContactInfo_Del", doctorIDParameter, doctorContactInfoIDParameter, userIDParameter);
        }

        /// <summary>
        /// Same inserted, updated and deleted string trio as the doctor contact wrapper. Each may
        /// be null independently.
        /// </summary>
        public int SP_MW_SecreteryContactInfo_InsUpDel(Nullable<int> doctorID, string insertedStr, string updatedStr, string deletedStr, Nullable<int> userID)
        {
            ObjectParameter doctorIDParameter = doctorID.HasValue ?
                new ObjectParameter("DoctorID", doctorID) :
                new ObjectParameter("DoctorID", typeof(int));

            ObjectParameter insertedStrParameter = insertedStr != null ?
                new ObjectParameter("InsertedStr", insertedStr) :
                new ObjectParameter("InsertedStr", typeof(string));

            ObjectParameter updatedStrParameter = updatedStr != null ?
                new ObjectParameter("UpdatedStr", updatedStr) :
                new ObjectParameter("UpdatedStr", typeof(string));

            ObjectParameter deletedStrParameter = deletedStr != null ?
                new ObjectParameter("DeletedStr", deletedStr) :
                new ObjectParameter("DeletedStr", typeof(string));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_SecreteryContactInfo_InsUpDel", doctorIDParameter,
                insertedStrParameter,
                updatedStrParameter,
                deletedStrParameter,
                userIDParameter);
        }

        /// <summary>
        /// userIDs is a list string, while userID is the acting user; both go in the same call.
        /// </summary>
        public int SP_MW_SetActionPlanRangeForUserIDs(string userIDs, Nullable<int> setActionPlanRange, Nullable<int> userID)
        {
            ObjectParameter userIDsParameter = userIDs != null ?
                new ObjectParameter("UserIDs", userIDs) :
                new ObjectParameter("UserIDs", typeof(string));

            ObjectParameter setActionPlanRangeParameter = setActionPlanRange.HasValue ?
                new ObjectParameter("SetActionPlanRange", setActionPlanRange) :
                new ObjectParameter("SetActionPlanRange", typeof(int));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_SetActionPlanRangeForUserIDs", userIDsParameter, setActionPlanRangeParameter, userIDParameter);
        }

        /// <summary>
        /// Same shape as SP_MW_SetActionPlanRangeForUserIDs, with setVisitRange in place of the
        /// range ID.
        /// </summary>
        public int SP_MW_SetVisitRangeForUserIDs(string userIDs, Nullable<int> setVisitRange, Nullable<int> userID)
        {
            ObjectParameter userIDsParameter = userIDs != null ?
                new ObjectParameter("UserIDs", userIDs) :
                new ObjectParameter("UserIDs", typeof(string));

            ObjectParameter setVisitRangeParameter = setVisitRange.HasValue ?
                new ObjectParameter("SetVisitRange", setVisitRange) :
                new ObjectParameter("SetVisitRange", typeof(int));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_SetVisitRangeForUserIDs", userIDsParameter, setVisitRangeParameter, userIDParameter);
        }

        /// <summary>
        /// Returns ActionPlanPure rows for one action plan ID.
        /// </summary>
        public ObjectResult<ActionPlanPure> SP_MW_ShowActionPlanById(Nullable<int> actionPlanID)
        {
            ObjectParameter actionPlanIDParameter = actionPlanID.HasValue ?
                new ObjectParameter("ActionPlanID", actionPlanID) :
                new ObjectParameter("ActionPlanID", typeof(int));

            return base.ExecuteFunction<ActionPlanPure>("SP_MW_ShowActionPlanById", actionPlanIDParameter);
        }

        /// <summary>
        /// Deletes a skill group by its key.
        /// </summary>
        public int SP_MW_SkillGroup_Del(Nullable<int> skillGroupID, Nullable<int> userID)
        {
            ObjectParameter skillGroupIDParameter = skillGroupID.HasValue ?
                new ObjectParameter("SkillGroupID", skillGroupID) :
                new ObjectParameter("SkillGroupID", typeof(int));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_SkillGroup_Del", skillGroupIDParameter, userIDParameter);
        }

        /// <summary>
        /// skillIDs is a multi-ID string placed after isActive; skillGroupID is the output
        /// parameter.
        /// </summary>
        public int SP_MW_SkillGroup_Detail_Ins(string name, Nullable<bool> isActive, string skillIDs, Nullable<int> userID, ObjectParameter skillGroupID)
        {
            ObjectParameter nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));

            ObjectParameter isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(bool));

            ObjectParameter skillIDsParameter = skillIDs != null ?
                new ObjectParameter("SkillIDs", skillIDs) :
                new ObjectParameter("SkillIDs", typeof(string));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_SkillGroup_Detail_Ins", nameParameter,
                isActiveParameter,
                skillIDsParameter,
                userIDParameter,
                skillGroupID);
        }

        /// <summary>
        /// Here skillIDs comes before isActive, the reverse of the insert; the types differ, so a
        /// swap fails to compile.
        /// </summary>
        public int SP_MW_SkillGroup_Detail_Up(Nullable<int> skillGroupID, string name, string skillIDs, Nullable<bool> isActive, Nullable<int> userID)
        {
            ObjectParameter skillGroupIDParameter = skillGroupID.HasValue ?
                new ObjectParameter("SkillGroupID", skillGroupID) :
                new ObjectParameter("SkillGroupID", typeof(int));

            ObjectParameter nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));

            ObjectParameter skillIDsParameter = skillIDs != null ?
                new ObjectParameter("SkillIDs", skillIDs) :
                new ObjectParameter("SkillIDs", typeof(string));

            ObjectParameter isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(bool));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_SkillGroup_Detail_Up", skillGroupIDParameter,
                nameParameter,
                skillIDsParameter,
                isActiveParameter,
                userIDParameter);
        }

        /// <summary>
        /// Deletes a skill by SkillID.
        /// </summary>
        public int SP_MW_Skill_Del(Nullable<int> skillID, Nullable<int> userID)
        {
            ObjectParameter skillIDParameter = skillID.HasValue ?
                new ObjectParameter("SkillID", skillID) :
                new ObjectParameter("SkillID", typeof(int));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_Skill_Del", skillIDParameter, userIDParameter);
        }

        /// <summary>
        /// skillID is the output parameter; parentID is optional.
        /// </summary>
        public int SP_MW_Skill_Ins(string name, Nullable<int> parentID, Nullable<bool> isActive, Nullable<int> userID, ObjectParameter skillID)
        {
            ObjectParameter nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));

            ObjectParameter parentIDParameter = parentID.HasValue ?
                new ObjectParameter("ParentID", parentID) :
                new ObjectParameter("ParentID", typeof(int));

            ObjectParameter isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(bool));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_Skill_Ins", nameParameter,
                parentIDParameter,
                isActiveParameter,
                userIDParameter,
                skillID);
        }

        /// <summary>
        /// parentIDs is a string list here, while the insert takes a single parentID.
        /// </summary>
        public ObjectResult<Skill_Search> SP_MW_Skill_Search(string name, string parentIDs, Nullable<int> isActive, Nullable<int> startIndex, Nullable<int> recordNum, ObjectParameter totalCount)
        {
            ObjectParameter nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));

            ObjectParameter parentIDsParameter = parentIDs != null ?
                new ObjectParameter("ParentIDs", parentIDs) :
                new ObjectParameter("ParentIDs", typeof(string));

            ObjectParameter isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(int));

            ObjectParameter startIndexParameter = startIndex.HasValue ?
                new ObjectParameter("StartIndex", startIndex) :
                new ObjectParameter("StartIndex", typeof(int));

            ObjectParameter recordNumParameter = recordNum.HasValue ?
                new ObjectParameter("RecordNum", recordNum) :
                new ObjectParameter("RecordNum", typeof(int));

            return base.ExecuteFunction<Skill_Search>("SP_MW_Skill_Search", nameParameter,
                parentIDsParameter,
                isActiveParameter,
                startIndexParameter,
                recordNumParameter,
                totalCount);
        }

        /// <summary>
        /// The key first, then the same fields as SP_MW_Skill_Ins.
        /// </summary>
        public int SP_MW_Skill_Up(Nullable<int> skillID, string name, Nullable<int> parentID, Nullable<bool> isActive, Nullable<int> userID)
        {
            ObjectParameter skillIDParameter = skillID.HasValue ?
                new ObjectParameter("SkillID", skillID) :
                new ObjectParameter("SkillID", typeof(int));

            ObjectParameter nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));

            ObjectParameter parentIDParameter = parentID.HasValue ?
                new ObjectParameter("ParentID", parentID) :
                new ObjectParameter("ParentID", typeof(int));

            ObjectParameter isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(bool));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_Skill_Up", skillIDParameter,
                nameParameter,
                parentIDParameter,
                isActiveParameter,
                userIDParameter);
        }

        /// <summary>
        /// userID is the user being changed and loginUserID the one acting; both are int?, so keep
        /// them in order.
        /// </summary>
        public int SP_MW_UserDoubleVisit_InsUpDel(string userDoubleVisit, Nullable<int> userID, Nullable<int> loginUserID)
        {
            ObjectParameter userDoubleVisitParameter = userDoubleVisit != null ?
                new ObjectParameter("UserDoubleVisit", userDoubleVisit) :
                new ObjectParameter("UserDoubleVisit", typeof(string));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            ObjectParameter loginUserIDParameter = loginUserID.HasValue ?
                new ObjectParameter("LoginUserID", loginUserID) :
                new ObjectParameter("LoginUserID", typeof(int));

            return base.ExecuteFunction("SP_MW_UserDoubleVisit_InsUpDel", userDoubleVisitParameter, userIDParameter, loginUserIDParameter);
        }

        /// <summary>
        /// The new password string is forwarded exactly as given, and null arrives as NULL.
        /// </summary>
        public int SP_MW_UserPassword_Up(string newPassword, Nullable<int> userID)
        {
            ObjectParameter newPasswordParameter = newPassword != null ?
                new ObjectParameter("NewPassword", newPassword) :
                new ObjectParameter("NewPassword", typeof(string));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            return base.ExecuteFunction("SP_MW_UserPassword_Up", newPasswordParameter, userIDParameter);
        }

        /// <summary>
        /// Fifteen parameters. userID and currentUserID are both int? and easy to swap. userLAT and
        /// userLANG are doubles sent unchanged.
        /// </summary>
        public int SP_MW_UserPermissionInsUp(Nullable<int> userID, Nullable<int> userJoinDateID, string userImage, string postCode, Nullable<double> userLAT, Nullable<double> userLANG, Nullable<int> currentUserID, Nullable<int> actionPlanRangeID, Nullable<bool> canChangeCustomerPosition, Nullable<bool> canSetVisitOutOfRange, Nullable<int> visitRange, Nullable<bool> visitPerFingerPrint, Nullable<bool> isLocationUpdate, Nullable<bool> doctor_Access_Favorite, Nullable<bool> darokhane_Access_Favorite)
        {
            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            ObjectParameter userJoinDateIDParameter = userJoinDateID.HasValue ?
                new ObjectParameter("UserJoinDateID", userJoinDateID) :
                new ObjectParameter("UserJoinDateID", typeof(int));

            ObjectParameter userImageParameter = userImage != null ?
                new ObjectParameter("UserImage", userImage) :
                new ObjectParameter("UserImage", typeof(string));

            ObjectParameter postCodeParameter = postCode != null ?
                new ObjectParameter("PostCode", postCode) :
                new ObjectParameter("PostCode", typeof(string));

            // UserLAT is a double; no range check on latitude is made here.
            ObjectParameter userLATParameter = userLAT.HasValue ?
                new ObjectParameter("UserLAT", userLAT) :
                new ObjectParameter("UserLAT", typeof(double));

            ObjectParameter userLANGParameter = userLANG.HasValue ?
                new ObjectParameter("UserLANG", userLANG) :
                new ObjectParameter("UserLANG", typeof(double));

            ObjectParameter currentUserIDParameter = currentUserID.HasValue ?
                new ObjectParameter("CurrentUserID", currentUserID) :
                new ObjectParameter("CurrentUserID", typeof(int));

            ObjectParameter actionPlanRangeIDParameter = actionPlanRangeID.HasValue ?
                new ObjectParameter("ActionPlanRangeID", actionPlanRangeID) :
                new ObjectParameter("ActionPlanRangeID", typeof(int));

            ObjectParameter canChangeCustomerPositionParameter = canChangeCustomerPosition.HasValue ?
                new ObjectParameter("CanChangeCustomerPosition", canChangeCustomerPosition) :
                new ObjectParameter("CanChangeCustomerPosition", typeof(bool));

            ObjectParameter canSetVisitOutOfRangeParameter = canSetVisitOutOfRange.HasValue ?
                new ObjectParameter("CanSetVisitOutOfRange", canSetVisitOutOfRange) :
                new ObjectParameter("CanSetVisitOutOfRange", typeof(bool));

            ObjectParameter visitRangeParameter = visitRange.HasValue ?
                new ObjectParameter("VisitRange", visitRange) :
                new ObjectParameter("VisitRange", typeof(int));

            ObjectParameter visitPerFingerPrintParameter = visitPerFingerPrint.HasValue ?
                new ObjectParameter("VisitPerFingerPrint", visitPerFingerPrint) :
                new ObjectParameter("VisitPerFingerPrint", typeof(bool));

            ObjectParameter isLocationUpdateParameter = isLocationUpdate.HasValue ?
                new ObjectParameter("IsLocationUpdate", isLocationUpdate) :
                new ObjectParameter("IsLocationUpdate", typeof(bool));

            ObjectParameter doctor_Access_FavoriteParameter = doctor_Access_Favorite.HasValue ?
                new ObjectParameter("Doctor_Access_Favorite", doctor_Access_Favorite) :
                new ObjectParameter("Doctor_Access_Favorite", typeof(bool));

            ObjectParameter darokhane_Access_FavoriteParameter = darokhane_Access_Favorite.HasValue ?
                new ObjectParameter("Darokhane_Access_Favorite", darokhane_Access_Favorite) :
                new ObjectParameter("Darokhane_Access_Favorite", typeof(bool));

            return base.ExecuteFunction("SP_MW_UserPermissionInsUp", userIDParameter,
                userJoinDateIDParameter,
                userImageParameter,
                postCodeParameter,
                userLATParameter,
                userLANGParameter,
                currentUserIDParameter,
                actionPlanRangeIDParameter,
                canChangeCustomerPositionParameter,
                canSetVisitOutOfRangeParameter,
                visitRangeParameter,
                visitPerFingerPrintParameter,
                isLocationUpdateParameter,
                doctor_Access_FavoriteParameter,
                darokhane_Access_FavoriteParameter);
        }

        /// <summary>
        /// deleteFavorite null is sent as NULL, not as false. routeIDs is a list string.
        /// </summary>
        public int SP_MW_UserRoute_InsDel(Nullable<int> userID, string routeIDs, Nullable<bool> deleteFavorite, Nullable<int> currentUserID)
        {
            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            ObjectParameter routeIDsParameter = routeIDs != null ?
                new ObjectParameter("RouteIDs", routeIDs) :
                new ObjectParameter("RouteIDs", typeof(string));

            ObjectParameter deleteFavoriteParameter = deleteFavorite.HasValue ?
                new ObjectParameter("DeleteFavorite", deleteFavorite) :
                new ObjectParameter("DeleteFavorite", typeof(bool));

            ObjectParameter currentUserIDParameter = currentUserID.HasValue ?
                new ObjectParameter("CurrentUserID", currentUserID) :
                new ObjectParameter("CurrentUserID", typeof(int));

            return base.ExecuteFunction("SP_MW_UserRoute_InsDel", userIDParameter,
                routeIDsParameter,
                deleteFavoriteParameter,
                currentUserIDParameter);
        }

        /// <summary>
        /// The user being changed comes first, the acting loginUserID last.
        /// </summary>
        public int SP_MW_UserSMS_Ins(Nullable<int> userID, string userSMSUser, Nullable<int> loginUserID)
        {
            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            ObjectParameter userSMSUserParameter = userSMSUser != null ?
                new ObjectParameter("UserSMSUser", userSMSUser) :
                new ObjectParameter("UserSMSUser", typeof(string));

            ObjectParameter loginUserIDParameter = loginUserID.HasValue ?
                new ObjectParameter("LoginUserID", loginUserID) :
                new ObjectParameter("LoginUserID", typeof(int));

            return base.ExecuteFunction("SP_MW_UserSMS_Ins", userIDParameter, userSMSUserParameter, loginUserIDParameter);
        }

        /// <summary>
        /// Same parameters as SP_MW_UserSearch_SetVisitRange except the last one. Both are writes
        /// that return a row count.
        /// </summary>
        public int SP_MW_UserSearch_SetActionPlanRange(string displayName, Nullable<int> userTypeId, Nullable<int> isActive, Nullable<int> isAppUser, Nullable<int> isActionPlan, Nullable<int> userID, string departmentIDs, Nullable<int> hasActionPlanRange, string actionPlanRangeIDs, Nullable<int> setActionPlanRange)
        {
            ObjectParameter displayNameParameter = displayName != null ?
                new ObjectParameter("DisplayName", displayName) :
                new ObjectParameter("DisplayName", typeof(string));

            ObjectParameter userTypeIdParameter = userTypeId.HasValue ?
                new ObjectParameter("UserTypeId", userTypeId) :
                new ObjectParameter("UserTypeId", typeof(int));

            ObjectParameter isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(int));

            ObjectParameter isAppUserParameter = isAppUser.HasValue ?
                new ObjectParameter("IsAppUser", isAppUser) :
                new ObjectParameter("IsAppUser", typeof(int));

            ObjectParameter isActionPlanParameter = isActionPlan.HasValue ?
                new ObjectParameter("IsActionPlan", isActionPlan) :
                new ObjectParameter("IsActionPlan", typeof(int));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            ObjectParameter departmentIDsParameter = departmentIDs != null ?
                new ObjectParameter("DepartmentIDs", departmentIDs) :
                new ObjectParameter("DepartmentIDs", typeof(string));

            ObjectParameter hasActionPlanRangeParameter = hasActionPlanRange.HasValue ?
                new ObjectParameter("HasActionPlanRange", hasActionPlanRange) :
                new ObjectParameter("HasActionPlanRange", typeof(int));

            ObjectParameter actionPlanRangeIDsParameter = actionPlanRangeIDs != null ?
                new ObjectParameter("ActionPlanRangeIDs", actionPlanRangeIDs) :
                new ObjectParameter("ActionPlanRangeIDs", typeof(string));

            ObjectParameter setActionPlanRangeParameter = setActionPlanRange.HasValue ?
                new ObjectParameter("SetActionPlanRange", setActionPlanRange) :
                new ObjectParameter("SetActionPlanRange", typeof(int));

            return base.ExecuteFunction("SP_MW_UserSearch_SetActionPlanRange", displayNameParameter,
                userTypeIdParameter,
                isActiveParameter,
                isAppUserParameter,
                isActionPlanParameter,
                userIDParameter,
                departmentIDsParameter,
                hasActionPlanRangeParameter,
                actionPlanRangeIDsParameter,
                setActionPlanRangeParameter);
        }

        /// <summary>
        /// Same filters as SP_MW_UserSearch_SetActionPlanRange, with setVisitRange last.
        /// </summary>
        public int SP_MW_UserSearch_SetVisitRange(string displayName, Nullable<int> userTypeId, Nullable<int> isActive, Nullable<int> isAppUser, Nullable<int> isActionPlan, Nullable<int> userID, string departmentIDs, Nullable<int> hasActionPlanRange, string actionPlanRangeIDs, Nullable<int> setVisitRange)
        {
            ObjectParameter displayNameParameter = displayName != null ?
                new ObjectParameter("DisplayName", displayName) :
                new ObjectParameter("DisplayName", typeof(string));

            ObjectParameter userTypeIdParameter = userTypeId.HasValue ?
                new ObjectParameter("UserTypeId", userTypeId) :
                new ObjectParameter("UserTypeId", typeof(int));

            ObjectParameter isActiveParameter = isActive.HasValue ?
                new ObjectParameter("IsActive", isActive) :
                new ObjectParameter("IsActive", typeof(int));

            ObjectParameter isAppUserParameter = isAppUser.HasValue ?
                new ObjectParameter("IsAppUser", isAppUser) :
                new ObjectParameter("IsAppUser", typeof(int));

            ObjectParameter isActionPlanParameter = isActionPlan.HasValue ?
                new ObjectParameter("IsActionPlan", isActionPlan) :
                new ObjectParameter("IsActionPlan", typeof(int));

            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            ObjectParameter departmentIDsParameter = departmentIDs != null ?
                new ObjectParameter("DepartmentIDs", departmentIDs) :
                new ObjectParameter("DepartmentIDs", typeof(string));

            ObjectParameter hasActionPlanRangeParameter = hasActionPlanRange.HasValue ?
                new ObjectParameter("HasActionPlanRange", hasActionPlanRange) :
                new ObjectParameter("HasActionPlanRange", typeof(int));

            ObjectParameter actionPlanRangeIDsParameter = actionPlanRangeIDs != null ?
                new ObjectParameter("ActionPlanRangeIDs", actionPlanRangeIDs) :
                new ObjectParameter("ActionPlanRangeIDs", typeof(string));

            ObjectParameter setVisitRangeParameter = setVisitRange.HasValue ?
                new ObjectParameter("SetVisitRange", setVisitRange) :
                new ObjectParameter("SetVisitRange", typeof(int));

            return base.ExecuteFunction("SP_MW_UserSearch_SetVisitRange", displayNameParameter,
                userTypeIdParameter,
                isActiveParameter,
                isAppUserParameter,
                isActionPlanParameter,
                userIDParameter,
                departmentIDsParameter,
                hasActionPlanRangeParameter,
                actionPlanRangeIDsParameter,
                setVisitRangeParameter);
        }

        /// <summary>
        /// startDateID and endDateID are int bounds; no order between them is enforced here.
        /// </summary>
        public ObjectResult<UserTour> SP_MW_UserTour(Nullable<int> userID, Nullable<int> startDateID, Nullable<int> endDateID)
        {
            ObjectParameter userIDParameter = userID.HasValue ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(int));

            ObjectParameter startDateIDParameter = startDateID.HasValue ?
                new ObjectParameter("StartDateID", startDateID) :
                new ObjectParameter("StartDateID", typeof(int));

            ObjectParameter endDateIDParameter = endDateID.HasValue ?
                new ObjectParameter("EndDateID", endDateID) :
                new ObjectParameter("EndDateID", typeof(int));

            return base.ExecuteFunction<UserTour>("SP_MW_UserTour", userIDParameter, startDateIDParameter, endDateIDParameter);
        }
    }
}
