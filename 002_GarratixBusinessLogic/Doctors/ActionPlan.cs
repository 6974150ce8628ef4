/*
 * Defines a stored action-plan record, a look-alike TempActionPlan copy shape, and an extension
 * method that turns the first into the second. ActionPlan and TempActionPlan declare the same
 * scalar and navigation properties. The one type difference is ActionPlanID, which is a plain int
 * on ActionPlan and nullable on TempActionPlan. In both classes EntityMsg and Description keep the
 * raw text in a private field and pass it through BaseStatic.ReplaceFunction on every read.
 * ToTempActionPlan copies each property one to one, so any property added to ActionPlan must also
 * be added to TempActionPlan and to the mapper, or it will silently not be copied.
 */
using System;
using Garratix.BusinessLogic.Cmn;

namespace Garratix.BusinessLogic.Doctors
{
    /// <summary>
    /// Stored action plan; its scalar IDs sit beside navigation properties that point to the
    /// related rows they reference.
    /// </summary>
    public class ActionPlan
    {
        /// <summary>
        /// Raw message text as it was set; callers only see it after the EntityMsg getter processes
        /// it.
        /// </summary>
        private string _EntityMsg;
        private string _Description;

        #region Property
        /// <summary>
        /// Non-nullable key; an instance that was never loaded or assigned reports 0 here.
        /// </summary>
        public int ActionPlanID { get; set; }
        public Nullable<int> ActionPlanTypeID { get; set; }
        public Nullable<byte> ActionPlanClockSetID { get; set; }
        public Nullable<int> CallTypeID { get; set; }
        public Nullable<int> StartDateID { get; set; }
        public Nullable<int> ToDateID { get; set; }
        public string StartTime { get; set; }
        public string EndTime { get; set; }
        public Nullable<byte> EntityID { get; set; }
        public Nullable<int> EntityObjectID { get; set; }
        public Nullable<short> Pri { get; set; }
        /// <summary>
        /// Like RecommendUserID and IsConfirmed, this is a non-nullable value type, so it defaults
        /// to 0 or false rather than null when it is not set.
        /// </summary>
        public int NemaiandeID { get; set; }
        public Nullable<int> ConfirmUserID { get; set; }
        public int RecommendUserID { get; set; }
        public bool IsConfirmed { get; set; }
        /// <summary>
        /// Processing happens only on read: the setter stores the value unchanged, and each get
        /// calls ReplaceFunction again.
        /// </summary>
        public string EntityMsg { get { return BaseStatic.ReplaceFunction(_EntityMsg); } set { _EntityMsg = value; } }
        public bool IsActive { get; set; }
        public Nullable<int> EntityVisitID { get; set; }
        public Nullable<int> EntityVisitAddressID { get; set; }
        public Nullable<int> EntityVisitLocationID { get; set; }
        public Nullable<int> EntityVisitDateID { get; set; }
        public Nullable<int> EntityVisitTourID { get; set; }
        public Nullable<byte> EntityVisitClockSetID { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        /// <summary>
        /// Same pattern as EntityMsg: the raw text is kept in _Description and processed on each
        /// read.
        /// </summary>
        public string Description { get { return BaseStatic.ReplaceFunction(_Description); } set { _Description = value; } }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        public Nullable<int> ActionPlanStatusDfnID { get; set; }
        public Nullable<int> ActionPlanDeviceTypeID { get; set; }
        #endregion

        #region ContractNavigationProperty
        public virtual ActionPlanClockSet NpActionPlanClockSet { get; set; }
        public virtual CallType NpCallType { get; set; }
        /// <summary>
        /// NpUser, NpUser1 and NpUser2 all have type Profile.User, so they are three separate user
        /// links on one plan. Their numeric suffixes do not say which ID property each one matches.
        /// </summary>
        public virtual Profile.User NpUser { get; set; }
        public virtual Profile.User NpUser1 { get; set; }
        public virtual Profile.User NpUser2 { get; set; }
        public virtual ActionPlanType NpActionPlanType { get; set; }
        public virtual Tours.Tour NpTour { get; set; }
        public virtual Entity NpEntity { get; set; }
        #endregion
    }

    /// <summary>
    /// Copy-shaped twin of ActionPlan, filled by ToTempActionPlan; unlike ActionPlan, its key can
    /// be null.
    /// </summary>
    public class TempActionPlan
    {
        private string _EntityMsg;
        private string _Description;

        #region Property
        /// <summary>
        /// Nullable here, but ToTempActionPlan always fills it from ActionPlan's int key, so a
        /// mapped instance always has a value.
        /// </summary>
        public Nullable<int> ActionPlanID { get; set; }
        public Nullable<int> ActionPlanTypeID { get; set; }
        public Nullable<byte> ActionPlanClockSetID { get; set; }
        public Nullable<int> CallTypeID { get; set; }
        public Nullable<int> StartDateID { get; set; }
        public Nullable<int> ToDateID { get; set; }
        public string StartTime { get; set; }
        public string EndTime { get; set; }
        public Nullable<byte> EntityID { get; set; }
        public Nullable<int> EntityObjectID { get; set; }
        public Nullable<short> Pri { get; set; }
        public int NemaiandeID { get; set; }
        public Nullable<int> ConfirmUserID { get; set; }
        public int RecommendUserID { get; set; }
        public bool IsConfirmed { get; set; }
        public string EntityMsg { get { return BaseStatic.ReplaceFunction(_EntityMsg); } set { _EntityMsg = value; } }
        public bool IsActive { get; set; }
        public Nullable<int> EntityVisitID { get; set; }
        public Nullable<int> EntityVisitAddressID { get; set; }
        public Nullable<int> EntityVisitLocationID { get; set; }
        public Nullable<int> EntityVisitDateID { get; set; }
        public Nullable<int> EntityVisitTourID { get; set; }
        public Nullable<byte> EntityVisitClockSetID { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public string Description { get { return BaseStatic.ReplaceFunction(_Description); } set { _Description = value; } }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        public Nullable<int> ActionPlanStatusDfnID { get; set; }
        public Nullable<int> ActionPlanDeviceTypeID { get; set; }
        #endregion

        #region ContractNavigationProperty
        public virtual ActionPlanClockSet NpActionPlanClockSet { get; set; }
        public virtual CallType NpCallType { get; set; }
        public virtual Profile.User NpUser { get; set; }
        public virtual Profile.User NpUser1 { get; set; }
        public virtual Profile.User NpUser2 { get; set; }
        public virtual ActionPlanType NpActionPlanType { get; set; }
        public virtual Tours.Tour NpTour { get; set; }
        public virtual Entity NpEntity { get; set; }
        #endregion
    }

    /// <summary>
    /// ToTempActionPlan builds a plain TempActionPlan, never this subclass, so EntityName has to be
    /// set separately by whoever creates this type.
    /// </summary>
    public class TempActionPlanWithEntityName : TempActionPlan
    {
        public string EntityName { get; set; }
    }
    public static class ActionPlanMapper
    {
        /// <summary>
        /// Extension method; a null actionPlan throws NullReferenceException on the first property
        /// read. Navigation properties are assigned rather than rebuilt, so both objects refer to
        /// the same related instances.
        /// </summary>
        public static TempActionPlan ToTempActionPlan(this ActionPlan actionPlan)
        {
            // EntityMsg and Description are read through ActionPlan's getters, so the copy stores
            // text that has already been processed once. The copy's own getters then apply
            // ReplaceFunction again: reading temp.EntityMsg yields
            // ReplaceFunction(ReplaceFunction(raw)).
            return new TempActionPlan
            {
                ActionPlanID = actionPlan.ActionPlanID,
                ActionPlanTypeID = actionPlan.ActionPlanTypeID,
                ActionPlanClockSetID = actionPlan.ActionPlanClockSetID,
                CallTypeID = actionPlan.CallTypeID,
                StartDateID = actionPlan.StartDateID,
                ToDateID = actionPlan.ToDateID,
                StartTime = actionPlan.StartTime,
                EndTime = actionPlan.EndTime,
                EntityID = actionPlan.EntityID,
                EntityObjectID = actionPlan.EntityObjectID,
                Pri = actionPlan.Pri,
                NemaiandeID = actionPlan.NemaiandeID,
                ConfirmUserID = actionPlan.ConfirmUserID,
                RecommendUserID = actionPlan.RecommendUserID,
                IsConfirmed = actionPlan.IsConfirmed,
                EntityMsg = actionPlan.EntityMsg,
                IsActive = actionPlan.IsActive,
                EntityVisitID = actionPlan.EntityVisitID,
                EntityVisitAddressID = actionPlan.EntityVisitAddressID,
                EntityVisitLocationID = actionPlan.EntityVisitLocationID,
                EntityVisitDateID = actionPlan.EntityVisitDateID,
                EntityVisitTourID = actionPlan.EntityVisitTourID,
                EntityVisitClockSetID = actionPlan.EntityVisitClockSetID,
                InsertDateID = actionPlan.InsertDateID,
                InsertUserID = actionPlan.InsertUserID,
                Description = actionPlan.Description,
                EditDateID = actionPlan.EditDateID,
                EditUserID = actionPlan.EditUserID,
                ActionPlanStatusDfnID = actionPlan.ActionPlanStatusDfnID,
                ActionPlanDeviceTypeID = actionPlan.ActionPlanDeviceTypeID,
                NpActionPlanClockSet = actionPlan.NpActionPlanClockSet,
                NpCallType = actionPlan.NpCallType,
                NpUser = actionPlan.NpUser,
                NpUser1 = actionPlan.NpUser1,
                NpUser2 = actionPlan.NpUser2,
                NpActionPlanType = actionPlan.NpActionPlanType,
                NpTour = actionPlan.NpTour,
                NpEntity = actionPlan.NpEntity
            };
        }
    }
}
