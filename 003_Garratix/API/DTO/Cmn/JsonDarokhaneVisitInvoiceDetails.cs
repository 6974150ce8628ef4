/*
 * Holds one detail line of a Darokhane visit invoice: the visit and invoice IDs, a ProductID, a
 * Num count, and an optional PakhshID and status.
 */
using System.Web;

namespace Garratix.API.DTO.Cmn
{
    public class JsonDarokhaneVisitInvoiceDetails
    {
        public int DarokhaneVisitID { set; get; }
        public int DarokhaneVisitInvoiceDetailID { set; get; }
        public int DarokhaneVisitInvoiceID { set; get; }
        public int Num { set; get; }
        public int? PakhshID { set; get; }
        public int ProductID { set; get; }
        /// <summary>
        /// InvoiceDetailsStatusDfnID is int? here, while the header's DfnID fields are long?, so
        /// values from those fields need an explicit cast to fit here.
        /// </summary>
        public int? InvoiceDetailsStatusDfnID { set; get; }
        public int? InsertDateID { set; get; }
        public int? InsertUserID { set; get; }
        public int? EditDateID { set; get; }
        public int? EditUserID { set; get; }


    }
}
