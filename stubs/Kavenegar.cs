// Stands in for the Kavenegar SMS SDK (NuGet "Kavenegar"): KavenegarApi with Send, Status and Receive, their
// result models, MessageStatus and the SDK's two exceptions, as KavenegarSMSProvider uses them. It calls the
// gateway's HTTP API (POST {KavenegarApiUrl}/{apiKey}/sms/{method}.json, JSON answer with "return" and "entries")
// at the address of the KavenegarApiUrl setting.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Text;
using Kavenegar.Models;
using Kavenegar.Models.Enums;
using Newtonsoft.Json.Linq;

namespace Kavenegar
{
    public class KavenegarApi
    {
        private readonly string _apiKey;

        public KavenegarApi(string apiKey)
        {
            _apiKey = apiKey;
        }

        /// <summary>
        /// Sends a text from the sender line to one receptor.
        /// </summary>
        public SendResult Send(string sender, string receptor, string message)
        {
            var entry = Call("send", new NameValueCollection { { "sender", sender }, { "receptor", receptor }, { "message", message } }).First();
            return new SendResult { Messageid = (long)entry["messageid"] };
        }

        /// <summary>
        /// The delivery state of a sent message.
        /// </summary>
        public StatusResult Status(string messageid)
        {
            var entry = Call("status", new NameValueCollection { { "messageid", messageid } }).First();
            return new StatusResult { Status = (MessageStatus)(int)entry["status"] };
        }

        /// <summary>
        /// The messages received on a line: isread 0 the unread ones (the gateway then marks them read), 1 the read ones.
        /// </summary>
        public List<ReceiveResult> Receive(string line, int isread)
        {
            return Call("receive", new NameValueCollection { { "linenumber", line }, { "isread", isread.ToString() } })
                .Select(entry => new ReceiveResult
                {
                    Message = (string)entry["message"],
                    Sender = (string)entry["sender"],
                    GregorianDate = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds((long)entry["date"])
                })
                .ToList();
        }

        private IEnumerable<JToken> Call(string method, NameValueCollection parameters)
        {
            var url = ConfigurationManager.AppSettings["KavenegarApiUrl"].TrimEnd('/') + "/" + _apiKey + "/sms/" + method + ".json";
            string body;
            try
            {
                using (var client = new WebClient())
                {
                    body = Encoding.UTF8.GetString(client.UploadValues(url, parameters));
                }
            }
            catch (WebException ex)
            {
                var response = ex.Response as HttpWebResponse;
                if (response == null)
                    throw new Exceptions.HttpException(ex.Message);
                using (var reader = new System.IO.StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }
                if (!body.TrimStart().StartsWith("{"))
                    throw new Exceptions.HttpException(ex.Message);
            }

            var answer = JObject.Parse(body);
            var status = (int)answer["return"]["status"];
            if (status != 200)
                throw new Exceptions.ApiException((string)answer["return"]["message"]);
            return answer["entries"] as JArray ?? new JArray();
        }
    }
}

namespace Kavenegar.Models
{
    public class SendResult
    {
        public long Messageid { get; set; }
    }

    public class StatusResult
    {
        public MessageStatus Status { get; set; }
    }

    public class ReceiveResult
    {
        public string Message { get; set; }
        public string Sender { get; set; }
        public DateTime GregorianDate { get; set; }
    }
}

namespace Kavenegar.Models.Enums
{
    /// <summary>
    /// The gateway's message states (its status numbers).
    /// </summary>
    public enum MessageStatus
    {
        Queue = 1,
        ScheduledToSend = 2,
        SentToTC = 4,
        InvalidReceptorInformation = 6,
        Recieved = 10,
        NotRecieved = 11,
        CanceledBySender = 13,
        BlackList = 14,
        InvalidSms = 100
    }
}

namespace Kavenegar.Exceptions
{
    /// <summary>
    /// The gateway refused the call (its return status, e.g. a wrong key or line).
    /// </summary>
    public class ApiException : Exception
    {
        public ApiException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// The gateway could not be reached or did not answer with its JSON.
    /// </summary>
    public class HttpException : Exception
    {
        public HttpException(string message) : base(message)
        {
        }
    }
}
