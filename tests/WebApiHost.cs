using System.Net.Http;
using System.Text;
using System.Web.Http;

namespace Garratix.Tests
{
    // Starts the Web API part of the site as Application_Start does, on an in-memory HttpServer.
    public static class WebApiHost
    {
        private static HttpClient _client;

        public static HttpClient Client
        {
            get
            {
                if (_client == null)
                {
                    var config = new HttpConfiguration();
                    WebApiConfig.Register(config);
                    config.IncludeErrorDetailPolicy = IncludeErrorDetailPolicy.Always;
                    config.EnsureInitialized();
                    _client = new HttpClient(new HttpServer(config)) { BaseAddress = new System.Uri("http://localhost/") };
                }
                return _client;
            }
        }

        public static HttpResponseMessage Post(string path, string json = "{}", string requestType = null)
        {
            var request = new HttpRequestMessage(HttpMethod.Post, path) { Content = new StringContent(json, Encoding.UTF8, "application/json") };
            if (requestType != null)
                request.Headers.Add("HttpRequestType", requestType);
            return Client.SendAsync(request).Result;
        }
    }
}
