/*
 * Carries one record that links an AnbarGhesmat, a PubProduct and an AnbarPubProduct by their int
 * IDs, along with insert and edit audit IDs.
 */
using System.Web;

namespace Garratix.API.DTO.Cmn
{
    public class JsonAnbarGhesmatPubProduct
    {
        public int AnbarGhesmatPubProductID { set; get; }

        public int AnbarGhesmatID { set; get; }

        public int PubProductID { set; get; }

        public int AnbarPubProductID { set; get; }

        public int? InsertDateID { set; get; }

        /// <summary>
        /// InsertUserID is not nullable, so an unset value reads as 0, while the edit fields stay
        /// null.
        /// </summary>
        public int InsertUserID { set; get; }

        public int? EditDateID { set; get; }

        public int? EditUserID { set; get; }
    }
}
