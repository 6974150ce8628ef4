/*
 * Implements the SMS provider contract over the IWebService client, passing the username,
 * password, domain and line from application settings on every call. Provider delivery codes are
 * looked up directly as numeric values under the SMS status definitions. Received rows come back
 * in a DataTable. Rows for the configured line become message entities with Shamsi send and
 * receive dates.
 */
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Infrastructure;
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Configuration;
using Garratix.BusinessLogic.Messages;
using Messages = Garratix.BusinessLogic.Messages;

namespace Garratix.API.Services
{
    public class MehrafrazSMSProvider : ISmsProvider
    {
        IWebService _service;
        string _username;
        string _password;
        string _domain;
        string _smsline;


        public MehrafrazSMSProvider()
        {
            _service = new IWebService();
            _username = WebConfigurationManager.AppSettings["SmsUsername"].ToString();
            _password = WebConfigurationManager.AppSettings["SmsPassword"].ToString();
            _domain = WebConfigurationManager.AppSettings["SmsDomain"].ToString();
            _smsline = WebConfigurationManager.AppSettings["SmsNumber"].ToString();

        }

        /// <summary>
        /// Asks for the delivery status of one ID; an empty result is treated as code 0 before
        /// mapping.
        /// </summary>
        public int GetMessagesDeliveryStatus(long longid)
        {

            var intivValue = _service.GetMessageDelivery1to1(_username, _password, _domain, new long[] { longid });
            int deliveryStatus = intivValue.Length > 0 ? intivValue[0] : 0;
            return MapSmsProviderDeliveryCode(deliveryStatus);

        }

        /// <summary>
        /// Instead of a fixed table, this finds the definition under Dfn\SmsStatus whose numeric
        /// value equals the provider code, so code 2 maps to whichever status definition holds 2.
        /// </summary>
        public int MapSmsProviderDeliveryCode(int deliveryCode)
        {
            return Convert.ToInt32(IoC.Resolve<ICmnService>().GetDefinitionByPathAndValNum(@"Dfn\SmsStatus", deliveryCode).DfnID);
        }

        public List<Messages.Message> ReceiveSms(RetreiveType retrieveType)
        {
            // Only AllMessages asks for everything; ReadMessages and UnReadMessages both send
            // false.
            bool retAll = (retrieveType == RetreiveType.AllMessages) ? true : false;
            DataTable dt = _service.ReceiveSms(_username, _password, retAll, _domain, _smsline);
            List<Messages.Message> receiveSmsList = new List<Messages.Message>();
            foreach (DataRow dr in dt.Rows)
            {
                // Rows whose fromnumber is not the configured line are skipped; the sender number
                // is taken from SmsNumberMemo.
                if (dr["fromnumber"].ToString() == _smsline)
                {
                    // This lookup sits outside the try block, so an exception from it ends the
                    // whole call rather than skipping one row.
                    var _senderLineWithOptions = IoC.Resolve<IMessageService>().GetSmsSender(dr["SmsNumberMemo"].ToString().Trim());
                    int? _recieverTypeID = null;
                    int? _entityObjectID = null;
                    string _entityObjectName = null;

                    if (_senderLineWithOptions != null)
                    {
                        _recieverTypeID = _senderLineWithOptions.ReceiverTypeID;
                        _entityObjectID = _senderLineWithOptions.EntityObjectID;
                        _entityObjectName = _senderLineWithOptions.EntityObjectName;
                    }


                    // Dates are parsed from the row text with DateTime.Parse under the current
                    // culture. A row that fails to parse or convert is dropped silently.
                    try
                    {
                        Messages.Message messageObj = new Messages.Message()
                        {
                            IsReceived = 1,
                            Msg = dr["SmsDes"].ToString(),
                            ReceiverTypeID = _recieverTypeID,
                            EntityObjectID = _entityObjectID,
                            EntityObjectName = _entityObjectName,
                            MobileNumber = dr["SmsNumberMemo"].ToString(),
                            SendDateID = Convert.ToInt32(IoC.Resolve<ICmnService>().GetShamsiDateIDFromDateTime(DateTime.Parse(dr["m_srdate"].ToString()))),
                            SendTime = IoC.Resolve<ICmnService>().GetTimeFromDateTime(DateTime.Parse(dr["m_srdate"].ToString())),
                            ReceiveDateID = Convert.ToInt32(IoC.Resolve<ICmnService>().GetShamsiDateIDFromDateTime(DateTime.Parse(dr["m_receivedate"].ToString()))),
                            ReceiveTime = IoC.Resolve<ICmnService>().GetTimeFromDateTime(DateTime.Parse(dr["m_receivedate"].ToString()))
                        };
                        receiveSmsList.Add(messageObj);
                    }
                    catch (Exception) { }
                }
            }
            return receiveSmsList;
        }

        public string SendSms(string cBody, string cSmsnumber)
        {
            Random rand = new Random();
            // Builds an eight-digit request ID between 11111111 and 99999998, since the upper
            // bound of Next is exclusive.
            string fromuid = rand.Next(11111111, 99999999).ToString();
            return _service.SendSms(_username, _password, cBody, cSmsnumber, fromuid,1,1,null, _domain, _smsline);
        }
    }
}
