/*
 * Holds one AnbarGhesmatPubProduct row with its IDs and the names of its PubProduct, Anbar,
 * AnbarGhesmat and AnbarType.
 */
using System.Web;

namespace Garratix.API.DTO.Cmn
{
    public class JsonGet_AnbarPubProduct
    {
       public string Anbar_Name{set;get;}

       public string AnbarGhesmat_Name{set;get;}

       public int AnbarGhesmatID{set;get;}

       public int AnbarGhesmatPubProductID{set;get;}

       public string AnbarType_Name{set;get;}

       public string PubProduct_Name{set;get;}

       public int PubProductID{set;get;}
   
    }
}
