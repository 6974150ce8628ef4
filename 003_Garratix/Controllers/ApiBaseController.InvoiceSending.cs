/*
 * Exposes HTTP POST endpoints that send visit invoice detail rows to one of two external channel
 * senders and record a send status for every row sent, plus endpoints that list Sazman and
 * SazmanMarkaz data. The send path is the same in every send method: ICmnService loads the detail
 * rows from an ID string, the rows are optionally filtered, and the channel type value picks
 * BraleRaBehSendInvoice or BraleRaNikSendInvoice. A VisitInvoiceSendStatus is then built for each
 * row from the send result, and a single DarokhaneVisitInvoiceDetails_Staus_Up call stores them
 * with the current user and a Persian-calendar date and time. The batch methods group the rows by
 * VisitInvoiceID, send each group on its own, and return one CheckError per group mapped to
 * JsonCheckError. CheckVisitInvoiceIDForSend returns, without sending, the rows that such a send
 * would use.
 */
using System.Web.Http;
using Garratix.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using Garratix.BusinessLogic;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.Models;
using System.Globalization;
using Garratix.API.DTO;
using Newtonsoft.Json.Linq;
using Garratix.Web.API.DTO;
using Garratix.Controllers.Filters;
using Garratix.Web.API.DTO.Doctors;
using Kavenegar;
using Garratix.API.DTO.Cmn;
using System.Data.SqlClient;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Doctors;
using System.Security.Policy;
using Garratix.API.Services;

namespace Garratix.Controllers
{
    public partial class ApiBaseController : ApiController
    {
        #region discount
        /// <summary>
        /// Sends every matching detail row in one call to the chosen channel, so all rows share one
        /// outcome. The result is either the sender's JsonResponse or, if anything throws, a
        /// failure response carrying the exception text.
        /// </summary>
        [HttpPost]
        public JsonResponse SendVisitInvoiceDetailsByID([FromBody] JObject args)
        {
            JsonResponse _JsonResponse_ = new JsonResponse();
            var channelType_DfnID = args["ChannelType_DfnID"].ToObject<int>();
            var PakhshID = args["PakhshID"].ToObject<int>();
            var EntityID = args["EntityID"].ToObject<int>();
            var externalSalesChannelID = args["ExternalSalesChannelID"].ToObject<int>();
            var CompanyID = args["CompanyID"].ToObject<int?>();
            var BrandID = args["BrandID"].ToObject<int?>();
            var ProductID = args["ProductID"].ToObject<int?>();
            // The value is handed to the service unchanged as an ID string; the service defines
            // its format.
            var VisitInvoiceDetailID = args["DarokhaneVisitInvoiceID"].ToObject<string>();
            #region VisitInvoiceDetailID send
            List<VisitInvoiceSendStatus> VisitInvoiceSendStatuses = new List<VisitInvoiceSendStatus>();
            string RequestTime = "";
            string RequestDate = "";
            OutputWservices OutputSend = new OutputWservices();
            OutputWservicesNiksan OutputNiksanSend = new OutputWservicesNiksan();

            List<GetDarokhaneVisitInvoice_ForSend> visitinvoice = IoC.Resolve<ICmnService>().GetDarokhaneVisitInvoiceDetailsByID_ForSend(VisitInvoiceDetailID);
            // PakhshID must always match, while CompanyID, BrandID and ProductID each filter only
            // when given. Example: with BrandID 4 and the other two null, only rows of this Pakhsh
            // with BrandID 4 are kept.
            visitinvoice = visitinvoice.Where(DVID => DVID.PakhshID == PakhshID && (!CompanyID.HasValue || DVID.CompanyID == CompanyID) && (!BrandID.HasValue || DVID.BrandID == BrandID) && (!ProductID.HasValue || DVID.ProductID == ProductID)).ToList();
            if (visitinvoice.Count != 0)
            {
                #region PersianDateTime
                // The PersianCalendar turns today's Gregorian date into Persian year, month and
                // day for the status record.
                PersianCalendar persianCalendar = new PersianCalendar();
                DateTime persianDate = default(DateTime);
                DateTime FullDate = DateTime.Now;
                // Formatting the date as a short date and parsing it back drops the time of day,
                // using the current culture for both steps.
                persianDate = DateTime.Parse(FullDate.ToShortDateString());
                // The padding to two places gives one-digit months and days a leading zero. A
                // four-digit year is left as it is.
                var year = persianCalendar.GetYear(persianDate).ToString().PadLeft(2, '0');
                var month = persianCalendar.GetMonth(persianDate).ToString().PadLeft(2, '0');
                var day = persianCalendar.GetDayOfMonth(persianDate).ToString().PadLeft(2, '0');
                RequestTime = "";
                RequestDate = "";
                RequestTime = string.Format("{0:HH:mm:ss}", FullDate);
                RequestDate = string.Format("{0}{1}{2}", year, month, day);
                #endregion

                try
                {
                    switch (channelType_DfnID)
                    {
                        case 1630301:
                            // default BraleRa Beh
                            _JsonResponse_ = OutputSend.BraleRaBehSendInvoice(visitinvoice);
                            break;

                        case 1630302:
                            _JsonResponse_ = OutputNiksanSend.BraleRaNikSendInvoice(visitinvoice);
                            break;
                    }


                    // Every row gets the same status, because the whole filtered list went out in
                    // the one send call above.
                    foreach (GetDarokhaneVisitInvoice_ForSend item in visitinvoice)
                    {
                        VisitInvoiceSendStatus VisitInvoiceSendStatus = new VisitInvoiceSendStatus();
                        if (_JsonResponse_.Success == false)
                        {
                            // Status records use EntityID 1 and the text "NULL" as TrackingCode on
                            // both branches. Only the status code and the message differ.
                            VisitInvoiceSendStatus.EntityID = (short)1;
                            VisitInvoiceSendStatus.VisitInvoiceDetailID = item.VisitInvoiceDetailID;
                            VisitInvoiceSendStatus.ExternalSalesChannelID = externalSalesChannelID;
                            VisitInvoiceSendStatus.TrackingCode = "NULL";
                            // 17201 is written when the sender reported Success false, and the
                            // sender's own message is kept per row.
                            VisitInvoiceSendStatus.InvoiceStatusDfnID = 17201;
                            VisitInvoiceSendStatus.SendInfoMessage = _JsonResponse_.Message;
                        }
                        else
                        {
                            VisitInvoiceSendStatus.EntityID = (short)1;
                            VisitInvoiceSendStatus.VisitInvoiceDetailID = item.VisitInvoiceDetailID;
                            VisitInvoiceSendStatus.ExternalSalesChannelID = externalSalesChannelID;
                            VisitInvoiceSendStatus.TrackingCode = "NULL";
                            // 17202 is written when the send succeeded, with a fixed success text.
                            VisitInvoiceSendStatus.InvoiceStatusDfnID = 17202;
                            VisitInvoiceSendStatus.SendInfoMessage = "ارسال با موفقیت انجام شد";
                        }

                        VisitInvoiceSendStatuses.Add(VisitInvoiceSendStatus);
                    }
                    // Stores all statuses in one call. It runs only if the send and the record
                    // building did not throw; otherwise the catch below skips it, so no status is
                    // saved for a failed send.
                    IoC.Resolve<ICmnService>().DarokhaneVisitInvoiceDetails_Staus_Up(VisitInvoiceSendStatuses, GarratixContext.Current.User.UserID, int.Parse(RequestDate), RequestTime);
                }
                catch (Exception innerEx)
                {
                    _JsonResponse_.Success = false;
                    // Exception.ToString includes the type, the message and the stack trace, and
                    // this whole text is what reaches the caller.
                    _JsonResponse_.Message = (innerEx.InnerException ?? innerEx).ToString();
                }
            }
            // When the filter leaves no rows, nothing is sent and no status is stored. Only the
            // message is set; Success keeps whatever the new JsonResponse starts with.
            if (visitinvoice.Count == 0)
            {
                _JsonResponse_.Message = "فاکتوری جهت ارسال وجود ندارد";
            }
            #endregion

            // HasPermission is set on every path, including after a caught exception.
            _JsonResponse_.HasPermission = true;
            return _JsonResponse_;
        }
        /// <summary>
        /// Sends the rows invoice by invoice: each VisitInvoiceID group is one send and one
        /// CheckError, so a failing group does not stop the next one. All statuses are stored
        /// together once the loop ends.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonCheckError[]> SendAllVisitInvoiceDetails([FromBody] JObject args)
        {
            #region VisitInvoiceDetailID send

            // _JsonResponse is what the caller receives. _JsonResponse_ holds the sender result of
            // the current group and is overwritten on each group.
            var _JsonResponse = new JsonResponse<JsonCheckError[]>();
            var _JsonResponse_ = new JsonResponse();
            var CEs = new List<CheckError>();

            // JObject key lookup is case-sensitive, so callers must send "channelType_DfnID" with
            // a lower-case c here, unlike "ChannelType_DfnID" in the method above.
            string StrVisitInvoiceDetailIDs = args["StrVisitInvoiceIDs"].ToObject<string>();
            var channelType_DfnID = args["channelType_DfnID"].ToObject<int>();
            var ExternalSalesChannelID = args["ExternalSalesChannelID"].ToObject<int>();

            List<VisitInvoiceSendStatus> VisitInvoiceSendStatuses = new List<VisitInvoiceSendStatus>();
            string RequestTime = "";
            string RequestDate = "";
            OutputWservices OutputSend = new OutputWservices();
            OutputWservicesNiksan OutputNiksanSend = new OutputWservicesNiksan();

            string _ResultSendForHistory = string.Empty;
            var _CheckError = new CheckError();
            // Rows that share a VisitInvoiceID form one group. Example: two rows of invoice 10 and
            // one row of invoice 11 give two sends, the first with two rows and the second with
            // one.
            var VisitInvoicesGroupBy = IoC.Resolve<ICmnService>().GetDarokhaneVisitInvoiceDetailsByID_ForSend(StrVisitInvoiceDetailIDs).GroupBy(s => s.VisitInvoiceID);
            List<GetDarokhaneVisitInvoice_ForSend> visitinvoice = new List<GetDarokhaneVisitInvoice_ForSend>();
            foreach (var visit in VisitInvoicesGroupBy)
            {
                #region PersianDateTime
                PersianCalendar persianCalendar = new PersianCalendar();
                DateTime persianDate = default(DateTime);
                DateTime FullDate = DateTime.Now;
                persianDate = DateTime.Parse(FullDate.ToShortDateString());
                var year = persianCalendar.GetYear(persianDate).ToString().PadLeft(2, '0');
                var month = persianCalendar.GetMonth(persianDate).ToString().PadLeft(2, '0');
                var day = persianCalendar.GetDayOfMonth(persianDate).ToString().PadLeft(2, '0');
                RequestTime = "";
                RequestDate = "";
                RequestTime = string.Format("{0:HH:mm:ss}", FullDate);
                RequestDate = string.Format("{0}{1}{2}", year, month, day);
                visitinvoice.Clear();
                #endregion

                // Copies the group's rows into the reused list, because the senders take a List of
                // rows.
                foreach (var allvisit in visit)
                {
                    visitinvoice.Add(allvisit);
                }
                // A fresh CheckError per group keeps one group's message from carrying over into
                // the next group's entry in CEs.
                _CheckError = new CheckError();

                // Groups made by GroupBy always hold at least one row, so this check always passes
                // inside this loop.
                if (visitinvoice.Count != 0)
                {
                    try
                    {
                        switch (channelType_DfnID)
                        {
                            case 1630301:
                                // default BraleRa Beh
                                _JsonResponse_ = OutputSend.BraleRaBehSendInvoice(visitinvoice);
                                // Each message ends with an HTML line break. The success and
                                // failure texts go to separate fields of the same CheckError.
                                if (_JsonResponse_.Success) { _CheckError.successMessage = _JsonResponse_.Message + "<br />";  CEs.Add(_CheckError); }
                                if (!_JsonResponse_.Success) { _CheckError.unSuccessMessage = _JsonResponse_.Message + "<br />"; CEs.Add(_CheckError); }
                                break;

                            case 1630302:
                                _JsonResponse_ = OutputNiksanSend.BraleRaNikSendInvoice(visitinvoice);
                                if (_JsonResponse_.Success) { _CheckError.successMessage = _JsonResponse_.Message + "<br />"; CEs.Add(_CheckError); }
                                if (!_JsonResponse_.Success) { _CheckError.unSuccessMessage = _JsonResponse_.Message + "<br />"; CEs.Add(_CheckError); }
                                break;
                        }
                        // On success the group's CheckError is marked with numSuccessMessage 1.
                        if (!_JsonResponse_.Success) { _CheckError.numUnSuccessMessage = 0; }
                        else { _CheckError.numSuccessMessage = 1; }
                        
                        // Builds one status per row of this group, all with the same code, since
                        // the group went out in one send.
                        foreach (GetDarokhaneVisitInvoice_ForSend item in visitinvoice)
                        {
                            VisitInvoiceSendStatus VisitInvoiceSendStatus = new VisitInvoiceSendStatus();
                            if (_JsonResponse_.Success == false)
                            {
                                VisitInvoiceSendStatus.EntityID = (short)1;
                                VisitInvoiceSendStatus.VisitInvoiceDetailID = item.VisitInvoiceDetailID;
                                VisitInvoiceSendStatus.ExternalSalesChannelID = ExternalSalesChannelID;
                                VisitInvoiceSendStatus.TrackingCode = "NULL";
                                VisitInvoiceSendStatus.InvoiceStatusDfnID = 17201;
                                VisitInvoiceSendStatus.SendInfoMessage = _JsonResponse_.Message;
                            }
                            else
                            {
                                VisitInvoiceSendStatus.EntityID = (short)1;
                                VisitInvoiceSendStatus.VisitInvoiceDetailID = item.VisitInvoiceDetailID;
                                VisitInvoiceSendStatus.ExternalSalesChannelID = ExternalSalesChannelID;
                                VisitInvoiceSendStatus.TrackingCode = "NULL";
                                VisitInvoiceSendStatus.InvoiceStatusDfnID = 17202;
                                VisitInvoiceSendStatus.SendInfoMessage = "ارسال با موفقیت انجام شد";
                            }

                            VisitInvoiceSendStatuses.Add(VisitInvoiceSendStatus);
                        }
                    }
                    catch (Exception innerEx)
                    {
                        // A thrown group is reported as failed, and the loop goes on with the next
                        // group.
                        _JsonResponse_.Success = false;
                        _JsonResponse_.Message = (innerEx.InnerException ?? innerEx).ToString();
                        _CheckError.unSuccessMessage = _JsonResponse_.Message + "<br />";
                        // The switch may already have added this same CheckError before the
                        // exception, so the check keeps it from being listed twice.
                        if (!CEs.Contains(_CheckError)) { CEs.Add(_CheckError); }
                        // Drops any statuses this group added before the throw, so each row ends
                        // with exactly one record. Example: group rows 7 and 8, throwing after row
                        // 7's record was added, remove row 7's record, and rows 7 and 8 are then
                        // both added with 17201.
                        VisitInvoiceSendStatuses.RemoveAll(s => visitinvoice.Any(v => v.VisitInvoiceDetailID == s.VisitInvoiceDetailID));
                        foreach (GetDarokhaneVisitInvoice_ForSend item in visitinvoice)
                        {
                            VisitInvoiceSendStatuses.Add(new VisitInvoiceSendStatus { EntityID = (short)1, VisitInvoiceDetailID = item.VisitInvoiceDetailID, ExternalSalesChannelID = ExternalSalesChannelID, TrackingCode = "NULL", InvoiceStatusDfnID = 17201, SendInfoMessage = _JsonResponse_.Message });
                        }
                    }
                }
            }

            // The guard matters when no rows were found. The loop then never ran, RequestDate is
            // still empty, and int.Parse on it would throw a FormatException.
            if (VisitInvoiceSendStatuses.Count != 0)
                IoC.Resolve<ICmnService>().DarokhaneVisitInvoiceDetails_Staus_Up(VisitInvoiceSendStatuses, GarratixContext.Current.User.UserID, int.Parse(RequestDate), RequestTime);
            #endregion
            // Gives one JsonCheckError per sent group, in group order, or an empty array when
            // nothing was sent.
            var mapperResult = GarratixMapper.Map<CheckError, JsonCheckError>(CEs).ToArray();
            _JsonResponse.Data = mapperResult;

            _JsonResponse.HasPermission = true;
            return _JsonResponse;
        }
        /// <summary>
        /// Returns, without sending, the detail rows a send would use. Message carries the number
        /// of distinct invoices, and Data carries the individual detail rows.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonGetDarokhaneVisitInvoice_ForSend[]> CheckVisitInvoiceIDForSend([FromBody] JObject args)
        {
            var _JsonResponse = new JsonResponse<JsonGetDarokhaneVisitInvoice_ForSend[]>();

            string VisitInvoiceIDs = "";
            // TargetID decides where the IDs come from. For any value other than the two names
            // checked below, VisitInvoiceIDs stays empty and that empty string goes to the
            // service.
            var TargetID = args["TargetID"].ToObject<string>();
            var ChannelPakhshID = args["ChannelPakhshID"].ToObject<int?>();
            var ChannelBrandID = args["ChannelBrandID"].ToObject<int?>();
            var ChannelProductID = args["ChannelProductID"].ToObject<int?>();
            var ChannelCompanyID = args["ChannelCompanyID"].ToObject<int?>();

            // For a selected send, the caller supplies the ID string directly.
            if (TargetID == "btn_send_invoice_selected") { VisitInvoiceIDs = args["VisitInvoiceIDs"].ToObject<string>(); }
            if (TargetID == "btn_send_invoice_all")
            {
                // For an all-invoice send, the IDs come from the same search filters the caller
                // used to list invoices, so every one of these keys must be present.
                var entityID = args["EntityID"].ToObject<int>();
                var UserIDs = args["UserIDs"].ToObject<string>();
                var ProductIDs = args["ProductIDs"].ToObject<string>();
                var LocationIDs = args["LocationIDs"].ToObject<string>();
                var PakhshIDs = args["PakhshIDs"].ToObject<string>();
                var DoctorIDs = args["DoctorIDs"].ToObject<string>();
                var DarokhaneIDs = args["DarokhaneIDs"].ToObject<string>();
                var InvoiceDateTo = args["InvoiceDateTo"].ToObject<string>();
                var InvoiceDateFrom = args["InvoiceDateFrom"].ToObject<string>();
                var InvoiceDesc = args["InvoiceDesc"].ToObject<string>();

                var InvoiceStatusDfnID = args["InvoiceStatusDfnID"].ToObject<int>();
                var InvoiceDetailStatusDfnID = args["InvoiceDetailStatusDfnID"].ToObject<int>();
                var CauseNoInvoiceDfnID = args["CauseNoInvoiceDfnID"].ToObject<int>();
                var PaymentTypeDfnID = args["PaymentTypeDfnID"].ToObject<int>();
                var OrdererName = args["OrdererName"].ToObject<string>();
                var DeliveryDays = args["DeliveryDays"].ToObject<string>();
                var DeliveryTime_From = args["DeliveryTime_From"].ToObject<string>();
                var DeliveryTime_To = args["DeliveryTime_To"].ToObject<string>();
                var DarokhanePakhshCodeDeteceStatus = args["DarokhanePakhshCodeDeteceStatus"].ToObject<int>();
                var pagesize = args["pagesize"].ToObject<int>();

                // The literal 0 and pagesize are passed as the paging arguments, so only the
                // invoices returned for that one page are gathered, not every match of the search.
                PagedList<InvoiceSearch> VisitInvoices_All = IoC.Resolve<ICmnService>().InvoiceSearch(entityID,UserIDs, ProductIDs, LocationIDs, PakhshIDs, DoctorIDs, DarokhaneIDs,
                InvoiceDateFrom, InvoiceDateTo, InvoiceStatusDfnID, InvoiceDetailStatusDfnID, CauseNoInvoiceDfnID, PaymentTypeDfnID, OrdererName, DeliveryDays,
                DeliveryTime_From, DeliveryTime_To, DarokhanePakhshCodeDeteceStatus, InvoiceDesc, 0, pagesize);

                // Builds a comma-separated ID string from the found invoices. Example: invoices 12
                // and 15 give "12,15".
                VisitInvoiceIDs = String.Join(",", VisitInvoices_All.Select(d => d.VisitInvoiceID.ToString()));
            }

            var VisitInvoicesGroupBy = IoC.Resolve<ICmnService>().GetDarokhaneVisitInvoiceDetailsByID_ForSend(VisitInvoiceIDs).ToList();
            List<GetDarokhaneVisitInvoice_ForSend> visitinvoice = VisitInvoicesGroupBy.Where(d => d.PakhshID == ChannelPakhshID && (!ChannelCompanyID.HasValue || d.CompanyID == ChannelCompanyID) && (!ChannelBrandID.HasValue || d.BrandID == ChannelBrandID) && (!ChannelProductID.HasValue || d.ProductID == ChannelProductID)).ToList();
                
            var VisitInvoicesGroupBy2 = (visitinvoice).GroupBy(s => s.VisitInvoiceID);
            var _JsonSPs_GetDarokhaneVisitInvoice_ForSend = Models.GarratixMapper.Map<GetDarokhaneVisitInvoice_ForSend, JsonGetDarokhaneVisitInvoice_ForSend>(visitinvoice);
            
            _JsonResponse.Data = _JsonSPs_GetDarokhaneVisitInvoice_ForSend;
            // Example: three kept rows spread over invoices 10 and 11 give a Data array of length
            // 3 and a Message of "2".
            _JsonResponse.Message = VisitInvoicesGroupBy2.Count().ToString();
            _JsonResponse.HasPermission = true;
            return _JsonResponse;
        }
        /// <summary>
        /// Follows the same per-group send and single status update as SendAllVisitInvoiceDetails,
        /// returning one CheckError per group.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonCheckError[]> SendSelectedVisitInvoiceDetails([FromBody] JObject args)
        {
            #region VisitInvoiceDetailID send
            var _JsonResponse = new JsonResponse<JsonCheckError[]>();
            var _JsonResponse_ = new JsonResponse();
            var CEs = new List<CheckError>();

            string StrVisitInvoiceDetailIDs = args["StrVisitInvoiceIDs"].ToObject<string>();
            var channelType_DfnID = args["channelType_DfnID"].ToObject<int>();
            // This key is read in lower camel case, while SendAllVisitInvoiceDetails reads
            // "ExternalSalesChannelID". Since key lookup is case-sensitive, the two endpoints need
            // differently cased requests.
            var externalSalesChannelID = args["externalSalesChannelID"].ToObject<int>();
            string RequestTime = "";
            string RequestDate = "";
            #region PersianDateTime
            OutputWservices OutputSend = new OutputWservices();
            OutputWservicesNiksan OutputNiksanSend = new OutputWservicesNiksan();
            int ROWReturn = 0;
            string StrInvoiceDetailID = "";

            string _ResultSendForHistory = string.Empty;
            List<VisitInvoiceSendStatus> VisitInvoiceSendStatuses = new List<VisitInvoiceSendStatus>();

            var _CheckError = new CheckError();
            var VisitInvoicesGroupBy = IoC.Resolve<ICmnService>().GetDarokhaneVisitInvoiceDetailsByID_ForSend(StrVisitInvoiceDetailIDs).GroupBy(s => s.VisitInvoiceID);
            List<GetDarokhaneVisitInvoice_ForSend> visitinvoice = new List<GetDarokhaneVisitInvoice_ForSend>();
            foreach (var visit in VisitInvoicesGroupBy)
            {
                #region PersianDateTime
                // Recomputed for each group; the status update uses the last group's date and
                // time.
                PersianCalendar persianCalendar = new PersianCalendar();
                DateTime persianDate = default(DateTime);
                DateTime FullDate = DateTime.Now;
                persianDate = DateTime.Parse(FullDate.ToShortDateString());
                var year = persianCalendar.GetYear(persianDate).ToString().PadLeft(2, '0');
                var month = persianCalendar.GetMonth(persianDate).ToString().PadLeft(2, '0');
                var day = persianCalendar.GetDayOfMonth(persianDate).ToString().PadLeft(2, '0');
                RequestTime = "";
                RequestDate = "";
                RequestTime = string.Format("{0:HH:mm:ss}", FullDate);
                RequestDate = string.Format("{0}{1}{2}", year, month, day);
                visitinvoice.Clear();
                #endregion

                foreach (var allvisit in visit)
                {
                    visitinvoice.Add(allvisit);
                }
                _CheckError = new CheckError();

                if (visitinvoice.Count != 0)
                {
                    try
                    {
                        switch (channelType_DfnID)
                        {
                            case 1630301:
                                // default BraleRa Beh
                                _JsonResponse_ = OutputSend.BraleRaBehSendInvoice(visitinvoice);
                                // The message of each group is stored with an HTML line break in
                                // either the success field or the failure field of its CheckError.
                                if (_JsonResponse_.Success) { _CheckError.successMessage = _JsonResponse_.Message + "<br />"; CEs.Add(_CheckError); }
                                if (!_JsonResponse_.Success) { _CheckError.unSuccessMessage = _JsonResponse_.Message + "<br />"; CEs.Add(_CheckError); }
                                break;

                            case 1630302:
                                _JsonResponse_ = OutputNiksanSend.BraleRaNikSendInvoice(visitinvoice);
                                if (_JsonResponse_.Success) { _CheckError.successMessage = _JsonResponse_.Message + "<br />"; CEs.Add(_CheckError); }
                                if (!_JsonResponse_.Success) { _CheckError.unSuccessMessage = _JsonResponse_.Message + "<br />"; CEs.Add(_CheckError); }
                                break;
                        }

                        if (!_JsonResponse_.Success) { _CheckError.numUnSuccessMessage = 0; }
                        else { _CheckError.numSuccessMessage = 1; ROWReturn += Convert.ToInt32(_JsonResponse.Success); StrInvoiceDetailID += string.Join(",", visitinvoice.Select(d => d.VisitInvoiceDetailID.ToString())); StrInvoiceDetailID = StrInvoiceDetailID + ","; }

                        // One status record per row of this group, all carrying the group's send
                        // outcome.
                        foreach (GetDarokhaneVisitInvoice_ForSend item in visitinvoice)
                        {
                            VisitInvoiceSendStatus VisitInvoiceSendStatus = new VisitInvoiceSendStatus();
                            if (_JsonResponse_.Success == false)
                            {
                                VisitInvoiceSendStatus.EntityID = (short)1;
                                VisitInvoiceSendStatus.VisitInvoiceDetailID = item.VisitInvoiceDetailID;
                                VisitInvoiceSendStatus.ExternalSalesChannelID = externalSalesChannelID;
                                VisitInvoiceSendStatus.TrackingCode = "NULL";
                                VisitInvoiceSendStatus.InvoiceStatusDfnID = 17201;
                                VisitInvoiceSendStatus.SendInfoMessage = _JsonResponse_.Message;
                            }
                            else
                            {
                                VisitInvoiceSendStatus.EntityID = (short)1;
                                VisitInvoiceSendStatus.VisitInvoiceDetailID = item.VisitInvoiceDetailID;
                                VisitInvoiceSendStatus.ExternalSalesChannelID = externalSalesChannelID;
                                VisitInvoiceSendStatus.TrackingCode = "NULL";
                                VisitInvoiceSendStatus.InvoiceStatusDfnID = 17202;
                                VisitInvoiceSendStatus.SendInfoMessage = "ارسال با موفقیت انجام شد";
                            }

                            VisitInvoiceSendStatuses.Add(VisitInvoiceSendStatus);
                        }
                    }
                    catch (Exception innerEx)
                    {
                        _JsonResponse_.Success = false;
                        _JsonResponse_.Message = (innerEx.InnerException ?? innerEx).ToString();
                        _CheckError.unSuccessMessage = _JsonResponse_.Message + "<br />";
                        // Keeps the group's CheckError from appearing twice when the switch had
                        // already added it before the throw.
                        if (!CEs.Contains(_CheckError)) { CEs.Add(_CheckError); }
                        // Replaces any partial records of this group with one 17201 record per
                        // row, carrying the exception text.
                        VisitInvoiceSendStatuses.RemoveAll(s => visitinvoice.Any(v => v.VisitInvoiceDetailID == s.VisitInvoiceDetailID));
                        foreach (GetDarokhaneVisitInvoice_ForSend item in visitinvoice)
                        {
                            VisitInvoiceSendStatuses.Add(new VisitInvoiceSendStatus { EntityID = (short)1, VisitInvoiceDetailID = item.VisitInvoiceDetailID, ExternalSalesChannelID = externalSalesChannelID, TrackingCode = "NULL", InvoiceStatusDfnID = 17201, SendInfoMessage = _JsonResponse_.Message });
                        }
                    }
                }
            }
            // Convert.ToInt32 on the empty RequestDate would throw a FormatException, and the
            // count check keeps it from running when no group was processed.
            if (VisitInvoiceSendStatuses.Count != 0)
                IoC.Resolve<ICmnService>().DarokhaneVisitInvoiceDetails_Staus_Up(VisitInvoiceSendStatuses, GarratixContext.Current.User.UserID, Convert.ToInt32(RequestDate), RequestTime);
            #endregion
            // Maps the collected CheckErrors in order to the returned JsonCheckError array.
            var mapperResult = GarratixMapper.Map<CheckError, JsonCheckError>(CEs).ToArray();
            _JsonResponse.Data = mapperResult;

            _JsonResponse.HasPermission = true;
            #endregion
            return _JsonResponse;
        }
        
        #endregion


        #region public method Sazman
        /// <summary>
        /// Returns every Sazman from IDoctorService, mapped from Pakhsh to JsonPakhsh. Success is
        /// set to true on every path.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonPakhsh[]> GetAllSazman()
        {
            var _JsonResponse = new JsonResponse<JsonPakhsh[]>();

            var _Sazmans = IoC.Resolve<IDoctorService>().GetAllSazmans();

            JsonPakhsh[] _JsonPakhshs = GarratixMapper.Map<Pakhsh, JsonPakhsh>(_Sazmans);

            _JsonResponse.Data = _JsonPakhshs;
            _JsonResponse.Success = true;
            return _JsonResponse;
        }
        #endregion

        
        #region method SazmanMarkaz
        /// <summary>
        /// Maps every SazmanMarkaz and builds a display name for each one. Each item costs its own
        /// service lookup, so the number of lookups grows with the size of the list.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonPakhshMarkaz[]> GetAllSazmanMarkazs()
        {
            var _JsonResponse = new JsonResponse<JsonPakhshMarkaz[]>();
            JsonPakhshMarkaz[] _JsonSazman = GarratixMapper.Map<PakhshMarkaz, JsonPakhshMarkaz>(IoC.Resolve<IDoctorService>().GetAllSazmanMarkazs(), (src, dst) =>
            {
                // Runs once per mapped item and reads the Sazman by the mapped PakhshID. Example:
                // Sazman name "A" and MarkazName "B" give FullName "A-B".
                dst.FullName = IoC.Resolve<IDoctorService>().GetSazmanById(dst.PakhshID).Name + "-" + dst.MarkazName;
            });

            _JsonResponse.Success = true;
            _JsonResponse.Data = _JsonSazman;
            return _JsonResponse;
        }
        /// <summary>
        /// Returns the markazes of one Sazman. Unlike GetAllSazmanMarkazs, no FullName is built
        /// here, so it keeps whatever the plain mapping gives.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonPakhshMarkaz[]> GetSazmanSazmanMarkazs([FromBody] JObject args)
        {
            // A missing "pakhshID" key makes this read throw before the service is called.
            var pakhshID = args["pakhshID"].ToObject<int>();
            var _JsonResponse = new JsonResponse<JsonPakhshMarkaz[]>();
            JsonPakhshMarkaz[] _JsonSazman = GarratixMapper.Map<PakhshMarkaz, JsonPakhshMarkaz>(IoC.Resolve<IDoctorService>().GetSazmanSazmanMarkazs(pakhshID));

            _JsonResponse.Success = true;
            _JsonResponse.Data = _JsonSazman;
            return _JsonResponse;
        }
        #endregion
    }
}
