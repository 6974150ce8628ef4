#pragma warning disable 1591

namespace Garratix.BraleraNiksanWservice {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using Garratix.BraleraMelvilorWservice;
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Sale_Invoice_Setting))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservice.bralera.com/")]
    public class SettingBase : BaseViewModel {
        
        private System.Nullable<EOutputDataReturnType> outputDataReturnTypeField;
        
        private bool outputDataReturnTypeFieldSpecified;
        
        private System.Nullable<int> userIDField;
        
        private bool userIDFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<EOutputDataReturnType> OutputDataReturnType {
            get {
                return this.outputDataReturnTypeField;
            }
            set {
                this.outputDataReturnTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OutputDataReturnTypeSpecified {
            get {
                return this.outputDataReturnTypeFieldSpecified;
            }
            set {
                this.outputDataReturnTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> UserID {
            get {
                return this.userIDField;
            }
            set {
                this.userIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UserIDSpecified {
            get {
                return this.userIDFieldSpecified;
            }
            set {
                this.userIDFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservice.bralera.com/")]
    public class Sale_Invoice_Setting : SettingBase {
        
        private System.Nullable<int> financialDistrictField;
        
        private bool financialDistrictFieldSpecified;
        
        private System.Nullable<ERefrenceNOGenerateType> refrenceNOGenerateTypeField;
        
        private bool refrenceNOGenerateTypeFieldSpecified;
        
        private System.Nullable<ERefrenceNOValidateType> refrenceNOValidateTypeField;
        
        private bool refrenceNOValidateTypeFieldSpecified;
        
        private System.Nullable<ETransactionScope> transactionScopeField;
        
        private bool transactionScopeFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> FinancialDistrict {
            get {
                return this.financialDistrictField;
            }
            set {
                this.financialDistrictField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FinancialDistrictSpecified {
            get {
                return this.financialDistrictFieldSpecified;
            }
            set {
                this.financialDistrictFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<ERefrenceNOGenerateType> RefrenceNOGenerateType {
            get {
                return this.refrenceNOGenerateTypeField;
            }
            set {
                this.refrenceNOGenerateTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RefrenceNOGenerateTypeSpecified {
            get {
                return this.refrenceNOGenerateTypeFieldSpecified;
            }
            set {
                this.refrenceNOGenerateTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<ERefrenceNOValidateType> RefrenceNOValidateType {
            get {
                return this.refrenceNOValidateTypeField;
            }
            set {
                this.refrenceNOValidateTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RefrenceNOValidateTypeSpecified {
            get {
                return this.refrenceNOValidateTypeFieldSpecified;
            }
            set {
                this.refrenceNOValidateTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<ETransactionScope> TransactionScope {
            get {
                return this.transactionScopeField;
            }
            set {
                this.transactionScopeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TransactionScopeSpecified {
            get {
                return this.transactionScopeFieldSpecified;
            }
            set {
                this.transactionScopeFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservice.bralera.com/")]
    public class Sale_Invoice_Detail : BaseWebServiceDataViewModel {
        
        private System.Nullable<decimal> d_AmountField;
        
        private bool d_AmountFieldSpecified;
        
        private System.Nullable<decimal> d_BesDiscountCostField;
        
        private bool d_BesDiscountCostFieldSpecified;
        
        private System.Nullable<decimal> d_BesDiscountPercentField;
        
        private bool d_BesDiscountPercentFieldSpecified;
        
        private System.Nullable<decimal> d_CurrencyCostField;
        
        private bool d_CurrencyCostFieldSpecified;
        
        private string d_CurrencyTypeField;
        
        private string d_CustomField1Field;
        
        private string d_CustomField2Field;
        
        private string d_CustomField3Field;
        
        private string d_CustomField4Field;
        
        private string d_DescriptionField;
        
        private System.Nullable<decimal> d_DiscountCostField;
        
        private bool d_DiscountCostFieldSpecified;
        
        private System.Nullable<decimal> d_DiscountPercentField;
        
        private bool d_DiscountPercentFieldSpecified;
        
        private string d_GdsCodeField;
        
        private System.Nullable<int> d_GdsOrderSysRowField;
        
        private bool d_GdsOrderSysRowFieldSpecified;
        
        private int d_GdsSysCodeField;
        
        private bool d_GdsSysCodeFieldSpecified;
        
        private string d_GdsUsageDateField;
        
        private System.Nullable<long> d_IDField;
        
        private bool d_IDFieldSpecified;
        
        private string d_InvCodeField;
        
        private string d_PropCode1Field;
        
        private string d_PropCode2Field;
        
        private string d_PropCode3Field;
        
        private string d_PropCode4Field;
        
        private System.Nullable<decimal> d_SubAmountField;
        
        private bool d_SubAmountFieldSpecified;
        
        private string d_TafsilCode1Field;
        
        private string d_TafsilCode2Field;
        
        private string d_TafsilCode3Field;
        
        private string d_TafsilCode4Field;
        
        private string d_TechNoField;
        
        private System.Nullable<decimal> d_TotalCostField;
        
        private bool d_TotalCostFieldSpecified;
        
        private System.Nullable<decimal> d_UnitCostField;
        
        private bool d_UnitCostFieldSpecified;
        
        private System.Nullable<decimal> d_VATCostField;
        
        private bool d_VATCostFieldSpecified;
        
        private Sale_Invoice_Detail_Serial[] serialsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> D_Amount {
            get {
                return this.d_AmountField;
            }
            set {
                this.d_AmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool D_AmountSpecified {
            get {
                return this.d_AmountFieldSpecified;
            }
            set {
                this.d_AmountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> D_BesDiscountCost {
            get {
                return this.d_BesDiscountCostField;
            }
            set {
                this.d_BesDiscountCostField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool D_BesDiscountCostSpecified {
            get {
                return this.d_BesDiscountCostFieldSpecified;
            }
            set {
                this.d_BesDiscountCostFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> D_BesDiscountPercent {
            get {
                return this.d_BesDiscountPercentField;
            }
            set {
                this.d_BesDiscountPercentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool D_BesDiscountPercentSpecified {
            get {
                return this.d_BesDiscountPercentFieldSpecified;
            }
            set {
                this.d_BesDiscountPercentFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> D_CurrencyCost {
            get {
                return this.d_CurrencyCostField;
            }
            set {
                this.d_CurrencyCostField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool D_CurrencyCostSpecified {
            get {
                return this.d_CurrencyCostFieldSpecified;
            }
            set {
                this.d_CurrencyCostFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string D_CurrencyType {
            get {
                return this.d_CurrencyTypeField;
            }
            set {
                this.d_CurrencyTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string D_CustomField1 {
            get {
                return this.d_CustomField1Field;
            }
            set {
                this.d_CustomField1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string D_CustomField2 {
            get {
                return this.d_CustomField2Field;
            }
            set {
                this.d_CustomField2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string D_CustomField3 {
            get {
                return this.d_CustomField3Field;
            }
            set {
                this.d_CustomField3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string D_CustomField4 {
            get {
                return this.d_CustomField4Field;
            }
            set {
                this.d_CustomField4Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string D_Description {
            get {
                return this.d_DescriptionField;
            }
            set {
                this.d_DescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> D_DiscountCost {
            get {
                return this.d_DiscountCostField;
            }
            set {
                this.d_DiscountCostField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool D_DiscountCostSpecified {
            get {
                return this.d_DiscountCostFieldSpecified;
            }
            set {
                this.d_DiscountCostFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> D_DiscountPercent {
            get {
                return this.d_DiscountPercentField;
            }
            set {
                this.d_DiscountPercentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool D_DiscountPercentSpecified {
            get {
                return this.d_DiscountPercentFieldSpecified;
            }
            set {
                this.d_DiscountPercentFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string D_GdsCode {
            get {
                return this.d_GdsCodeField;
            }
            set {
                this.d_GdsCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> D_GdsOrderSysRow {
            get {
                return this.d_GdsOrderSysRowField;
            }
            set {
                this.d_GdsOrderSysRowField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool D_GdsOrderSysRowSpecified {
            get {
                return this.d_GdsOrderSysRowFieldSpecified;
            }
            set {
                this.d_GdsOrderSysRowFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int D_GdsSysCode {
            get {
                return this.d_GdsSysCodeField;
            }
            set {
                this.d_GdsSysCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool D_GdsSysCodeSpecified {
            get {
                return this.d_GdsSysCodeFieldSpecified;
            }
            set {
                this.d_GdsSysCodeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string D_GdsUsageDate {
            get {
                return this.d_GdsUsageDateField;
            }
            set {
                this.d_GdsUsageDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> D_ID {
            get {
                return this.d_IDField;
            }
            set {
                this.d_IDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool D_IDSpecified {
            get {
                return this.d_IDFieldSpecified;
            }
            set {
                this.d_IDFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string D_InvCode {
            get {
                return this.d_InvCodeField;
            }
            set {
                this.d_InvCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string D_PropCode1 {
            get {
                return this.d_PropCode1Field;
            }
            set {
                this.d_PropCode1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string D_PropCode2 {
            get {
                return this.d_PropCode2Field;
            }
            set {
                this.d_PropCode2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string D_PropCode3 {
            get {
                return this.d_PropCode3Field;
            }
            set {
                this.d_PropCode3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string D_PropCode4 {
            get {
                return this.d_PropCode4Field;
            }
            set {
                this.d_PropCode4Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> D_SubAmount {
            get {
                return this.d_SubAmountField;
            }
            set {
                this.d_SubAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool D_SubAmountSpecified {
            get {
                return this.d_SubAmountFieldSpecified;
            }
            set {
                this.d_SubAmountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string D_TafsilCode1 {
            get {
                return this.d_TafsilCode1Field;
            }
            set {
                this.d_TafsilCode1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string D_TafsilCode2 {
            get {
                return this.d_TafsilCode2Field;
            }
            set {
                this.d_TafsilCode2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string D_TafsilCode3 {
            get {
                return this.d_TafsilCode3Field;
            }
            set {
                this.d_TafsilCode3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string D_TafsilCode4 {
            get {
                return this.d_TafsilCode4Field;
            }
            set {
                this.d_TafsilCode4Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string D_TechNo {
            get {
                return this.d_TechNoField;
            }
            set {
                this.d_TechNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> D_TotalCost {
            get {
                return this.d_TotalCostField;
            }
            set {
                this.d_TotalCostField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool D_TotalCostSpecified {
            get {
                return this.d_TotalCostFieldSpecified;
            }
            set {
                this.d_TotalCostFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> D_UnitCost {
            get {
                return this.d_UnitCostField;
            }
            set {
                this.d_UnitCostField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool D_UnitCostSpecified {
            get {
                return this.d_UnitCostFieldSpecified;
            }
            set {
                this.d_UnitCostFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> D_VATCost {
            get {
                return this.d_VATCostField;
            }
            set {
                this.d_VATCostField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool D_VATCostSpecified {
            get {
                return this.d_VATCostFieldSpecified;
            }
            set {
                this.d_VATCostFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public Sale_Invoice_Detail_Serial[] Serials {
            get {
                return this.serialsField;
            }
            set {
                this.serialsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservice.bralera.com/")]
    public class Sale_Invoice_Header : BaseWebServiceDataViewModel {
        
        private Sale_Invoice_Detail[] detailsField;
        
        private string h_CustomField1Field;
        
        private string h_CustomField2Field;
        
        private string h_CustomField3Field;
        
        private string h_CustomField4Field;
        
        private string h_CustomerAddressField;
        
        private string h_CustomerCodeField;
        
        private int h_CustomerSysCodeField;
        
        private bool h_CustomerSysCodeFieldSpecified;
        
        private string h_DateField;
        
        private string h_DeliverDateField;
        
        private string h_DeliverLocationField;
        
        private string h_EndMessage1Field;
        
        private string h_EndMessage2Field;
        
        private string h_FactorTypeField;
        
        private System.Nullable<long> h_IDField;
        
        private bool h_IDFieldSpecified;
        
        private string h_InvoiceTypeField;
        
        private string h_IsCurrencyField;
        
        private System.Nullable<int> h_MarketerGroupCodeField;
        
        private bool h_MarketerGroupCodeFieldSpecified;
        
        private string h_MiladiDateField;
        
        private string h_PanchExportSerialField;
        
        private string h_PaymentTypeField;
        
        private string h_ReferenceNoField;
        
        private string h_RltAccCodeField;
        
        private string h_SerialField;
        
        private string h_SettlementDateField;
        
        private string h_Tafsil2Field;
        
        private string h_Tafsil3Field;
        
        private string h_Tafsil4Field;
        
        private string h_TimeField;
        
        private Sale_Invoice_IncDec[] incDecsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public Sale_Invoice_Detail[] Details {
            get {
                return this.detailsField;
            }
            set {
                this.detailsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string H_CustomField1 {
            get {
                return this.h_CustomField1Field;
            }
            set {
                this.h_CustomField1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string H_CustomField2 {
            get {
                return this.h_CustomField2Field;
            }
            set {
                this.h_CustomField2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string H_CustomField3 {
            get {
                return this.h_CustomField3Field;
            }
            set {
                this.h_CustomField3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string H_CustomField4 {
            get {
                return this.h_CustomField4Field;
            }
            set {
                this.h_CustomField4Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string H_CustomerAddress {
            get {
                return this.h_CustomerAddressField;
            }
            set {
                this.h_CustomerAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string H_CustomerCode {
            get {
                return this.h_CustomerCodeField;
            }
            set {
                this.h_CustomerCodeField = value;
            }
        }
        
        /// <remarks/>
        public int H_CustomerSysCode {
            get {
                return this.h_CustomerSysCodeField;
            }
            set {
                this.h_CustomerSysCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H_CustomerSysCodeSpecified {
            get {
                return this.h_CustomerSysCodeFieldSpecified;
            }
            set {
                this.h_CustomerSysCodeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string H_Date {
            get {
                return this.h_DateField;
            }
            set {
                this.h_DateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string H_DeliverDate {
            get {
                return this.h_DeliverDateField;
            }
            set {
                this.h_DeliverDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string H_DeliverLocation {
            get {
                return this.h_DeliverLocationField;
            }
            set {
                this.h_DeliverLocationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string H_EndMessage1 {
            get {
                return this.h_EndMessage1Field;
            }
            set {
                this.h_EndMessage1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string H_EndMessage2 {
            get {
                return this.h_EndMessage2Field;
            }
            set {
                this.h_EndMessage2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string H_FactorType {
            get {
                return this.h_FactorTypeField;
            }
            set {
                this.h_FactorTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> H_ID {
            get {
                return this.h_IDField;
            }
            set {
                this.h_IDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H_IDSpecified {
            get {
                return this.h_IDFieldSpecified;
            }
            set {
                this.h_IDFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string H_InvoiceType {
            get {
                return this.h_InvoiceTypeField;
            }
            set {
                this.h_InvoiceTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string H_IsCurrency {
            get {
                return this.h_IsCurrencyField;
            }
            set {
                this.h_IsCurrencyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> H_MarketerGroupCode {
            get {
                return this.h_MarketerGroupCodeField;
            }
            set {
                this.h_MarketerGroupCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool H_MarketerGroupCodeSpecified {
            get {
                return this.h_MarketerGroupCodeFieldSpecified;
            }
            set {
                this.h_MarketerGroupCodeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string H_MiladiDate {
            get {
                return this.h_MiladiDateField;
            }
            set {
                this.h_MiladiDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string H_PanchExportSerial {
            get {
                return this.h_PanchExportSerialField;
            }
            set {
                this.h_PanchExportSerialField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string H_PaymentType {
            get {
                return this.h_PaymentTypeField;
            }
            set {
                this.h_PaymentTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string H_ReferenceNo {
            get {
                return this.h_ReferenceNoField;
            }
            set {
                this.h_ReferenceNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string H_RltAccCode {
            get {
                return this.h_RltAccCodeField;
            }
            set {
                this.h_RltAccCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string H_Serial {
            get {
                return this.h_SerialField;
            }
            set {
                this.h_SerialField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string H_SettlementDate {
            get {
                return this.h_SettlementDateField;
            }
            set {
                this.h_SettlementDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string H_Tafsil2 {
            get {
                return this.h_Tafsil2Field;
            }
            set {
                this.h_Tafsil2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string H_Tafsil3 {
            get {
                return this.h_Tafsil3Field;
            }
            set {
                this.h_Tafsil3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string H_Tafsil4 {
            get {
                return this.h_Tafsil4Field;
            }
            set {
                this.h_Tafsil4Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string H_Time {
            get {
                return this.h_TimeField;
            }
            set {
                this.h_TimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public Sale_Invoice_IncDec[] IncDecs {
            get {
                return this.incDecsField;
            }
            set {
                this.incDecsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetSettingStructureCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal GetSettingStructureCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public SettingStructure[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((SettingStructure[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetModelStructureCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal GetModelStructureCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ModelStructure[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ModelStructure[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CreateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal CreateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public WebServiceOutputProcess Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((WebServiceOutputProcess)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CreateListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal CreateListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public WebServiceOutputProcess Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((WebServiceOutputProcess)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CreateHeaderCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal CreateHeaderCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public WebServiceOutputProcess Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((WebServiceOutputProcess)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AddDetailsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal AddDetailsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public WebServiceOutputProcess Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((WebServiceOutputProcess)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AddIncDecsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal AddIncDecsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public WebServiceOutputProcess Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((WebServiceOutputProcess)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class EditCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal EditCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public WebServiceOutputProcess Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((WebServiceOutputProcess)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class EditDetailsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal EditDetailsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public WebServiceOutputProcess Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((WebServiceOutputProcess)(this.results[0]));
            }
        }
    }
}

#pragma warning restore 1591
