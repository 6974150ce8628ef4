using System.Collections.Generic;
using Garratix.BusinessLogic.Cmn;
using Garratix.Web.API.DTO;

namespace Garratix.API.Services
{
    /// <summary>
    /// Sends the visit invoices to the BraleRa Niksan sales channel: the same BraleRa service at its own address.
    /// </summary>
    public class OutputWservicesNiksan
    {
        public JsonResponse BraleRaNikSendInvoice(List<GetDarokhaneVisitInvoice_ForSend> visitInvoice)
        {
            // Only the address setting differs from the other BraleRa channel. The invoice mapping
            // and sending are shared through OutputWservices.SendInvoice.
            return OutputWservices.SendInvoice(visitInvoice, global::Garratix.Properties.Settings.Default.Garratix_BraleraNiksanWservice_WebService);
        }
    }
}
