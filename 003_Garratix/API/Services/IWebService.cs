using System.Data;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;

namespace Garratix.API.Services
{
    /// <summary>
    /// Client of the Mehrafraz SMS gateway's web service (used by MehrafrazSMSProvider); its address is the
    /// Garratix_Mehrafraz_IWebService setting.
    /// </summary>
    [WebServiceBinding(Name = "IWebService", Namespace = "http://tempuri.org/")]
    public class IWebService : SoapHttpClientProtocol
    {
        /// <summary>
        /// The endpoint comes from the application settings, so it can change without recompiling.
        /// </summary>
        public IWebService()
        {
            Url = global::Garratix.Properties.Settings.Default.Garratix_Mehrafraz_IWebService;
        }

        /// <summary>
        /// This is wrapped literal SOAP, so the parameter names and order must match the remote
        /// SendSms operation. Invoke returns the reply parts, and [0] is the return value.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/SendSms", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string SendSms(string cUserName, string cPassword, string cBody, string cSmsnumber, string cGetid,
            int nCMessage, int nTypeSent, string m_SchedulDate, string cDomainname, string cFromNumber)
        {
            return (string)Invoke("SendSms", new object[] { cUserName, cPassword, cBody, cSmsnumber, cGetid, nCMessage, nTypeSent, m_SchedulDate, cDomainname, cFromNumber })[0];
        }

        [SoapDocumentMethod("http://tempuri.org/ReceiveSms", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataTable ReceiveSms(string cUserName, string cPassword, bool lAll, string cDomainname, string cFromNumber)
        {
            // The reply is cast directly, so a reply of any other type throws
            // InvalidCastException.
            return (DataTable)Invoke("ReceiveSms", new object[] { cUserName, cPassword, lAll, cDomainname, cFromNumber })[0];
        }

        [SoapDocumentMethod("http://tempuri.org/GetMessageDelivery1to1", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int[] GetMessageDelivery1to1(string cUserName, string cPassword, string cDomainname, long[] nMessageIds)
        {
            return (int[])Invoke("GetMessageDelivery1to1", new object[] { cUserName, cPassword, cDomainname, nMessageIds })[0];
        }
    }
}
