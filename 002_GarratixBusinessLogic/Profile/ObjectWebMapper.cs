/*
 * Maps one object in a Windows application, given by application id, container and object name, to
 * a web container and a web service URL.
 */
using Garratix.BusinessLogic.Cmn;

namespace Garratix.BusinessLogic.Profile
{
    public class ObjectWebMapper
    {
        public int ObjectWebMapperID { get; set; }
        public short WindowsApplicationID { get; set; }
        public string WindowsContainer { get; set; }
        public string WindowsObjectName { get; set; }
        public string WebContainer { get; set; }
        public string WebServiceUrl { get; set; }
    }
}
