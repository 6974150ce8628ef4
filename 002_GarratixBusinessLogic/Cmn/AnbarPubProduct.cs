/*
 * Ties one Anbar to one PubProduct and stores three double values for that pair, HadeAghalMojody,
 * HadeAksarMojody and NoghtehSefaresh, along with audit IDs and navigation properties to the
 * Doctors-namespace Anbar and PubProduct.
 */
using System.ComponentModel.DataAnnotations;
using Garratix.Common.Resource;
using Garratix.BusinessLogic.Cmn;


namespace Garratix.BusinessLogic.Cmn
{
    public class AnbarPubProduct
    {
        public int AnbarPubProductID { get; set; }
        public int AnbarID { get; set; }
        public int PubProductID { get; set; }
        /// <summary>
        /// None of the three values is nullable, so an unset one reads as 0.
        /// </summary>
        public double HadeAghalMojody { get; set; }
        public double HadeAksarMojody { get; set; }
        public double NoghtehSefaresh { get; set; }
        public int? InsertDateID { get; set; }
        public int InsertUserID { get; set; }
        public int? EditDateID { get; set; }
        public int? EditUserID { get; set; }    
        public virtual Doctors.Anbar NpAnbar { get; set; }
        public virtual Doctors.PubProduct NpPubProduct { get; set; }

    }
}
