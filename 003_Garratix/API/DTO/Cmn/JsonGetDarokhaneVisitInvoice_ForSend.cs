/*
 * Gathers, for one invoice detail line, the invoice and line IDs, the product, brand, Pakhsh and
 * company, the user's name, phone and PersonelCode, the Darokhane, a date text, the payment type
 * and Num.
 */
using System;
using System.Web;

namespace Garratix.API.DTO.Cmn
{
    public class JsonGetDarokhaneVisitInvoice_ForSend
    {
        public int VisitInvoiceID { set; get; }

        public int VisitInvoiceDetailID { set; get; }

        public int? BrandID { set; get; }
        public int ProductID { set; get; }
        public int? PakhshID { set; get; }
        /// <summary>
        /// CompanyID is a non-nullable Int16 here, while BrandID and PakhshID are nullable.
        /// </summary>
        public Int16 CompanyID { set; get; }

       
        public int UserID { set; get; }
        public string UserDisplayName { set; get; }
        public string UserPhoneNumber { set; get; }
        public string PersonelCode { set; get; }

        public string ProductCode { set; get; }
        public string ProductName { set; get; }

        /// <summary>
        /// DarokhanePakhshCodeEn is a byte array kept next to the string DarokhanePakhshCode, and
        /// this class does not derive either one from the other.
        /// </summary>
        public byte[] DarokhanePakhshCodeEn { set; get; }
        public string DarokhanePakhshCode { set; get; }

        public string PFullDate { set; get; }

        public int DarokhaneID { set; get; }
        public string DarokhaneName { set; get; }
        public string InvoiceDesc { set; get; }
        public long? PaymentTypeDfnID { set; get; }


        public int Num { set; get; }


    }
}
