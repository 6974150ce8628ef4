/*
 * Holds the settings of one AnbarPubProduct: the AnbarID and PubProductID it joins, three float
 * quantities and audit IDs, of which only InsertUserID is required.
 */
using System.Web;

namespace Garratix.API.DTO.Cmn
{
    public class JsonAnbarPubProduct
    {
          public int AnbarPubProductID { set; get; }

          public int AnbarID { set; get; }

          public int PubProductID { set; get; }

          /// <summary>
          /// float keeps about seven significant digits, so very large or finely split quantities
          /// are rounded.
          /// </summary>
          public float HadeAghalMojody { set; get; }

          public float HadeAksarMojody { set; get; }

          public float NoghtehSefaresh { set; get; }

          public int? InsertDateID { set; get; }

          public int InsertUserID { set; get; }

          public int? EditDateID { set; get; }

          public int? EditUserID { set; get; }
    }
}
