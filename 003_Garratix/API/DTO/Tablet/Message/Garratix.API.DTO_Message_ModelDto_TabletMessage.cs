/*
 * One message as sent to a client. It carries sender and receiver IDs with their display names, a
 * SendDateID int beside a SendDateStr text form, and DeliveryStatus with its DeliveryStatusStr
 * text. TraceCode and MobileNumber are plain strings.
 */
namespace Garratix.API.DTO.Tablet.Message {
    
    
    public class JsonToClientMessage : Garratix.Web.API.DTO.BaseJsonObject
    {
        public int MessageID { get; set; }
        public string Msg { get; set; }
        public int SenderUserID { get; set; }
        public string SenderName { get; set; }
        public int SendDateID { get; set; }
        public string SendDateStr { get; set; }
        public string SendTime { get; set; }
        public int RecieverUserID { get; set; }
        public string RecieverName { get; set; }
        public int DeliveryStatus { get; set; }
        public string DeliveryStatusStr { get; set; }
        public string TraceCode { get; set; }
        public string MobileNumber { get; set; }
    }
}
