/*
 * Implements the SMS provider contract over the Kavenegar API, using the API key and sender line
 * read from application settings at construction. Sending returns the provider message ID as text,
 * or error text when the API or the connection fails. Receiving pulls read and/or unread messages
 * for the sender line and looks up each sender's registered options. It then turns the receive
 * time into a Shamsi date ID and time and returns message entities. Delivery status is fetched per
 * message ID and translated to a local definition ID through a fixed status-to-path table.
 */
using Kavenegar;
using Kavenegar.Models;
using Kavenegar.Models.Enums;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.BusinessLogic.Messages;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Configuration;
using Messages = Garratix.BusinessLogic.Messages;

namespace Garratix.API.Services
{
    public class KavenegarSMSProvider : ISmsProvider
    {
        string _senderLine;
        string _apiKey;
        string _smsline;

        public KavenegarSMSProvider()
        {
            // Both settings must exist: a missing key yields null, the ToString call then throws,
            // and the provider cannot be created.
            _senderLine = WebConfigurationManager.AppSettings["SmsNumber"].ToString();
            _apiKey = WebConfigurationManager.AppSettings["SmsApiKey"].ToString();

        }

        /// <summary>
        /// Chooses a definition path for the Kavenegar status and asks the common service for its
        /// definition ID; for example MessageStatus.Recieved selects the path ending in Recieved.
        /// InvalidReceptorInformation shares the InvalidSms path. A code missing from the table
        /// leaves returnstring null, and that null is what gets passed to the lookup.
        /// </summary>
        public int MapSmsProviderDeliveryCode(int deliveryCode)
        {
            Dictionary<MessageStatus, string> dictionary = new Dictionary<MessageStatus, string>();
            dictionary.Add(MessageStatus.Queue, "Dfn\\SmsStatus\\Queue");
            dictionary.Add(MessageStatus.ScheduledToSend, "Dfn\\SmsStatus\\ScheduledToSend");
            dictionary.Add(MessageStatus.SentToTC, "Dfn\\SmsStatus\\SentToTC");
            dictionary.Add(MessageStatus.Recieved, "Dfn\\SmsStatus\\Recieved");
            dictionary.Add(MessageStatus.NotRecieved, "Dfn\\SmsStatus\\NotRecieved");
            dictionary.Add(MessageStatus.CanceledBySender, "Dfn\\SmsStatus\\CanceledBySender");
            dictionary.Add(MessageStatus.BlackList, "Dfn\\SmsStatus\\BlackList");
            dictionary.Add(MessageStatus.InvalidSms, "Dfn\\SmsStatus\\InvalidSms");
            dictionary.Add(MessageStatus.InvalidReceptorInformation, "Dfn\\SmsStatus\\InvalidSms");
            string returnstring = String.Empty;

            dictionary.TryGetValue((MessageStatus)deliveryCode, out returnstring);
            return Convert.ToInt32(IoC.Resolve<ICmnService>().GetDefinitionByPath(returnstring).DfnID);
        }

        /// <summary>
        /// Queries the status of one message and feeds the enum value, cast to int, through the
        /// same mapping used above.
        /// </summary>
        int ISmsProvider.GetMessagesDeliveryStatus(long messageId)
        {
            KavenegarApi api = new KavenegarApi(_apiKey);
            var result = api.Status(messageId.ToString());
            return MapSmsProviderDeliveryCode((int)result.Status);

        }

        List<Messages.Message> ISmsProvider.ReceiveSms(RetreiveType retreiveType)
        {

            KavenegarApi api = new KavenegarApi(_apiKey);
            List<Kavenegar.Models.ReceiveResult> receiveRawResult = new List<ReceiveResult>();
            switch (retreiveType)
            {
                case RetreiveType.ReadMessages:
                    {
                        List<Kavenegar.Models.ReceiveResult> receiveResult;

                        // The second argument selects already-read (1) or unread (0) messages;
                        // this branch makes a single call.
                        receiveResult = api.Receive(_senderLine, 1);
                        receiveRawResult.AddRange(receiveResult);

                        break;
                    }
                case RetreiveType.UnReadMessages:
                    {
                        List<Kavenegar.Models.ReceiveResult> receiveResult;

                        // Repeats while a call returns 100 or more results, treating a full batch
                        // as a sign that more unread messages remain. Every batch is appended, and
                        // the first shorter batch ends the loop.
                        do
                        {
                            receiveResult = api.Receive(_senderLine, 0);
                            receiveRawResult.AddRange(receiveResult);

                        }
                        while (receiveResult.Count >= 100);

                        break;
                    }
                case RetreiveType.AllMessages:
                    {
                        List<Kavenegar.Models.ReceiveResult> receiveResult;

                        // All messages means the read batch from one call followed by the same
                        // repeated unread fetch.
                        receiveResult = api.Receive(_senderLine, 1);
                        receiveRawResult.AddRange(receiveResult);

                        List<Kavenegar.Models.ReceiveResult> receiveResult2;

                        do
                        {
                            receiveResult2 = api.Receive(_senderLine, 0);
                            receiveRawResult.AddRange(receiveResult2);
                        }
                        while (receiveResult2.Count >= 100);


                        break;
                    }
            }

            List<Messages.Message> receiveSmsList = new List<Messages.Message>();
            foreach (var item in receiveRawResult)
            {
                // Any exception while handling one message drops only that message; the loop
                // carries on with the rest.
                try
                {
                    // The sender is looked up trimmed, but MobileNumber below keeps the untrimmed
                    // value. Without a match, the receiver type and entity fields stay null.
                    var _senderLineWithOptions = IoC.Resolve<IMessageService>().GetSmsSender(item.Sender.Trim());
                    int? _recieverTypeID = null;
                    int? _entityObjectID = null;
                    string _entityObjectName = null;

                    if (_senderLineWithOptions != null)
                    {
                        _recieverTypeID = _senderLineWithOptions.ReceiverTypeID;
                        _entityObjectID = _senderLineWithOptions.EntityObjectID;
                        _entityObjectName = _senderLineWithOptions.EntityObjectName;
                    }
                    // The provider's Gregorian time is converted to server local time before it
                    // becomes a Shamsi date ID and a time string.
                    DateTime gregorianDate = item.GregorianDate.ToLocalTime();
                    // Received messages carry no send time here, so SendDateID is 0 and SendTime
                    // is empty.
                    Messages.Message messageObj = new Messages.Message()
                    {
                        IsReceived = 1,
                        Msg = item.Message,
                        ReceiverTypeID = _recieverTypeID,
                        EntityObjectID = _entityObjectID,
                        EntityObjectName = _entityObjectName,
                        MobileNumber = item.Sender,
                        SendDateID = 0,
                        SendTime = "",
                        ReceiveDateID = Convert.ToInt32(IoC.Resolve<ICmnService>().GetShamsiDateIDFromDateTime(gregorianDate)),
                        ReceiveTime = IoC.Resolve<ICmnService>().GetTimeFromDateTime(gregorianDate)
                    };
                    receiveSmsList.Add(messageObj);
                }
                catch (Exception)
                { }

            }

            return receiveSmsList;

        }

        string ISmsProvider.SendSms(string cBody, string cSmsnumber)
        {

            string myreturn = "";
            // Only Kavenegar API and HTTP exceptions are caught and turned into prefixed error
            // text, which callers get in place of a message ID. Other exceptions propagate.
            try
            {
                var senderNumber = cSmsnumber;
                var api = new KavenegarApi(_apiKey);

                var result = api.Send(_senderLine, senderNumber, cBody);

                myreturn = string.Format("{0}", result.Messageid);
                Console.Write(string.Format("{0}", result.Messageid));

            }
            catch (Kavenegar.Exceptions.ApiException ex)
            {
                myreturn = "Web service returns error:" + ex.Message;
                Console.Write("Message : " + ex.Message);
            }
            catch (Kavenegar.Exceptions.HttpException ex)
            {
                myreturn = "Connection error:" + ex.Message;
                Console.Write("Message : " + ex.Message);
            }

            return myreturn;
        }
    }
}
