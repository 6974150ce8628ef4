/*
 * A display row for a doctor visit invoice line. It holds IDs, a status ID with its EName and
 * PName texts, Mojodi and Mojodi1, Num, Pakhsh and product names, and prices. Price and TotalPrice
 * are int, so neither can exceed 2,147,483,647.
 */
using System;

namespace Garratix.BusinessLogic.Cmn
{
    public class DoctorVisitInvoiceDetails : BaseEntity
    {

        public int DoctorVisitID { get; set; }
        public int DoctorVisitInvoiceDetailID { get; set; }
        public int DoctorVisitInvoiceID { get; set; }
        public Nullable<int> InvoiceStatusDfnID { get; set; }
        public string InvoiceStatusDfnID_EName { get; set; }
        public string InvoiceStatusDfnID_PName { get; set; }
        public int Mojodi { get; set; }
        public int Mojodi1 { get; set; }
        public int Num { get; set; }
        public Nullable<int> PakhshID { get; set; }
        public string Pakhsh_Name { get; set; }
        public string Product_Name { get; set; }
        public int Price { get; set; }
        public int ProductID { get; set; }
        public int TotalPrice { get; set; }
    }
}
