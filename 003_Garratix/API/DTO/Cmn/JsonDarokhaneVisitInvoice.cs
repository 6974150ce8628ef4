/*
 * Holds the header of a Darokhane visit invoice: its IDs and code, DfnID lookups typed as long?,
 * the orderer, delivery fields and audit IDs.
 */
using System.Web;

namespace Garratix.API.DTO.Cmn
{
    public class JsonDarokhaneVisitInvoice
    {
        public int DarokhaneVisitInvoiceID { set; get; }
        public int DarokhaneVisitID { set; get; }
        public string DarokhaneVisitInvoiceCode { set; get; }
        public long? CauseNoInvoiceDfnID { set; get; }
        public string InvoiceDesc { set; get; }
        public string OrdererName { set; get; }
        public long? PaymentTypeDfnID { set; get; }
        /// <summary>
        /// DeliveryDays and the DeliveryTime_From and DeliveryTime_To bounds are plain strings, so
        /// no format and no order between From and To is enforced here.
        /// </summary>
        public string DeliveryDays { set; get; }
        public string DeliveryTime_From { set; get; }
        public string DeliveryTime_To { set; get; }
        public long? InvoiceStatusDfnID { set; get; }
        public int? InsertDateID { set; get; }
        public int? InsertUserID { set; get; }
        public int? EditDateID { set; get; }
        public int? EditUserID { set; get; }
    }
}
