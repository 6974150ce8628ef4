using System;
using System.Configuration;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Security.Principal;
using System.Text;
using System.Web;
using System.Web.Hosting;
using System.Web.Http;
using Garratix.BusinessLogic;
using Garratix.BusinessLogic.Configuration;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.BusinessLogic.Profile;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class ModuleInitializerAttribute : Attribute { }
}

namespace Garratix.Tests
{
    // The site as Application_Start joins it, begun behind GarratixConfig.Init's licence file: the GarratixConfig
    // section of Web.config gives the connection string, then the rest of the start runs; Web API on an in-memory HttpServer.
    public static class Site
    {
        private static HttpClient _client;

        // Outside a hosted site, Mono's System.Web swaps in a configuration system that finds no Web.config; the
        // tests keep the one that reads the site's Web.config (their app config) and put it back.
        private static readonly FieldInfo ConfigSystem = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static);
        private static object _siteConfig;

        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void KeepSiteConfig()
        {
            _siteConfig = ConfigSystem.GetValue(null);
            // the application's paths, as the host gives them
            AppDomain.CurrentDomain.SetData(".appPath", Root + Path.DirectorySeparatorChar);
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
        }

        public static HttpClient Client
        {
            get
            {
                Start();
                return _client;
            }
        }

        // The site root, 003_Garratix/; Server.MapPath maps "~/" there.
        public static readonly string Root = FindRoot();

        private static string FindRoot()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "003_Garratix", "Web.config")))
                dir = dir.Parent;
            return Path.Combine(dir.FullName, "003_Garratix");
        }

        public static void Start()
        {
            ConfigSystem.SetValue(null, _siteConfig);
            GarratixConfig.ConnectionString = ConfigurationManager.ConnectionStrings["TELLEVELConnectionString"].ConnectionString;
            IoC.InitializeWith(new DependencyResolverFactory());
            if (_client != null)
                return;
            Garratix.Stubs.EdmResources.Register();
            UnityConfig.RegisterComponents();
            Garratix.Common.Utils.AutoMapperConfig.RegisterMappings();
            var config = new HttpConfiguration();
            WebApiConfig.Register(config);
            config.IncludeErrorDetailPolicy = IncludeErrorDetailPolicy.Always;
            config.EnsureInitialized();
            _client = new HttpClient(new HttpServer(config)) { BaseAddress = new Uri("http://localhost/") };
        }

        // A request of the web pages: nobody logged in (userId null) or the user with that id, whose row is already loaded.
        public static void Request(int? userId = null)
        {
            var context = new HttpContext(new SiteRequest());
            context.User = new GenericPrincipal(new GenericIdentity(userId == null ? "" : userId.ToString(), userId == null ? "" : "Forms"), new string[0]);
            HttpContext.Current = context;
            if (userId != null)
                typeof(GarratixContext).GetField("_user", BindingFlags.NonPublic | BindingFlags.Instance)
                    .SetValue(GarratixContext.Current, new User { UserID = userId.Value, UserName = "rep" + userId });
        }

        // A request of the site's root page; Server.MapPath maps its paths under the site root as the host does.
        private class SiteRequest : SimpleWorkerRequest
        {
            public SiteRequest() : base("/", Root + Path.DirectorySeparatorChar, "", "", TextWriter.Null) { }

            public override string MapPath(string virtualPath)
            {
                return Path.Combine(Root, virtualPath.TrimStart('/'));
            }
        }

        // services, when given, stand in for the site's own container for this request (the client's start resets it).
        public static HttpResponseMessage Post(string path, string json = "{}", bool fromApp = true, IDependencyResolverFactory services = null)
        {
            var request = new HttpRequestMessage(HttpMethod.Post, path) { Content = new StringContent(json, Encoding.UTF8, "application/json") };
            if (fromApp)
                request.Headers.Add("HttpRequestType", "App");
            var client = Client;
            if (services != null)
                IoC.InitializeWith(services);
            return client.SendAsync(request).Result;
        }

        public static string Body(this HttpResponseMessage response)
        {
            return response.Content.ReadAsStringAsync().Result;
        }

        // The job went through the action and the service to the model and the database call named by `frame`,
        // and stopped only where SqlClient opens the connection of Web.config.
        public static void AssertReachesSqlServer(HttpResponseMessage response, string frame)
        {
            var body = response.Body();
            Assert.Contains("System.Data.SqlClient.SqlException", body);
            Assert.Contains(frame, body);
            Assert.DoesNotContain("MetadataException", body);
            Assert.DoesNotContain("MappingException", body);
            Assert.DoesNotContain("NullReferenceException", body);
        }
    }
}
