/*
 * Provides data access for SMS-style messages and for feedback through an Entity Framework object
 * context. The constructor builds one entity connection string. Each method then opens its own
 * short-lived context, runs a query or change, and materializes results before the context is
 * disposed, so calls share no tracked state. Status filters resolve their numeric ids at run time
 * from definition rows looked up by path. InsertMessage splits a comma list of numbers, normalizes
 * Persian digits and stores one row per valid mobile number, while the search methods load all
 * matching rows and wrap them in a PagedList.
 */
using System;
using System.Collections.Generic;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Linq;
using System.Web;
using Garratix.BusinessLogic.Configuration;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Profile;
using Garratix.BusinessLogic.Caching;
using Garratix.BusinessLogic.Darokhanes;
using Garratix.Common;

namespace Garratix.BusinessLogic.Messages
{
    /// <summary>
    /// Messages User Interface
    /// Implementation
    /// </summary>
    public class MessageService : IMessageService
    {
        #region Fields
        private readonly ICacheManager _cacheManager;
        private readonly bool CacheEnabled = true;
        private string ConnectionString = "";
        #endregion

        #region Constructor
        public MessageService()
        {
            // Combines the SQL Server connection string from configuration with the model's csdl,
            // ssdl and msl resources, which the object context needs to map entities. The result
            // is stored once and reused by every method.
            EntityConnectionStringBuilder entityBuilder = new EntityConnectionStringBuilder();
            entityBuilder.Provider = "System.Data.SqlClient";
            entityBuilder.ProviderConnectionString = GarratixConfig.ConnectionString;
            entityBuilder.Metadata = @"res://*/Data.GarratixModel.csdl|res://*/Data.GarratixModel.ssdl|res://*/Data.GarratixModel.msl";
            ConnectionString = entityBuilder.ToString();

            _cacheManager = new AppStaticCache();
        }
        #endregion

        #region Messages Service
        /// <summary>
        /// دریافت کلیه پیام ها
        /// </summary>
        /// <returns></returns>
        public IEnumerable<Message> GetAllMessage()
        {
            // ToList runs the query inside the using block, because a deferred query returned from
            // here would fail once the context is disposed. Rows come ordered by send date id,
            // then by send time.
            using (var dataContext = new GarratixObjectContext(ConnectionString))
            {
                var messages = (from m in dataContext.Messages
                                orderby m.SendDateID, m.SendTime
                                select m);
                return messages.ToList();
            }
        }


        /// <summary>
        /// دریافت کلیه پیامهای یک دفتر
        /// </summary>
        /// <returns></returns>
        public List<Message> GetAllMessageByEntityID(int receiverTypeID, int entityObjectId)
        {
            using (var dataContext = new GarratixObjectContext(ConnectionString))
            {
                // Both the receiver type and the entity id must match. An entity with no messages
                // gives an empty list, not null.
                var messages = (from m in dataContext.Messages
                                where m.ReceiverTypeID == receiverTypeID
                                && m.EntityObjectID == entityObjectId
                                orderby m.SendDateID, m.SendTime
                                select m);

                return messages.ToList();
            }
        }


        /// <summary>
        /// دریافت لیست توکن فایربیس
        /// بر می گرداند فیلدهای زیر را
        /// "DeviceId" , "FirebaseToken",  "SecondDeviceId","SecondFirebaseToken"
        /// </summary>
        /// <returns></returns>
        public List<FireBaseTockenByDepUserDevice> GetFireBaseTockenByDepUserDevice(string filterStr)
        {
            using (var dataContext = new GarratixObjectContext(ConnectionString))
            {


                // Calls a stored procedure through the context, passing the filter string
                // unchanged. The rows are materialized before the context closes.
                var result = dataContext.SP_MW_GetFireBaseTockenByDepUserDevice(filterStr);


                return result.ToList();
            }
        }

        /// <summary>
        /// // دریافت یک پیام با پان ای دش پیام
        /// </summary>
        /// <returns></returns>
        public Message GetMessageByMessageId(int messageId)
        {
            using (var dataContext = new GarratixObjectContext(ConnectionString))
            {
                var messages = from m in dataContext.Messages
                               where m.MessageID == messageId
                               select m;

                // Returns null when no message has this id, rather than throwing.
                return messages.FirstOrDefault();
            }
        }

        /// <summary>
        /// بروز رسانی وضعیت و پیگیری
        /// </summary>
        /// <returns></returns>
        public void UpdateMessage(Message message)
        {
            using (var dataContext = new GarratixObjectContext(ConnectionString))
            {
                // Single throws if the id matches no row, so callers must pass an existing
                // message. Only delivery status and trace code are copied onto the loaded entity,
                // so other changed fields on the argument are not saved.
                Message sms = dataContext.Messages.Where(m => m.MessageID == message.MessageID).Single();

                sms.DeliveryStatus = message.DeliveryStatus;
                sms.TraceCode = message.TraceCode;
                dataContext.SaveChanges();
            }
        }

        /// <summary>
        /// ثبت وضعیت ارسال
        /// </summary>
        /// <returns></returns>
        public int InsertMessage(Message message)
        {
            // Counts destinations that fail validation. The return value is this count, not the
            // number of rows inserted.
            int result = 0;
            // Removes one trailing comma so a list ending in a comma does not yield an empty last
            // entry. A null MobileNumber throws here.
            if (message.MobileNumber.EndsWith(","))
                message.MobileNumber = message.MobileNumber.Substring(0, message.MobileNumber.Length - 1);
            string[] destinationsArray = message.MobileNumber.Split(',');
            int[] sendResultArray = new int[destinationsArray.Length];

            for (int i = 0; i < destinationsArray.Length; i++)
            {
                #region Translate To En Number

                // Only entries that contain at least one Persian digit are rebuilt. In that case
                // every character without a mapping, such as a space or a dash, is dropped, so
                // "۰۹۱۲ ۳۴۵ ۶۷۸۹" becomes "09123456789". Entries with only ASCII digits are kept
                // exactly as they are.
                if (destinationsArray[i].Contains('۰') || destinationsArray[i].Contains('۱') || destinationsArray[i].Contains('۲') || destinationsArray[i].Contains('۳') || destinationsArray[i].Contains('۴')
                    || destinationsArray[i].Contains('۵') || destinationsArray[i].Contains('۶') || destinationsArray[i].Contains('۷') || destinationsArray[i].Contains('۸') || destinationsArray[i].Contains('۹'))
                {
                    Dictionary<string, string> faNumArray = new Dictionary<string, string>();
                    faNumArray.Add("۰", "0");
                    faNumArray.Add("۱", "1");
                    faNumArray.Add("۲", "2");
                    faNumArray.Add("۳", "3");
                    faNumArray.Add("۴", "4");
                    faNumArray.Add("۵", "5");
                    faNumArray.Add("۶", "6");
                    faNumArray.Add("۷", "7");
                    faNumArray.Add("۸", "8");
                    faNumArray.Add("۹", "9");
                    string enNumber = "";
                    string tempTel = "";
                    for (int j = 0; j < destinationsArray[i].Length; j++)
                    {
                        // Each character is looked up on its own, and a character with no entry
                        // adds nothing to tempTel.
                        if (faNumArray.TryGetValue(destinationsArray[i].Substring(j, 1), out enNumber))
                            tempTel = tempTel + enNumber;
                    }
                    destinationsArray[i] = tempTel;
                }
                #endregion

                long number;
                // A number is accepted only if it has 11 characters, starts with 09 and parses as
                // a long. For example, 09121234567 passes, while 9121234567 (10 characters) or
                // 0912123456a (not numeric) is counted as rejected.
                if (destinationsArray[i].Length == 11 && destinationsArray[i].Substring(0, 2) == "09" && long.TryParse(destinationsArray[i], out number))
                {
                    // Each accepted number gets its own context and SaveChanges, so rows saved for
                    // earlier numbers stay in the database if a later insert throws.
                    using (GarratixObjectContext dataContext = new GarratixObjectContext(ConnectionString))
                    {
                        // A new entity is built for each number, copying the text, status, ids,
                        // dates and times from the template. A call with three valid numbers
                        // therefore inserts three rows that share the same content.
                        Message sms = new Message();

                        sms.MobileNumber = destinationsArray[i];
                        sms.Msg = message.Msg;
                        sms.EntityObjectID = message.EntityObjectID;
                        sms.DeliveryStatus = message.DeliveryStatus;
                        sms.IsReceived = message.IsReceived;
                        sms.ReceiverTypeID = message.ReceiverTypeID;
                        sms.SendDateID = message.SendDateID;
                        sms.SenderUserID = message.SenderUserID;
                        sms.SendTime = message.SendTime;
                        sms.ReceiveDateID = message.ReceiveDateID;
                        sms.ReceiveTime = message.ReceiveTime;
                        sms.ReceiverUserID = message.ReceiverUserID;

                        dataContext.Messages.AddObject(sms);

                        dataContext.SaveChanges();
                    }
                }
                else result++;
            }

            // Example: "09121234567,12345,۰۹۱۲۳۴۵۶۷۸۹" inserts rows for the first and third
            // entries (the third converted to 09123456789) and returns 1.
            return result;
        }

        /// <summary>
        /// جستجو پیام ها
        /// </summary>
        /// <param name="distributionCenterId"></param>
        /// <param name="msg"></param>
        /// <param name="date"></param>
        /// <param name="startIndex"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public PagedList<Message> MessageSearch(int distributionCenterId, string msg, int? date, int startIndex, int pageSize)
        {
            using (var dataContext = new GarratixObjectContext(ConnectionString))
            {
                // The join with Users keeps only messages whose sender id matches a user. A null
                // msg or date switches that filter off.
                var _result = from m in dataContext.Messages
                              join u in dataContext.Users
                              on m.SenderUserID equals u.UserID
                              where (m.Msg.Contains(msg) || msg == null)
                              && (m.SendDateID == date || date == null)
                              orderby m.MessageID
                              select new
                              {
                                  m, u

                              };
                // All matches are loaded, and the PagedList receives a page index computed as
                // startIndex / pageSize; for example, 40 / 20 gives page 2. A pageSize of zero
                // throws DivideByZeroException.
                PagedList<Message> result = new PagedList<Message>(_result.ToList().Select(c => c.m).ToList(), startIndex / pageSize, pageSize);
                return result;
            }
        }

        /// <summary>
        /// جستجوی پیامک های دریافتی - استفاده در بخش ارتباطات مدیریتی
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="mobileNumber"></param>
        /// <param name="sendDateId"></param>
        /// <param name="receiveDateId"></param>
        /// <param name="startIndex"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public PagedList<Message> ReceivedSmsSearch(string msg, string mobileNumber, int? sendDateId, int? receiveDateId, int startIndex, int pageSize)
        {
            using (var dataContext = new GarratixObjectContext(ConnectionString))
            {
                // Selects received messages (IsReceived 1) only. mobileNumber matches as a
                // substring, and each null argument switches its own filter off.
                var _result = (from m in dataContext.Messages
                               where (m.Msg.Contains(msg) || msg == null)
                               && (m.SendDateID == sendDateId || sendDateId == null)
                               && (m.ReceiveDateID == receiveDateId || receiveDateId == null)
                               && (m.MobileNumber.Contains(mobileNumber) || mobileNumber == null)
                               && m.IsReceived == 1
                               orderby m.MessageID
                               select m);

                // Paged the same way as MessageSearch, by integer division of startIndex by
                // pageSize.
                PagedList<Message> result = new PagedList<Message>(_result.ToList().ToList(), startIndex / pageSize, pageSize);
                return result;
            }
        }



        /// <summary>
        /// جستجو پیامک های ارسال شده
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="fromSendDateID"></param>
        /// <param name="toSendDateID"></param>
        /// <param name="startIndex"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public PagedList<Message> SentSmsSearch(string msg, int? fromSendDateID, int? toSendDateID, int deliveryStatus, int startIndex, int pageSize)
        {
            using (var dataContext = new GarratixObjectContext(ConnectionString))
            {
                // Selects sent messages (IsReceived 0) within an inclusive send date id range. A
                // deliveryStatus of -1 accepts any status, and the join drops messages whose
                // sender has no user row.
                var _result = (from m in dataContext.Messages
                               join u in dataContext.Users
                               on m.SenderUserID equals u.UserID
                               where (m.Msg.Contains(msg) || msg == null)
                               && (m.SendDateID >= fromSendDateID || fromSendDateID == null)
                               && (m.SendDateID <= toSendDateID || toSendDateID == null)
                               && (m.DeliveryStatus == deliveryStatus || deliveryStatus == -1)
                               && m.IsReceived == 0
                               orderby m.MessageID
                               select new
                               {
                                   m, u

                               });

                PagedList<Message> result = new PagedList<Message>(_result.ToList().Select(c => c.m).ToList(), startIndex / pageSize, pageSize);
                return result;
            }
        }





        /// <summary>
        /// لیست پیامهای ارسال نشده جهت اضافه کردن به صف نوبت ارسال
        /// </summary>
        /// <returns></returns>
        public List<Message> GetAllMessageNotSent()
        {
            using (var dataContext = new GarratixObjectContext(ConnectionString))
            {
                // The queued status id is read from the definition row with this path. If that row
                // is missing, FirstOrDefault returns null and reading DfnID throws
                // NullReferenceException.
                int notSent = Convert.ToInt32(dataContext.Definitions.Where(d => d.Path == "Dfn\\SmsStatus\\Queue").FirstOrDefault().DfnID);
                var messages = (from m in dataContext.Messages
                                where m.DeliveryStatus == notSent
                                orderby m.SendDateID, m.SendTime
                                select m);

                return messages.ToList();
            }
        }



        /// <summary>
        /// لیست پیامهای ارسال نشده جهت اضافه کردن به صف نوبت ارسال برای یک تاریخ ارسال مشخص
        /// </summary>
        /// <returns></returns>
        public List<Message> GetAllMessageNotSentByDate(int currentDateId)
        {
            using (var dataContext = new GarratixObjectContext(ConnectionString))
            {
                // Uses the same queued-status lookup as GetAllMessageNotSent, plus a cutoff that
                // includes messages dated on or before currentDateId, so overdue queued messages
                // are returned too.
                int notSent = Convert.ToInt32(dataContext.Definitions.Where(d => d.Path == "Dfn\\SmsStatus\\Queue").FirstOrDefault().DfnID);
                var messages = (from m in dataContext.Messages
                                where m.DeliveryStatus == notSent
                                && m.SendDateID <= currentDateId
                                orderby m.SendDateID, m.SendTime
                                select m);

                return messages.ToList();
            }
        }


        /// <summary>
        /// دریافت لیست پیامهای خوانده نشده برای یک پزشک/درمانگاه مشخص
        /// </summary>
        /// <param name="receiverTypeId">نوع دریافت کننده</param>
        /// <param name="entityObjectId">شماره دریافت کننده</param>
        /// <returns></returns>
        public List<Message> GetAllMessageNotReadByEntityObjectID(int receiverTypeID, int entityObjectId)
        {
            using (var dataContext = new GarratixObjectContext(ConnectionString))
            {
                // Despite the variable name, this id is the Read status. The query keeps every
                // message whose status differs from it, which includes queued ones.
                int notSent = Convert.ToInt32(dataContext.Definitions.Where(d => d.Path == "Dfn\\SmsStatus\\Read").FirstOrDefault().DfnID);
                var messages = (from m in dataContext.Messages
                                where m.DeliveryStatus != notSent
                                && m.ReceiverTypeID == receiverTypeID
                                && m.EntityObjectID == entityObjectId
                                orderby m.SendDateID, m.SendTime
                                select m);

                return messages.ToList();
            }
        }

        /// <summary>
        /// دریافت لیست پیامهای ارسال نشده برای یک پزشک/درمانگاه مشخص
        /// </summary>
        /// <param name="receiverTypeId">نوع دریافت کننده</param>
        /// <param name="entityObjectId">شماره دریافت کننده</param>
        /// <returns></returns>
        public List<Message> GetAllMessageNotSentByEntityObjectID(int receiverTypeID, int entityObjectId)
        {
            using (var dataContext = new GarratixObjectContext(ConnectionString))
            {
                // Returns queued messages for one receiver, oldest send date and time first. The
                // status lookup throws if the definition row is missing.
                int notSent = Convert.ToInt32(dataContext.Definitions.Where(d => d.Path == "Dfn\\SmsStatus\\Queue").FirstOrDefault().DfnID);
                var messages = (from m in dataContext.Messages
                                where m.DeliveryStatus == notSent
                                && m.ReceiverTypeID == receiverTypeID
                                && m.EntityObjectID == entityObjectId
                                orderby m.SendDateID, m.SendTime
                                select m);

                return messages.ToList();

            }
        }

        /// <summary>
        /// دریافت لیست پیامهای ارسال شده برای یک کد پیگیری مشخص
        /// </summary>
        /// <param name="traceCodeFrom">از کد پیگیری</param>
        /// <param name="traceCodeTo">تا کد پیگیری</param>
        /// <returns></returns>
        public List<Message> GetAllMessageByTraceCode(string traceCodeFrom, string traceCodeTo)
        {
            using (var dataContext = new GarratixObjectContext(ConnectionString))
            {
                // CompareTo becomes a string comparison done by the database, so the inclusive
                // range follows character order, not numeric value. With bounds "1" and "2", "100"
                // is included.
                var messages = (from m in dataContext.Messages
                                where m.TraceCode.CompareTo(traceCodeFrom) >= 0
                                && m.TraceCode.CompareTo(traceCodeTo) <= 0
                                select m);

                return messages.ToList();
            }
        }

        /// <summary>
        /// بدون استفاده
        /// </summary>
        /// <remarks>
        /// به روز رسانی وضعیت پیام در صورت ارسال موفق از طریق وب سرویس موجود در نرم افزار ارتباط با مودم نمایندگی پخش
        /// </remarks>
        public void UpdateDeliveryStatusFromClient(Message message)
        {
            using (var dataContext = new GarratixObjectContext(ConnectionString))
            {
                // The command goes straight to the database through ExecuteStoreCommand, so no
                // entity is loaded or tracked and SaveChanges is not needed.
                string cmd = @" Update cmn.Tbl_Message Set   DeliveryStatus = 12609 Where  MessageID = {1}";

                cmd = string.Format(cmd, message.DeliveryStatus, message.MessageID);

                dataContext.ExecuteStoreCommand(cmd);
            }
        }

        /// بدون استفاده
        public void UpdateDeliveryStatusToSent(int messageId)
        {
            using (var dataContext = new GarratixObjectContext(ConnectionString))
            {
                // Writes the fixed status value in the command text for the given id. The id is
                // placed into the SQL by string.Format before the command runs outside entity
                // tracking.
                string cmd = @" Update cmn.Tbl_Message Set   DeliveryStatus = 12608 Where  MessageID = {0}";

                cmd = string.Format(cmd, messageId);

                dataContext.ExecuteStoreCommand(cmd);
            }
        }


        /// <summary>
        /// بازگرداندن مشخصات ارسال کننده پیامک بودن شماره موبایل
        /// </summary>
        /// <param name="contactInfo">شماره موبایل ارسال کننده</param>
        /// <returns></returns>
        public ReceiveSms GetSmsSender(string contactInfo)
        {
            using (var dataContext = new GarratixObjectContext(ConnectionString))
            {
                // Both receiver type ids come from definition rows by path, and each row must
                // exist or reading DfnID throws.
                int receiverTypeDoctor = Convert.ToInt32(dataContext.Definitions.Where(d => d.Path.Equals(@"Dfn\SMSReceiverTypeID\Doctor")).FirstOrDefault().DfnID);
                int receiverTypeDarokhane = Convert.ToInt32(dataContext.Definitions.Where(d => d.Path.Equals(@"Dfn\SMSReceiverTypeID\Darokhane")).FirstOrDefault().DfnID);
                // Doctors and darokhanes whose contact info equals the number exactly are
                // projected to the same ReceiveSms shape, so the two queries can be combined.
                var doctors = from dc in dataContext.DoctorContactInfoes
                              join d in dataContext.Doctors
                              on dc.DoctorID equals d.DoctorID
                              where dc.ContactInfo == contactInfo
                              select new ReceiveSms { ReceiverTypeID = receiverTypeDoctor, EntityObjectID = d.DoctorID, EntityObjectName = d.DisplayName };

                var darokhanes = from dc in dataContext.DarokhaneContactInfoes
                                 join d in dataContext.Darokhanes
                                 on dc.DarokhaneID equals d.DarokhaneID
                                 where dc.ContactInfo == contactInfo
                                 select new ReceiveSms { ReceiverTypeID = receiverTypeDarokhane, EntityObjectID = d.DarokhaneID, EntityObjectName = d.Name };

                // Union removes duplicate rows. With no ordering, FirstOrDefault may return either
                // kind when the number belongs to both, and it returns null when neither matches.
                var result = doctors.Union(darokhanes).FirstOrDefault();

                return result;
            }
        }


        /// <summary>
        /// حذف کلیه پیامک های دریافتی
        /// </summary>
        public void DeleteAllReceivedSms()
        {
            using (var dataContext = new GarratixObjectContext(ConnectionString))
            {
                // Removes every received message in one store command without loading the rows.
                // Sent messages (IsReceived 0) are kept.
                var cmd = "Delete From Tbl_Message Where IsReceived = 1";
                dataContext.ExecuteStoreCommand(cmd);
            }
        }
        /// <summary>
        /// جستجوی پیام های ارسالی
        /// </summary>
        /// <param name="distributionCenterId"></param>
        /// <param name="msg"></param>
        /// <param name="formDateID"></param>
        /// <param name="toDateID"></param>
        /// <param name="startIndex"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>

        public PagedList<Feedback> FeedbackSearch(int distributionCenterId, string msg, int? formDateID, int? toDateID, int startIndex, int pageSize)
        {
            using (var dataContext = new GarratixObjectContext(ConnectionString))
            {
                // The query is cast to ObjectQuery so that Include can load the NpUser navigation
                // in the same query, letting callers read it after the context is disposed. Only
                // feedback from active users is returned, the date bounds are inclusive, and null
                // arguments switch their filters off.
                var _result = ((from f in dataContext.Feedbacks
                                join u in dataContext.Users
                                on f.SendUserID equals u.UserID
                                where (f.Msg.Contains(msg) || msg == null)
                                && (f.SendDateID >= formDateID || formDateID == null)
                                && (f.SendDateID <= toDateID || toDateID == null)
                                && u.IsActive == true
                                orderby f.FeedBackID
                                select f) as ObjectQuery<Feedback>).Include("NpUser");


                // Page index is startIndex / pageSize, as in the message searches, so pageSize
                // must not be zero.
                PagedList<Feedback> result = new PagedList<Feedback>(_result.ToList(), startIndex / pageSize, pageSize);
                return result;
            }
        }


        /// <summary>
        /// Adds the given entity itself rather than a copy. FeedBackID is read after SaveChanges,
        /// so the key assigned on insert is returned.
        /// </summary>
        public int InsertFeedback(Feedback feedBack)
        {
            using (GarratixObjectContext dataContext = new GarratixObjectContext(ConnectionString))
            {
                dataContext.Feedbacks.AddObject(feedBack);
                dataContext.SaveChanges();
                return feedBack.FeedBackID;
            }
        }


        /// <summary>
        /// دریافت لیست پیامهای ارسال شده برای یک گیرنده مشخص
        /// </summary>
        /// <param name="receiverTypeId">نوع دریافت کننده</param>
        /// <param name="entityObjectId">شماره دریافت کننده</param>
        /// <returns></returns>
        public List<Message> GetAllMessageSentByEntityObjectID(int receiverTypeID, int entityObjectId)
        {
            using (var dataContext = new GarratixObjectContext(ConnectionString))
            {
                // The Users join limits results to messages whose sender has a user row. Selecting
                // m afterwards stays inside the query, so only message columns are fetched.
                var _result = (from m in dataContext.Messages
                               join u in dataContext.Users
                               on m.SenderUserID equals u.UserID
                               where m.IsReceived == 0
                               && m.ReceiverTypeID == receiverTypeID
                               && m.EntityObjectID == entityObjectId
                               orderby m.SendDateID, m.SendTime
                               select new
                               {
                                   m, u
                               });

                var messages = _result.Select(e => e.m);
                return messages.ToList();
            }
        }



        /// <summary>
        /// دریافت لیست پیامهای دریافت شده برای یک گیرنده مشخص
        /// </summary>
        /// <param name="receiverTypeId">نوع دریافت کننده</param>
        /// <param name="entityObjectId">شماره دریافت کننده</param>
        /// <returns></returns>
        public List<Message> GetAllMessageReceivedByEntityObjectID(int receiverTypeID, int entityObjectId)
        {
            using (var dataContext = new GarratixObjectContext(ConnectionString))
            {
                // Returns received messages (IsReceived 1) for one receiver type and entity id, in
                // send date and time order. The result is an empty list when none match.
                var messages = from m in dataContext.Messages
                               where m.IsReceived == 1
                               && m.ReceiverTypeID == receiverTypeID
                               && m.EntityObjectID == entityObjectId
                               orderby m.SendDateID, m.SendTime
                               select m;

                return messages.ToList();
            }
        }
        #endregion
    }
}
