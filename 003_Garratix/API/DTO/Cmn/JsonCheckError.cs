/*
 * Reports an outcome as success and failure messages, each paired with an integer count.
 */
namespace Garratix.API.DTO.Cmn
{
    public class JsonCheckError
    {
        public string successMessage { get; set; }
        public string unSuccessMessage { get; set; }
        public int numSuccessMessage { get; set; }
        public int numUnSuccessMessage { get; set; }
    }
}
