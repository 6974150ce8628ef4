/*
 * Holds one Darokhane visit invoice line for reading, which adds product, Pakhsh and status names,
 * Mojodi and Price to the stored IDs and Num.
 */
using System.Web;

namespace Garratix.API.DTO.Cmn
{
    public class JsonGetDarokhaneVisitInvoiceDetails
    {

       public int DarokhaneVisitID{set;get;}

       public int DarokhaneVisitInvoiceDetailID{set;get;}

       public int DarokhaneVisitInvoiceID{set;get;}

       public int? InvoiceDetailsStatusDfnID{set;get;}

       public string InvoiceStatusDfnID_EName{set;get;}

       public string InvoiceStatusDfnID_PName{set;get;}

       public int Mojodi{set;get;}

       public int Num{set;get;}

       public int? PakhshID{set;get;}

       public string Pakhsh_Name{set;get;}

       public int Price{set;get;}

       public string Product_Name{set;get;}

       public int ProductID{set;get;}

       /// <summary>
       /// TotalPrice is long?, so it can be missing and can exceed the int range, even though Price
       /// and Num are ints.
       /// </summary>
       public long? TotalPrice{set;get;}
   
    }
}
