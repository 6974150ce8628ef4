using Garratix.PWKaraBellaViaWService;

namespace Garratix.API.Services
{
    /// <summary>
    /// The BellaVia (PW Kara) channel: the client of its request service, at the address of its setting.
    /// </summary>
    public class OutputWservicesBellaVia
    {
        /// <summary>
        /// Each instance builds its own client when it is created, and every call through that
        /// instance uses it.
        /// </summary>
        private readonly RequestService _service = new RequestService();
    }
}
