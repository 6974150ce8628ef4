/*
 * Records one send for an external sales channel: the invoice detail line, a status, the send
 * date, time and user, a tracking code and a message.
 */
using System.Web;

namespace Garratix.API.DTO.Cmn
{
    public class JsonExternalSalesChannelSendStatus
    {
        public int ExternalSalesChannelSendStatusID { set; get; }
        /// <summary>
        /// EntityID is a short here, while other types in this namespace declare EntityID as an
        /// int.
        /// </summary>
        public short EntityID { set; get; }
        public int ExternalSalesChannelID { set; get; }
        public long InvoiceStatusDfnID { set; get; }
        public int SendDateID { set; get; }
        public string SendTime { set; get; }
        public int SendUserID { set; get; }
        public string TrackingCode { set; get; }
        public int VisitInvoiceDetailID { set; get; }
        public string SendInfoMessage { set; get; }
    }
}
