namespace Resources {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Alerts {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Alerts() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resources.Alerts", typeof(Alerts).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string AlertifyConfirm_ConfirmDelete {
            get {
                return ResourceManager.GetString("AlertifyConfirm_ConfirmDelete", resourceCulture);
            }
        }
        
        public static string AlertifyConfirm_InfoSwap {
            get {
                return ResourceManager.GetString("AlertifyConfirm_InfoSwap", resourceCulture);
            }
        }
        
        public static string AlertifyConfirm_MultipleVisitsForDarokhane {
            get {
                return ResourceManager.GetString("AlertifyConfirm_MultipleVisitsForDarokhane", resourceCulture);
            }
        }
        
        public static string AlertifyConfirm_MultipleVisitsForDoctor {
            get {
                return ResourceManager.GetString("AlertifyConfirm_MultipleVisitsForDoctor", resourceCulture);
            }
        }
        
        public static string AlertifyLabel_Cancel {
            get {
                return ResourceManager.GetString("AlertifyLabel_Cancel", resourceCulture);
            }
        }
        
        public static string AlertifyLabel_Ok {
            get {
                return ResourceManager.GetString("AlertifyLabel_Ok", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_AccessDenied {
            get {
                return ResourceManager.GetString("AlertifyMsg_AccessDenied", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_ActionPlan_DateExists {
            get {
                return ResourceManager.GetString("AlertifyMsg_ActionPlan_DateExists", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_ActionPlan_EntityRestriction {
            get {
                return ResourceManager.GetString("AlertifyMsg_ActionPlan_EntityRestriction", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_ActionPlan_InvalidCopy {
            get {
                return ResourceManager.GetString("AlertifyMsg_ActionPlan_InvalidCopy", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_ActionPlan_NoVisits {
            get {
                return ResourceManager.GetString("AlertifyMsg_ActionPlan_NoVisits", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_ActionPlan_ShiftRestriction {
            get {
                return ResourceManager.GetString("AlertifyMsg_ActionPlan_ShiftRestriction", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_ActionPlan_VisitDeleteConflict {
            get {
                return ResourceManager.GetString("AlertifyMsg_ActionPlan_VisitDeleteConflict", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_ActionPlan_VisitExists {
            get {
                return ResourceManager.GetString("AlertifyMsg_ActionPlan_VisitExists", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_ActionPlanDateConflict {
            get {
                return ResourceManager.GetString("AlertifyMsg_ActionPlanDateConflict", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_ActionPlanDeleteConflict {
            get {
                return ResourceManager.GetString("AlertifyMsg_ActionPlanDeleteConflict", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_ActionPlanHasNoVisits {
            get {
                return ResourceManager.GetString("AlertifyMsg_ActionPlanHasNoVisits", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_ActionPlanRange_DayRestriction {
            get {
                return ResourceManager.GetString("AlertifyMsg_ActionPlanRange_DayRestriction", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_ActionPlanRange_LimitRestriction {
            get {
                return ResourceManager.GetString("AlertifyMsg_ActionPlanRange_LimitRestriction", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_ActionPlanRange_RangeRestriction {
            get {
                return ResourceManager.GetString("AlertifyMsg_ActionPlanRange_RangeRestriction", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_AddressHasNoPoints {
            get {
                return ResourceManager.GetString("AlertifyMsg_AddressHasNoPoints", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_AddressLocationRestriction {
            get {
                return ResourceManager.GetString("AlertifyMsg_AddressLocationRestriction", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_AddressRestriction {
            get {
                return ResourceManager.GetString("AlertifyMsg_AddressRestriction", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_AdoptionRestriction {
            get {
                return ResourceManager.GetString("AlertifyMsg_AdoptionRestriction", resourceCulture);
            }
        }

        public static string AlertifyMsg_CityOrLocalRegionRestriction {
            get {
                return ResourceManager.GetString("AlertifyMsg_CityOrLocalRegionRestriction", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_CopySuccessful {
            get {
                return ResourceManager.GetString("AlertifyMsg_CopySuccessful", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_Cost_AmountRestriction {
            get {
                return ResourceManager.GetString("AlertifyMsg_Cost_AmountRestriction", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_Cost_CalcSourceRestriction {
            get {
                return ResourceManager.GetString("AlertifyMsg_Cost_CalcSourceRestriction", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_Cost_CalcTypeIDRestriction {
            get {
                return ResourceManager.GetString("AlertifyMsg_Cost_CalcTypeIDRestriction", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_Cost_CalcTypeRestriction {
            get {
                return ResourceManager.GetString("AlertifyMsg_Cost_CalcTypeRestriction", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_Cost_EntityRestriction {
            get {
                return ResourceManager.GetString("AlertifyMsg_Cost_EntityRestriction", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_Cost_IsCalcRestriction {
            get {
                return ResourceManager.GetString("AlertifyMsg_Cost_IsCalcRestriction", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_Cost_PaymentOnly {
            get {
                return ResourceManager.GetString("AlertifyMsg_Cost_PaymentOnly", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_Cost_PerRestriction {
            get {
                return ResourceManager.GetString("AlertifyMsg_Cost_PerRestriction", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_Cost_TypeRestriction {
            get {
                return ResourceManager.GetString("AlertifyMsg_Cost_TypeRestriction", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_CostUser_AmountPaymentRestriction {
            get {
                return ResourceManager.GetString("AlertifyMsg_CostUser_AmountPaymentRestriction", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_CostUser_AmountProductRestriction {
            get {
                return ResourceManager.GetString("AlertifyMsg_CostUser_AmountProductRestriction", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_CostUser_AmountPubProductRestriction {
            get {
                return ResourceManager.GetString("AlertifyMsg_CostUser_AmountPubProductRestriction", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_CostUser_ConcurrencyAlert {
            get {
                return ResourceManager.GetString("AlertifyMsg_CostUser_ConcurrencyAlert", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_CostUser_CostRestriction {
            get {
                return ResourceManager.GetString("AlertifyMsg_CostUser_CostRestriction", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_CostUser_ProductRestriction {
            get {
                return ResourceManager.GetString("AlertifyMsg_CostUser_ProductRestriction", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_CostUser_PubProductRestriction {
            get {
                return ResourceManager.GetString("AlertifyMsg_CostUser_PubProductRestriction", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_CostUser_StatusCommentRestriction {
            get {
                return ResourceManager.GetString("AlertifyMsg_CostUser_StatusCommentRestriction", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_CostUser_StatusConflict {
            get {
                return ResourceManager.GetString("AlertifyMsg_CostUser_StatusConflict", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_CostUser_StatusRestriction {
            get {
                return ResourceManager.GetString("AlertifyMsg_CostUser_StatusRestriction", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_CostUser_UneditableStatus {
            get {
                return ResourceManager.GetString("AlertifyMsg_CostUser_UneditableStatus", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_DailyVisitMax {
            get {
                return ResourceManager.GetString("AlertifyMsg_DailyVisitMax", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_Darokhane_EconomicCodeInvalid {
            get {
                return ResourceManager.GetString("AlertifyMsg_Darokhane_EconomicCodeInvalid", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_Darokhane_EconomicDigitRestriction {
            get {
                return ResourceManager.GetString("AlertifyMsg_Darokhane_EconomicDigitRestriction", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_Darokhane_PakhshCodeInvalid {
            get {
                return ResourceManager.GetString("AlertifyMsg_Darokhane_PakhshCodeInvalid", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_Darokhane_PakhshCodeResctriction {
            get {
                return ResourceManager.GetString("AlertifyMsg_Darokhane_PakhshCodeResctriction", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_Darokhane_PakhshMarkazCodeResctriction {
            get {
                return ResourceManager.GetString("AlertifyMsg_Darokhane_PakhshMarkazCodeResctriction", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_DarokhaneHasNoAddress {
            get {
                return ResourceManager.GetString("AlertifyMsg_DarokhaneHasNoAddress", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_DarokhaneHasNoPoints {
            get {
                return ResourceManager.GetString("AlertifyMsg_DarokhaneHasNoPoints", resourceCulture);
            }
        }

        public static string AlertifyMsg_DateDiffError {
            get {
                return ResourceManager.GetString("AlertifyMsg_DateDiffError", resourceCulture);
            }
        }

        public static string AlertifyMsg_DatePrecedence {
            get {
                return ResourceManager.GetString("AlertifyMsg_DatePrecedence", resourceCulture);
            }
        }

        public static string AlertifyMsg_DateRestriction {
            get {
                return ResourceManager.GetString("AlertifyMsg_DateRestriction", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_DeleteConflict {
            get {
                return ResourceManager.GetString("AlertifyMsg_DeleteConflict", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_DeleteSuccessful {
            get {
                return ResourceManager.GetString("AlertifyMsg_DeleteSuccessful", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_DepartmentGradeRepeated {
            get {
                return ResourceManager.GetString("AlertifyMsg_DepartmentGradeRepeated", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_DepartmentGradeRestriction {
            get {
                return ResourceManager.GetString("AlertifyMsg_DepartmentGradeRestriction", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_DoctorHasNoAddress {
            get {
                return ResourceManager.GetString("AlertifyMsg_DoctorHasNoAddress", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_DoctorHasNoPoints {
            get {
                return ResourceManager.GetString("AlertifyMsg_DoctorHasNoPoints", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_DoubleVisitUserRestriction {
            get {
                return ResourceManager.GetString("AlertifyMsg_DoubleVisitUserRestriction", resourceCulture);
            }
        }

        public static string AlertifyMsg_EditSuccessful {
            get {
                return ResourceManager.GetString("AlertifyMsg_EditSuccessful", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_EmptySelection {
            get {
                return ResourceManager.GetString("AlertifyMsg_EmptySelection", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_GradeInactive {
            get {
                return ResourceManager.GetString("AlertifyMsg_GradeInactive", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_GradeRestriction {
            get {
                return ResourceManager.GetString("AlertifyMsg_GradeRestriction", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_GradeUnavailable {
            get {
                return ResourceManager.GetString("AlertifyMsg_GradeUnavailable", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_HospitalHasNoPoints {
            get {
                return ResourceManager.GetString("AlertifyMsg_HospitalHasNoPoints", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_IMEIRestriction {
            get {
                return ResourceManager.GetString("AlertifyMsg_IMEIRestriction", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_InfoSwapEmptySelection {
            get {
                return ResourceManager.GetString("AlertifyMsg_InfoSwapEmptySelection", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_InfoSwapSuccessful {
            get {
                return ResourceManager.GetString("AlertifyMsg_InfoSwapSuccessful", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_InsertSuccessful {
            get {
                return ResourceManager.GetString("AlertifyMsg_InsertSuccessful", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_InvalidChracter {
            get {
                return ResourceManager.GetString("AlertifyMsg_InvalidChracter", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_InvalidEmail {
            get {
                return ResourceManager.GetString("AlertifyMsg_InvalidEmail", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_InvalidIMEI {
            get {
                return ResourceManager.GetString("AlertifyMsg_InvalidIMEI", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_InvalidPhoneNumber {
            get {
                return ResourceManager.GetString("AlertifyMsg_InvalidPhoneNumber", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_LocalRegionsOnly {
            get {
                return ResourceManager.GetString("AlertifyMsg_LocalRegionsOnly", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_LocationRestriction {
            get {
                return ResourceManager.GetString("AlertifyMsg_LocationRestriction", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_MessageTextRestriction {
            get {
                return ResourceManager.GetString("AlertifyMsg_MessageTextRestriction", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_NameRestriction {
            get {
                return ResourceManager.GetString("AlertifyMsg_NameRestriction", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_NoActionPlanForInactives {
            get {
                return ResourceManager.GetString("AlertifyMsg_NoActionPlanForInactives", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_NoActionPlanForTheHomeless {
            get {
                return ResourceManager.GetString("AlertifyMsg_NoActionPlanForTheHomeless", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_NoActionPlansForPast {
            get {
                return ResourceManager.GetString("AlertifyMsg_NoActionPlansForPast", resourceCulture);
            }
        }

        public static string AlertifyMsg_NoCostUserForFuture {
            get {
                return ResourceManager.GetString("AlertifyMsg_NoCostUserForFuture", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_NoVisitForInactives {
            get {
                return ResourceManager.GetString("AlertifyMsg_NoVisitForInactives", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_NoVisitsForFuture {
            get {
                return ResourceManager.GetString("AlertifyMsg_NoVisitsForFuture", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_OperationSuccessful {
            get {
                return ResourceManager.GetString("AlertifyMsg_OperationSuccessful", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_PasswordMatch {
            get {
                return ResourceManager.GetString("AlertifyMsg_PasswordMatch", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_PasswordRestriction {
            get {
                return ResourceManager.GetString("AlertifyMsg_PasswordRestriction", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_ProductGradeRestriction {
            get {
                return ResourceManager.GetString("AlertifyMsg_ProductGradeRestriction", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_ProductGradeTooMany {
            get {
                return ResourceManager.GetString("AlertifyMsg_ProductGradeTooMany", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_ProuctFromSingleTourPack {
            get {
                return ResourceManager.GetString("AlertifyMsg_ProuctFromSingleTourPack", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_PubProductReloadOnGradeChange {
            get {
                return ResourceManager.GetString("AlertifyMsg_PubProductReloadOnGradeChange", resourceCulture);
            }
        }

        public static string AlertifyMsg_RecieveSuccessful {
            get {
                return ResourceManager.GetString("AlertifyMsg_RecieveSuccessful", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_SingleItemRestriction {
            get {
                return ResourceManager.GetString("AlertifyMsg_SingleItemRestriction", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_SkillRestriction {
            get {
                return ResourceManager.GetString("AlertifyMsg_SkillRestriction", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_TotalDeviceMaxedOut {
            get {
                return ResourceManager.GetString("AlertifyMsg_TotalDeviceMaxedOut", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_TourRestriction {
            get {
                return ResourceManager.GetString("AlertifyMsg_TourRestriction", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_TypeRestriction {
            get {
                return ResourceManager.GetString("AlertifyMsg_TypeRestriction", resourceCulture);
            }
        }

        public static string AlertifyMsg_UserDepartmentRestriction {
            get {
                return ResourceManager.GetString("AlertifyMsg_UserDepartmentRestriction", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_UserHasNoDevice {
            get {
                return ResourceManager.GetString("AlertifyMsg_UserHasNoDevice", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_UserNameRestriction {
            get {
                return ResourceManager.GetString("AlertifyMsg_UserNameRestriction", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_UserRestriction {
            get {
                return ResourceManager.GetString("AlertifyMsg_UserRestriction", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_UserRoleRestriction {
            get {
                return ResourceManager.GetString("AlertifyMsg_UserRoleRestriction", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_UserTypeRestriction {
            get {
                return ResourceManager.GetString("AlertifyMsg_UserTypeRestriction", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_Visit_AdoptionRepeated {
            get {
                return ResourceManager.GetString("AlertifyMsg_Visit_AdoptionRepeated", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_Visit_CallType {
            get {
                return ResourceManager.GetString("AlertifyMsg_Visit_CallType", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_Visit_ClockSet {
            get {
                return ResourceManager.GetString("AlertifyMsg_Visit_ClockSet", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_Visit_DoctorSkillRestriction {
            get {
                return ResourceManager.GetString("AlertifyMsg_Visit_DoctorSkillRestriction", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_Visit_EntityRestriction {
            get {
                return ResourceManager.GetString("AlertifyMsg_Visit_EntityRestriction", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_Visit_InvalidDate {
            get {
                return ResourceManager.GetString("AlertifyMsg_Visit_InvalidDate", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_Visit_LocationRestriction {
            get {
                return ResourceManager.GetString("AlertifyMsg_Visit_LocationRestriction", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_Visit_PubProductMaxedOut {
            get {
                return ResourceManager.GetString("AlertifyMsg_Visit_PubProductMaxedOut", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_Visit_TourUserRestriction {
            get {
                return ResourceManager.GetString("AlertifyMsg_Visit_TourUserRestriction", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_VisitDateInvalid {
            get {
                return ResourceManager.GetString("AlertifyMsg_VisitDateInvalid", resourceCulture);
            }
        }
        
        public static string AlertifyMsg_VisitProductRestriction {
            get {
                return ResourceManager.GetString("AlertifyMsg_VisitProductRestriction", resourceCulture);
            }
        }
        
        public static string AlertifyTitle_Confirm {
            get {
                return ResourceManager.GetString("AlertifyTitle_Confirm", resourceCulture);
            }
        }
        
        public static string AlertifyTitle_Success {
            get {
                return ResourceManager.GetString("AlertifyTitle_Success", resourceCulture);
            }
        }
        
        public static string AlertifyTitle_Warning {
            get {
                return ResourceManager.GetString("AlertifyTitle_Warning", resourceCulture);
            }
        }
    }
}
