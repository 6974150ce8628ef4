/*
 * Links one AnbarGhesmat to one PubProduct by their IDs, adds an AnbarPubProductID, and keeps
 * insert and edit audit IDs. Navigation properties point to the Doctors-namespace AnbarGhesmat and
 * PubProduct, and to a collection of rows of this same type.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Garratix.Common.Resource;
using Garratix.BusinessLogic.Cmn;


namespace Garratix.BusinessLogic.Cmn
{
    public class AnbarGhesmatPubProduct
    {
        public int AnbarGhesmatPubProductID { get; set; }
        public int AnbarGhesmatID { get; set; }
        public int PubProductID { get; set; }
        public int AnbarPubProductID { get; set; }
        /// <summary>
        /// InsertDateID is nullable while InsertUserID is not, so a row can carry an inserting user
        /// with no insert date.
        /// </summary>
        public int? InsertDateID { get; set; }
        public int InsertUserID { get; set; }
        public int? EditDateID { get; set; }
        public int? EditUserID { get; set; }      
        public virtual Doctors.AnbarGhesmat NpAnbarGhesmat { get; set; }
        public virtual Doctors.PubProduct NpPubProduct { get; set; }
        public virtual ICollection<AnbarGhesmatPubProduct> NpAnbarGhesmatPubProducts { get; set; }

    }
}
