/*
 * Holds one send record against an external sales channel: channel ID, status definition ID, send
 * date ID and time string, sending user, tracking code, message and VisitInvoiceDetailID. It does
 * not derive from BaseEntity, and EntityID is a short. Every navigation is a collection.
 * NpDarokhaneVisitInvoiceDetails reaches DarokhaneVisitInvoiceDetail, whose own collection of this
 * type points back here.
 */
using Garratix.BusinessLogic.Doctors;
using System.Collections.Generic;

namespace Garratix.BusinessLogic.Cmn
{
    public class ExternalSalesChannelSendStatus
    {
            public int ExternalSalesChannelSendStatusID { get; set; }
            public short EntityID { get; set; }
            public int ExternalSalesChannelID { get; set; }
            public long InvoiceStatusDfnID { get; set; }
            public int SendDateID { get; set; }
            public string SendTime { get; set; }
            public int SendUserID { get; set; }
            public string TrackingCode { get; set; }
            public int VisitInvoiceDetailID { get; set; }
            public string SendInfoMessage { get; set; }

            public virtual ICollection<DarokhaneVisitInvoiceDetail> NpDarokhaneVisitInvoiceDetails { get; set; }
            public virtual ICollection<Garratix.BusinessLogic.Doctors.Date> NpDate { get; set; }
            public virtual ICollection<Garratix.BusinessLogic.Cmn.Definition> NpDefinition { get; set; }
            public virtual ICollection<ExternalSalesChannel> NpExternalSalesChannel { get; set; }
            public virtual ICollection<Profile.User> NpUser { get; set; }
        }
}
