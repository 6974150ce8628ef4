/*
 * An invoice record for one DarokhaneVisit. The invoice code, description, orderer name, delivery
 * days and the from–to delivery times are all strings, so their format is not checked here.
 * CauseNoInvoiceDfnID, PaymentTypeDfnID and InvoiceStatusDfnID are nullable long IDs with three
 * Definition navigations beside them. Nothing in the class ties a given navigation to a given ID.
 */
using System;

namespace Garratix.BusinessLogic.Cmn
{
    public class DarokhaneVisitInvoice : BaseEntity
    {
        public int DarokhaneVisitInvoiceID { get; set; }
        public int DarokhaneVisitID { get; set; }
        public string DarokhaneVisitInvoiceCode { get; set; }
        public Nullable<long> CauseNoInvoiceDfnID { get; set; }
        public string InvoiceDesc { get; set; }
        public string OrdererName { get; set; }
        public Nullable<long> PaymentTypeDfnID { get; set; }
        public string DeliveryDays { get; set; }
        public string DeliveryTime_From { get; set; }
        public string DeliveryTime_To { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }
        public Nullable<long> InvoiceStatusDfnID { get; set; }

        public virtual Darokhanes.DarokhaneVisit NpDarokhaneVisit { get; set; }
        /// <summary>
        /// Two self-references of this same type. The class alone does not say which invoice either
        /// one points to.
        /// </summary>
        public virtual DarokhaneVisitInvoice NpDarokhaneVisitInvoice1 { get; set; }
        public virtual DarokhaneVisitInvoice NpDarokhaneVisitInvoice2 { get; set; }
        public virtual Definition NpDefinition { get; set; }
        public virtual Definition NpDefinition1 { get; set; }
        public virtual Definition NpDefinition2 { get; set; }
    }
}
