/*
 * Row for one detail line of a Darokhane visit invoice. It holds the invoice and detail IDs, the
 * brand, product, Pakhsh and company IDs, the user with phone and PersonelCode, product code and
 * name, the Darokhane, a description, payment type and Num. VisitInvoiceSendStatus derives from
 * it.
 */
using Dapper;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace Garratix.BusinessLogic.Cmn
{
    public class GetDarokhaneVisitInvoice_ForSend
    {
        public int VisitInvoiceID { get; set; }
        public int VisitInvoiceDetailID { get; set; }
        public Nullable<int> BrandID { get; set; }
        public int ProductID { get; set; }
        public Nullable<int> PakhshID { get; set; }
        /// <summary>
        /// CompanyID is a short, while the other IDs here are ints.
        /// </summary>
        public short CompanyID { get; set; }

        public int UserID { get; set; }
        public string UserDisplayName { get; set; }
        public string UserPhoneNumber { get; set; }

        public string PersonelCode { get; set; }
        public string ProductCode { get; set; }
        public string ProductName { get; set; }
        /// <summary>
        /// DarokhanePakhshCodeEn is a byte array beside the string DarokhanePakhshCode; nothing
        /// here converts one into the other.
        /// </summary>
        public byte[] DarokhanePakhshCodeEn { get; set; }
        public string DarokhanePakhshCode { get; set; }
        public string PFullDate { get; set; }

        public int DarokhaneID { get; set; }
        public string DarokhaneName { get; set; }

        public string InvoiceDesc { get; set; }
        public Nullable<long> PaymentTypeDfnID { get; set; }
        public int Num { get; set; }
    }
}
