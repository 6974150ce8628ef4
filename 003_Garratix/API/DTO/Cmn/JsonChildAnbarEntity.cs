/*
 * Describes one row across three levels, where the AnbarType ID, name and flag are always present
 * and the Ghesmat and Anbar levels are nullable.
 */
using System.Web;

namespace Garratix.API.DTO.Cmn
{
    public class JsonChildAnbarEntity
    {

          public int AnbarTypeID { set; get; }

          public int? AnbarGhesmatID { set; get; }

          public int? AnbarID { set; get; }

          public bool? Anbar_IsActive { set; get; }

          public bool? AnbarGhesmat_IsActive { set; get; }

          public bool AnbarType_IsActive { set; get; }

          public string Anbar_Name { set; get; }

          public string AnbarGhesmat_Name { set; get; }

          public string AnbarType_Name { set; get; }
    }
}
