/*
 * Maps a Windows application object, given by container and name, to its web container and web
 * service URL.
 */
using Garratix.Web.API.DTO;

namespace Garratix.API.DTO.Profile
{
    public class JsonObjectWebMapper : BaseJsonObject
    {
       
        public int ObjectWebMapperID { get; set; }
        public short WindowsApplicationID { get; set; }
        public string WindowsContainer { get; set; }
        public string WindowsObjectName { get; set; }
        public string WebContainer { get; set; }
        public string WebServiceUrl { get; set; }
    }
}
