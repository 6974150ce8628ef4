using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Security.Principal;
using System.Web;
using System.Web.Hosting;
using Garratix.BusinessLogic.Configuration;
using Garratix.Common.Xml;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.BusinessLogic.Profile;
using Garratix.Controllers;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Garratix.Tests
{
    // The rules the jobs rest on: the seat and module checks behind the licence, whose Config.ini is absent here (and is
    // never made), and the mobile token check. None of them may let its guarded action through.
    public class LicenceRulesTests : IDisposable
    {
        private static readonly string SiteRoot = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../003_Garratix/"));
        private readonly object _appPath = AppDomain.CurrentDomain.GetData(".appPath");
        private readonly object _appVPath = AppDomain.CurrentDomain.GetData(".appVPath");

        // A site without Config.ini has read no licence text (an earlier test may have left some in IniHelper).
        public LicenceRulesTests()
        {
            var none = "";
            IniHelper.ReadString(ref none);
        }

        public void Dispose()
        {
            AppDomain.CurrentDomain.SetData(".appPath", _appPath);
            AppDomain.CurrentDomain.SetData(".appVPath", _appVPath);
        }

        #region Seat counts: the database counts no seat taken, the limit is the licence's

        [Fact]
        public void UserSeats_InsertUserStopsAtTheAbsentLimitBeforeTheUserIsLookedUpOrSaved()
        {
            Site.Request(7);
            var body = PostWithSeatsFree("WebAPI/ApiUser/InsertUser", "{\"UserName\":\"rep9\",\"Pass\":\"Aa123456!\",\"IsActive\":true}").Body();
            Assert.Contains("System.ArgumentNullException", body);
            Assert.Contains("ApiUserController.InsertUser", body);
            Assert.DoesNotContain("SqlException", body);
        }

        [Fact]
        public void DeviceSeats_AnActiveDeviceStopsAtTheAbsentLimit_AnInactiveOneNeedsNoSeat()
        {
            Site.Request(7);
            var active = PostWithSeatsFree("WebAPI/ApiBase/InsertDevice", "{\"Name\":\"tab\",\"SerialNumber\":\"SN-1\",\"IsActive\":1}").Body();
            Assert.Contains("System.ArgumentNullException", active);
            Assert.DoesNotContain("SqlException", active);

            var inactive = PostWithSeatsFree("WebAPI/ApiBase/InsertDevice", "{\"Name\":\"tab\",\"SerialNumber\":\"SN-1\",\"IsActive\":0}");
            Site.AssertReachesSqlServer(inactive, "CmnService.InsertDevice");
        }

        #endregion

        #region Module switches and the licence readers

        [Fact]
        public void Porsline_TheSwitchIsOffWithoutTheLicenceSoTheImportIsRefused()
        {
            Assert.DoesNotContain("porsline", GarratixConfig.ActiveSubSystems);
            Site.Request(7);
            var json = JObject.Parse(PostWithSeatsFree("WebAPI/ApiBase/ImportPorslineForms", "{}").Body());
            Assert.False((bool)json["HasPermission"]);
        }

        [Fact]
        public void SubSystemsConfigAndUserCount_FailNamingTheMissingConfigIni()
        {
            HostedRequest();
            var modules = Site.Post("WebAPI/App/SubSystemsConfig");
            Assert.Equal(HttpStatusCode.InternalServerError, modules.StatusCode);
            Assert.Contains("System.IO.FileNotFoundException", modules.Body());
            Assert.Contains(SiteRoot + "Config.ini", modules.Body());

            // the seat report reads the licence before it counts the users in the database
            var count = Site.Post("WebAPI/ApiBase/GetUserCount").Body();
            Assert.Contains("System.IO.FileNotFoundException", count);
            Assert.Contains("Config.ini", count);
            Assert.DoesNotContain("HasEnaughAppUser", count);
        }

        [Fact]
        public void VisitPages_ProductParamsCheckFailsNamingConfigIniBeforeTheProductStatusesAreRead()
        {
            Site.Start();
            HostedRequest();
            Assert.Contains("Config.ini", Assert.Throws<FileNotFoundException>(() => new DoctorVisitController().DoctorVisitSearch()).Message);
            Assert.Contains("Config.ini", Assert.Throws<FileNotFoundException>(() => new DarokhaneVisitController().DarokhaneVisitAdd()).Message);
        }

        #endregion

        #region Mobile token

        [Fact]
        public void MobileToken_IsResolvedInSqlServerBeforeTheJob_WithoutOneNoActionAnswers()
        {
            Site.Request();
            var r = Site.Post("WebAPI/App/VisitReport?Token=tok-1", "{\"FromDate\":14030101,\"ToDate\":14030201}");
            Site.AssertReachesSqlServer(r, "AppService.ResolveUserID");
            Assert.DoesNotContain("AppService.VisitReport", r.Body());

            Assert.Equal(HttpStatusCode.NotFound, Site.Post("WebAPI/App/VisitReport", "{\"FromDate\":14030101,\"ToDate\":14030201}").StatusCode);
        }

        #endregion

        // A request by user 7 of the site hosted at 003_Garratix/, as under the fastcgi host: ~/ maps to the site root,
        // where the licence file belongs.
        private static void HostedRequest()
        {
            AppDomain.CurrentDomain.SetData(".appPath", SiteRoot);
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            HttpContext.Current = new HttpContext(new SiteWorkerRequest()) { User = new GenericPrincipal(new GenericIdentity("7", "Forms"), new string[0]) };
        }

        private sealed class SiteWorkerRequest : SimpleWorkerRequest
        {
            public SiteWorkerRequest() : base("/", SiteRoot, "", "", TextWriter.Null) { }

            public override string MapPath(string virtualPath)
            {
                return Path.Combine(SiteRoot, virtualPath.TrimStart('/'));
            }
        }

        // Posts from the app to the started site whose user service stands for a database that grants every URL and
        // counts no user or device seat taken; everything else is the real UserService.
        private static HttpResponseMessage PostWithSeatsFree(string path, string json)
        {
            return Site.Post(path, json, services: new SeatsFreeResolverFactory());
        }

        private sealed class SeatsFreeResolverFactory : IDependencyResolverFactory
        {
            public IDependencyResolver CreateInstance()
            {
                var resolver = new UnityDependencyResolver();
                resolver.Register<IUserService>(new SeatsFree());
                return resolver;
            }
        }

        private sealed class SeatsFree : UserService, IUserService
        {
            public new bool UserHasWebServiceUrlPermission(int userId, string webServiceUrl) { return true; }

            public new int HasEnaughAppUser(int userId) { return 0; }

            public new int HasEnaughDevice(int userId, int deviceId) { return 0; }
        }
    }
}
