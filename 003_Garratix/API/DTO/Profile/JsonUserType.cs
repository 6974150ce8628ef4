/*
 * A user type and its capability flags: whether it can visit, give gifts and invoice, and whether
 * each of these is forced; every flag is nullable.
 */
using Garratix.Web.API.DTO;
using System;

namespace Garratix.API.DTO.Profile
{
    public class JsonUserType : BaseJsonObject
    {
       
        public byte UserTypeID { get; set; }
        public string TypeName { get; set; }
        public Nullable<bool> CanVisit { get; set; }
        public Nullable<bool> IsvisitProductForced { get; set; }
        public Nullable<bool> HasGift { get; set; }
        public Nullable<bool> IsGiftForced { get; set; }
        public Nullable<bool> CanInvoice { get; set; }
        public Nullable<bool> IsInvoiceForced { get; set; }
    }
}
