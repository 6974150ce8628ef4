/*
 * Represents one message: its text, sender, and send and receive date IDs with separate time
 * strings. It also holds the receiver type, the target entity object, the receiver, delivery
 * status, trace code and mobile number. Display strings for the sender name, receiver type, entity
 * object, dates and delivery status follow.
 */
using System;
using System.Xml.Serialization;

namespace Garratix.Web.API.DTO.Messages
{
    public class JsonMessage : BaseJsonObject
    {
        public int MessageID { set; get; }
        public int IsReceived { get; set; }
        public string Msg { get; set; }
        public Nullable<int> SenderUserID { get; set; }
        public Nullable<int> SendDateID { get; set; }
        /// <summary>
        /// Times are kept as strings next to the int date IDs, so the date and the time of day
        /// travel in separate fields.
        /// </summary>
        public string SendTime { get; set; }
        public Nullable<int> ReceiveDateID { get; set; }
        public string ReceiveTime { get; set; }
        public Nullable<int> ReceiverTypeID { get; set; }
        public Nullable<int> EntityObjectID { get; set; }
        public Nullable<int> ReceiverUserID { get; set; }
        public Nullable<int> DeliveryStatus { get; set; }
        public string TraceCode { get; set; }
        public string MobileNumber { get; set; }

        /// <summary>
        /// These text fields sit apart from the stored columns above; none carries an XmlElement
        /// marking.
        /// </summary>
        public string SenderUserName { get; set; }
        public string ReceiverTypeStr { get; set; }
        public string EntityObjectName { get; set; }
        public string SendDateStr { get; set; }
        public string ReceiveDateStr { get; set; }
        public string DeliveryStatusStr { get; set; }
      }
}
