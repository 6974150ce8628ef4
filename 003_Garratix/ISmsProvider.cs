using System.Collections.Generic;
using Garratix.BusinessLogic.Messages;

namespace Garratix
{
    /// <summary>
    /// An SMS gateway (Kavenegar or Mehrafraz, chosen by the "SmsProvider" setting in UnityConfig).
    /// </summary>
    public interface ISmsProvider
    {
        /// <summary>
        /// Sends a text to a mobile number; returns the gateway's message id, or the error text.
        /// </summary>
        string SendSms(string cBody, string cSmsnumber);

        /// <summary>
        /// The delivery state of a sent message, as the DfnID of its Dfn\SmsStatus definition.
        /// </summary>
        int GetMessagesDeliveryStatus(long messageId);

        /// <summary>
        /// The messages received on the sender line.
        /// </summary>
        List<Message> ReceiveSms(RetreiveType retreiveType);
    }
}
