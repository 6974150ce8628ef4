/*
 * The read shape of a DarokhaneVisit invoice line: IDs, a status ID with EName and PName texts,
 * Mojodi, Num, Pakhsh and product names, and Price. TotalPrice is a nullable long, so unlike the
 * int Price it can pass 2,147,483,647 or be null.
 */
using System;

namespace Garratix.BusinessLogic.Cmn
{
    public class GetDarokhaneVisitInvoiceDetails : BaseEntity
    {
        public int DarokhaneVisitID { get; set; }
        public int DarokhaneVisitInvoiceDetailID { get; set; }
        public int DarokhaneVisitInvoiceID { get; set; }
        public Nullable<int> InvoiceDetailsStatusDfnID { get; set; }
        public string InvoiceStatusDfnID_EName { get; set; }
        public string InvoiceStatusDfnID_PName { get; set; }
        public int Mojodi { get; set; }
        public int Num { get; set; }
        public Nullable<int> PakhshID { get; set; }
        public string Pakhsh_Name { get; set; }
        public int Price { get; set; }
        public string Product_Name { get; set; }
        public int ProductID { get; set; }
        public Nullable<long> TotalPrice { get; set; }
    }
}
