/*
 * Holds one error message with an int ID, and derives from BaseJsonObject.
 */
using System.Web;
using Garratix.Web.API.DTO;

namespace Garratix.API.DTO.Cmn
{
    /// <summary>
    /// JsonForoshImport_Errors
    /// </summary>
    public class
        JsonForoshImport_Errors : BaseJsonObject
    {
        public string ErrorMessage { set; get; }
        public int ID { set; get; }
    }
}
