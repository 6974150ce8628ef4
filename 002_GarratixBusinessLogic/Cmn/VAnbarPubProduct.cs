/*
 * Flattened row linking a pub product to an Anbar. It carries the joined names, code, telephone,
 * address and type name beside the IDs, plus three stock thresholds. Audit stamps appear as
 * integer IDs, DateTimes and strings.
 */
using System;
using Garratix.BusinessLogic.Doctors;

namespace Garratix.BusinessLogic.Cmn
{
    public class VAnbarPubProduct
    {
        public string AnbarAddress { get; set; }
        public string AnbarName { get; set; }
        public string AnbarTelephone { get; set; }
        public string NameAnbarType { get; set; }
        public string PubProductCode { get; set; }

        public string PubProductName { get; set; }
        public string EditDateP { get; set; }
        public string InsertDateP { get; set; }
        public Int32 AnbarID { get; set; }
        public Int32 AnbarPubProductID { get; set; }
        public Int32 InsertUserID { get; set; }
        public Int32 PubProductID { get; set; }

        public Nullable<Int32> EditDateID { get; set; }
        public Nullable<Int32> EditUserID { get; set; }
        public Int32 InsertDateID { get; set; }

        public Int32 AnbarTypeID { get; set; }

        /// <summary>
        /// These are non-nullable, so a new instance reads 0 for each, which cannot be told apart
        /// from a stored zero.
        /// </summary>
        public double HadeAghalMojody { get; set; }
        public double HadeAksarMojody { get; set; }
        public double NoghtehSefaresh { get; set; }

        public Nullable<System.DateTime> EditDateE { get; set; }
        public Nullable<System.DateTime> InsertDateE { get; set; }
    }
}
