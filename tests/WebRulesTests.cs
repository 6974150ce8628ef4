using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.BusinessLogic.Profile;
using Garratix.Controllers;
using Garratix.Controllers.V2;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Garratix.Tests
{
    // who gets through to the MVC pages (MyAuthorize), to the Web API actions that check a right, and to the V2 actions
    // (JWTAuthentication).
    public class WebRulesTests
    {
        // IUserService whose UserHasWebServiceUrlPermission grants only the given user the given page.
        private class PagePermission : RealProxy
        {
            private readonly int _userId;
            private readonly string _page;

            public PagePermission(int userId, string page) : base(typeof(IUserService)) { _userId = userId; _page = page; }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                var granted = call.MethodName == "UserHasWebServiceUrlPermission" && (int)call.Args[0] == _userId && (string)call.Args[1] == _page;
                return new ReturnMessage(granted, null, 0, call.LogicalCallContext, call);
            }
        }

        // The authorization filters of a Management page for a request routed the way UrlRoutingModule routes it.
        private static ActionResult Authorize(int? userId, string page = "BonusProductAdd")
        {
            Site.Request(userId);
            var http = new HttpContextWrapper(HttpContext.Current);
            var route = new RouteData();
            route.Values["controller"] = "Management";
            route.Values["action"] = page;
            http.Request.RequestContext = new RequestContext(http, route);
            var action = new ReflectedActionDescriptor(typeof(ManagementController).GetMethod(page), page,
                new ReflectedControllerDescriptor(typeof(ManagementController)));
            var filter = new AuthorizationContext(new ControllerContext(http, route, new ManagementController()), action);
            foreach (var attribute in action.GetFilterAttributes(true).OfType<IAuthorizationFilter>())
                attribute.OnAuthorization(filter);
            return filter.Result;
        }

        [Fact]
        public void MyAuthorizeLetsThroughOnlyALoggedInUserWithTheRightToThePage()
        {
            IoC.InitializeWith(new BusinessLogicInfrastructureTests.Resolver(new PagePermission(5, "/Management/BonusProductAdd").GetTransparentProxy()));
            try
            {
                Assert.Null(Authorize(5));
                Assert.IsType<HttpUnauthorizedResult>(Authorize(6));
                Assert.IsType<HttpUnauthorizedResult>(Authorize(null));
                Assert.IsType<HttpUnauthorizedResult>(Authorize(null, "JsonUploads"));
            }
            finally
            {
                Site.Start();
            }
        }

        // The site's own services, with a UserService that grants only the given Web API urls and finds every user asked for.
        private sealed class Granting : UserService, IUserService, IDependencyResolverFactory
        {
            private readonly string[] _urls;

            public Granting(params string[] urls) { _urls = urls; }

            public Garratix.BusinessLogic.Infrastructure.IDependencyResolver CreateInstance()
            {
                var resolver = new UnityDependencyResolver();
                resolver.Register<IUserService>(this);
                return resolver;
            }

            public new bool UserHasWebServiceUrlPermission(int userId, string webServiceUrl) { return _urls.Contains(webServiceUrl); }

            public new User GetUserByIdIncludingInactives(int userId) { return new User { UserID = userId }; }
        }

        [Fact]
        public void WebApiActionsRefuseAUserWithoutTheRightTheyCheckBeforeTheyReadOrWrite()
        {
            Site.Request(7);
            var granting = new Granting("/WebAPI/ApiUser/ChangePassword");
            try
            {
                foreach (var call in new[] {
                    new[] { "WebAPI/ApiForm/GetFormDisplay", "{\"entityId\":1,\"entityObjectId\":5,\"formId\":2,\"answeringCode\":\"a\"}" },
                    // the right to change one's own password is not the right to change another user's
                    new[] { "WebAPI/ApiUser/ChangePasswordByUserId", "{\"userId\":8,\"newPassword\":\"Aa@12345\",\"repeatNewPassword\":\"Aa@12345\"}" },
                    new[] { "WebAPI/ApiBase/UpdateVahed", "{\"Name\":\"kg\",\"ZaribTabdil\":1,\"IsBase\":true,\"NoeVahedDfnID\":2,\"VahedID\":3}" },
                    new[] { "WebAPI/ApiBase/DeleteVahed", "{\"VahedID\":3}" } })
                {
                    var answer = JObject.Parse(Site.Post(call[0], call[1], services: granting).Body());
                    Assert.False((bool)answer["HasPermission"], call[0]);
                    Assert.True((bool)answer["Success"], call[0]);
                }
            }
            finally
            {
                Site.Start();
            }
        }

        // The V2 AuthController with the secrets the start script puts in the environment.
        internal static AuthController V2Auth(string tokenExpirationHour)
        {
            Environment.SetEnvironmentVariable("ACCESS_SECRET_KEY", "access-key-of-the-test");
            Environment.SetEnvironmentVariable("REFRESH_SECRET_KEY", "refresh-key-of-the-test");
            Environment.SetEnvironmentVariable("TOKEN_EXPIRATION_HOUR", tokenExpirationHour);
            return new AuthController();
        }

        private static HttpResponseMessage Doctors(string token)
        {
            var request = new HttpRequestMessage(HttpMethod.Post, "WebAPI/Doctor/Doctors") { Content = new StringContent("{}") };
            request.Content.Headers.ContentType = new MediaTypeHeaderValue("application/json");
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            return Site.Client.SendAsync(request).Result;
        }

        [Fact]
        public void JwtAuthenticationAcceptsTheAccessTokenOfAuthAndRefusesAnExpiredOrAlteredOne()
        {
            Site.Request();
            Site.Start();
            var auth = V2Auth("12");
            var token = auth.GenerateAccessToken(auth.GetJWTPayload(7));
            var other = auth.GenerateAccessToken(auth.GetJWTPayload(8)).Split('.');
            var expired = (string)typeof(AuthController).GetMethod("GenerateToken", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(auth,
                new object[] { new Dictionary<string, object> { { "user_id", 7 }, { "token_type", "access" }, { "exp", DateTimeOffset.UtcNow.AddMinutes(-1).ToUnixTimeSeconds() } }, "access-key-of-the-test" });

            Site.AssertReachesSqlServer(Doctors(token), "GetAllDoctorsWithRelations");
            Assert.Equal(HttpStatusCode.Unauthorized, Doctors(expired).StatusCode);
            Assert.Equal(HttpStatusCode.Unauthorized, Doctors(token.Split('.')[0] + "." + other[1] + "." + token.Split('.')[2]).StatusCode);
        }
    }
}
