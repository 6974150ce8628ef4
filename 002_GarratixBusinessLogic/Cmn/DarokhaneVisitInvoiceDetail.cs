/*
 * One product line of a DarokhaneVisit invoice: quantity Num, a required ProductID, an optional
 * PakhshID, a nullable status definition ID and audit fields. Every navigation here is a
 * collection, including one of ExternalSalesChannelSendStatus, which in turn holds a collection of
 * these details.
 */
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Doctors;
using System;
using System.Collections.Generic;

namespace Garratix.BusinessLogic.Cmn
{
    public class DarokhaneVisitInvoiceDetail : BaseEntity
    {

        public int DarokhaneVisitID { get; set; }
        public int DarokhaneVisitInvoiceDetailID { get; set; }
        public int DarokhaneVisitInvoiceID { get; set; }
        public int Num { get; set; }
        public Nullable<int> PakhshID { get; set; }
        public int ProductID { get; set; }
        public Nullable<int> InvoiceDetailsStatusDfnID { get; set; }
        public Nullable<int> InsertDateID { get; set; }
        public Nullable<int> InsertUserID { get; set; }
        public Nullable<int> EditDateID { get; set; }
        public Nullable<int> EditUserID { get; set; }

        /// <summary>
        /// Typed as a collection of Darokhane, so code reading it gets Darokhane entities.
        /// </summary>
        public virtual ICollection<Darokhane> NpDarokhaneVisit { get; set; }
        public virtual ICollection<Product> NpProduct { get; set; }
        public virtual ICollection<Pakhsh> NpPakhsh { get; set; }
        public virtual ICollection<ExternalSalesChannelSendStatus> NpExternalSalesChannelSendStatus { get; set; }
    }
}
