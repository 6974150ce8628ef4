// The client and the types of the Bralera sales-invoice web service that Reference.cs uses and that its WSDL
// generator would have written beside it (the Niksan proxy of the same service takes them from here). Only what
// the invoice sending of both BraleRa channels (OutputWservices, OutputWservicesNiksan) needs is here; the members
// of the serial and increase/decrease rows are not known.
namespace Garratix.BraleraMelvilorWservice {
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    /// <summary>
    /// XmlSerializer tells types apart by name and XML namespace, so these namespaces must stay
    /// exactly as the service declares them.
    /// </summary>
    [XmlType(Namespace="http://schemas.datacontract.org/2004/07/FpcTotal.WebService.CommonViewModels")]
    public class BaseViewModel { }

    [XmlType(Namespace="http://webservice.bralera.com/")]
    public class BaseWebServiceDataViewModel : BaseViewModel { }

    /// <summary>
    /// This type has no members, so any serial row given is written as an empty element.
    /// </summary>
    [XmlType(Namespace="http://webservice.bralera.com/")]
    public class Sale_Invoice_Detail_Serial : BaseWebServiceDataViewModel { }

    /// <summary>
    /// This type has no members, so any increase/decrease row given is written as an empty element.
    /// </summary>
    [XmlType(Namespace="http://webservice.bralera.com/")]
    public class Sale_Invoice_IncDec : BaseWebServiceDataViewModel { }

    // The settings' enums: XmlSerializer needs a member in each. Their real values are not known and the invoice
    // sending sends none of them (their Specified flags stay false), so each has only its default.
    [XmlType(Namespace="http://webservice.bralera.com/")]
    public enum EOutputDataReturnType { None }

    [XmlType(Namespace="http://webservice.bralera.com/")]
    public enum ERefrenceNOGenerateType { None }

    [XmlType(Namespace="http://webservice.bralera.com/")]
    public enum ERefrenceNOValidateType { None }

    [XmlType(Namespace="http://webservice.bralera.com/")]
    public enum ETransactionScope { None }

    [XmlType(Namespace="http://schemas.datacontract.org/2004/07/FpcTotal.WebService.CommonViewModels")]
    public enum EControlType { None }

    /// <summary>
    /// This is a local type that only shares its name with MVC's SelectListItem, and it is
    /// serialized under that namespace.
    /// </summary>
    [XmlType(Namespace="http://schemas.datacontract.org/2004/07/System.Web.Mvc")]
    public class SelectListItem {
        public bool Selected { get; set; }

        [XmlElement(IsNullable=true)]
        public string Text { get; set; }

        [XmlElement(IsNullable=true)]
        public string Value { get; set; }
    }

    /// <summary>
    /// The service's answer to a call: whether it was done, and its message.
    /// </summary>
    [XmlType(Namespace="http://webservice.bralera.com/")]
    public class WebServiceOutputProcess : BaseViewModel {
        public bool IsSuccess { get; set; }

        [XmlElement(IsNullable=true)]
        public string Message { get; set; }
    }

    /// <summary>
    /// Client of the service; its address is the Garratix_BraleraMelvilorWservice_WebService setting.
    /// </summary>
    [WebServiceBinding(Name="WebServiceSoapBinding", Namespace="http://webservice.bralera.com/")]
    [XmlInclude(typeof(BaseViewModel))]
    public class SaleInvoiceService : SoapHttpClientProtocol {
        public SaleInvoiceService() {
            // The address is read once, at construction. A changed setting affects only clients
            // created afterwards.
            this.Url = global::Garratix.Properties.Settings.Default.Garratix_BraleraMelvilorWservice_WebService;
        }

        /// <summary>
        /// Records one sales invoice (its header with the detail rows).
        /// </summary>
        [SoapDocumentMethod("", RequestNamespace="http://webservice.bralera.com/", ResponseNamespace="http://webservice.bralera.com/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public WebServiceOutputProcess Create(Sale_Invoice_Header model, Sale_Invoice_Setting setting) {
            // With wrapped literal style the parameter names become element names, so model and
            // setting must not be renamed. Element 0 of Invoke's result is the return value.
            return (WebServiceOutputProcess)this.Invoke("Create", new object[] { model, setting })[0];
        }
    }
}
