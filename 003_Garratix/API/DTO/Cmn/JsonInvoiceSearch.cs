/*
 * Holds one row of an invoice search, covering the invoice and visit IDs, the entity and entity
 * object, the Nemaiande, dates, location and address, client times, delivery, orderer, payment,
 * status and audit data. Most lookups come as a nullable ID with PName and EName strings, and most
 * dates as an int? ID with a PFullDate string. The class does not keep an ID and its text in step.
 */
using System.Web;
namespace Garratix.API.DTO.Cmn
{
    public class JsonInvoiceSearch
    {

         public int VisitInvoiceID{set;get;}

         public int VisitID{set;get;}

         public int EntityID{set;get;}

         public string EntityName{set;get;}

         public int? EntityObjectID{set;get;}

         public string EntityObject_Name{set;get;}

         public int? NemaiandeID{set;get;}

         public string Nemaiande_DisplayName{set;get;}

         /// <summary>
         /// InvoiceDateID and InvoiceDate_PFullDate are separate properties, so setting one leaves
         /// the other unchanged.
         /// </summary>
         public int? InvoiceDateID{set;get;}

       public string InvoiceDate_PFullDate{set;get;}

         public int? LocationID{set;get;}
       public string Invoice_Address{set;get;}

         public int? InvoiceDeviceTypeID{set;get;}

         public int? ClientDateID{set;get;}

         public string ClientStartTime{set;get;}

         public string ClientEndTime{set;get;}

         public string DarokhaneVisitInvoiceCode{set;get;}

         /// <summary>
         /// CauseNoInvoiceDfnID is long?, the same type as in JsonDarokhaneVisitInvoice, so values
         /// copy across without a cast.
         /// </summary>
         public long? CauseNoInvoiceDfnID{set;get;}

         public string CauseNoInvoiceDfnID_PName{set;get;}

         public string CauseNoInvoiceDfnID_EName{set;get;}

         public string InvoiceDesc { set; get; }

         /// <summary>
         /// InvoiceStatus_PName is a different property from InvoiceStatusDfnID_PName below, and
         /// nothing here links the two.
         /// </summary>
         public string InvoiceStatus_PName{set;get;}

         public string DeliveryDays{set;get;}

         public string DeliveryDays_Name{set;get;}

         public string DeliveryTime_From{set;get;}

         public string DeliveryTime_To{set;get;}

         public string OrdererName{set;get;}

      

         public string PaymentTypeDfnID_EName{set;get;}

         public string PaymentTypeDfnID_PName{set;get;}

         public long? PaymentTypeDfnID{set;get;}

         /// <summary>
         /// Prev_InvoiceDateID and Prev_InvoicePFullDate hold a second invoice date alongside the
         /// current one.
         /// </summary>
         public int? Prev_InvoiceDateID{set;get;}

       public string Prev_InvoicePFullDate{set;get;}

       public string RegistInfo{set;get;}
      
       /// <summary>
       /// RowID is a non-nullable long here, unlike the long? RowID of the cost search types, so it
       /// reads 0 when unset.
       /// </summary>
       public long RowID { set; get; }
       public string EditDate_PFullDate { set; get; }
       public string InsertDate_PFullDate { set; get; }
       public int? InsertDateID { set; get; }
       public int? InsertUserID { set; get; }
       public string InsertUser_DisplayName { set; get; }
       public int? EditDateID { set; get; }
       public int? EditUserID { set; get; }
       public long? InvoiceStatusDfnID { set; get; }
       public string InvoiceStatusDfnID_EName { set; get; }
       public string InvoiceStatusDfnID_PName { set; get; }

    }
}
