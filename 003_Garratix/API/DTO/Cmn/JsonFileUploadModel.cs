/*
 * Holds a file name and a file path as two strings with no checks.
 */
using System.Web;

namespace Garratix.API.DTO.Cmn
{
    public class JsonFileUploadModel
    {

       public string FileName{set;get;}

       public string FilePath{set;get;}
   
    }
}
