/*
 * Declares message storage and lookup: inserts and updates, queries by receiver type and entity
 * object ID, paged SMS and feedback searches, delivery status updates and a Firebase token query.
 * InsertMessage and InsertFeedback return an int, and the update methods return nothing.
 */
using System.Collections.Generic;
using Garratix.BusinessLogic.Cmn;
using Garratix.Common;

namespace Garratix.BusinessLogic.Messages
{
    public interface IMessageService
    {
        IEnumerable<Message> GetAllMessage();
        List<Message> GetAllMessageByEntityID(int receiverTypeID, int entityObjectId);
        /// <summary>
        /// گرفتن پيام بر اساس شناسه پيام
        /// </summary>
        Message GetMessageByMessageId(int messageId);
        /// <summary>
        /// بروزرسانی پيام
        /// </summary>
        void UpdateMessage(Message message);
        int InsertMessage(Message message);
        /// <summary>
        /// date is a nullable int, unlike distributionCenterId and the paging arguments.
        /// </summary>
        PagedList<Message> MessageSearch(int distributionCenterId, string msg, int? date, int startIndex, int pageSize);

        PagedList<Message> ReceivedSmsSearch(string msg, string mobileNumber, int? sendDateId, int? receiveDateId, int startIndex, int pageSize);
        /// <summary>
        /// The send date range is two nullable ints, while deliveryStatus is a plain int.
        /// </summary>
        PagedList<Message> SentSmsSearch(string msg, int? fromSendDateID, int? toSendDateID, int deliveryStatus, int startIndex, int pageSize);
        List<Message> GetAllMessageNotSent();
        List<Message> GetAllMessageNotSentByDate(int currentDateId);
        /// <summary>
        /// These lookups share a receiver type ID and entity object ID pair that selects the
        /// entity.
        /// </summary>
        List<Message> GetAllMessageNotSentByEntityObjectID(int receiverTypeID, int entityObjectId);
        List<Message> GetAllMessageNotReadByEntityObjectID(int receiverTypeID, int entityObjectId);
        /// <summary>
        /// Takes a range of trace codes as two strings.
        /// </summary>
        List<Message> GetAllMessageByTraceCode(string traceCodeFrom, string traceCodeTo);
        /// <summary>
        /// One status update takes a whole Message, and the other takes only its ID.
        /// </summary>
        void UpdateDeliveryStatusFromClient(Message message);
        void UpdateDeliveryStatusToSent(int messageId);
        ReceiveSms GetSmsSender(string contactInfo);
        void DeleteAllReceivedSms();
        List<Message> GetAllMessageSentByEntityObjectID(int receiverTypeID, int entityObjectId);
        List<Message> GetAllMessageReceivedByEntityObjectID(int receiverTypeID, int entityObjectId);
        PagedList<Feedback> FeedbackSearch(int distributionCenterId, string msg, int? fromDateID, int? toDateID, int startIndex, int pageSize);
        int InsertFeedback(Feedback feedBack);
        List<FireBaseTockenByDepUserDevice> GetFireBaseTockenByDepUserDevice(string filterStr);
    }

}
