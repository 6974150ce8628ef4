using System.Collections.Generic;
using System.Linq;
using Garratix.BraleraMelvilorWservice;
using Garratix.BusinessLogic.Cmn;
using Garratix.Web.API.DTO;

namespace Garratix.API.Services
{
    /// <summary>
    /// Sends the visit invoices to the default BraleRa sales channel through its web service.
    /// </summary>
    public class OutputWservices
    {
        /// <summary>
        /// The address comes from the Garratix_BraleraMelvilorWservice_WebService setting.
        /// </summary>
        public JsonResponse BraleRaBehSendInvoice(List<GetDarokhaneVisitInvoice_ForSend> visitInvoice)
        {
            return SendInvoice(visitInvoice, global::Garratix.Properties.Settings.Default.Garratix_BraleraMelvilorWservice_WebService);
        }

        /// <summary>
        /// Sends the lines of one invoice to the BraleRa sales-invoice service at the address (both BraleRa
        /// channels run that service): the header comes from the first line (the pharmacy's code at the
        /// distributor, the date, the invoice number, the marketer), each line gives a detail row (product, count).
        /// The answer carries the service's result and message.
        /// </summary>
        internal static JsonResponse SendInvoice(List<GetDarokhaneVisitInvoice_ForSend> visitInvoice, string url)
        {
            // First() throws InvalidOperationException on an empty list, so at least one line must
            // be passed.
            var first = visitInvoice.First();
            // Header fields come from the first line only, so different header values on later
            // lines are ignored. D_AmountSpecified must be true, or XmlSerializer leaves D_Amount
            // out of the request.
            var header = new Sale_Invoice_Header
            {
                H_CustomerCode = first.DarokhanePakhshCode,
                H_Date = first.PFullDate,
                H_ReferenceNo = first.VisitInvoiceID.ToString(),
                H_Tafsil2 = first.PersonelCode,
                H_EndMessage1 = first.InvoiceDesc,
                Details = visitInvoice.Select(row => new Sale_Invoice_Detail
                {
                    D_GdsCode = row.ProductCode,
                    D_Description = row.ProductName,
                    D_Amount = row.Num,
                    D_AmountSpecified = true
                }).ToArray()
            };

            // A new proxy is built for each call with the given Url, and a default
            // Sale_Invoice_Setting is sent with the header.
            var output = new SaleInvoiceService { Url = url }.Create(header, new Sale_Invoice_Setting());
            return new JsonResponse { Success = output.IsSuccess, Message = output.Message };
        }
    }
}
