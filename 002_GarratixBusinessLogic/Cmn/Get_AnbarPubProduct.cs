/*
 * Row that names an Anbar, AnbarGhesmat, AnbarType and PubProduct, with IDs only for the
 * AnbarGhesmat, AnbarGhesmatPubProduct and PubProduct; the Anbar and AnbarType appear by name
 * only.
 */
using Dapper;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace Garratix.BusinessLogic.Cmn
{
    public class Get_AnbarPubProduct
    {
        public string Anbar_Name { get; set; }
        public string AnbarGhesmat_Name { get; set; }
        public int AnbarGhesmatID { get; set; }
        public int AnbarGhesmatPubProductID { get; set; }
        public string AnbarType_Name { get; set; }
        public string PubProduct_Name { get; set; }
        public int PubProductID { get; set; }
    }
}
