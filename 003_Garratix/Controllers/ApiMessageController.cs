/*
 * Queues outgoing SMS messages for doctors, darokhanes and users, searches stored sent and
 * received messages and feedback, refreshes delivery status through an ISmsProvider, and pushes
 * Firebase notifications to devices. Every SMS insert action follows the same path. It reads
 * fields from a JObject body and resolves the queue status and receiver type definition IDs by
 * path. It turns an optional slash-separated date into an integer DateID, builds one Message per
 * recipient number, and sums what IMessageService.InsertMessage returns into a count that drives
 * the reply text. Services are looked up through IoC.Resolve at each use, while the SMS provider
 * is resolved once per controller instance. Most actions set Success to true whenever they return
 * normally, so problems show up only in the Message text or as thrown exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Web.Http;
using Garratix.API.DTO.Tablet;
using Garratix.API.DTO.Tablet.Message;
using Garratix.BusinessLogic;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.BusinessLogic.Messages;
using Garratix.BusinessLogic.Profile;
using Garratix.Common;
using Garratix.Controllers.Filters;
using Garratix.Models;
using Garratix.Web.API.DTO;
using Garratix.Web.API.DTO.Messages;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Garratix.API.DTO.Cmn;

namespace Garratix.Controllers
{
    /// <summary>
    /// The only instance state is _smsProvider. Web API creates a controller per request, so
    /// nothing set by one call carries over to the next.
    /// </summary>
    [SessionTimeout]
    public class ApiMessageController : ApiController
    {
        /// <summary>
        /// The gateway behind the delivery-status refresh in GetDeliveryToAll and the inbound pull
        /// in ReceiveSms. The other actions only write or read Message rows through
        /// IMessageService.
        /// </summary>
        private readonly ISmsProvider _smsProvider;

        public ApiMessageController()
        {
            // Resolved through the MVC DependencyResolver rather than IoC, so the ISmsProvider
            // registration must be visible to that resolver. If GetService yields null the cast
            // keeps it, and the problem surfaces only when a provider method is first called.
            _smsProvider = (ISmsProvider)System.Web.Mvc.DependencyResolver.Current.GetService(typeof(ISmsProvider));
        }

        /// <summary>
        /// Queues SMS for doctors in one of two modes, chosen case-insensitively by the body's type
        /// field. In 'single' mode it sends to the number in the body for the one doctor ID in ids;
        /// in 'multi' mode it sends to every matching mobile contact of the listed doctors. All
        /// fields are read up front, so a missing key makes args[...] null and ToObject throws even
        /// when the chosen mode does not use that field.
        /// </summary>
        [HttpPost]
        public JsonResponse InsertMessageDoctorMultiSingle([FromBody] JObject args)
        {
            var type = args["type"].ToObject<string>();
            var msg = args["smsMessage"].ToObject<string>();
            var date = args["date"].ToObject<string>();
            var ids = args["ids"].ToObject<string>();
            var number = args["number"].ToObject<string>();
            string personnelTypes = args["personnelTypes"].ToObject<string>();
            JsonResponse response = new JsonResponse();
            // Running sum of InsertMessage results. The reply text treats a nonzero total as that
            // many contact numbers that were not stored correctly.
            int numberOfInsertFalse = 0;
            // These two definition lookups give the IDs stamped on every Message this action
            // queues: the queue delivery status and the doctor receiver type.
            int DeliveryStatusId = Convert.ToInt32(IoC.Resolve<ICmnService>().GetDefinitionByPath("Dfn\\SmsStatus\\Queue").DfnID);
            int ReceiverTypeId = Convert.ToInt32(IoC.Resolve<ICmnService>().GetDefinitionByPath("Dfn\\SMSReceiverTypeID\\Doctor").DfnID);
            // Defaults to the current date ID from IDoctorService and is replaced below only when
            // the request carries a date.
            int DateID = IoC.Resolve<IDoctorService>().GetCurrShamsiDateID();
            if (!string.IsNullOrEmpty(BaseStatic.ReplaceFunction(date)))
            {
                // Slashes are dropped and the remaining digits parsed as one integer, so '12/3'
                // becomes 123. Letters or inner spaces make int.Parse throw.
                DateID = int.Parse(date.Trim().Replace("/", ""));
            }

            // Only one trailing comma is removed, so '5,7,' becomes '5,7'. This keeps the later
            // Split(',') count from including an empty entry.
            if (BaseStatic.ReplaceFunction(ids).EndsWith(","))
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            // ToLower plus Equals gives a case-insensitive match, so 'Single' selects this branch
            // too. Any type other than single or multi falls through both branches, leaving
            // response.Message null while Success is still set to true.
            if (type.ToLower().Equals("single"))
            {


                // With no usable number nothing is inserted, and response.Message stays null.
                if (number != null && !string.IsNullOrEmpty(BaseStatic.ReplaceFunction(number)))
                {
                    // EntityObjectID comes from int.Parse(ids), so in single mode ids must hold
                    // exactly one integer; a value like '5,7' throws. The text is stored after
                    // ReplaceFunction, while MobileNumber is stored exactly as sent.
                    Message message = new Message
                    {
                        IsReceived = 0,
                        Msg = BaseStatic.ReplaceFunction(msg),
                        SenderUserID = int.Parse(User.Identity.Name),
                        SendDateID = DateID,
                        SendTime = IoC.Resolve<ICmnService>().GetCurrentTime(),
                        EntityObjectID = int.Parse(ids),
                        DeliveryStatus = DeliveryStatusId,
                        MobileNumber = number,
                        ReceiverTypeID = ReceiverTypeId
                    };
                    // Only one Message is inserted in this mode, so the sum equals that single
                    // call's return value.
                    numberOfInsertFalse += IoC.Resolve<IMessageService>().InsertMessage(message);
                    if (numberOfInsertFalse != 0)
                    {
                        response.Message = "تعداد " + numberOfInsertFalse + " عدد شماره تماس  بدرستی ثبت نشده است";
                    }
                    else
                    {
                        response.Message = " عملیات با موفقیت انجام گرفت";
                    }
                }
            }
            else if (type.ToLower().Equals("multi"))
            {
                // Fetches contact rows for every listed doctor and keeps rows with ContactType 2,
                // a non-empty ContactInfo, and a DoctorPersonnelTypeID whose text appears in the
                // comma-separated personnelTypes. For personnelTypes '1,3', a row of type 3 passes
                // and a row of type 2 does not. The Where is deferred, so each later Count() walks
                // the filter again.
                var DoctorContactInfoes = IoC.Resolve<IDoctorService>().GetAllDoctorDoctorContactInfoes(ids).Where(c => c.ContactType == (byte)2 && !string.IsNullOrEmpty(c.ContactInfo) && personnelTypes.Split(',').Contains(c.DoctorPersonnelTypeID.ToString()));

                // One Message per surviving contact row, so a doctor with two matching numbers
                // gets two queued messages, both carrying that doctor's ID as EntityObjectID.
                // Unlike single mode, msg is stored without ReplaceFunction.
                foreach (var item in DoctorContactInfoes)
                {
                    Message message = new Message
                    {
                        IsReceived = 0,
                        Msg = msg,
                        SenderUserID = int.Parse(User.Identity.Name),
                        SendDateID = DateID,
                        SendTime = IoC.Resolve<ICmnService>().GetCurrentTime(),
                        EntityObjectID = item.DoctorID,
                        DeliveryStatus = DeliveryStatusId,
                        MobileNumber = item.ContactInfo,
                        ReceiverTypeID = ReceiverTypeId
                    };
                    numberOfInsertFalse += IoC.Resolve<IMessageService>().InsertMessage(message);
                }
                // Listed IDs minus contact rows sent to. Because it counts rows, it equals the
                // doctors without a number only when each doctor has at most one matching row.
                // With ids '5,7,9' and two matching rows the value is 1.
                var dontHaveMobileNo = (ids.Split(',').Length - DoctorContactInfoes.Count());
                // The chain picks the reply text from three counts: insert failures, IDs without a
                // number, and matching rows. Take ids '5,7,9' with two matching rows and one
                // failure. dontHaveMobileNo is 1, and since 1+1 < 3 a success count of 3-(1+1)=1
                // is written first. The failure count 1 and the missing count 1 follow, separated
                // by <br /> tags.
                if (numberOfInsertFalse != 0 && dontHaveMobileNo != 0)
                {
                    // The success line is added only when at least one ID was neither a failed
                    // insert nor missing a number.
                    if (numberOfInsertFalse + dontHaveMobileNo < ids.Split(',').Length)
                    {
                        response.Message = response.Message + "تعداد " + (ids.Split(',').Length - (numberOfInsertFalse + dontHaveMobileNo)) +
                                           " پیامک با موفقیت ارسال شد" + "<br />";
                    }
                    response.Message = response.Message + "تعداد " + numberOfInsertFalse +
                                       " عدد شماره تماس  بدرستی ثبت نشده است" + "<br />";
                    response.Message = response.Message + "برای " + dontHaveMobileNo + " پزشک شماره ای ثبت نشده است";
                }
                else if (numberOfInsertFalse != 0 && dontHaveMobileNo == 0 &&
                         numberOfInsertFalse < DoctorContactInfoes.Count())
                {
                    // Every ID had a row and only some inserts failed. With 3 IDs and 1 failure,
                    // the success count shown is 3-1=2.
                    response.Message = response.Message + "تعداد " + (ids.Split(',').Length - (numberOfInsertFalse)) +
                                       " پیامک با موفقیت ارسال شد" + "<br />";
                    response.Message = response.Message + "تعداد " + numberOfInsertFalse +
                                       " عدد شماره تماس  بدرستی ثبت نشده است";
                }
                else if (numberOfInsertFalse != 0 && dontHaveMobileNo == 0 &&
                         numberOfInsertFalse == DoctorContactInfoes.Count())
                {

                    // Every attempted insert failed, so only the failure count is reported.
                    response.Message = response.Message + "تعداد " + numberOfInsertFalse +
                                       " عدد شماره تماس  بدرستی ثبت نشده است";
                }
                else if (dontHaveMobileNo != 0 && numberOfInsertFalse == 0 && DoctorContactInfoes.Count() == 0)
                {
                    // No listed doctor had a matching number and nothing was queued. This message
                    // replaces rather than appends.
                    response.Message = "برای " + dontHaveMobileNo + " پزشک شماره ای ثبت نشده است";
                }
                else if (dontHaveMobileNo != 0 && numberOfInsertFalse == 0 && DoctorContactInfoes.Count() != 0)
                {
                    // All inserts succeeded but some IDs had no row. With 3 IDs and 1 missing, the
                    // success count shown is 3-1=2.
                    response.Message = response.Message + "تعداد " + (ids.Split(',').Length - dontHaveMobileNo) +
                                       " پیامک با موفقیت ارسال شد" + "<br />";
                    response.Message = response.Message + "برای " + dontHaveMobileNo + " پزشک شماره ای ثبت نشده است";
                }
                else
                {
                    // Taken when no branch above matches, which includes the case of zero failures
                    // and zero missing numbers.
                    response.Message = "عملیات با موفقیت انجام گرفت";
                }
            }
            // Success is true on every path that returns, whatever the counts, so callers must
            // read Message to learn about failures.
            response.Success = true;
            return response;
        }

        /// <summary>
        /// Same two-mode flow as InsertMessageDoctorMultiSingle, but for darokhanes. The receiver
        /// type comes from the Darokhane definition path, contacts come from IDarokhaneService, and
        /// the missing-number text names darokhanes. Every body field, including personnelTypes and
        /// number, must be present whichever mode is used.
        /// </summary>
        [HttpPost]
        public JsonResponse InsertMessageDarokhaneMultiSingle([FromBody] JObject args)
        {
            var type = args["type"].ToObject<string>();
            var msg = args["smsMessage"].ToObject<string>();
            var date = args["date"].ToObject<string>();
            var ids = args["ids"].ToObject<string>();
            var number = args["number"].ToObject<string>();
            string personnelTypes = args["personnelTypes"].ToObject<string>();
            JsonResponse response = new JsonResponse();
            int numberOfInsertFalse = 0;
            int DeliveryStatusId = Convert.ToInt32(IoC.Resolve<ICmnService>().GetDefinitionByPath("Dfn\\SmsStatus\\Queue").DfnID);
            // Receiver type ID stamped on every Message queued by this action.
            int ReceiverTypeId = Convert.ToInt32(IoC.Resolve<ICmnService>().GetDefinitionByPath("Dfn\\SMSReceiverTypeID\\Darokhane").DfnID);
            int DateID = IoC.Resolve<IDoctorService>().GetCurrShamsiDateID();
            if (!string.IsNullOrEmpty(BaseStatic.ReplaceFunction(date)))
            {
                // Same date handling as the doctor action: slashes are removed and '12/3' parses
                // as 123.
                DateID = int.Parse(date.Trim().Replace("/", ""));
            }

            // A single trailing comma is trimmed so the later Split(',') length counts only real
            // IDs.
            if (BaseStatic.ReplaceFunction(ids).EndsWith(","))
            {
                ids = ids.Substring(0, ids.Length - 1);
            }
            if (type.ToLower().Equals("single"))
            {
                // The emptiness test looks at the raw number, while the stored MobileNumber below
                // goes through ReplaceFunction.
                if (number != null && !string.IsNullOrEmpty(number))
                {
                    // ids must be a single integer in this mode because int.Parse turns it into
                    // EntityObjectID.
                    Message message = new Message
                    {
                        IsReceived = 0,
                        Msg = BaseStatic.ReplaceFunction(msg),
                        SenderUserID = int.Parse(User.Identity.Name),
                        SendDateID = DateID,
                        SendTime = IoC.Resolve<ICmnService>().GetCurrentTime(),
                        EntityObjectID = int.Parse(ids),
                        DeliveryStatus = DeliveryStatusId,
                        MobileNumber = BaseStatic.ReplaceFunction(number),
                        ReceiverTypeID = ReceiverTypeId
                    };
                    numberOfInsertFalse += IoC.Resolve<IMessageService>().InsertMessage(message);
                    if (numberOfInsertFalse != 0)
                    {
                        response.Message = "تعداد " + numberOfInsertFalse + " عدد شماره تماس  بدرستی ثبت نشده است";
                    }
                    else
                    {
                        response.Message = " عملیات با موفقیت انجام گرفت";
                    }
                }
            }
            else if (type.ToLower().Equals("multi"))
            {
                // Keeps darokhane contact rows with ContactType 2, a non-empty ContactInfo, and a
                // DarokhanePersonnelTypeID listed in personnelTypes. The match is textual, so
                // '2,4' accepts type IDs 2 and 4 only.
                var DarokhaneContactInfoes = IoC.Resolve<IDarokhaneService>().GetAllDarokhaneDarokhaneContactInfoes(ids).Where(c =>
                      c.ContactType == (byte)2
                      && !string.IsNullOrEmpty(c.ContactInfo) && personnelTypes.Split(',').Contains(c.DarokhanePersonnelTypeID.ToString()));
                // Each passing row becomes one queued Message addressed to its ContactInfo and
                // tagged with the row's DarokhaneID.
                foreach (var item in DarokhaneContactInfoes)
                {
                    Message message = new Message
                    {
                        IsReceived = 0,
                        Msg = msg,
                        SenderUserID = int.Parse(User.Identity.Name),
                        SendDateID = DateID,
                        SendTime = IoC.Resolve<ICmnService>().GetCurrentTime(),
                        EntityObjectID = item.DarokhaneID,
                        DeliveryStatus = DeliveryStatusId,
                        MobileNumber = item.ContactInfo,
                        ReceiverTypeID = ReceiverTypeId
                    };
                    numberOfInsertFalse += IoC.Resolve<IMessageService>().InsertMessage(message);
                }
                // IDs sent minus matching rows. With ids '3,8' and one matching row it is 1.
                var dontHaveMobileNo = (ids.Split(',').Length - DarokhaneContactInfoes.Count());
                // Same reply selection as the doctor action. With 4 IDs, 2 matching rows and 1
                // failure, the text shows a success count of 4-(1+2)=1, then 1 failure, then 2
                // without a number.
                if (numberOfInsertFalse != 0 && dontHaveMobileNo != 0)
                {
                    if (numberOfInsertFalse + dontHaveMobileNo < ids.Split(',').Length)
                    {
                        response.Message = response.Message + "تعداد " + (ids.Split(',').Length - (numberOfInsertFalse + dontHaveMobileNo)) +
                                           " پیامک با موفقیت ارسال شد" + "<br />";
                    }
                    response.Message = response.Message + "تعداد " + numberOfInsertFalse +
                                       " عدد شماره تماس  بدرستی ثبت نشده است" + "<br />";
                    response.Message = response.Message + "برای " + dontHaveMobileNo + " داروخانه شماره ای ثبت نشده است";
                }
                else if (numberOfInsertFalse != 0 && dontHaveMobileNo == 0 &&
                         numberOfInsertFalse < DarokhaneContactInfoes.Count())
                {
                    response.Message = response.Message + "تعداد " + (ids.Split(',').Length - (numberOfInsertFalse)) +
                                       " پیامک با موفقیت ارسال شد" + "<br />";
                    response.Message = response.Message + "تعداد " + numberOfInsertFalse +
                                       " عدد شماره تماس  بدرستی ثبت نشده است";
                }
                else if (numberOfInsertFalse != 0 && dontHaveMobileNo == 0 &&
                         numberOfInsertFalse == DarokhaneContactInfoes.Count())
                {

                    response.Message = response.Message + "تعداد " + numberOfInsertFalse +
                                       " عدد شماره تماس  بدرستی ثبت نشده است";
                }
                else if (dontHaveMobileNo != 0 && numberOfInsertFalse == 0 && DarokhaneContactInfoes.Count() == 0)
                {
                    // Nothing was queued because no listed darokhane had a matching number, so
                    // this text replaces any earlier one.
                    response.Message = "برای " + dontHaveMobileNo + " داروخانه شماره ای ثبت نشده است";
                }
                else if (dontHaveMobileNo != 0 && numberOfInsertFalse == 0 && DarokhaneContactInfoes.Count() != 0)
                {
                    response.Message = response.Message + "تعداد " + (ids.Split(',').Length - dontHaveMobileNo) +
                                       " پیامک با موفقیت ارسال شد" + "<br />";
                    response.Message = response.Message + "برای " + dontHaveMobileNo + " داروخانه شماره ای ثبت نشده است";
                }
                else
                {
                    // Default text when no counted problem branch matches.
                    response.Message = "عملیات با موفقیت انجام گرفت";
                }
            }
            // Success stays true even when every insert failed.
            response.Success = true;
            return response;
        }

        /// <summary>
        /// Queues one SMS per matching mobile contact of every doctor found by a SearchDoctors
        /// query built from the body's filter fields, instead of from an explicit ID list. The flow
        /// reads the filters, trims trailing commas from the ID lists, searches, and joins the
        /// found DoctorIDs. It then loads and filters their contacts, inserts, and builds the same
        /// count-based reply as multi mode, with the found doctor count in place of the ID count.
        /// </summary>
        [HttpPost]
        public JsonResponse InsertMessageDoctorAll([FromBody] JObject args)
        {
            var msg = args["smsMessage"].ToObject<string>();
            var date = args["date"].ToObject<string>();
            var name = args["name"].ToObject<string>();
            var nezam = args["nezam"].ToObject<string>();
            // ToObject<int> and ToObject<byte> throw when the token cannot be converted, so these
            // numeric fields must be present and numeric.
            var gradeID = args["gradeID"].ToObject<int>();
            var actionTypeID = args["actionTypeID"].ToObject<int>();
            var address = args["address"].ToObject<string>();
            var postcode = args["postcode"].ToObject<string>();
            var tel = args["tel"].ToObject<string>();
            var mobile = args["mobile"].ToObject<string>();
            var locationIds = args["locationIds"].ToObject<string>();
            var skillIds = args["skillIds"].ToObject<string>();
            var darokhaneDoctorIds = args["darokhaneDoctorIds"].ToObject<string>();
            var doctorHospitalIds = args["doctorHospitalIds"].ToObject<string>();
            var doctorHamayeshIds = args["doctorHamayeshIds"].ToObject<string>();
            var favoriteUserIDs = args["favoriteUserIDs"].ToObject<string>();
            var isMoreThanOneUserFavorite = args["isMoreThanOneUserFavorite"].ToObject<string>();
            var doctorProductGradeProduct = args["doctorProductGradeProduct"].ToObject<int>();
            var doctorProductGradeCode = args["doctorProductGradeCode"].ToObject<int>();
            var doctorProductAdoptionProductId = args["doctorProductAdoptionProductId"].ToObject<int>();
            var doctorProductAdoptionProductAdoptionId = args["doctorProductAdoptionProductAdoptionId"].ToObject<int>();
            var doctorDepartmentGradeDepartmentUserID = args["doctorDepartmentGradeDepartmentUserID"].ToObject<string>();
            var doctorDepartmentGradeCode = args["doctorDepartmentGradeCode"].ToObject<int>();
            var DayOfWeeksIds = args["DayOfWeeksIds"].ToObject<string>();
            var RouteIds = args["RouteIds"].ToObject<string>();
            var docDescStr = args["docDescStr"].ToObject<string>();
            var frequencyResult = args["frequencyResult"].ToObject<int>();
            var docIsActive = args["docIsActive"].ToObject<byte>();
            // startIndex is read, but the search below is called with 0. Recipients therefore come
            // from the first pagesize matches only.
            var startIndex = args["startIndex"].ToObject<int>();
            var pagesize = args["pagesize"].ToObject<int>();
            var doctorBirthdateFrom = args["doctorBirthdateFrom"].ToObject<string>();
            var doctorBirthdateTo = args["doctorBirthdateTo"].ToObject<string>();
            string personnelTypes = args["personnelTypes"].ToObject<string>();
            
            var hasDoctorAddressRoute = args["hasDoctorAddressRoute"].ToObject<int>();

            // Queue status and doctor receiver type IDs, shared by every Message queued below.
            int DeliveryStatusId = Convert.ToInt32(IoC.Resolve<ICmnService>().GetDefinitionByPath("Dfn\\SmsStatus\\Queue")
                .DfnID);
            int ReceiverTypeId = Convert.ToInt32(IoC.Resolve<ICmnService>().GetDefinitionByPath("Dfn\\SMSReceiverTypeID\\Doctor")
                .DfnID);

            // Each ID list loses one trailing comma before being passed as a filter, so '3,8,'
            // becomes '3,8'. These tests run on the raw strings, so each list field must be a
            // non-null string.
            if (skillIds.EndsWith(","))
            {
                skillIds = skillIds.Substring(0, skillIds.Length - 1);
            }
            if (locationIds.EndsWith(","))
            {
                locationIds = locationIds.Substring(0, locationIds.Length - 1);
            }
            if (darokhaneDoctorIds.EndsWith(","))
            {
                darokhaneDoctorIds = darokhaneDoctorIds.Substring(0, darokhaneDoctorIds.Length - 1);
            }

            if (doctorHospitalIds.EndsWith(","))
            {
                doctorHospitalIds = doctorHospitalIds.Substring(0, doctorHospitalIds.Length - 1);
            }
            if (doctorHamayeshIds.EndsWith(","))
            {
                doctorHamayeshIds = doctorHamayeshIds.Substring(0, doctorHamayeshIds.Length - 1);
            }
            if (DayOfWeeksIds.EndsWith(","))
            {
                DayOfWeeksIds = DayOfWeeksIds.Substring(0, DayOfWeeksIds.Length - 1);
            }
            if (RouteIds.EndsWith(","))
            {
                RouteIds = RouteIds.Substring(0, RouteIds.Length - 1);
            }


            int DateID = IoC.Resolve<IDoctorService>().GetCurrShamsiDateID();
            // Here the raw date string is tested rather than its ReplaceFunction result. A
            // non-empty date is parsed with slashes removed.
            if (!string.IsNullOrEmpty(date))
            {
                DateID = int.Parse(date.Trim().Replace("/", ""));
            }


            // Arguments are positional and must follow SearchDoctors' parameter order. -1 and the
            // empty string fill two slots with fixed values, paging is fixed at start 0 with the
            // request's pagesize, and bool.Parse accepts only 'true' or 'false' in any letter
            // case, throwing FormatException otherwise.
            var foundedItems = IoC.Resolve<IDoctorService>().SearchDoctors(
                                         BaseStatic.ReplaceFunction(name),
                                         -1,
                                         BaseStatic.ReplaceFunction(nezam),
                                         gradeID,
                                         actionTypeID,
                                         BaseStatic.ReplaceFunction(address),
                                         BaseStatic.ReplaceFunction(postcode),
                                         BaseStatic.ReplaceFunction(tel),
                                         BaseStatic.ReplaceFunction(mobile), "",
                                         BaseStatic.ReplaceFunction(locationIds),
                                         BaseStatic.ReplaceFunction(skillIds),
                                         BaseStatic.ReplaceFunction(darokhaneDoctorIds),
                                         BaseStatic.ReplaceFunction(doctorHospitalIds),
                                         BaseStatic.ReplaceFunction(doctorHamayeshIds),
                                         favoriteUserIDs,
                                         bool.Parse(isMoreThanOneUserFavorite) == true ? 1 : 0,
                                         doctorProductGradeProduct,
                                         doctorProductGradeCode,
                                         doctorProductAdoptionProductId,
                                         doctorProductAdoptionProductAdoptionId,
                                         BaseStatic.ReplaceFunction(doctorDepartmentGradeDepartmentUserID),
                                         doctorDepartmentGradeCode,
                                         BaseStatic.ReplaceFunction(DayOfWeeksIds),
                                         BaseStatic.ReplaceFunction(RouteIds),
                                         BaseStatic.ReplaceFunction(docDescStr), frequencyResult,
                                         docIsActive,
                                         0,
                                         pagesize,
                                         hasDoctorAddressRoute,
                                         doctorBirthdateFrom,
            doctorBirthdateTo);
            // Comma list of found DoctorIDs, such as '4,9,12'. An empty search result gives an
            // empty string, which is still passed to the contact lookup.
            string doctorIds = String.Join(",", foundedItems.Select(d => d.DoctorID));

            // Same contact filter as multi mode: ContactType 2, non-empty ContactInfo, and a
            // personnel type listed in personnelTypes.
            var DoctorContactInfoes = IoC.Resolve<IDoctorService>().GetAllDoctorDoctorContactInfoes(doctorIds).Where(c =>
                  c.ContactType == (byte)2
                  && !string.IsNullOrEmpty(c.ContactInfo) && personnelTypes.Split(',').Contains(c.DoctorPersonnelTypeID.ToString()));

            JsonResponse response = new JsonResponse();
            int numberOfInsertFalse = 0;
            // One Message per matching contact row. A found doctor with no matching row gets
            // nothing and is counted in dontHaveMobileNo.
            foreach (var item in DoctorContactInfoes)
            {
                Message message = new Message
                {
                    IsReceived = 0,
                    Msg = msg,
                    SenderUserID = int.Parse(User.Identity.Name),
                    SendDateID = DateID,
                    SendTime = IoC.Resolve<ICmnService>().GetCurrentTime(),
                    EntityObjectID = item.DoctorID,
                    DeliveryStatus = DeliveryStatusId,
                    MobileNumber = item.ContactInfo,
                    ReceiverTypeID = ReceiverTypeId
                };
                numberOfInsertFalse += IoC.Resolve<IMessageService>().InsertMessage(message);
            }
            // Found doctors minus matching rows. With 10 found and 8 rows it is 2.
            var dontHaveMobileNo = (foundedItems.Count - DoctorContactInfoes.Count());
            // With 10 found, 8 rows and 2 failures, 2+2 < 10, so the text shows 6 sent, then 2
            // failed, then 2 without a number.
            if (numberOfInsertFalse != 0 && dontHaveMobileNo != 0)
            {
                if (numberOfInsertFalse + dontHaveMobileNo < foundedItems.Count)
                {
                    response.Message = response.Message + "تعداد " + (foundedItems.Count - (numberOfInsertFalse + dontHaveMobileNo)) + " پیامک با موفقیت ارسال شد" + "<br />";
                }
                response.Message = response.Message + "تعداد " + numberOfInsertFalse + " عدد شماره تماس  بدرستی ثبت نشده است" + "<br />";
                response.Message = response.Message + "برای " + dontHaveMobileNo + " پزشک شماره ای ثبت نشده است";
            }
            else if (numberOfInsertFalse != 0 && dontHaveMobileNo == 0 && numberOfInsertFalse < DoctorContactInfoes.Count())
            {
                // All found doctors had a row, so successes are found count minus failures: 10
                // found with 3 failures shows 7.
                response.Message = response.Message + "تعداد " + (foundedItems.Count - (numberOfInsertFalse)) + " پیامک با موفقیت ارسال شد" + "<br />";
                response.Message = response.Message + "تعداد " + numberOfInsertFalse + " عدد شماره تماس  بدرستی ثبت نشده است";
            }
            else if (numberOfInsertFalse != 0 && dontHaveMobileNo == 0 && numberOfInsertFalse == DoctorContactInfoes.Count())
            {

                response.Message = response.Message + "تعداد " + numberOfInsertFalse + " عدد شماره تماس  بدرستی ثبت نشده است";
            }
            else if (dontHaveMobileNo != 0 && numberOfInsertFalse == 0 && DoctorContactInfoes.Count() == 0)
            {
                // No found doctor had a matching number, so this text replaces rather than
                // appends.
                response.Message = "برای " + dontHaveMobileNo + " پزشک شماره ای ثبت نشده است";
            }
            else if (dontHaveMobileNo != 0 && numberOfInsertFalse == 0 && DoctorContactInfoes.Count() != 0)
            {
                // No failures but some doctors lacked a number. With 10 found and 2 missing, 8 are
                // reported as sent.
                response.Message = response.Message + "تعداد " + (foundedItems.Count - dontHaveMobileNo) + " پیامک با موفقیت ارسال شد" + "<br />";
                response.Message = response.Message + "برای " + dontHaveMobileNo + " پزشک شماره ای ثبت نشده است";
            }
            else
            {
                response.Message = "عملیات با موفقیت انجام گرفت";
            }
            
            // Reported as success regardless of the counts above.
            response.Success = true;
            return response;
        }

        /// <summary>
        /// Darokhane counterpart of InsertMessageDoctorAll. Filters from the body drive
        /// SearchDarokhanes, the found DarokhaneIDs select contact rows, and each passing row gets
        /// one queued Message with the darokhane receiver type. Before searching it normalises
        /// several comma lists and the whereStr value.
        /// </summary>
        [HttpPost]
        public JsonResponse InsertMessageDarokhaneAll([FromBody] JObject args)
        {
            var msg = args["smsMessage"].ToObject<string>();
            var date = args["date"].ToObject<string>();
            var ids = args["ids"].ToObject<string>();
            var name = args["name"].ToObject<string>();
            var moases = args["moases"].ToObject<string>();
            var gradeID = args["gradeID"].ToObject<int>();
            var actionTypeID = args["actionTypeID"].ToObject<int>();
            var address = args["address"].ToObject<string>();
            var tel = args["tel"].ToObject<string>();
            var whereStr = args["whereStr"].ToObject<string>();
            var locationIds = args["locationIds"].ToObject<string>();
            var doctorIds = args["doctorIds"].ToObject<string>();
            var darokhaneDoctorIds = args["darokhaneDoctorIds"].ToObject<string>();
            var darokhaneHospitalIds = args["darokhaneHospitalIds"].ToObject<string>();
            var darokhaneHamayeshIds = args["darokhaneHamayeshIds"].ToObject<string>();
            var favoriteUserIDs = args["favoriteUserIDs"].ToObject<string>();
            var isMoreThanOneUserFavorite = args["isMoreThanOneUserFavorite"].ToObject<string>();
            var darokhaneProductAdoptionProductID = args["darokhaneProductAdoptionProductID"].ToObject<int>();
            var darokhaneProductAdoptionProductAdoptionID = args["darokhaneProductAdoptionProductAdoptionID"].ToObject<int>();
            var darokhaneDepartmentGradeDepartmentUserID = args["darokhaneDepartmentGradeDepartmentUserID"].ToObject<string>();
            var darokhaneDepartmentGradeCode = args["darokhaneDepartmentGradeCode"].ToObject<int>();
            var darokhaneTypeDfnID = args["darokhaneTypeDfnID"].ToObject<int>();
            // Read, but the search below is called with a start of 0, so only the first pagesize
            // darokhanes are considered.
            var startIndex = args["startIndex"].ToObject<int>();
            var DayOfWeeksIds = args["DayOfWeeksIds"].ToObject<string>();
            var DarDescStr = args["DarDescStr"].ToObject<string>();
            var frequencyResult = args["frequencyResult"].ToObject<int>();
            var pakhshCode = args["pakhshCode"].ToObject<string>();
            var PakhshMarkazStr = args["PakhshMarkazStr"].ToObject<string>();
            var EconomicCodeEn = args["EconomicCodeEn"].ToObject<string>();
            var Malek = args["Malek"].ToObject<string>();
            var PostCode = args["PostCode"].ToObject<string>();
            var PakhshCodeIsActive = args["PakhshCodeIsActive"].ToObject<int>();
            var DarokhanehIsActive = args["DarokhanehIsActive"].ToObject<int>();
            var RouteIds = args["RouteIds"].ToObject<string>();
            var hasDarokhaneRoute = args["hasDarokhaneRoute"].ToObject<int>();
            string personnelTypes = args["personnelTypes"].ToObject<string>();
            var pagesize = args["pagesize"].ToObject<int>();
            JsonResponse response = new JsonResponse();
            int numberOfInsertFalse = 0;
            int DeliveryStatusId = Convert.ToInt32(IoC.Resolve<ICmnService>().GetDefinitionByPath("Dfn\\SmsStatus\\Queue").DfnID);
            int ReceiverTypeId = Convert.ToInt32(IoC.Resolve<ICmnService>().GetDefinitionByPath("Dfn\\SMSReceiverTypeID\\Darokhane").DfnID);

            // One trailing comma is trimmed from each list before it becomes a search filter, so
            // '1,2,' becomes '1,2'. A null list throws at EndsWith.
            if (locationIds.EndsWith(","))
            {
                locationIds = locationIds.Substring(0, locationIds.Length - 1);
            }
            if (darokhaneDoctorIds.EndsWith(","))
            {
                darokhaneDoctorIds = darokhaneDoctorIds.Substring(0, darokhaneDoctorIds.Length - 1);
            }

            if (darokhaneHospitalIds.EndsWith(","))
            {
                darokhaneHospitalIds = darokhaneHospitalIds.Substring(0, darokhaneHospitalIds.Length - 1);
            }
            if (darokhaneHamayeshIds.EndsWith(","))
            {
                darokhaneHamayeshIds = darokhaneHamayeshIds.Substring(0, darokhaneHamayeshIds.Length - 1);
            }
            if (doctorIds.EndsWith(","))
            {
                doctorIds = doctorIds.Substring(0, doctorIds.Length - 1);
            }
            if (DayOfWeeksIds.EndsWith(","))
            {
                DayOfWeeksIds = DayOfWeeksIds.Substring(0, DayOfWeeksIds.Length - 1);
            }
            if (PakhshMarkazStr.EndsWith(","))
            {
                PakhshMarkazStr = PakhshMarkazStr.Substring(0, PakhshMarkazStr.Length - 1);
            }
            if (RouteIds.EndsWith(","))
            {
                RouteIds = RouteIds.Substring(0, RouteIds.Length - 1);
            }

            // The net effect of this block is whereStr with one trailing comma removed if it had
            // one. Both 'a,b' and 'a,b,' end up as 'a,b', while 'a,b,,' ends up as 'a,b,'.
            string newWhereStr = "";
            // Adding a comma when none is present guarantees the next block runs for every input.
            if (!whereStr.EndsWith(",")) whereStr += ",";
            if (whereStr.EndsWith(","))
            {
                whereStr = whereStr.Substring(0, whereStr.Length - 1);
                // Splitting and rejoining with commas rebuilds the same text plus one trailing
                // comma, which the following strip removes. For 'a,b' the loop builds 'a,b,' and
                // the result is 'a,b'.
                var moase = whereStr.Split(',');
                foreach (var item in moase)
                {
                    newWhereStr += item + ",";
                }
                if (newWhereStr.EndsWith(","))
                {
                    newWhereStr = newWhereStr.Substring(0, newWhereStr.Length - 1);
                }

            }


            // Current date ID by default, replaced when the request supplies a date. '12/3' would
            // parse as 123.
            int DateID = IoC.Resolve<IDoctorService>().GetCurrShamsiDateID();
            if (!string.IsNullOrEmpty(date))
            {
                DateID = int.Parse(date.Trim().Replace("/", ""));
            }

            // The route flag read from the body is overwritten with 0, so SearchDarokhanes always
            // receives 0 for it.
            hasDarokhaneRoute = 0;
            // Positional arguments must follow SearchDarokhanes' parameter order. -1 fills one
            // slot with a fixed value, and paging is start 0 with the request's pagesize.
            // isMoreThanOneUserFavorite must parse as a bool after ReplaceFunction.
            // favoriteUserIDs, EconomicCodeEn and the department user ID go in without
            // ReplaceFunction.
            var foundedItems = IoC.Resolve<IDarokhaneService>().SearchDarokhanes(
                                               BaseStatic.ReplaceFunction(name),
                                               -1,
                                               BaseStatic.ReplaceFunction(moases),
                                               gradeID, actionTypeID,
                                               BaseStatic.ReplaceFunction(address),
                                               BaseStatic.ReplaceFunction(tel),
                                               BaseStatic.ReplaceFunction(newWhereStr),
                                               BaseStatic.ReplaceFunction(locationIds),
                                               BaseStatic.ReplaceFunction(doctorIds),
                                               BaseStatic.ReplaceFunction(darokhaneDoctorIds),
                                               BaseStatic.ReplaceFunction(darokhaneHospitalIds),
                                               BaseStatic.ReplaceFunction(darokhaneHamayeshIds),
                                               darokhaneTypeDfnID,
                                               favoriteUserIDs,
                                               bool.Parse(BaseStatic.ReplaceFunction(isMoreThanOneUserFavorite)) == true ? 1 : 0,
                                               darokhaneProductAdoptionProductID,
                                               darokhaneProductAdoptionProductAdoptionID,
                                               darokhaneDepartmentGradeDepartmentUserID,
                                               darokhaneDepartmentGradeCode,
                                               0,
                                               pagesize,
                                               BaseStatic.ReplaceFunction(DayOfWeeksIds),
                                               BaseStatic.ReplaceFunction(DarDescStr),
                                               frequencyResult,
                                               BaseStatic.ReplaceFunction(pakhshCode),
                                               BaseStatic.ReplaceFunction(PakhshMarkazStr),
                                               EconomicCodeEn,
                                               BaseStatic.ReplaceFunction(Malek),
                                               BaseStatic.ReplaceFunction(PostCode),
                                               PakhshCodeIsActive,
                                               DarokhanehIsActive, BaseStatic.ReplaceFunction(RouteIds), hasDarokhaneRoute);

            // Comma-joined IDs of the found darokhanes, used as the contact lookup key.
            string darokhaneIds = string.Join(",", foundedItems.Select(d => d.DarokhaneID));

            // Contact filter: ContactType 2, non-empty ContactInfo, and a DarokhanePersonnelTypeID
            // present in personnelTypes.
            var DarokhaneContactInfoes = IoC.Resolve<IDarokhaneService>().GetAllDarokhaneDarokhaneContactInfoes(darokhaneIds).Where(c =>
                            c.ContactType == (byte)2
                            && !string.IsNullOrEmpty(c.ContactInfo) && personnelTypes.Split(',').Contains(c.DarokhanePersonnelTypeID.ToString()));
            // One queued Message per passing contact row, addressed to that row's ContactInfo.
            foreach (var item in DarokhaneContactInfoes)
            {
                Message message = new Message
                {
                    IsReceived = 0,
                    Msg = msg,
                    SenderUserID = int.Parse(User.Identity.Name),
                    SendDateID = DateID,
                    SendTime = IoC.Resolve<ICmnService>().GetCurrentTime(),
                    EntityObjectID = item.DarokhaneID,
                    DeliveryStatus = DeliveryStatusId,
                    MobileNumber = item.ContactInfo,
                    ReceiverTypeID = ReceiverTypeId,
                };
                numberOfInsertFalse += IoC.Resolve<IMessageService>().InsertMessage(message);
            }
            // foundedItems.Count() and the filtered contacts' Count() are both LINQ calls, so the
            // filter runs again on each use. With 6 found and 5 rows the value is 1.
            var dontHaveMobileNo = (foundedItems.Count() - DarokhaneContactInfoes.Count());
            // Same reply selection as the other multi actions. With 6 found, 5 rows and 1 failure,
            // 1+1 < 6, so the text shows 4 sent, then 1 failed, then 1 without a number.
            if (numberOfInsertFalse != 0 && dontHaveMobileNo != 0)
            {
                if (numberOfInsertFalse + dontHaveMobileNo < foundedItems.Count())
                {
                    response.Message = response.Message + "تعداد " + (foundedItems.Count() - (numberOfInsertFalse + dontHaveMobileNo)) + " پیامک با موفقیت ارسال شد" + "<br />";
                }
                response.Message = response.Message + "تعداد " + numberOfInsertFalse + " عدد شماره تماس  بدرستی ثبت نشده است" + "<br />";
                response.Message = response.Message + "برای " + dontHaveMobileNo + " داروخانه شماره ای ثبت نشده است";
            }
            else if (numberOfInsertFalse != 0 && dontHaveMobileNo == 0 && numberOfInsertFalse < DarokhaneContactInfoes.Count())
            {
                // Every found darokhane had a row, so 6 found with 2 failures shows 4 sent.
                response.Message = response.Message + "تعداد " + (foundedItems.Count() - (numberOfInsertFalse)) + " پیامک با موفقیت ارسال شد" + "<br />";
                response.Message = response.Message + "تعداد " + numberOfInsertFalse + " عدد شماره تماس  بدرستی ثبت نشده است";
            }
            else if (numberOfInsertFalse != 0 && dontHaveMobileNo == 0 && numberOfInsertFalse == DarokhaneContactInfoes.Count())
            {

                response.Message = response.Message + "تعداد " + numberOfInsertFalse + " عدد شماره تماس  بدرستی ثبت نشده است";
            }
            else if (dontHaveMobileNo != 0 && numberOfInsertFalse == 0 && DarokhaneContactInfoes.Count() == 0)
            {
                // No found darokhane had a matching number, so nothing was queued.
                response.Message = "برای " + dontHaveMobileNo + " داروخانه شماره ای ثبت نشده است";
            }
            else if (dontHaveMobileNo != 0 && numberOfInsertFalse == 0 && DarokhaneContactInfoes.Count() != 0)
            {
                // No insert failed. With 6 found and 1 missing, 5 are reported as sent.
                response.Message = response.Message + "تعداد " + (foundedItems.Count() - dontHaveMobileNo) + " پیامک با موفقیت ارسال شد" + "<br />";
                response.Message = response.Message + "برای " + dontHaveMobileNo + " داروخانه شماره ای ثبت نشده است";
            }
            else
            {
                response.Message = "عملیات با موفقیت انجام گرفت";
            }
            // Success is set regardless of how many inserts failed.
            response.Success = true;
            return response;
        }

        [HttpPost]
        public JsonResponse<JsonMessage[]> GetAllSmsNew()
        {
            return new JsonResponse<JsonMessage[]>
            {
                Success = true,
            };
        }

        /// <summary>
        /// Maps the messages IMessageService returns for the given entity and object IDs into
        /// JsonMessage DTOs. Both body fields must be present and numeric.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonMessage[]> GetAllSmsNotSentByUserId([FromBody]JObject args)
        {
            var entityId = args["entityId"].ToObject<int>();
            var entityObjectId = args["entityObjectId"].ToObject<int>();

            var data = GarratixMapper.Map<Message, JsonMessage>(IoC.Resolve<IMessageService>().GetAllMessageNotSentByEntityObjectID(entityId, entityObjectId));
            return new JsonResponse<JsonMessage[]>
            {
                Data = data,
                Success = true
            };

        }

        /// <summary>
        /// Same shape as GetAllSmsNotSentByUserId, but uses the not-read query of IMessageService.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonMessage[]> GetAllMessageNotReadByUserId([FromBody]JObject args)
        {
            var entityId = args["entityId"].ToObject<int>();
            var entityObjectId = args["entityObjectId"].ToObject<int>();
            var data = GarratixMapper.Map<Message, JsonMessage>(IoC.Resolve<IMessageService>().GetAllMessageNotReadByEntityObjectID(entityId, entityObjectId));
            return new JsonResponse<JsonMessage[]>
            {
                Data = data,
                Success = true
            };
        }

        /// <summary>
        /// Pages through stored messages 100 at a time from startIndex, filtered by text and an
        /// optional send date. Each row is then given its delivery status name and the receiver's
        /// and sender's names, each fetched by a separate service call per row. TotalCount comes
        /// from the paged result so the client can request later pages.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonToClientMessage[]> MessageSearch([FromBody] JObject args)
        {
            var msg = args["msg"].ToObject<string>();
            var date = args["date"].ToObject<string>();
            var startIndex = args["startIndex"].ToObject<int>();

            // The entity object filter passed to MessageSearch is fixed at 0 for this action.
            var EntityObjectID = 0;
            int? sendDateID = null;
            // Only the ReplaceFunction result is tested for null. The raw date is then parsed with
            // slashes removed, so '12/3' gives 123.
            if (BaseStatic.ReplaceFunction(date) != null)
            {
                sendDateID = int.Parse(date.Replace("/", ""));
            }

            var items = IoC.Resolve<IMessageService>().MessageSearch(EntityObjectID, BaseStatic.ReplaceFunction(msg), sendDateID, startIndex, 100);
            // The array is sized from items.Count(). The loop calls Count() and ElementAt(n) on
            // every pass; ElementAt indexes directly when items is an IList and otherwise walks
            // from the start.
            var messages = new JsonToClientMessage[items.Count()];
            for (int n = 0; n < items.Count(); n++)
            {
                messages[n] = GarratixMapper.Map<Message, JsonToClientMessage>(items.ElementAt(n));
                messages[n].DeliveryStatusStr = IoC.Resolve<ICmnService>().GetDefinitionById(messages[n].DeliveryStatus).PName;
                // Receiver and sender names are built as FName and LName joined by '-', so a first
                // name A and last name B give 'A-B'.
                User RecieverUserID = IoC.Resolve<IUserService>().GetUserById(messages[n].RecieverUserID);
                messages[n].RecieverName = RecieverUserID.FName + "-" + RecieverUserID.LName;
                messages[n].SendDateStr = IoC.Resolve<ICmnService>().GetDateStrFromDateID(messages[n].SendDateID);
                User SenderUserID = IoC.Resolve<IUserService>().GetUserById(messages[n].SenderUserID);
                messages[n].SenderName = SenderUserID.FName + "-" + SenderUserID.LName;
            }
            return new JsonResponse<JsonToClientMessage[]>
            {
                Data = messages,
                Success = true,
                TotalCount = items.TotalCount
            };
        }

        /// <summary>
        /// jsonMessages carries a JSON array as a string, so it is parsed twice: first by Web API
        /// into the JObject, then here into Message[]. Messages are passed to
        /// UpdateDeliveryStatusFromClient one by one. If one call throws, the loop stops and the
        /// calls before it have already run.
        /// </summary>
        [HttpPost]
        public JsonResponse UpdateDeliveryStatusFromClientUrl([FromBody] JObject args)
        {
            var jsonmsgs = args["jsonMessages"].ToObject<string>();
            var messages = JsonConvert.DeserializeObject<Message[]>(jsonmsgs);
            foreach (var message in messages)
            {
                IoC.Resolve<IMessageService>().UpdateDeliveryStatusFromClient(message);
            }

            return new JsonResponse
            {
                Success = true,

            };
        }

        /// <summary>
        /// Lists messages for a receiver type and entity object pair and maps them to JsonMessage
        /// DTOs without further enrichment.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonMessage[]> GetAllMessageByEntityID([FromBody]JObject args)
        {
            var receiverTypeID = args["receiverTypeID"].ToObject<int>();
            var entityObjectId = args["entityObjectId"].ToObject<int>();

            var data = GarratixMapper.Map<Message, JsonMessage>(IoC.Resolve<IMessageService>().GetAllMessageByEntityID(receiverTypeID, entityObjectId));
            return new JsonResponse<JsonMessage[]>
            {
                Data = data,
                Success = true
            };

        }

        /// <summary>
        /// Refreshes delivery status for messages whose trace codes fall between the from and to
        /// values. It loads them, asks the SMS provider for each trace code's current status, and
        /// saves a message only when the returned status differs from the InvalidSms definition ID.
        /// </summary>
        [HttpPost]
        public JsonResponse GetMessageDeliveryStatus([FromBody] JObject args)
        {

            // Status ID of the InvalidSms definition. A provider result equal to it is not written
            // back, so the stored status keeps its old value.
            var NonReceivedSmsSuccess = Convert.ToInt32(IoC.Resolve<ICmnService>().GetDefinitionByPath("Dfn\\SmsStatus\\InvalidSms").DfnID);
            var traceCodeFrom = args["traceCodeFrom"].ToObject<string>();
            var traceCodeTo = args["traceCodeTo"].ToObject<string>();
            var response = new JsonResponse();
            // Only empty strings are rejected here. The reply then carries the prompt text while
            // Success is still true.
            if (traceCodeFrom == "" || traceCodeTo == "")
            {
                response.Message = "لطفا تمامی فیلدهای مورد نظر را پر نمایید";
            }
            else
            {
                // Both bounds go through ReplaceFunction before the range lookup.
                List<Message> messages = IoC.Resolve<IMessageService>().GetAllMessageByTraceCode(BaseStatic.ReplaceFunction(traceCodeFrom), BaseStatic.ReplaceFunction(traceCodeTo));
                int MessageIdentifierCounter = 0;
                if (messages.Count > 0)
                {
                    // The first pass copies each TraceCode into an array in list order. The second
                    // pass reads it back by the same index, so messageCounter stays aligned with
                    // the message being updated.
                    var MessageIdentifiers = new string[messages.Count];
                    foreach (var message in messages)
                    {
                        MessageIdentifiers[MessageIdentifierCounter] = message.TraceCode;
                        MessageIdentifierCounter++;
                    }
                    int messageCounter = 0;
                    foreach (var message in messages)
                    {
                        // TraceCode must parse as an int or the action throws partway through. The
                        // provider is called once per message, so a range covering 50 messages
                        // means 50 provider calls.
                        message.DeliveryStatus = GetDeliveryToAll(int.Parse(MessageIdentifiers[messageCounter]));
                        // A status equal to the InvalidSms ID is skipped for saving, although it
                        // has already been assigned to the in-memory object.
                        if (message.DeliveryStatus != NonReceivedSmsSuccess)
                        {
                            IoC.Resolve<IMessageService>().UpdateMessage(message);
                        }

                        messageCounter++;
                    }

                }
                else
                {
                    // No message matched the range, so this text is returned with Success true.
                    response.Message = "پیامی با این کد رهگیری وجود نداشت";
                }
            }

            response.Success = true;
            return response;

        }

        /// <summary>
        /// Forwards one numeric message identifier to the SMS provider and returns the status ID it
        /// reports. GetMessageDeliveryStatus calls it once per message.
        /// </summary>
        public int GetDeliveryToAll(int MessageIdentifier)
        {
            return _smsProvider.GetMessagesDeliveryStatus(MessageIdentifier);
        }

        /// <summary>
        /// Replaces the stored set of received SMS with what the provider currently returns. It
        /// deletes all received rows, pulls messages with RetreiveType.AllMessages, inserts each
        /// one, and returns the inserted items as JsonMessage DTOs with readable receiver type and
        /// date strings.
        /// </summary>
        [HttpPost]
        public JsonResponse<List<JsonMessage>> ReceiveSms()
        {
            var jsonData = new List<JsonMessage>();
            var response = new JsonResponse<List<JsonMessage>>();

            // Deletion comes before the provider pull, so after a full run the stored received
            // messages are exactly the ones inserted below.
            IoC.Resolve<IMessageService>().DeleteAllReceivedSms();
            IEnumerable<Message> ReceiveSmsMessages = _smsProvider.ReceiveSms(RetreiveType.AllMessages);
            foreach (var item in ReceiveSmsMessages)
            {
                // The try covers insert and mapping for one item, so a failure drops only that
                // item from Data. If the insert succeeded and a later step throws, such as .Value
                // on a null SendDateID or ReceiveDateID, the row stays stored but is left out of
                // the response.
                try
                {
                    IoC.Resolve<IMessageService>().InsertMessage(item);
                    var receivedMsg = GarratixMapper.Map<Message, JsonMessage>(item);
                    // ReceiverTypeStr is filled only when a receiver type is set. The two date IDs
                    // below get no such check.
                    if (receivedMsg.ReceiverTypeID != null)
                    {
                        receivedMsg.ReceiverTypeStr = IoC.Resolve<ICmnService>().GetDefinitionById(receivedMsg.ReceiverTypeID.Value).PName;
                    }

                    // EntityObjectName is copied explicitly from the provider item onto the mapped
                    // DTO.
                    receivedMsg.EntityObjectName = item.EntityObjectName;
                    receivedMsg.SendDateStr = IoC.Resolve<ICmnService>().GetDateStrFromDateID(receivedMsg.SendDateID.Value);
                    receivedMsg.ReceiveDateStr = IoC.Resolve<ICmnService>().GetDateStrFromDateID(receivedMsg.ReceiveDateID.Value);
                    jsonData.Add(receivedMsg);
                }
                catch (Exception)
                { }
            }

            response.Success = true;
            response.Data = jsonData;

            return response;
        }

        /// <summary>
        /// Pages received SMS 50 at a time, filtered by text, mobile number and optional send and
        /// receive dates. For each row it looks up the sender record by mobile number to attach
        /// EntityObjectName, then resolves the receiver type name and the date strings.
        /// </summary>
        [HttpPost]
        public JsonResponse<List<JsonMessage>> ReceivedSmsSearch([FromBody] JObject args)
        {
            var msg = args["msg"].ToObject<string>();
            var mobileNumber = args["mobileNumber"].ToObject<string>();
            var sendDate = args["sendDate"].ToObject<string>();
            var receiveDate = args["receiveDate"].ToObject<string>();
            var startIndex = args["startIndex"].ToObject<int>();

            int? sendDateID = null;
            // Here the raw strings are tested for emptiness. A non-empty value is parsed with
            // slashes removed, so '12/3' gives 123.
            if (!String.IsNullOrEmpty(sendDate))
            {
                sendDateID = int.Parse(sendDate.Replace("/", ""));
            }
            int? receiveDateID = null;
            if (!String.IsNullOrEmpty(receiveDate))
            {
                receiveDateID = int.Parse(receiveDate.Replace("/", ""));
            }

            var items = IoC.Resolve<IMessageService>().ReceivedSmsSearch(BaseStatic.ReplaceFunction(msg), BaseStatic.ReplaceFunction(mobileNumber), sendDateID, receiveDateID, startIndex, 50);

            var messages = new List<JsonMessage>();
            for (int n = 0; n < items.Count(); n++)
            {
                var message = GarratixMapper.Map<Message, JsonMessage>(items.ElementAt(n));
                // Sender lookup by the row's mobile number. When it returns null, EntityObjectName
                // on the DTO stays null.
                var SendSMS = IoC.Resolve<IMessageService>().GetSmsSender(message.MobileNumber);
                int? EntityObjectID = null;
                string EntityObjectName = null;
                if (SendSMS != null)
                {
                    EntityObjectID = SendSMS.ReceiverTypeID;
                    EntityObjectID = SendSMS.EntityObjectID;
                    EntityObjectName = SendSMS.EntityObjectName;
                }
                if (message.ReceiverTypeID != null)
                {
                    message.ReceiverTypeStr = IoC.Resolve<ICmnService>().GetDefinitionById(message.ReceiverTypeID.Value).PName;
                }

                // Of the fields read from the sender lookup, only EntityObjectName is put on the
                // DTO.
                message.EntityObjectName = EntityObjectName;
                // SendDateID is dereferenced without a null check, unlike ReceiveDateID below, so
                // every row is expected to carry a send date.
                message.SendDateStr = IoC.Resolve<ICmnService>().GetDateStrFromDateID(message.SendDateID.Value);
                if (message.ReceiveDateID != null)
                {
                    message.ReceiveDateStr = IoC.Resolve<ICmnService>().GetDateStrFromDateID(message.ReceiveDateID.Value);
                }

                messages.Add(message);
            }
            return new JsonResponse<List<JsonMessage>>
            {
                Data = messages,
                Success = true,
                TotalCount = items.TotalCount
            };
        }

        /// <summary>
        /// Pages sent SMS 15 at a time by text, optional send date range and delivery status, then
        /// fills the receiver type, send date, delivery status and sender display names.
        /// ReceiverTypeID, SendDateID, DeliveryStatus and SenderUserID are read with .Value, so a
        /// returned row missing any of them makes the action throw InvalidOperationException.
        /// </summary>
        [HttpPost]
        public JsonResponse<List<JsonMessage>> SentSmsSearch([FromBody] JObject args)
        {
            var msg = args["msg"].ToObject<string>();
            var fromSendDate = args["fromSendDate"].ToObject<string>();
            var toSendDate = args["toSendDate"].ToObject<string>();
            // Must be present and numeric. How it filters is decided inside SentSmsSearch.
            var deliveryStatus = args["deliveryStatus"].ToObject<int>();
            var startIndex = args["startIndex"].ToObject<int>();

            int? fromSendDateID = null;
            int? toSendDateID = null;
            // Each bound is parsed only when its ReplaceFunction result is non-empty, so one-sided
            // ranges pass null for the missing side.
            if (!String.IsNullOrEmpty(BaseStatic.ReplaceFunction(fromSendDate)))
            {
                fromSendDateID = int.Parse(fromSendDate.Replace("/", ""));
            }
            if (!String.IsNullOrEmpty(BaseStatic.ReplaceFunction(toSendDate)))
            {
                toSendDateID = int.Parse(toSendDate.Replace("/", ""));
            }

            var items = IoC.Resolve<IMessageService>().SentSmsSearch(BaseStatic.ReplaceFunction(msg), fromSendDateID, toSendDateID, deliveryStatus, startIndex, 15);

            var messages = new List<JsonMessage>();
            for (int n = 0; n < items.Count(); n++)
            {
                var message = GarratixMapper.Map<Message, JsonMessage>(items.ElementAt(n));
                message.ReceiverTypeStr = IoC.Resolve<ICmnService>().GetDefinitionById(message.ReceiverTypeID.Value).PName;
                message.SendDateStr = IoC.Resolve<ICmnService>().GetDateStrFromDateID(message.SendDateID.Value);
                message.DeliveryStatusStr = IoC.Resolve<ICmnService>().GetDefinitionById(message.DeliveryStatus.Value).PName;
                // Sender names come from GetUserByIdAll here, while the other actions use
                // GetUserById.
                message.SenderUserName = IoC.Resolve<IUserService>().GetUserByIdAll(message.SenderUserID.Value).DisplayName;
                messages.Add(message);
            }
            return new JsonResponse<List<JsonMessage>>
            {
                Data = messages,
                Success = true,
                TotalCount = items.TotalCount
            };
        }

        /// <summary>
        /// Turns entityId into a receiver type by finding the definition under the
        /// SMSReceiverTypeID path whose numeric value equals entityId. It then lists the messages
        /// sent to that type and object, adding each sender's display name.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonMessage[]> GetAllMessageSentByEntityObjectID([FromBody]JObject args)
        {
            var entityId = args["entityId"].ToObject<int>();
            var entityObjectId = args["entityObjectId"].ToObject<int>();
            // Converts the numeric entity kind from the request into the receiver type definition
            // ID that messages are stored with.
            var receiverTypeId = Convert.ToInt32(IoC.Resolve<ICmnService>().GetDefinitionByPathAndValNum("Dfn\\SMSReceiverTypeID",
                            entityId).DfnID);
            var messages = IoC.Resolve<IMessageService>().GetAllMessageSentByEntityObjectID(receiverTypeId, entityObjectId);
            var data = new JsonMessage[messages.Count()];
            for (int n = 0; n < messages.Count(); n++)
            {
                data[n] = GarratixMapper.Map<Message, JsonMessage>(messages.ElementAt(n));
                data[n].SenderUserName = IoC.Resolve<IUserService>().GetUserById(data[n].SenderUserID.Value).DisplayName;
            }
            return new JsonResponse<JsonMessage[]>
            {
                Data = data,
                Success = true
            };
        }

        /// <summary>
        /// Same receiver type resolution as GetAllMessageSentByEntityObjectID, but lists received
        /// messages and does no per-row enrichment.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonMessage[]> GetAllMessageReceivedByEntityObjectID([FromBody]JObject args)
        {
            var entityId = args["entityId"].ToObject<int>();
            var entityObjectId = args["entityObjectId"].ToObject<int>();
            var receiverTypeId = Convert.ToInt32(IoC.Resolve<ICmnService>().GetDefinitionByPathAndValNum("Dfn\\SMSReceiverTypeID",
                            entityId).DfnID);
            var data = GarratixMapper.Map<Message, JsonMessage>(IoC.Resolve<IMessageService>().GetAllMessageReceivedByEntityObjectID(receiverTypeId, entityObjectId));
            return new JsonResponse<JsonMessage[]>
            {
                Data = data,
                Success = true
            };
        }

        /// <summary>
        /// Queues the same text to every user returned by GetAllSupervisorByUserID for the caller,
        /// using the User receiver type. The caller's identity name must be an integer user ID,
        /// because it is parsed both for the lookup and as SenderUserID. Users without a telephone
        /// are skipped and are not counted anywhere in the reply.
        /// </summary>
        [HttpPost]
        public JsonResponse InsertMessageUsers([FromBody] JObject args)
        {

            var msg = args["smsMessage"].ToObject<string>();
            var date = args["date"].ToObject<string>();
            int numberOfInsertFalse = 0;
            int DeliveryStatusId = Convert.ToInt32(IoC.Resolve<ICmnService>().GetDefinitionByPath("Dfn\\SmsStatus\\Queue").DfnID);
            int ReceiverTypeId = Convert.ToInt32(IoC.Resolve<ICmnService>().GetDefinitionByPath("Dfn\\SMSReceiverTypeID\\User").DfnID);
            int DateID = IoC.Resolve<IDoctorService>().GetCurrShamsiDateID();
            if (!string.IsNullOrEmpty(BaseStatic.ReplaceFunction(date)))
            {
                DateID = int.Parse(date.Trim().Replace("/", ""));
            }

            // Recipients come from the caller's identity, and only those with a non-empty
            // Telephone get a Message.
            foreach (var item in IoC.Resolve<IUserService>().GetAllSupervisorByUserID(int.Parse(User.Identity.Name)))
            {
                if (String.IsNullOrEmpty(item.Telephone) == false)
                {
                    Message message = new Message()
                    {
                        IsReceived = 0,
                        Msg = BaseStatic.ReplaceFunction(msg),
                        SenderUserID = int.Parse(User.Identity.Name),
                        SendDateID = DateID,
                        SendTime = IoC.Resolve<ICmnService>().GetCurrentTime(),
                        EntityObjectID = item.UserID,
                        DeliveryStatus = DeliveryStatusId,
                        MobileNumber = item.Telephone,
                        ReceiverTypeID = ReceiverTypeId
                    };
                    numberOfInsertFalse += IoC.Resolve<IMessageService>().InsertMessage(message);
                }
            }
            JsonResponse response = new JsonResponse();
            // Only the failure sum affects the text; Success is true either way.
            if (numberOfInsertFalse != 0)
            {
                response.Message = "تعداد " + numberOfInsertFalse + "عدد شماره تماس  بدرستی ثبت نشده است";
            }
            else
            {
                response.Message = " عملیات با موفقیت انجام گرفت";
            }
            response.Success = true;
            return response;
        }

        /// <summary>
        /// Builds a login or logout notice for the user in userID and queues it to every recipient
        /// from GetUserSMSbyUserID that has a telephone. Both texts are built on each call,
        /// including two GetUserById lookups, before one is chosen. userID must parse as an
        /// integer, or the action throws before anything is queued.
        /// </summary>
        [HttpPost]
        public JsonResponse SendMessageUsers([FromBody] JObject args)
        {

            var msg = args["smsMessage"].ToObject<string>();
            var date = args["date"].ToObject<string>();
            var userID = args["userID"].ToObject<string>();
            var logIn = args["logIn"].ToObject<int>();
            var LogOut = args["LogOut"].ToObject<int>();
            int numberOfInsertFalse = 0;
            int DeliveryStatusId = Convert.ToInt32(IoC.Resolve<ICmnService>().GetDefinitionByPath("Dfn\\SmsStatus\\Queue").DfnID);
            int ReceiverTypeId = Convert.ToInt32(IoC.Resolve<ICmnService>().GetDefinitionByPath("Dfn\\SMSReceiverTypeID\\User").DfnID);
            int DateID = IoC.Resolve<IDoctorService>().GetCurrShamsiDateID();
            if (!string.IsNullOrEmpty(BaseStatic.ReplaceFunction(date)))
            {
                DateID = int.Parse(date.Trim().Replace("/", ""));
            }

            // Each text embeds the user's DisplayName, the date string exactly as sent, and the
            // current time, separated by newlines.
            string login = "کاربر با مشخصات زیر به برنامه ماریس وارد شد: \n"
               + "ورود از طریق: وب" + "\n"
               + "نام کاربر: " + IoC.Resolve<IUserService>().GetUserById(int.Parse(userID)).DisplayName + "\n"
               + "تاریخ: " + date + "\n"
               + "ساعت: " + IoC.Resolve<ICmnService>().GetCurrentTime() + "\n";
            string LogOut_ = "کاربر با مشخصات زیر از برنامه ماریس خارج شد: " + "\n"
                           + "خروج از طریق: وب" + "\n"
                           + "نام کاربر: " + IoC.Resolve<IUserService>().GetUserById(int.Parse(userID)).DisplayName + "\n"
                           + "تاریخ: " + date + "\n"
                           + "ساعت: " + IoC.Resolve<ICmnService>().GetCurrentTime() + "\n";
            // logIn takes precedence. logIn 1 selects the login text; otherwise LogOut 1 selects
            // the logout text; otherwise the message is empty and is still queued to each
            // recipient.
            msg = logIn == 1 ? login : LogOut == 1 ? LogOut_ : "";

            foreach (var item in IoC.Resolve<IUserService>().GetUserSMSbyUserID(int.Parse(userID)))
            {
                if (String.IsNullOrEmpty(item.Telephone) == false)
                {
                    // SenderUserID comes from the body's userID rather than from the caller's
                    // identity, and the recipient ID comes from UserID_ReceiveSMS.
                    Message message = new Message()
                    {
                        IsReceived = 0,
                        Msg = BaseStatic.ReplaceFunction(msg),
                        SenderUserID = int.Parse(userID),
                        SendDateID = DateID,
                        SendTime = IoC.Resolve<ICmnService>().GetCurrentTime(),
                        EntityObjectID = item.UserID_ReceiveSMS,
                        DeliveryStatus = DeliveryStatusId,
                        MobileNumber = item.Telephone,
                        ReceiverTypeID = ReceiverTypeId
                    };
                    numberOfInsertFalse += IoC.Resolve<IMessageService>().InsertMessage(message);
                }
            }
            JsonResponse response = new JsonResponse();
            if (numberOfInsertFalse != 0)
            {
                response.Message = "تعداد " + numberOfInsertFalse + "عدد شماره تماس  بدرستی ثبت نشده است";
            }
            else
            {
                response.Message = " عملیات با موفقیت انجام گرفت";
            }
            response.Success = true;
            return response;
        }


        /// <summary>
        /// Pages feedback, up to 500 rows from startIndex, filtered by text and an optional date
        /// range, with the target user fixed at 0. A mapper callback fills the display name, date
        /// string and sender name for each row.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonFeedback[]> FeedbackSearch([FromBody] JObject args)
        {
            var msg = args["msg"].ToObject<string>();
            var fromDate = args["fromDate"].ToObject<string>();
            var toDate = args["toDate"].ToObject<string>();
            var startIndex = args["startIndex"].ToObject<int>();

            int? fromSendDateID = null;
            int? toSendDateID = null;
            // A bound is parsed only when its ReplaceFunction result is non-empty, with slashes
            // removed so '12/3' gives 123.
            if (!String.IsNullOrEmpty(BaseStatic.ReplaceFunction(fromDate)))
            {
                fromSendDateID = int.Parse(fromDate.Replace("/", ""));
            }
            if (!String.IsNullOrEmpty(BaseStatic.ReplaceFunction(toDate)))
            {
                toSendDateID = int.Parse(toDate.Replace("/", ""));
            }


            int targetUserID = 0;

            var items = IoC.Resolve<IMessageService>().FeedbackSearch(targetUserID, BaseStatic.ReplaceFunction(msg),
                fromSendDateID, toSendDateID, startIndex, 500);

            var messages = GarratixMapper.Map<Feedback, JsonFeedback>(items, (src, dst) =>
            {
                // When NpUser is null, DisplayName becomes an empty string instead of failing.
                dst.DisplayName = src.NpUser == null ? String.Empty : src.NpUser.DisplayName;
                dst.SendDateStr = IoC.Resolve<ICmnService>().GetDateStrFromDateID(dst.SendDateID);
                // SendUserStr is set only when a user is found, formatted as FName-LName.
                var user = IoC.Resolve<IUserService>().GetUserById(dst.SendUserID);
                if (user != null)
                    dst.SendUserStr = user.FName + "-" + user.LName;
            });
            return new JsonResponse<JsonFeedback[]>
            {
                Data = messages,
                Success = true,
                TotalCount = items.TotalCount
            };
        }
        /// <summary>
        /// The Feedback arrives as a JSON string inside jsonJsonFeedback and is deserialized here.
        /// The server overwrites SendDateID with the current date ID before inserting. The new ID
        /// is set on the object, and the response carries only the Success and HasPermission flags.
        /// </summary>
        [HttpPost]
        public JsonResponse InsertFeedback([FromBody] JObject args)
        {
            var message = JsonConvert.DeserializeObject<Feedback>(args["jsonJsonFeedback"].ToObject<string>());

            message.SendDateID = IoC.Resolve<IDoctorService>().GetCurrShamsiDateID();
            int id = IoC.Resolve<IMessageService>().InsertFeedback(message);
            message.FeedBackID = id;

            return new JsonResponse
            {
                Success = true,
                HasPermission = true,
            };
        }

        /// <summary>
        /// Takes a Feedback list straight from the body, stamps each item with the current date ID
        /// and inserts them one by one. The one-element array holds a single shared JsonResponse,
        /// so with an empty list its slot stays null. On any exception the flags are set to failure
        /// and the exception is rethrown, so the caller receives the exception rather than the
        /// array, and earlier inserts have already run.
        /// </summary>
        [HttpPost]
        public JsonResponse[] InsertFeedback_Tab([FromBody] List<Feedback> exceptionLogs, String DeviceTockenID)
        {
            JsonResponse jsonResponse = new JsonResponse();
            JsonResponse[] jsonResponses = new JsonResponse[1];
            try
            {
                foreach (var item in exceptionLogs)
                {
                    item.SendDateID = IoC.Resolve<IDoctorService>().GetCurrShamsiDateID();
                    int id = IoC.Resolve<IMessageService>().InsertFeedback(item);
                    item.FeedBackID = id;
                    jsonResponse.Success = true;
                    jsonResponse.HasPermission = true;
                    jsonResponses[0] = jsonResponse;
                }
            }
            catch (Exception)
            {
                jsonResponse.Success = false;
                jsonResponse.HasPermission = true;
                jsonResponses[0] = jsonResponse;
                throw;
            }
           

            return jsonResponses;
        }

        /// <summary>
        /// Looks up device tokens for the filter string and maps them to DTOs. As a simple type,
        /// filterStr is bound from the URI under Web API defaults. SendNotification calls it
        /// directly in-process.
        /// </summary>
        [HttpPost]
        public List<JsonFireBaseTockenByDepUserDevice> GetFireBaseTocken(String filterStr)
        {
            var response = new JsonResponse<JsonFireBaseTockenByDepUserDevice[]>(); 
            var items = IoC.Resolve<IMessageService>().GetFireBaseTockenByDepUserDevice(filterStr);
            var result = GarratixMapper.Map<FireBaseTockenByDepUserDevice, JsonFireBaseTockenByDepUserDevice>(items);
            return result.ToList();
        }

        /// <summary>
        /// Sends a Firebase Cloud Messaging notification to each device token matched by filterStr,
        /// one HTTP POST per token. The notification title is built from the current user's display
        /// name and the body is MessageStr. Devices whose reply reason phrase is not OK are
        /// recorded by user display name and device name.
        /// </summary>
        [HttpPost]
        public JsonResponse SendNotification([FromBody] JObject args)
        {
            var filterStr = args["filterStr"].ToObject<string>();
            var title = args["Title"].ToObject<string>();
            var messageStr = args["MessageStr"].ToObject<string>();
            var response = new JsonResponse();
            List<string> failResulst_UserIDs = new List<string>();
            List<string> failResulst_DeviceName = new List<string>();
            try
            {
                foreach (var item in GetFireBaseTocken(filterStr))
                {
                    // Each iteration creates and disposes its own HttpClient, so the Accept and
                    // Authorization headers are added once per client and never accumulate.
                    using (var httpClient = new HttpClient())
                    {

                        var notification = new VmFcmMessage()
                        {
                            to = item.FireBaseTockenNotification,
                            notification = new VmFcmNotification()
                            {
                                title = "ارسال کننده(وب:) " + GarratixContext.Current.GetUser("").DisplayName,
                                body = messageStr
                            }
                        };
                        var json = JsonConvert.SerializeObject(notification).ToString();
                        httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                        var token = "key=YOUR_FCM_SERVER_KEY";

                        httpClient.DefaultRequestHeaders.TryAddWithoutValidation("Authorization", token);
                        // The call blocks on .Result for both the response and its body, so tokens
                        // are sent strictly one after another.
                        var httpResponse = httpClient.PostAsync("https://fcm.googleapis.com/fcm/send", new StringContent(json, Encoding.UTF8, "application/json"));
                        var result = httpResponse.Result.Content.ReadAsStringAsync().Result;
                        // Failure is judged by the reason phrase text rather than the numeric
                        // status code.
                        if (httpResponse.Result.ReasonPhrase != "OK")
                        {
                            failResulst_UserIDs.Add(item.DisplayUserName);
                            failResulst_DeviceName.Add(item.DeviceName);
                        }
                    };
                }
                response.Success = true;
            }
            catch (Exception)
            {
                // Any exception, such as a network error on one token, ends the loop and is
                // rethrown. Tokens before it have already been sent.
                response.Success = false;
                throw;
            }

            return response;
        }


    }
}
