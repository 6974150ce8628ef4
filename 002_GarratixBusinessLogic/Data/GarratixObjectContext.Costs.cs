/*
 * Wraps a set of stored-procedure calls on the object context, each one a thin method that turns
 * its .NET arguments into ObjectParameter instances and passes them to the inherited
 * ExecuteFunction. Each method has the same shape: every argument becomes either a parameter that
 * carries the caller's value or, when the argument is null, a parameter built only from its CLR
 * type, so the database still gets a typed NULL. Methods that change data return the int that the
 * non-generic ExecuteFunction reports, while search and display methods return an ObjectResult of
 * a result type. ObjectParameter arguments that the caller creates, such as costUserID,
 * costDetailID and totalCount, are passed through unchanged as output slots, and the caller reads
 * them back after the call.
 */
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.QGs;
using System;
using System.Data.Entity;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Data.EntityClient;
using System.Xml.Serialization;

namespace Garratix.BusinessLogic.Data
{
    public partial class GarratixObjectContext : ObjectContext
    {
        /// <summary>
        /// Calls the SP_MW_CostUser_Ins function import with ten input parameters and then the
        /// caller's own costUserID parameter object. This method does not build costUserID. The
        /// caller must create it with the name and type that the import declares for that output,
        /// then read its Value after this method returns. The int result is the affected-row count
        /// that ExecuteFunction reports, not the key of the new row, so a caller that needs the key
        /// must use costUserID.
        /// </summary>
        public int SP_MW_CostUser_Ins(Nullable<int> userID, Nullable<int> costDateID, Nullable<int> costID, Nullable<int> amount, Nullable<int> calcTypeID, Nullable<int> locationID, string dESC, Nullable<byte> status, string statusComment, Nullable<int> currentUserID, ObjectParameter costUserID)
        {
            // Declared without a value so that the if/else below assigns it exactly once. C#
            // rejects a read before definite assignment, so both branches must stay.
            ObjectParameter userIDParameter;

            // When the caller supplies a value, the parameter carries it. For example, userID = 42
            // gives a UserID parameter that holds 42.
            if (userID.HasValue)
            {
                userIDParameter = new ObjectParameter("UserID", userID);
            }
            else
            {
                // With no value, the parameter is built from typeof(int) alone. It then carries a
                // null of a known type, because there is no value from which the type could be
                // inferred.
                userIDParameter = new ObjectParameter("UserID", typeof(int));
            }

            ObjectParameter costDateIDParameter;

            // The same value-or-typed-null choice repeats for every nullable argument. A missing
            // costDateID is sent as NULL and is not dropped from the call.
            if (costDateID.HasValue)
            {
                costDateIDParameter = new ObjectParameter("CostDateID", costDateID);
            }
            else
            {
                costDateIDParameter = new ObjectParameter("CostDateID", typeof(int));
            }

            ObjectParameter costIDParameter;

            if (costID.HasValue)
            {
                costIDParameter = new ObjectParameter("CostID", costID);
            }
            else
            {
                costIDParameter = new ObjectParameter("CostID", typeof(int));
            }

            ObjectParameter amountParameter;

            // Amount is an int. A null amount reaches the import as NULL, not as zero, so the two
            // cases stay distinct.
            if (amount.HasValue)
            {
                amountParameter = new ObjectParameter("Amount", amount);
            }
            else
            {
                amountParameter = new ObjectParameter("Amount", typeof(int));
            }

            ObjectParameter calcTypeIDParameter;

            if (calcTypeID.HasValue)
            {
                calcTypeIDParameter = new ObjectParameter("CalcTypeID", calcTypeID);
            }
            else
            {
                calcTypeIDParameter = new ObjectParameter("CalcTypeID", typeof(int));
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

            ObjectParameter dESCParameter;

            // String arguments are tested with != null rather than HasValue because string is a
            // reference type. Only null falls through to the typed-string fallback.
            if (dESC != null)
            {
                dESCParameter = new ObjectParameter("DESC", dESC);
            }
            else
            {
                dESCParameter = new ObjectParameter("DESC", typeof(string));
            }

            ObjectParameter statusParameter;

            // Status is a byte, so its null fallback must use typeof(byte). Keep this type in step
            // with the type the import declares for Status.
            if (status.HasValue)
            {
                statusParameter = new ObjectParameter("Status", status);
            }
            else
            {
                statusParameter = new ObjectParameter("Status", typeof(byte));
            }

            ObjectParameter statusCommentParameter;

            // StatusComment follows the string rule: null becomes a typed NULL, and any other
            // value is passed through exactly as given.
            if (statusComment != null)
            {
                statusCommentParameter = new ObjectParameter("StatusComment", statusComment);
            }
            else
            {
                statusCommentParameter = new ObjectParameter("StatusComment", typeof(string));
            }

            ObjectParameter currentUserIDParameter;

            // CurrentUserID is passed like every other input. Nothing in this method checks it or
            // fills it in from elsewhere.
            if (currentUserID.HasValue)
            {
                currentUserIDParameter = new ObjectParameter("CurrentUserID", currentUserID);
            }
            else
            {
                currentUserIDParameter = new ObjectParameter("CurrentUserID", typeof(int));
            }


            // The first argument names the function import in the entity model. Each
            // ObjectParameter carries the name that the import expects. costUserID is the caller's
            // object, unchanged, so it is filled in by the database call itself.
            return ExecuteFunction("SP_MW_CostUser_Ins", userIDParameter, costDateIDParameter, costIDParameter, amountParameter, calcTypeIDParameter, locationIDParameter, dESCParameter, statusParameter, statusCommentParameter, currentUserIDParameter, costUserID);
        }

        /// <summary>
        /// Sends the same fields as the insert through SP_MW_CostUser_Up. Here costUserID is a
        /// plain nullable input placed first, not a trailing output object, so this method has no
        /// out-of-band results at all.
        /// </summary>
        public int SP_MW_CostUser_Up(Nullable<int> costUserID, Nullable<int> userID, Nullable<int> costDateID, Nullable<int> costID, Nullable<int> amount, Nullable<int> calcTypeID, Nullable<int> locationID, string dESC, Nullable<byte> status, string statusComment, Nullable<int> currentUserID)
        {
            ObjectParameter costUserIDParameter;

            if (costUserID.HasValue)
            {
                costUserIDParameter = new ObjectParameter("CostUserID", costUserID);
            }
            else
            {
                // When costUserID is null, this method raises no exception. The import receives a
                // CostUserID that is NULL and typed as int.
                costUserIDParameter = new ObjectParameter("CostUserID", typeof(int));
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

            ObjectParameter costDateIDParameter;

            if (costDateID.HasValue)
            {
                costDateIDParameter = new ObjectParameter("CostDateID", costDateID);
            }
            else
            {
                // A null costDateID in this update is sent as NULL, exactly as in the insert. This
                // layer has no "leave unchanged" marker separate from NULL.
                costDateIDParameter = new ObjectParameter("CostDateID", typeof(int));
            }

            ObjectParameter costIDParameter;

            if (costID.HasValue)
            {
                costIDParameter = new ObjectParameter("CostID", costID);
            }
            else
            {
                costIDParameter = new ObjectParameter("CostID", typeof(int));
            }

            ObjectParameter amountParameter;

            if (amount.HasValue)
            {
                amountParameter = new ObjectParameter("Amount", amount);
            }
            else
            {
                amountParameter = new ObjectParameter("Amount", typeof(int));
            }

            ObjectParameter calcTypeIDParameter;

            if (calcTypeID.HasValue)
            {
                calcTypeIDParameter = new ObjectParameter("CalcTypeID", calcTypeID);
            }
            else
            {
                calcTypeIDParameter = new ObjectParameter("CalcTypeID", typeof(int));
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

            ObjectParameter dESCParameter;

            if (dESC != null)
            {
                // DESC is passed under that exact parameter name, with the casing the import
                // expects. The argument name dESC only mirrors it.
                dESCParameter = new ObjectParameter("DESC", dESC);
            }
            else
            {
                dESCParameter = new ObjectParameter("DESC", typeof(string));
            }

            ObjectParameter statusParameter;

            if (status.HasValue)
            {
                statusParameter = new ObjectParameter("Status", status);
            }
            else
            {
                statusParameter = new ObjectParameter("Status", typeof(byte));
            }

            ObjectParameter statusCommentParameter;

            if (statusComment != null)
            {
                statusCommentParameter = new ObjectParameter("StatusComment", statusComment);
            }
            else
            {
                statusCommentParameter = new ObjectParameter("StatusComment", typeof(string));
            }

            ObjectParameter currentUserIDParameter;

            // currentUserID is the last input here, just as in the insert, so the two methods
            // share all but their first slot.
            if (currentUserID.HasValue)
            {
                currentUserIDParameter = new ObjectParameter("CurrentUserID", currentUserID);
            }
            else
            {
                currentUserIDParameter = new ObjectParameter("CurrentUserID", typeof(int));
            }


            // Eleven inputs and no output parameter. The affected-row count from ExecuteFunction
            // is the only result this call returns to the caller.
            return ExecuteFunction("SP_MW_CostUser_Up", costUserIDParameter, userIDParameter, costDateIDParameter, costIDParameter, amountParameter, calcTypeIDParameter, locationIDParameter, dESCParameter, statusParameter, statusCommentParameter, currentUserIDParameter);
        }

        /// <summary>
        /// Targets several records through one string argument, costUserIDs, plus a single status,
        /// comment and current user that apply to the whole call. This method neither splits nor
        /// checks that string, so its format is settled between the caller that builds it and the
        /// import that receives it.
        /// </summary>
        public int SP_MW_CostUser_UpdateStatus(string costUserIDs, Nullable<byte> status, string statusComment, Nullable<int> currentUserID)
        {
            ObjectParameter costUserIDsParameter;

            if (costUserIDs != null)
            {
                costUserIDsParameter = new ObjectParameter("CostUserIDs", costUserIDs);
            }
            else
            {
                // A null costUserIDs still reaches the import, as a typed string NULL, rather than
                // cutting the call short here.
                costUserIDsParameter = new ObjectParameter("CostUserIDs", typeof(string));
            }

            ObjectParameter statusParameter;

            if (status.HasValue)
            {
                statusParameter = new ObjectParameter("Status", status);
            }
            else
            {
                // Status keeps the byte type it has in the single-record methods, so the same
                // status values can be reused across all three.
                statusParameter = new ObjectParameter("Status", typeof(byte));
            }

            ObjectParameter statusCommentParameter;

            if (statusComment != null)
            {
                statusCommentParameter = new ObjectParameter("StatusComment", statusComment);
            }
            else
            {
                statusCommentParameter = new ObjectParameter("StatusComment", typeof(string));
            }

            ObjectParameter currentUserIDParameter;

            if (currentUserID.HasValue)
            {
                currentUserIDParameter = new ObjectParameter("CurrentUserID", currentUserID);
            }
            else
            {
                currentUserIDParameter = new ObjectParameter("CurrentUserID", typeof(int));
            }


            // Four inputs, no output. The int result is the affected-row count, which a caller can
            // compare with the number of IDs it sent.
            return ExecuteFunction("SP_MW_CostUser_UpdateStatus", costUserIDsParameter, statusParameter, statusCommentParameter, currentUserIDParameter);
        }

        /// <summary>
        /// Calls SP_MW_Cost_Del with costID and userID. Both are optional at this layer, so a call
        /// with two nulls still reaches the database as two typed NULLs.
        /// </summary>
        public int SP_MW_Cost_Del(Nullable<int> costID, Nullable<int> userID)
        {
            ObjectParameter costIDParameter;

            if (costID.HasValue)
            {
                costIDParameter = new ObjectParameter("CostID", costID);
            }
            else
            {
                costIDParameter = new ObjectParameter("CostID", typeof(int));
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


            // No output parameter is involved. Whether a row was affected can be judged only from
            // the returned count.
            return ExecuteFunction("SP_MW_Cost_Del", costIDParameter, userIDParameter);
        }

        /// <summary>
        /// Calls SP_MW_Cost_Up with an id, a name, two byte-typed kinds, a bool flag and a user id.
        /// Unlike the cost-user methods, costType and calcType are bytes here, not int IDs, so
        /// their null fallbacks use typeof(byte).
        /// </summary>
        public int SP_MW_Cost_Up(Nullable<int> costID, string name, Nullable<byte> costType, Nullable<byte> calcType, Nullable<bool> isCalc, Nullable<int> userID)
        {
            ObjectParameter costIDParameter;

            if (costID.HasValue)
            {
                costIDParameter = new ObjectParameter("CostID", costID);
            }
            else
            {
                costIDParameter = new ObjectParameter("CostID", typeof(int));
            }

            ObjectParameter nameParameter;

            // Name uses the string rule: only null becomes a typed NULL.
            if (name != null)
            {
                nameParameter = new ObjectParameter("Name", name);
            }
            else
            {
                nameParameter = new ObjectParameter("Name", typeof(string));
            }

            ObjectParameter costTypeParameter;

            if (costType.HasValue)
            {
                costTypeParameter = new ObjectParameter("CostType", costType);
            }
            else
            {
                costTypeParameter = new ObjectParameter("CostType", typeof(byte));
            }

            ObjectParameter calcTypeParameter;

            if (calcType.HasValue)
            {
                calcTypeParameter = new ObjectParameter("CalcType", calcType);
            }
            else
            {
                calcTypeParameter = new ObjectParameter("CalcType", typeof(byte));
            }

            ObjectParameter isCalcParameter;

            // isCalc is a bool here, so its null fallback uses typeof(bool). SP_MW_Cost_Search
            // declares IsCalc as an int, so a value taken from one method cannot be passed
            // straight to the other without conversion.
            if (isCalc.HasValue)
            {
                isCalcParameter = new ObjectParameter("IsCalc", isCalc);
            }
            else
            {
                isCalcParameter = new ObjectParameter("IsCalc", typeof(bool));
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


            // Six inputs, no output parameter. The result is the affected-row count.
            return ExecuteFunction("SP_MW_Cost_Up", costIDParameter, nameParameter, costTypeParameter, calcTypeParameter, isCalcParameter, userIDParameter);
        }

        /// <summary>
        /// Calls SP_MW_CostDetail_Del with a detail id and a user id, built the same way as
        /// SP_MW_Cost_Del but on CostDetailID rather than CostID.
        /// </summary>
        public int SP_MW_CostDetail_Del(Nullable<int> costDetailID, Nullable<int> userID)
        {
            ObjectParameter costDetailIDParameter;

            if (costDetailID.HasValue)
            {
                costDetailIDParameter = new ObjectParameter("CostDetailID", costDetailID);
            }
            else
            {
                costDetailIDParameter = new ObjectParameter("CostDetailID", typeof(int));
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


            // Two inputs and an int result, like SP_MW_Cost_Del.
            return ExecuteFunction("SP_MW_CostDetail_Del", costDetailIDParameter, userIDParameter);
        }

        /// <summary>
        /// Inserts through SP_MW_CostDetail_Ins with ten inputs and then the caller's costDetailID
        /// object, which carries the import's output back. As with the cost-user insert, the caller
        /// must create that object with a matching name and type, and read its Value after the call
        /// rather than relying on the int result.
        /// </summary>
        public int SP_MW_CostDetail_Ins(Nullable<int> costID, Nullable<int> calcSource, Nullable<int> fromDateID, Nullable<int> toDateID, Nullable<int> per, Nullable<int> entityID, Nullable<int> entityObjectID, Nullable<int> amount, Nullable<int> calcTypeID, Nullable<int> userID, ObjectParameter costDetailID)
        {
            ObjectParameter costIDParameter;

            if (costID.HasValue)
            {
                costIDParameter = new ObjectParameter("CostID", costID);
            }
            else
            {
                costIDParameter = new ObjectParameter("CostID", typeof(int));
            }

            ObjectParameter calcSourceParameter;

            // CalcSource is an int here, while SP_MW_Cost_Up takes CalcType as a byte. These are
            // different parameters with different null types.
            if (calcSource.HasValue)
            {
                calcSourceParameter = new ObjectParameter("CalcSource", calcSource);
            }
            else
            {
                calcSourceParameter = new ObjectParameter("CalcSource", typeof(int));
            }

            ObjectParameter fromDateIDParameter;

            // fromDateID and toDateID are built separately, and this method does not compare them.
            // Whatever pair the caller passes is what the import receives.
            if (fromDateID.HasValue)
            {
                fromDateIDParameter = new ObjectParameter("FromDateID", fromDateID);
            }
            else
            {
                fromDateIDParameter = new ObjectParameter("FromDateID", typeof(int));
            }

            ObjectParameter toDateIDParameter;

            if (toDateID.HasValue)
            {
                toDateIDParameter = new ObjectParameter("ToDateID", toDateID);
            }
            else
            {
                toDateIDParameter = new ObjectParameter("ToDateID", typeof(int));
            }

            ObjectParameter perParameter;

            // Per is passed like the other int inputs: a value when present, otherwise a NULL
            // typed as int.
            if (per.HasValue)
            {
                perParameter = new ObjectParameter("Per", per);
            }
            else
            {
                perParameter = new ObjectParameter("Per", typeof(int));
            }

            ObjectParameter entityIDParameter;

            // EntityID and EntityObjectID travel as two independent ints. One can be NULL while
            // the other has a value.
            if (entityID.HasValue)
            {
                entityIDParameter = new ObjectParameter("EntityID", entityID);
            }
            else
            {
                entityIDParameter = new ObjectParameter("EntityID", typeof(int));
            }

            ObjectParameter entityObjectIDParameter;

            if (entityObjectID.HasValue)
            {
                entityObjectIDParameter = new ObjectParameter("EntityObjectID", entityObjectID);
            }
            else
            {
                entityObjectIDParameter = new ObjectParameter("EntityObjectID", typeof(int));
            }

            ObjectParameter amountParameter;

            if (amount.HasValue)
            {
                amountParameter = new ObjectParameter("Amount", amount);
            }
            else
            {
                amountParameter = new ObjectParameter("Amount", typeof(int));
            }

            ObjectParameter calcTypeIDParameter;

            if (calcTypeID.HasValue)
            {
                calcTypeIDParameter = new ObjectParameter("CalcTypeID", calcTypeID);
            }
            else
            {
                calcTypeIDParameter = new ObjectParameter("CalcTypeID", typeof(int));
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


            // The last argument is the caller's costDetailID object, passed as is, so its Value
            // reflects whatever the database sets during this call.
            return ExecuteFunction("SP_MW_CostDetail_Ins", costIDParameter, calcSourceParameter, fromDateIDParameter, toDateIDParameter, perParameter, entityIDParameter, entityObjectIDParameter, amountParameter, calcTypeIDParameter, userIDParameter, costDetailID);
        }

        /// <summary>
        /// Sends the same fields as SP_MW_CostDetail_Ins through SP_MW_CostDetail_Up, with
        /// costDetailID moved to the front as a plain input and no output object.
        /// </summary>
        public int SP_MW_CostDetail_Up(Nullable<int> costDetailID, Nullable<int> costID, Nullable<int> calcSource, Nullable<int> fromDateID, Nullable<int> toDateID, Nullable<int> per, Nullable<int> entityID, Nullable<int> entityObjectID, Nullable<int> amount, Nullable<int> calcTypeID, Nullable<int> userID)
        {
            ObjectParameter costDetailIDParameter;

            if (costDetailID.HasValue)
            {
                costDetailIDParameter = new ObjectParameter("CostDetailID", costDetailID);
            }
            else
            {
                // A null costDetailID is not rejected here. It reaches the import as a NULL typed
                // as int.
                costDetailIDParameter = new ObjectParameter("CostDetailID", typeof(int));
            }

            ObjectParameter costIDParameter;

            if (costID.HasValue)
            {
                costIDParameter = new ObjectParameter("CostID", costID);
            }
            else
            {
                costIDParameter = new ObjectParameter("CostID", typeof(int));
            }

            ObjectParameter calcSourceParameter;

            if (calcSource.HasValue)
            {
                calcSourceParameter = new ObjectParameter("CalcSource", calcSource);
            }
            else
            {
                calcSourceParameter = new ObjectParameter("CalcSource", typeof(int));
            }

            ObjectParameter fromDateIDParameter;

            if (fromDateID.HasValue)
            {
                fromDateIDParameter = new ObjectParameter("FromDateID", fromDateID);
            }
            else
            {
                fromDateIDParameter = new ObjectParameter("FromDateID", typeof(int));
            }

            ObjectParameter toDateIDParameter;

            if (toDateID.HasValue)
            {
                toDateIDParameter = new ObjectParameter("ToDateID", toDateID);
            }
            else
            {
                toDateIDParameter = new ObjectParameter("ToDateID", typeof(int));
            }

            ObjectParameter perParameter;

            if (per.HasValue)
            {
                perParameter = new ObjectParameter("Per", per);
            }
            else
            {
                perParameter = new ObjectParameter("Per", typeof(int));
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

            ObjectParameter entityObjectIDParameter;

            if (entityObjectID.HasValue)
            {
                entityObjectIDParameter = new ObjectParameter("EntityObjectID", entityObjectID);
            }
            else
            {
                entityObjectIDParameter = new ObjectParameter("EntityObjectID", typeof(int));
            }

            ObjectParameter amountParameter;

            if (amount.HasValue)
            {
                amountParameter = new ObjectParameter("Amount", amount);
            }
            else
            {
                amountParameter = new ObjectParameter("Amount", typeof(int));
            }

            ObjectParameter calcTypeIDParameter;

            if (calcTypeID.HasValue)
            {
                calcTypeIDParameter = new ObjectParameter("CalcTypeID", calcTypeID);
            }
            else
            {
                calcTypeIDParameter = new ObjectParameter("CalcTypeID", typeof(int));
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


            // Eleven inputs, no output. The affected-row count is the only result.
            return ExecuteFunction("SP_MW_CostDetail_Up", costDetailIDParameter, costIDParameter, calcSourceParameter, fromDateIDParameter, toDateIDParameter, perParameter, entityIDParameter, entityObjectIDParameter, amountParameter, calcTypeIDParameter, userIDParameter);
        }

        /// <summary>
        /// Uses the generic ExecuteFunction&lt;CostSearch&gt;, so rows come back as CostSearch
        /// objects rather than a count. The ObjectResult can be enumerated only once, so a caller
        /// that needs the rows twice should copy them to a list first. The totalCount object is
        /// passed through as is, and SQL Server sets output values only after the result set has
        /// been read, so read totalCount.Value after enumeration has finished.
        /// </summary>
        public ObjectResult<CostSearch> SP_MW_Cost_Search(string name, string costTypes, string calcTypes, Nullable<int> isCalc, Nullable<int> isActive, Nullable<int> startIndex, Nullable<int> recordNum, ObjectParameter totalCount)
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

            ObjectParameter costTypesParameter;

            if (costTypes != null)
            {
                // costTypes and calcTypes are strings here, not the single bytes that
                // SP_MW_Cost_Up takes. This method passes them on without parsing.
                costTypesParameter = new ObjectParameter("CostTypes", costTypes);
            }
            else
            {
                costTypesParameter = new ObjectParameter("CostTypes", typeof(string));
            }

            ObjectParameter calcTypesParameter;

            if (calcTypes != null)
            {
                calcTypesParameter = new ObjectParameter("CalcTypes", calcTypes);
            }
            else
            {
                calcTypesParameter = new ObjectParameter("CalcTypes", typeof(string));
            }

            ObjectParameter isCalcParameter;

            if (isCalc.HasValue)
            {
                // isCalc is an int in this search, unlike the bool in SP_MW_Cost_Up, so its typed
                // null uses typeof(int).
                isCalcParameter = new ObjectParameter("IsCalc", isCalc);
            }
            else
            {
                isCalcParameter = new ObjectParameter("IsCalc", typeof(int));
            }

            ObjectParameter isActiveParameter;

            if (isActive.HasValue)
            {
                // isActive is also an int here. A null leaves the meaning of the filter to the
                // import, and no default is set on this side.
                isActiveParameter = new ObjectParameter("IsActive", isActive);
            }
            else
            {
                isActiveParameter = new ObjectParameter("IsActive", typeof(int));
            }

            ObjectParameter startIndexParameter;

            if (startIndex.HasValue)
            {
                // startIndex and recordNum are passed through untouched. This method applies no
                // paging limits or defaults of its own, so a null for either is sent as NULL.
                startIndexParameter = new ObjectParameter("StartIndex", startIndex);
            }
            else
            {
                startIndexParameter = new ObjectParameter("StartIndex", typeof(int));
            }

            ObjectParameter recordNumParameter;

            if (recordNum.HasValue)
            {
                recordNumParameter = new ObjectParameter("RecordNum", recordNum);
            }
            else
            {
                recordNumParameter = new ObjectParameter("RecordNum", typeof(int));
            }


            // totalCount is the only output here. It is the caller's object and is not created or
            // read inside this method.
            return base.ExecuteFunction<CostSearch>("SP_MW_Cost_Search", nameParameter, costTypesParameter, calcTypesParameter, isCalcParameter, isActiveParameter, startIndexParameter, recordNumParameter, totalCount);
        }

        /// <summary>
        /// Returns GetAllCostDetail rows for one costID. It has no paging and no output parameter,
        /// so the ObjectResult holds everything the import returns.
        /// </summary>
        public ObjectResult<GetAllCostDetail> SP_MW_GetAllCostDetail(Nullable<int> costID)
        {
            ObjectParameter costIDParameter;

            if (costID.HasValue)
            {
                costIDParameter = new ObjectParameter("CostID", costID);
            }
            else
            {
                costIDParameter = new ObjectParameter("CostID", typeof(int));
            }


            // A null costID is still sent, typed as int. The ObjectResult can be enumerated only
            // once, like every other result here.
            return base.ExecuteFunction<GetAllCostDetail>("SP_MW_GetAllCostDetail", costIDParameter);
        }

        /// <summary>
        /// Calls SP_MW_Form_Display with a form id, an entity pair and a string code, and returns
        /// FormDisplay rows.
        /// </summary>
        public ObjectResult<FormDisplay> SP_MW_Form_Display(Nullable<int> formID, Nullable<int> entityID, Nullable<int> entityObjectID, string answeringCode)
        {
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
                // EntityID and EntityObjectID use the same names and int types as in the
                // cost-detail methods, so the same id pair can be reused.
                entityIDParameter = new ObjectParameter("EntityID", entityID);
            }
            else
            {
                entityIDParameter = new ObjectParameter("EntityID", typeof(int));
            }

            ObjectParameter entityObjectIDParameter;

            if (entityObjectID.HasValue)
            {
                entityObjectIDParameter = new ObjectParameter("EntityObjectID", entityObjectID);
            }
            else
            {
                entityObjectIDParameter = new ObjectParameter("EntityObjectID", typeof(int));
            }

            ObjectParameter answeringCodeParameter;

            // answeringCode uses the string rule: only null becomes a typed NULL.
            if (answeringCode != null)
            {
                answeringCodeParameter = new ObjectParameter("AnsweringCode", answeringCode);
            }
            else
            {
                answeringCodeParameter = new ObjectParameter("AnsweringCode", typeof(string));
            }


            // Four inputs and no output parameter. All results arrive as the rows of the
            // ObjectResult.
            return base.ExecuteFunction<FormDisplay>("SP_MW_Form_Display", formIDParameter, entityIDParameter, entityObjectIDParameter, answeringCodeParameter);
        }

        /// <summary>
        /// Searches through SP_MW_SkillGroup_Search with a name filter, an active flag, a string of
        /// skill ids and paging inputs. The total comes back through the caller's totalCount
        /// object.
        /// </summary>
        public ObjectResult<SkillGroupSearch> SP_MW_SkillGroup_Search(string name, Nullable<bool> isActive, string skillIDs, Nullable<int> startIndex, Nullable<int> recordNum, ObjectParameter totalCount)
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

            ObjectParameter isActiveParameter;

            if (isActive.HasValue)
            {
                // isActive is a bool in this method, so its null fallback is typeof(bool). Other
                // searches in this class type IsActive as int or short, and each must match its
                // own import.
                isActiveParameter = new ObjectParameter("IsActive", isActive);
            }
            else
            {
                isActiveParameter = new ObjectParameter("IsActive", typeof(bool));
            }

            ObjectParameter skillIDsParameter;

            if (skillIDs != null)
            {
                // skillIDs is passed on as one unparsed string, like the other plural-ID
                // arguments.
                skillIDsParameter = new ObjectParameter("SkillIDs", skillIDs);
            }
            else
            {
                skillIDsParameter = new ObjectParameter("SkillIDs", typeof(string));
            }

            ObjectParameter startIndexParameter;

            if (startIndex.HasValue)
            {
                // Paging arguments pass through unchanged, as in SP_MW_Cost_Search.
                startIndexParameter = new ObjectParameter("StartIndex", startIndex);
            }
            else
            {
                startIndexParameter = new ObjectParameter("StartIndex", typeof(int));
            }

            ObjectParameter recordNumParameter;

            if (recordNum.HasValue)
            {
                recordNumParameter = new ObjectParameter("RecordNum", recordNum);
            }
            else
            {
                recordNumParameter = new ObjectParameter("RecordNum", typeof(int));
            }


            // totalCount is filled in by the database call. Read it after the ObjectResult has
            // been fully read.
            return base.ExecuteFunction<SkillGroupSearch>("SP_MW_SkillGroup_Search", nameParameter, isActiveParameter, skillIDsParameter, startIndexParameter, recordNumParameter, totalCount);
        }

        /// <summary>
        /// Searches through SP_MW_ActionPlanRange_Search with a name, a short-typed kind, two int
        /// limits, a short-typed active flag, a string of day numbers and paging inputs. Totals
        /// come back through totalCount.
        /// </summary>
        public ObjectResult<ActionPlanRangeSearch> SP_MW_ActionPlanRange_Search(string actionPlanRangeName, Nullable<short> actionPlanRangeType, Nullable<int> range, Nullable<int> limit, Nullable<short> isActive, string dayNums, Nullable<int> startIndex, Nullable<int> recordNum, ObjectParameter totalCount)
        {
            ObjectParameter actionPlanRangeNameParameter;

            if (actionPlanRangeName != null)
            {
                actionPlanRangeNameParameter = new ObjectParameter("ActionPlanRangeName", actionPlanRangeName);
            }
            else
            {
                actionPlanRangeNameParameter = new ObjectParameter("ActionPlanRangeName", typeof(string));
            }

            ObjectParameter actionPlanRangeTypeParameter;

            // actionPlanRangeType is a short, so its typed null is typeof(short). Switching the C#
            // type would change the parameter type the import sees.
            if (actionPlanRangeType.HasValue)
            {
                actionPlanRangeTypeParameter = new ObjectParameter("ActionPlanRangeType", actionPlanRangeType);
            }
            else
            {
                actionPlanRangeTypeParameter = new ObjectParameter("ActionPlanRangeType", typeof(short));
            }

            ObjectParameter rangeParameter;

            if (range.HasValue)
            {
                rangeParameter = new ObjectParameter("Range", range);
            }
            else
            {
                rangeParameter = new ObjectParameter("Range", typeof(int));
            }

            ObjectParameter limitParameter;

            if (limit.HasValue)
            {
                limitParameter = new ObjectParameter("Limit", limit);
            }
            else
            {
                limitParameter = new ObjectParameter("Limit", typeof(int));
            }

            ObjectParameter isActiveParameter;

            if (isActive.HasValue)
            {
                // isActive is a short in this method, not a bool or an int. It must keep the type
                // this import declares.
                isActiveParameter = new ObjectParameter("IsActive", isActive);
            }
            else
            {
                isActiveParameter = new ObjectParameter("IsActive", typeof(short));
            }

            ObjectParameter dayNumsParameter;

            if (dayNums != null)
            {
                // dayNums is passed as one string without parsing or checks here.
                dayNumsParameter = new ObjectParameter("DayNums", dayNums);
            }
            else
            {
                dayNumsParameter = new ObjectParameter("DayNums", typeof(string));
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

            ObjectParameter recordNumParameter;

            if (recordNum.HasValue)
            {
                recordNumParameter = new ObjectParameter("RecordNum", recordNum);
            }
            else
            {
                recordNumParameter = new ObjectParameter("RecordNum", typeof(int));
            }


            // Eight inputs and the caller's totalCount, returning ActionPlanRangeSearch rows.
            return base.ExecuteFunction<ActionPlanRangeSearch>("SP_MW_ActionPlanRange_Search", actionPlanRangeNameParameter, actionPlanRangeTypeParameter, rangeParameter, limitParameter, isActiveParameter, dayNumsParameter, startIndexParameter, recordNumParameter, totalCount);
        }

        /// <summary>
        /// Calls SP_MW_CostUser_Kartabl with twelve inputs, several of them plural-ID strings, plus
        /// the caller's totalCount, and returns CostUser_Kartabl rows. The date range, month and
        /// amount filters are separate nullable ints, and this method does not relate them to one
        /// another.
        /// </summary>
        public ObjectResult<CostUser_Kartabl> SP_MW_CostUser_Kartabl(string costIDs, string userIDs, Nullable<int> fromDaTe, Nullable<int> toDaTe, Nullable<int> amount, string productIDs, string pubProductIDs, string locationIDs, Nullable<int> monthID, Nullable<int> currentUserID, Nullable<int> startIndex, Nullable<int> recordNum, ObjectParameter totalCount)
        {
            ObjectParameter costIDsParameter;

            if (costIDs != null)
            {
                costIDsParameter = new ObjectParameter("CostIDs", costIDs);
            }
            else
            {
                costIDsParameter = new ObjectParameter("CostIDs", typeof(string));
            }

            ObjectParameter userIDsParameter;

            if (userIDs != null)
            {
                userIDsParameter = new ObjectParameter("UserIDs", userIDs);
            }
            else
            {
                userIDsParameter = new ObjectParameter("UserIDs", typeof(string));
            }

            ObjectParameter fromDaTeParameter;

            if (fromDaTe.HasValue)
            {
                // The parameter names FromDaTe and ToDaTe keep their mixed casing because each
                // ObjectParameter must carry the name that the import declares.
                fromDaTeParameter = new ObjectParameter("FromDaTe", fromDaTe);
            }
            else
            {
                fromDaTeParameter = new ObjectParameter("FromDaTe", typeof(int));
            }

            ObjectParameter toDaTeParameter;

            if (toDaTe.HasValue)
            {
                toDaTeParameter = new ObjectParameter("ToDaTe", toDaTe);
            }
            else
            {
                toDaTeParameter = new ObjectParameter("ToDaTe", typeof(int));
            }

            ObjectParameter amountParameter;

            if (amount.HasValue)
            {
                amountParameter = new ObjectParameter("Amount", amount);
            }
            else
            {
                amountParameter = new ObjectParameter("Amount", typeof(int));
            }

            ObjectParameter productIDsParameter;

            // productIDs and pubProductIDs are separate strings and are passed independently, so
            // one can be null while the other is not.
            if (productIDs != null)
            {
                productIDsParameter = new ObjectParameter("ProductIDs", productIDs);
            }
            else
            {
                productIDsParameter = new ObjectParameter("ProductIDs", typeof(string));
            }

            ObjectParameter pubProductIDsParameter;

            if (pubProductIDs != null)
            {
                pubProductIDsParameter = new ObjectParameter("PubProductIDs", pubProductIDs);
            }
            else
            {
                pubProductIDsParameter = new ObjectParameter("PubProductIDs", typeof(string));
            }

            ObjectParameter locationIDsParameter;

            if (locationIDs != null)
            {
                locationIDsParameter = new ObjectParameter("LocationIDs", locationIDs);
            }
            else
            {
                locationIDsParameter = new ObjectParameter("LocationIDs", typeof(string));
            }

            ObjectParameter monthIDParameter;

            // monthID sits beside the fromDaTe/toDaTe pair. All three are sent as given, and none
            // is derived from another.
            if (monthID.HasValue)
            {
                monthIDParameter = new ObjectParameter("MonthID", monthID);
            }
            else
            {
                monthIDParameter = new ObjectParameter("MonthID", typeof(int));
            }

            ObjectParameter currentUserIDParameter;

            if (currentUserID.HasValue)
            {
                // currentUserID is an explicit input here as well. This method never takes it from
                // the context itself.
                currentUserIDParameter = new ObjectParameter("CurrentUserID", currentUserID);
            }
            else
            {
                currentUserIDParameter = new ObjectParameter("CurrentUserID", typeof(int));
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

            ObjectParameter recordNumParameter;

            if (recordNum.HasValue)
            {
                recordNumParameter = new ObjectParameter("RecordNum", recordNum);
            }
            else
            {
                recordNumParameter = new ObjectParameter("RecordNum", typeof(int));
            }


            // The result is an ObjectResult that can be read only once. totalCount holds its value
            // only after those rows have been fully read.
            return base.ExecuteFunction<CostUser_Kartabl>("SP_MW_CostUser_Kartabl", costIDsParameter, userIDsParameter, fromDaTeParameter, toDaTeParameter, amountParameter, productIDsParameter, pubProductIDsParameter, locationIDsParameter, monthIDParameter, currentUserIDParameter, startIndexParameter, recordNumParameter, totalCount);
        }
    }
}
