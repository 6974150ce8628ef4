/*
 * Extends GetDarokhaneVisitInvoice_ForSend with send results: entity, external sales channel,
 * tracking code, invoice status and a message.
 */
namespace Garratix.BusinessLogic.Cmn
{
    public class VisitInvoiceSendStatus: GetDarokhaneVisitInvoice_ForSend
    {
        public short EntityID { get; set; }
        public int ExternalSalesChannelID { get; set; }
        public string TrackingCode { get; set; }
        public long InvoiceStatusDfnID { get; set; }
        public string SendInfoMessage { get; set; }
    }
}
