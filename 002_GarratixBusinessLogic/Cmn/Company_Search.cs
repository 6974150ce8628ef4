/*
 * Company row that adds to BaseEntity a name, a location ID and name, an active flag and contact
 * fields.
 */
using Garratix.BusinessLogic.Cmn;
using System;
using System.ComponentModel.DataAnnotations;

namespace Garratix.BusinessLogic.Cmn
{
    public class Company_Search: BaseEntity
    {
        /// <summary>
        /// CompanyID is a short, like CompanyID on GetDarokhaneVisitInvoice_ForSend, so values
        /// above 32767 do not fit.
        /// </summary>
        public short CompanyID { get; set; }
        public string CompanyName { get; set; }
        public Nullable<int> LocationID { get; set; }
        public string LocationName { get; set; }
        public bool IsActive { get; set; }
        public string Telephone { get; set; }
        public string WebSite { get; set; }
        public string Email { get; set; }
        public string Address { get; set; }
    }
}
