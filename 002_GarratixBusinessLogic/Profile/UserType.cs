using System.Collections.Generic;
using Garratix.BusinessLogic.Cmn;

namespace Garratix.BusinessLogic.Profile
{
    public partial class UserType : BaseEntity
    {
        public byte UserTypeID { get; set; }
        public string TypeName { get; set; }
        /// <summary>
        /// These flags are nullable bools, and null differs from false, so test them with == true
        /// or GetValueOrDefault.
        /// </summary>
        public bool? CanVisit { get; set; }
        public bool? IsvisitProductForced { get; set; }
        public bool? HasGift { get; set; }
        public bool? IsGiftForced { get; set; }
        public bool? CanInvoice { get; set; }
        public bool? IsInvoiceForced { get; set; }

        public virtual ICollection<User> NpUsers { get; set; }
    }
}
