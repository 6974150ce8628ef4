/*
 * Adds typed wrappers to the GarratixObjectContext entity context, and each one calls a single
 * stored procedure imported into the model through ObjectContext.ExecuteFunction. Every wrapper
 * follows the same path. It turns each .NET argument into a named ObjectParameter, giving it a
 * value when one is present and only a CLR type when the argument is null, and then hands the
 * whole set to ExecuteFunction. The two methods that return rows give back an ObjectResult of a
 * mapped result type. The others return the integer that ExecuteFunction reports. Output values
 * come back through ObjectParameter objects that the caller creates, passes in and reads
 * afterwards. The wrappers share no state beyond the context itself.
 */
namespace Garratix.BusinessLogic.Data
{
    using Garratix.BusinessLogic.Cmn;
    using Garratix.BusinessLogic.Doctors;
    using System;
    using System.Data.Objects;

    public partial class GarratixObjectContext : ObjectContext
    {
        /// <summary>
        /// Runs SP_MW_GetPointsHospitalByhospitalId and materializes each returned row as a
        /// PointHospital. Like any ObjectResult, the returned sequence can be enumerated only once,
        /// so a caller that needs the rows twice should copy them into a list first. A null
        /// hospitalID still sends the parameter, only with no value.
        /// </summary>
        public ObjectResult<PointHospital> SP_MW_GetPointsHospitalByhospitalId(Nullable<int> hospitalID)
        {
            ObjectParameter hospitalIDParameter;
            if (hospitalID.HasValue)
            {
                // A present value is boxed into the parameter: for example, hospitalID = 7 yields
                // a parameter named HospitalID that holds 7.
                hospitalIDParameter = new ObjectParameter("HospitalID", hospitalID);
            }
            else
            {
                // With no value, the parameter is created from its CLR type alone. Its Value stays
                // null, and the procedure receives a database NULL of integer type; the parameter
                // is not left out. The type has to be stated because ObjectParameter cannot infer
                // a type from null.
                hospitalIDParameter = new ObjectParameter("HospitalID", typeof(int));
            }

            // The string must name the function import in the model, and an unknown name is
            // rejected by EF only when the call runs, not at compile time. The generic overload
            // maps each result row onto PointHospital.
            return base.ExecuteFunction<PointHospital>("SP_MW_GetPointsHospitalByhospitalId", hospitalIDParameter);
        }

        /// <summary>
        /// Calls SP_MW_Form_Del with four optional inputs and returns the integer that the
        /// non-generic ExecuteFunction reports. Each of the three integers and the string is
        /// checked on its own, so any mix of supplied and null values is sent, with the nulls
        /// reaching the procedure as typed NULLs.
        /// </summary>
        public int SP_MW_Form_Del(Nullable<int> entityObjectID, Nullable<int> formID, Nullable<int> entityID, string answeringCode)
        {
            ObjectParameter entityObjectIDParameter;
            if (entityObjectID.HasValue)
            {
                entityObjectIDParameter = new ObjectParameter("EntityObjectID", entityObjectID);
            }
            else
            {
                entityObjectIDParameter = new ObjectParameter("EntityObjectID", typeof(int));
            }

            ObjectParameter formIDParameter;
            if (formID.HasValue)
            {
                formIDParameter = new ObjectParameter("FormID", formID);
            }
            else
            {
                formIDParameter = new ObjectParameter("FormID", typeof(int));
            }

            ObjectParameter entityIDParameter;
            if (entityID.HasValue)
            {
                entityIDParameter = new ObjectParameter("EntityID", entityID);
            }
            else
            {
                entityIDParameter = new ObjectParameter("EntityID", typeof(int));
            }

            ObjectParameter answeringCodeParameter;
            // Strings are tested only against null. An empty string counts as a real value and is
            // sent as an empty string, not as NULL, and the same rule holds for every string
            // argument in this class.
            if (answeringCode != null)
            {
                answeringCodeParameter = new ObjectParameter("AnsweringCode", answeringCode);
            }
            else
            {
                answeringCodeParameter = new ObjectParameter("AnsweringCode", typeof(string));
            }

            // The non-generic ExecuteFunction runs the procedure as a command and returns the
            // affected-row count that the provider reports. That count can be -1 when the
            // procedure turns off row counting, so it is not by itself a success flag.
            return base.ExecuteFunction("SP_MW_Form_Del", entityObjectIDParameter, formIDParameter, entityIDParameter, answeringCodeParameter);
        }

        /// <summary>
        /// Calls SP_MW_Device_Ins with six input values and one output parameter. deviceID is not
        /// built here: the caller must create it with the name and type the function import
        /// declares, pass it in, and read its Value after the call returns. The return value is the
        /// affected-row count, not the value written to deviceID.
        /// </summary>
        public int SP_MW_Device_Ins(string name, string phoneNumber, string serialNumber, Nullable<int> isActive, string description, Nullable<int> userID, ObjectParameter deviceID)
        {
            ObjectParameter nameParameter;
            if (name != null)
            {
                nameParameter = new ObjectParameter("Name", name);
            }
            else
            {
                nameParameter = new ObjectParameter("Name", typeof(string));
            }

            ObjectParameter phoneNumberParameter;
            if (phoneNumber != null)
            {
                phoneNumberParameter = new ObjectParameter("PhoneNumber", phoneNumber);
            }
            else
            {
                phoneNumberParameter = new ObjectParameter("PhoneNumber", typeof(string));
            }

            ObjectParameter serialNumberParameter;
            if (serialNumber != null)
            {
                serialNumberParameter = new ObjectParameter("SerialNumber", serialNumber);
            }
            else
            {
                serialNumberParameter = new ObjectParameter("SerialNumber", typeof(string));
            }

            ObjectParameter isActiveParameter;
            // isActive is passed as an integer, not a bool, so whatever number the caller gives
            // reaches the procedure unchanged, and null sends NULL.
            if (isActive.HasValue)
            {
                isActiveParameter = new ObjectParameter("IsActive", isActive);
            }
            else
            {
                isActiveParameter = new ObjectParameter("IsActive", typeof(int));
            }

            ObjectParameter descriptionParameter;
            if (description != null)
            {
                descriptionParameter = new ObjectParameter("Description", description);
            }
            else
            {
                descriptionParameter = new ObjectParameter("Description", typeof(string));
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

            // The arguments are handed over in signature order, with the caller's deviceID output
            // parameter last. EF fills that same ObjectParameter instance, so the caller's
            // reference holds the procedure's output afterwards.
            return base.ExecuteFunction("SP_MW_Device_Ins", nameParameter, phoneNumberParameter, serialNumberParameter, isActiveParameter, descriptionParameter, userIDParameter, deviceID);
        }

        /// <summary>
        /// Calls SP_MW_DeviceUser_Ins with three optional integer keys and returns the affected-row
        /// count. Any value the procedure produces comes back only through the caller-owned
        /// deviceUserID output parameter.
        /// </summary>
        public int SP_MW_DeviceUser_Ins(Nullable<int> nemaindeID, Nullable<int> deviceID, Nullable<int> userID, ObjectParameter deviceUserID)
        {
            ObjectParameter nemaindeIDParameter;
            if (nemaindeID.HasValue)
            {
                // This parameter is spelled NemaindeID, while other wrappers in this class use
                // NemaiandeID and NemaindehIDs. Each name must stay exactly as its function import
                // declares it, so they cannot be made uniform here alone.
                nemaindeIDParameter = new ObjectParameter("NemaindeID", nemaindeID);
            }
            else
            {
                nemaindeIDParameter = new ObjectParameter("NemaindeID", typeof(int));
            }

            ObjectParameter deviceIDParameter;
            if (deviceID.HasValue)
            {
                deviceIDParameter = new ObjectParameter("DeviceID", deviceID);
            }
            else
            {
                deviceIDParameter = new ObjectParameter("DeviceID", typeof(int));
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

            // deviceUserID is passed through unchanged, so the ObjectParameter the caller holds is
            // the one whose Value the procedure's output sets.
            return base.ExecuteFunction("SP_MW_DeviceUser_Ins", nemaindeIDParameter, deviceIDParameter, userIDParameter, deviceUserID);
        }

        /// <summary>
        /// Calls SP_MW_Device_Del with a device key and a user key and returns the reported row
        /// count. There is no output parameter, so this count is the only feedback a caller gets.
        /// </summary>
        public int SP_MW_Device_Del(Nullable<int> deviceID, Nullable<int> userID)
        {
            ObjectParameter deviceIDParameter;
            if (deviceID.HasValue)
            {
                deviceIDParameter = new ObjectParameter("DeviceID", deviceID);
            }
            else
            {
                deviceIDParameter = new ObjectParameter("DeviceID", typeof(int));
            }

            // userID is checked independently of deviceID. A call with a device key but a null
            // user key still runs, sending NULL for UserID.
            ObjectParameter userIDParameter;
            if (userID.HasValue)
            {
                userIDParameter = new ObjectParameter("UserID", userID);
            }
            else
            {
                userIDParameter = new ObjectParameter("UserID", typeof(int));
            }

            return base.ExecuteFunction("SP_MW_Device_Del", deviceIDParameter, userIDParameter);
        }

        /// <summary>
        /// Calls SP_MW_Device_Search with ten optional inputs and returns DeviceSearch rows, with
        /// totalCount as a caller-supplied output parameter. With EF, output values of a procedure
        /// that also returns rows are set only after the ObjectResult has been fully enumerated or
        /// disposed. Reading totalCount.Value before consuming the rows therefore does not give the
        /// procedure's total.
        /// </summary>
        public ObjectResult<DeviceSearch> SP_MW_Device_Search(string phoneNumber, string serialNumber, string name, string description, Nullable<int> isActive, Nullable<int> userID, Nullable<int> startIndex, Nullable<int> hasUser, string nemaindehIDs, Nullable<int> recordNum, ObjectParameter totalCount)
        {
            ObjectParameter phoneNumberParameter;
            if (phoneNumber != null)
            {
                phoneNumberParameter = new ObjectParameter("PhoneNumber", phoneNumber);
            }
            else
            {
                phoneNumberParameter = new ObjectParameter("PhoneNumber", typeof(string));
            }

            ObjectParameter serialNumberParameter;
            if (serialNumber != null)
            {
                serialNumberParameter = new ObjectParameter("SerialNumber", serialNumber);
            }
            else
            {
                serialNumberParameter = new ObjectParameter("SerialNumber", typeof(string));
            }

            ObjectParameter nameParameter;
            if (name != null)
            {
                nameParameter = new ObjectParameter("Name", name);
            }
            else
            {
                nameParameter = new ObjectParameter("Name", typeof(string));
            }

            ObjectParameter descriptionParameter;
            if (description != null)
            {
                descriptionParameter = new ObjectParameter("Description", description);
            }
            else
            {
                descriptionParameter = new ObjectParameter("Description", typeof(string));
            }

            ObjectParameter isActiveParameter;
            if (isActive.HasValue)
            {
                // A null isActive sends a typed NULL. What the procedure does with a NULL filter
                // is decided inside the procedure, not here.
                isActiveParameter = new ObjectParameter("IsActive", isActive);
            }
            else
            {
                isActiveParameter = new ObjectParameter("IsActive", typeof(int));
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

            ObjectParameter startIndexParameter;
            if (startIndex.HasValue)
            {
                startIndexParameter = new ObjectParameter("StartIndex", startIndex);
            }
            else
            {
                startIndexParameter = new ObjectParameter("StartIndex", typeof(int));
            }

            ObjectParameter hasUserParameter;
            if (hasUser.HasValue)
            {
                hasUserParameter = new ObjectParameter("HasUser", hasUser);
            }
            else
            {
                hasUserParameter = new ObjectParameter("HasUser", typeof(int));
            }

            // nemaindehIDs is a single string and is passed through as is. This method neither
            // splits nor validates it, so its format is whatever the procedure expects.
            ObjectParameter nemaindehIDsParameter;
            if (nemaindehIDs != null)
            {
                nemaindehIDsParameter = new ObjectParameter("NemaindehIDs", nemaindehIDs);
            }
            else
            {
                nemaindehIDsParameter = new ObjectParameter("NemaindehIDs", typeof(string));
            }

            // startIndex, hasUser and recordNum are sent exactly as given. No range check happens
            // here, so a zero or negative value reaches the procedure unchanged.
            ObjectParameter recordNumParameter;
            if (recordNum.HasValue)
            {
                recordNumParameter = new ObjectParameter("RecordNum", recordNum);
            }
            else
            {
                recordNumParameter = new ObjectParameter("RecordNum", typeof(int));
            }

            // The command is executed by this call, but rows are read from the open result only as
            // the caller enumerates it. totalCount is filled only after that reading completes.
            return base.ExecuteFunction<DeviceSearch>("SP_MW_Device_Search", phoneNumberParameter, serialNumberParameter, nameParameter, descriptionParameter, isActiveParameter, userIDParameter, startIndexParameter, hasUserParameter, nemaindehIDsParameter, recordNumParameter, totalCount);
        }

        /// <summary>
        /// Calls SP_MW_Device_Up with deviceID, six device values and the caller-owned iD output
        /// parameter, and returns the affected-row count. Null arguments become typed NULLs, so
        /// whether a null leaves a column unchanged or clears it depends on the procedure, not on
        /// this method.
        /// </summary>
        public int SP_MW_Device_Up(Nullable<int> deviceID, string name, string phoneNumber, string serialNumber, Nullable<int> isActive, string description, Nullable<int> userID, ObjectParameter iD)
        {
            ObjectParameter deviceIDParameter;
            if (deviceID.HasValue)
            {
                deviceIDParameter = new ObjectParameter("DeviceID", deviceID);
            }
            else
            {
                deviceIDParameter = new ObjectParameter("DeviceID", typeof(int));
            }

            ObjectParameter nameParameter;
            if (name != null)
            {
                nameParameter = new ObjectParameter("Name", name);
            }
            else
            {
                nameParameter = new ObjectParameter("Name", typeof(string));
            }

            ObjectParameter phoneNumberParameter;
            if (phoneNumber != null)
            {
                phoneNumberParameter = new ObjectParameter("PhoneNumber", phoneNumber);
            }
            else
            {
                phoneNumberParameter = new ObjectParameter("PhoneNumber", typeof(string));
            }

            ObjectParameter serialNumberParameter;
            if (serialNumber != null)
            {
                serialNumberParameter = new ObjectParameter("SerialNumber", serialNumber);
            }
            else
            {
                serialNumberParameter = new ObjectParameter("SerialNumber", typeof(string));
            }

            ObjectParameter isActiveParameter;
            if (isActive.HasValue)
            {
                isActiveParameter = new ObjectParameter("IsActive", isActive);
            }
            else
            {
                isActiveParameter = new ObjectParameter("IsActive", typeof(int));
            }

            ObjectParameter descriptionParameter;
            if (description != null)
            {
                descriptionParameter = new ObjectParameter("Description", description);
            }
            else
            {
                descriptionParameter = new ObjectParameter("Description", typeof(string));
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

            // iD comes last, after userID, matching the signature order. Its Value is read by the
            // caller once this returns.
            return base.ExecuteFunction("SP_MW_Device_Up", deviceIDParameter, nameParameter, phoneNumberParameter, serialNumberParameter, isActiveParameter, descriptionParameter, userIDParameter, iD);
        }
        /// <summary>
        /// Calls SP_MW_DarokhaneVisit_Ins with forty-six input values and the darokhaneVisitID
        /// output parameter, and returns the affected-row count. Every nullable or string argument
        /// gets the same value-or-typed-NULL treatment, except tourVersionID, which is a plain int.
        /// The nine arguments ending in Str are forwarded verbatim, so their inner format is
        /// settled between the caller and the procedure alone.
        /// </summary>
        public int SP_MW_DarokhaneVisit_Ins(Nullable<int> darokhaneID, string visitAddress, Nullable<bool> isMissedCall, Nullable<int> callTypeID, Nullable<byte> clockSetID, Nullable<int> locationID, Nullable<int> nemaiandeID, Nullable<int> visitDateID, string visitTime, Nullable<int> doubleNemaiandeID, Nullable<int> visitImportanceDfnID, Nullable<int> tourID, Nullable<int> tourVisitSubTourID, Nullable<bool> isPubVisit, string visitDesc, Nullable<int> visitFromActionPlanID, Nullable<int> userID, Nullable<int> subTourTypeID, Nullable<int> tourVisitPackNum, string tourVisitProductsStr, string tourVisitPubProductsStr, string InvoiceStr, Nullable<int> CauseNoInvoiceDfnID, string InvoiceDesc, Nullable<int> PaymentTypeDfnID, string OrdererName, string DeliveryDays, string DeliveryTime_From, string DeliveryTime_To, string darokhaneProductAdoptionsStr, Nullable<int> isOutOfTourPubProduct, string tourVisitProductIDsStr, string tourVisitPubProductIDsStr, string darokhaneDepartmentGradeStr, Nullable<double> lAT, Nullable<double> lANG, Nullable<int> clientDateID, string clientStartTime, string clientEndTime, Nullable<int> visitDeviceTypeID, Nullable<int> routeID, string formAnswersStr, Nullable<double> addressLAT, Nullable<double> addressLANG, int tourVersionID, string pubProductOverDraftStr, ObjectParameter darokhaneVisitID)
        {
            ObjectParameter darokhaneIDParameter;
            if (darokhaneID.HasValue)
            {
                darokhaneIDParameter = new ObjectParameter("DarokhaneID", darokhaneID);
            }
            else
            {
                darokhaneIDParameter = new ObjectParameter("DarokhaneID", typeof(int));
            }

            ObjectParameter visitAddressParameter;
            if (visitAddress != null)
            {
                visitAddressParameter = new ObjectParameter("VisitAddress", visitAddress);
            }
            else
            {
                visitAddressParameter = new ObjectParameter("VisitAddress", typeof(string));
            }

            ObjectParameter isMissedCallParameter;
            // isMissedCall and isPubVisit are nullable bools, so the procedure can receive true,
            // false or NULL. Their fallback type is bool to match.
            if (isMissedCall.HasValue)
            {
                isMissedCallParameter = new ObjectParameter("IsMissedCall", isMissedCall);
            }
            else
            {
                isMissedCallParameter = new ObjectParameter("IsMissedCall", typeof(bool));
            }

            ObjectParameter callTypeIDParameter;
            if (callTypeID.HasValue)
            {
                callTypeIDParameter = new ObjectParameter("CallTypeID", callTypeID);
            }
            else
            {
                callTypeIDParameter = new ObjectParameter("CallTypeID", typeof(int));
            }

            ObjectParameter clockSetIDParameter;
            if (clockSetID.HasValue)
            {
                clockSetIDParameter = new ObjectParameter("ClockSetID", clockSetID);
            }
            else
            {
                // clockSetID is a nullable byte, so its NULL fallback is typed as byte. Here, as
                // everywhere in this class, the fallback type mirrors the argument's own type.
                clockSetIDParameter = new ObjectParameter("ClockSetID", typeof(byte));
            }

            ObjectParameter locationIDParameter;
            if (locationID.HasValue)
            {
                locationIDParameter = new ObjectParameter("LocationID", locationID);
            }
            else
            {
                locationIDParameter = new ObjectParameter("LocationID", typeof(int));
            }

            ObjectParameter nemaiandeIDParameter;
            if (nemaiandeID.HasValue)
            {
                nemaiandeIDParameter = new ObjectParameter("NemaiandeID", nemaiandeID);
            }
            else
            {
                nemaiandeIDParameter = new ObjectParameter("NemaiandeID", typeof(int));
            }

            ObjectParameter visitDateIDParameter;
            if (visitDateID.HasValue)
            {
                visitDateIDParameter = new ObjectParameter("VisitDateID", visitDateID);
            }
            else
            {
                visitDateIDParameter = new ObjectParameter("VisitDateID", typeof(int));
            }

            ObjectParameter visitTimeParameter;
            if (visitTime != null)
            {
                visitTimeParameter = new ObjectParameter("VisitTime", visitTime);
            }
            else
            {
                visitTimeParameter = new ObjectParameter("VisitTime", typeof(string));
            }

            // doubleNemaiandeID is handled separately from nemaiandeID, so either one can be sent
            // as NULL while the other carries a value.
            ObjectParameter doubleNemaiandeIDParameter;
            if (doubleNemaiandeID.HasValue)
            {
                doubleNemaiandeIDParameter = new ObjectParameter("DoubleNemaiandeID", doubleNemaiandeID);
            }
            else
            {
                doubleNemaiandeIDParameter = new ObjectParameter("DoubleNemaiandeID", typeof(int));
            }

            ObjectParameter visitImportanceDfnIDParameter;
            if (visitImportanceDfnID.HasValue)
            {
                visitImportanceDfnIDParameter = new ObjectParameter("VisitImportanceDfnID", visitImportanceDfnID);
            }
            else
            {
                visitImportanceDfnIDParameter = new ObjectParameter("VisitImportanceDfnID", typeof(int));
            }

            ObjectParameter tourIDParameter;
            if (tourID.HasValue)
            {
                tourIDParameter = new ObjectParameter("TourID", tourID);
            }
            else
            {
                tourIDParameter = new ObjectParameter("TourID", typeof(int));
            }

            ObjectParameter tourVisitSubTourIDParameter;
            if (tourVisitSubTourID.HasValue)
            {
                tourVisitSubTourIDParameter = new ObjectParameter("TourVisitSubTourID", tourVisitSubTourID);
            }
            else
            {
                tourVisitSubTourIDParameter = new ObjectParameter("TourVisitSubTourID", typeof(int));
            }

            ObjectParameter isPubVisitParameter;
            if (isPubVisit.HasValue)
            {
                isPubVisitParameter = new ObjectParameter("IsPubVisit", isPubVisit);
            }
            else
            {
                isPubVisitParameter = new ObjectParameter("IsPubVisit", typeof(bool));
            }

            ObjectParameter visitDescParameter;
            if (visitDesc != null)
            {
                visitDescParameter = new ObjectParameter("VisitDesc", visitDesc);
            }
            else
            {
                visitDescParameter = new ObjectParameter("VisitDesc", typeof(string));
            }

            ObjectParameter visitFromActionPlanIDParameter;
            if (visitFromActionPlanID.HasValue)
            {
                visitFromActionPlanIDParameter = new ObjectParameter("VisitFromActionPlanID", visitFromActionPlanID);
            }
            else
            {
                visitFromActionPlanIDParameter = new ObjectParameter("VisitFromActionPlanID", typeof(int));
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

            ObjectParameter subTourTypeIDParameter;
            if (subTourTypeID.HasValue)
            {
                subTourTypeIDParameter = new ObjectParameter("SubTourTypeID", subTourTypeID);
            }
            else
            {
                subTourTypeIDParameter = new ObjectParameter("SubTourTypeID", typeof(int));
            }

            ObjectParameter tourVisitPackNumParameter;
            if (tourVisitPackNum.HasValue)
            {
                tourVisitPackNumParameter = new ObjectParameter("TourVisitPackNum", tourVisitPackNum);
            }
            else
            {
                tourVisitPackNumParameter = new ObjectParameter("TourVisitPackNum", typeof(int));
            }

            ObjectParameter tourVisitProductsStrParameter;
            if (tourVisitProductsStr != null)
            {
                tourVisitProductsStrParameter = new ObjectParameter("TourVisitProductsStr", tourVisitProductsStr);
            }
            else
            {
                tourVisitProductsStrParameter = new ObjectParameter("TourVisitProductsStr", typeof(string));
            }

            ObjectParameter tourVisitPubProductsStrParameter;
            if (tourVisitPubProductsStr != null)
            {
                tourVisitPubProductsStrParameter = new ObjectParameter("TourVisitPubProductsStr", tourVisitPubProductsStr);
            }
            else
            {
                tourVisitPubProductsStrParameter = new ObjectParameter("TourVisitPubProductsStr", typeof(string));
            }

            // The invoice, cause, payment, orderer and delivery parameters are built here in
            // signature order but handed to ExecuteFunction at a different position. What ties
            // each value to the import's parameter is the name given in its ObjectParameter, not
            // the order of these blocks. The arguments keep capital initials while the locals
            // start lowercase, and both refer to the same values.
            ObjectParameter invoiceStrParameter;
            if (InvoiceStr != null)
            {
                invoiceStrParameter = new ObjectParameter("InvoiceStr", InvoiceStr);
            }
            else
            {
                invoiceStrParameter = new ObjectParameter("InvoiceStr", typeof(string));
            }

            ObjectParameter invoiceDescParameter;
            if (InvoiceDesc != null)
            {
                invoiceDescParameter = new ObjectParameter("InvoiceDesc", InvoiceDesc);
            }
            else
            {
                invoiceDescParameter = new ObjectParameter("InvoiceDesc", typeof(string));
            }

            ObjectParameter causeNoInvoiceDfnIDParameter;
            if (CauseNoInvoiceDfnID.HasValue)
            {
                causeNoInvoiceDfnIDParameter = new ObjectParameter("CauseNoInvoiceDfnID", CauseNoInvoiceDfnID);
            }
            else
            {
                causeNoInvoiceDfnIDParameter = new ObjectParameter("CauseNoInvoiceDfnID", typeof(int));
            }

            ObjectParameter paymentTypeDfnIDParameter;
            if (PaymentTypeDfnID.HasValue)
            {
                paymentTypeDfnIDParameter = new ObjectParameter("PaymentTypeDfnID", PaymentTypeDfnID);
            }
            else
            {
                paymentTypeDfnIDParameter = new ObjectParameter("PaymentTypeDfnID", typeof(int));
            }

            ObjectParameter ordererNameParameter;
            if (OrdererName != null)
            {
                ordererNameParameter = new ObjectParameter("OrdererName", OrdererName);
            }
            else
            {
                ordererNameParameter = new ObjectParameter("OrdererName", typeof(string));
            }

            ObjectParameter deliveryDaysParameter;
            if (DeliveryDays != null)
            {
                deliveryDaysParameter = new ObjectParameter("DeliveryDays", DeliveryDays);
            }
            else
            {
                deliveryDaysParameter = new ObjectParameter("DeliveryDays", typeof(string));
            }

            ObjectParameter deliveryTime_FromParameter;
            if (DeliveryTime_From != null)
            {
                deliveryTime_FromParameter = new ObjectParameter("DeliveryTime_From", DeliveryTime_From);
            }
            else
            {
                deliveryTime_FromParameter = new ObjectParameter("DeliveryTime_From", typeof(string));
            }

            ObjectParameter deliveryTime_ToParameter;
            if (DeliveryTime_To != null)
            {
                deliveryTime_ToParameter = new ObjectParameter("DeliveryTime_To", DeliveryTime_To);
            }
            else
            {
                deliveryTime_ToParameter = new ObjectParameter("DeliveryTime_To", typeof(string));
            }

            ObjectParameter darokhaneProductAdoptionsStrParameter;
            if (darokhaneProductAdoptionsStr != null)
            {
                darokhaneProductAdoptionsStrParameter = new ObjectParameter("DarokhaneProductAdoptionsStr", darokhaneProductAdoptionsStr);
            }
            else
            {
                darokhaneProductAdoptionsStrParameter = new ObjectParameter("DarokhaneProductAdoptionsStr", typeof(string));
            }

            // isOutOfTourPubProduct is an int, unlike the bool isPubVisit, so its NULL fallback is
            // typed int, and any integer the caller gives is sent unchanged.
            ObjectParameter isOutOfTourPubProductParameter;
            if (isOutOfTourPubProduct.HasValue)
            {
                isOutOfTourPubProductParameter = new ObjectParameter("IsOutOfTourPubProduct", isOutOfTourPubProduct);
            }
            else
            {
                isOutOfTourPubProductParameter = new ObjectParameter("IsOutOfTourPubProduct", typeof(int));
            }

            ObjectParameter tourVisitProductIDsStrParameter;
            if (tourVisitProductIDsStr != null)
            {
                tourVisitProductIDsStrParameter = new ObjectParameter("TourVisitProductIDsStr", tourVisitProductIDsStr);
            }
            else
            {
                tourVisitProductIDsStrParameter = new ObjectParameter("TourVisitProductIDsStr", typeof(string));
            }

            ObjectParameter tourVisitPubProductIDsStrParameter;
            if (tourVisitPubProductIDsStr != null)
            {
                tourVisitPubProductIDsStrParameter = new ObjectParameter("TourVisitPubProductIDsStr", tourVisitPubProductIDsStr);
            }
            else
            {
                tourVisitPubProductIDsStrParameter = new ObjectParameter("TourVisitPubProductIDsStr", typeof(string));
            }

            ObjectParameter darokhaneDepartmentGradeStrParameter;
            if (darokhaneDepartmentGradeStr != null)
            {
                darokhaneDepartmentGradeStrParameter = new ObjectParameter("DarokhaneDepartmentGradeStr", darokhaneDepartmentGradeStr);
            }
            else
            {
                darokhaneDepartmentGradeStrParameter = new ObjectParameter("DarokhaneDepartmentGradeStr", typeof(string));
            }

            // Coordinates are nullable doubles sent without range checks. For example, lAT = 35.7
            // with lANG = null sends 35.7 together with a double-typed NULL, so one coordinate can
            // be present without the other. addressLAT and addressLANG below behave the same way.
            ObjectParameter lATParameter;
            if (lAT.HasValue)
            {
                lATParameter = new ObjectParameter("LAT", lAT);
            }
            else
            {
                lATParameter = new ObjectParameter("LAT", typeof(double));
            }

            ObjectParameter lANGParameter;
            if (lANG.HasValue)
            {
                lANGParameter = new ObjectParameter("LANG", lANG);
            }
            else
            {
                lANGParameter = new ObjectParameter("LANG", typeof(double));
            }

            // clientDateID, clientStartTime and clientEndTime are forwarded as given. The times
            // are strings, so no parsing or ordering check between start and end happens here.
            ObjectParameter clientDateIDParameter;
            if (clientDateID.HasValue)
            {
                clientDateIDParameter = new ObjectParameter("ClientDateID", clientDateID);
            }
            else
            {
                clientDateIDParameter = new ObjectParameter("ClientDateID", typeof(int));
            }

            ObjectParameter clientStartTimeParameter;
            if (clientStartTime != null)
            {
                clientStartTimeParameter = new ObjectParameter("ClientStartTime", clientStartTime);
            }
            else
            {
                clientStartTimeParameter = new ObjectParameter("ClientStartTime", typeof(string));
            }

            ObjectParameter clientEndTimeParameter;
            if (clientEndTime != null)
            {
                clientEndTimeParameter = new ObjectParameter("ClientEndTime", clientEndTime);
            }
            else
            {
                clientEndTimeParameter = new ObjectParameter("ClientEndTime", typeof(string));
            }

            ObjectParameter visitDeviceTypeIDParameter;
            if (visitDeviceTypeID.HasValue)
            {
                visitDeviceTypeIDParameter = new ObjectParameter("VisitDeviceTypeID", visitDeviceTypeID);
            }
            else
            {
                visitDeviceTypeIDParameter = new ObjectParameter("VisitDeviceTypeID", typeof(int));
            }

            ObjectParameter routeIDParameter;
            if (routeID.HasValue)
            {
                routeIDParameter = new ObjectParameter("RouteID", routeID);
            }
            else
            {
                routeIDParameter = new ObjectParameter("RouteID", typeof(int));
            }

            ObjectParameter formAnswersStrParameter;
            if (formAnswersStr != null)
            {
                formAnswersStrParameter = new ObjectParameter("FormAnswersStr", formAnswersStr);
            }
            else
            {
                formAnswersStrParameter = new ObjectParameter("FormAnswersStr", typeof(string));
            }

            ObjectParameter addressLATParameter;
            if (addressLAT.HasValue)
            {
                addressLATParameter = new ObjectParameter("AddressLAT", addressLAT);
            }
            else
            {
                addressLATParameter = new ObjectParameter("AddressLAT", typeof(double));
            }

            ObjectParameter addressLANGParameter;
            if (addressLANG.HasValue)
            {
                addressLANGParameter = new ObjectParameter("AddressLANG", addressLANG);
            }
            else
            {
                addressLANGParameter = new ObjectParameter("AddressLANG", typeof(double));
            }

            // tourVersionID is a non-nullable int, so there is no null branch and a value is
            // always sent. A caller without a meaningful version still has to pass a number, such
            // as 0, and that number reaches the procedure.
            ObjectParameter tourVersionIDParameter = new ObjectParameter("TourVersionID", tourVersionID);

            ObjectParameter pubProductOverDraftStrParameter;
            if (pubProductOverDraftStr != null)
            {
                pubProductOverDraftStrParameter = new ObjectParameter("PubProductOverDraftStr", pubProductOverDraftStr);
            }
            else
            {
                pubProductOverDraftStrParameter = new ObjectParameter("PubProductOverDraftStr", typeof(string));
            }

            // The argument order here differs from the signature. The invoice, cause, description,
            // orderer, payment and delivery values follow formAnswersStr and the address
            // coordinates, and tourVersionID and pubProductOverDraftStr come just before the
            // caller-owned darokhaneVisitID output, which is read from darokhaneVisitID.Value
            // afterwards. A new parameter must be built with the name the import declares and
            // added to this list, or it never reaches the procedure.
            return base.ExecuteFunction("SP_MW_DarokhaneVisit_Ins", darokhaneIDParameter, visitAddressParameter, isMissedCallParameter, callTypeIDParameter, clockSetIDParameter, locationIDParameter, nemaiandeIDParameter, visitDateIDParameter, visitTimeParameter, doubleNemaiandeIDParameter, visitImportanceDfnIDParameter, tourIDParameter, tourVisitSubTourIDParameter, isPubVisitParameter, visitDescParameter, visitFromActionPlanIDParameter, userIDParameter, subTourTypeIDParameter, tourVisitPackNumParameter, tourVisitProductsStrParameter, tourVisitPubProductsStrParameter, darokhaneProductAdoptionsStrParameter, isOutOfTourPubProductParameter, tourVisitProductIDsStrParameter, tourVisitPubProductIDsStrParameter, darokhaneDepartmentGradeStrParameter, lATParameter, lANGParameter, clientDateIDParameter, clientStartTimeParameter, clientEndTimeParameter, visitDeviceTypeIDParameter, routeIDParameter, formAnswersStrParameter, invoiceStrParameter, addressLATParameter, addressLANGParameter, causeNoInvoiceDfnIDParameter, invoiceDescParameter, ordererNameParameter, paymentTypeDfnIDParameter, deliveryDaysParameter, deliveryTime_FromParameter, deliveryTime_ToParameter, tourVersionIDParameter, pubProductOverDraftStrParameter, darokhaneVisitID);
        }
    }
}
