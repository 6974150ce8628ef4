/*
 * Search row for one visit invoice. Added to BaseEntity are the VisitID, entity and entity object,
 * Nemaiande, the invoice and previous invoice dates, location and address, client times, the
 * DarokhaneVisitInvoiceCode, delivery days and times, the orderer, payment type,
 * CauseNoInvoiceDfnID, status and audit data. Most coded values arrive together with a display
 * string.
 */
using Garratix.BusinessLogic.Cmn;
using System;
using System.ComponentModel.DataAnnotations;

namespace Garratix.BusinessLogic.Cmn
{
    public class InvoiceSearch: BaseEntity
    {
        /// <summary>
        /// RowID is a plain long, unlike the nullable RowID on CostSearch, CostUserSearch and
        /// UserRouteSearch.
        /// </summary>
        public long RowID { get; set; }
        public int VisitInvoiceID { get; set; }
        public int VisitID  { get; set; }
        public int EntityID  { get; set; }
        public string EntityName { get; set; }
        public Nullable<int> EntityObjectID  { get; set; }
        public string EntityObject_Name { get; set; }
        public Nullable<int> NemaiandeID  { get; set; }
        public string Nemaiande_DisplayName { get; set; }
        /// <summary>
        /// Dates come as an int ID plus a PFullDate string, for example InvoiceDateID with
        /// InvoiceDate_PFullDate and Prev_InvoiceDateID with Prev_InvoicePFullDate; nothing here
        /// keeps each pair in step.
        /// </summary>
        public Nullable<int> InvoiceDateID  { get; set; }
        public string InvoiceDate_PFullDate { get; set; }        
        public Nullable<int> LocationID  { get; set; }
        public string Invoice_Address { get; set; }
        public Nullable<int> InvoiceDeviceTypeID  { get; set; }
        public Nullable<int> ClientDateID  { get; set; }
        /// <summary>
        /// ClientStartTime and ClientEndTime are strings next to the int ClientDateID, so no time
        /// format is enforced here.
        /// </summary>
        public string ClientStartTime  { get; set; }
        public string ClientEndTime  { get; set; }
        public string DarokhaneVisitInvoiceCode { get; set; }
        /// <summary>
        /// Each field ending in DfnID here is a nullable long, paired with a PName string and an
        /// EName string.
        /// </summary>
        public Nullable<long> CauseNoInvoiceDfnID  { get; set; }
        public string CauseNoInvoiceDfnID_PName { get; set; }
        public string CauseNoInvoiceDfnID_EName { get; set; }
        public string InvoiceDesc  { get; set; }
        public string InvoiceStatus_PName { get; set; }
        /// <summary>
        /// DeliveryDays is a string with a separate DeliveryDays_Name, and the delivery times are
        /// strings too.
        /// </summary>
        public string DeliveryDays  { get; set; }
        public string DeliveryDays_Name { get; set; }
        public string DeliveryTime_From  { get; set; }
        public string DeliveryTime_To  { get; set; }
        public string OrdererName  { get; set; }
        public string PaymentTypeDfnID_EName { get; set; }
        public string PaymentTypeDfnID_PName { get; set; }
        public Nullable<long> PaymentTypeDfnID  { get; set; }
        public Nullable<int> Prev_InvoiceDateID  { get; set; }
        public string Prev_InvoicePFullDate { get; set; }
        public string RegistInfo { get; set; }
        public string EditDate_PFullDate { get; set; }
        public string InsertDate_PFullDate { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public string InsertUser_DisplayName { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        public Nullable<long> InvoiceStatusDfnID { get; set; }
        public string InvoiceStatusDfnID_EName { get; set; }
        public string InvoiceStatusDfnID_PName { get; set; }
    }
}
