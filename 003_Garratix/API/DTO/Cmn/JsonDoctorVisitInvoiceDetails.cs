/*
 * Holds one doctor visit invoice line, with product, Pakhsh and status names, two int values
 * Mojodi and Mojodi1, and Price, Num and TotalPrice.
 */
using System.Web;

namespace Garratix.API.DTO.Cmn
{
    public class JsonDoctorVisitInvoiceDetails
    {

       public int DoctorVisitID{set;get;}

       public int DoctorVisitInvoiceDetailID{set;get;}

       public int DoctorVisitInvoiceID{set;get;}

       public int? InvoiceStatusDfnID{set;get;}

       public string InvoiceStatusDfnID_EName{set;get;}

       public string InvoiceStatusDfnID_PName{set;get;}

       public int Mojodi{set;get;}

       public int Mojodi1{set;get;}

       public int Num{set;get;}

       public int? PakhshID{set;get;}

       public string Pakhsh_Name{set;get;}

       public int Price{set;get;}

       public string Product_Name{set;get;}

       public int ProductID{set;get;}

       /// <summary>
       /// TotalPrice is an int here, while JsonGetDarokhaneVisitInvoiceDetails uses long?, and this
       /// class does not compute it from Price and Num.
       /// </summary>
       public int TotalPrice{set;get;}
   
    }
}
