using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net;
using System.Net.Http;
using System.Security;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using Garratix.Controllers;
using Xunit;

namespace Garratix.Tests
{
    // The jobs that need nothing outside the site: the captcha of the login page, GC and cache figures
    // and the hand-written JWT of the V2 login.
    public class NoDatabaseJobsTests
    {
        /// <summary>
        /// Reading a key that was never set gives null, as a session does, and both the indexer and
        /// Add overwrite an existing key.
        /// </summary>
        private class Session : HttpSessionStateBase
        {
            private readonly Dictionary<string, object> _values = new Dictionary<string, object>();
            public override object this[string name]
            {
                get { return _values.TryGetValue(name, out var value) ? value : null; }
                set { _values[name] = value; }
            }
            public override void Add(string name, object value) { _values[name] = value; }
        }

        private class FormRequest : HttpRequestBase
        {
            private readonly NameValueCollection _form;
            public FormRequest(NameValueCollection form) { _form = form; }
            /// <summary>
            /// The indexer and Form read the same collection, so a controller gets the same value
            /// whichever one it reads.
            /// </summary>
            public override string this[string key] { get { return _form[key]; } }
            public override NameValueCollection Form { get { return _form; } }
        }

        private class SessionContext : HttpContextBase
        {
            private readonly Session _session = new Session();
            private readonly FormRequest _request;
            /// <summary>
            /// A missing form becomes an empty collection, so a form lookup gives null instead of
            /// throwing.
            /// </summary>
            public SessionContext(NameValueCollection form = null) { _request = new FormRequest(form ?? new NameValueCollection()); }
            public override HttpSessionStateBase Session { get { return _session; } }
            public override HttpRequestBase Request { get { return _request; } }
        }

        [Fact]
        public void CaptchaDrawsTheSumItKeepsInSessionAndIndexAcceptsOnlyThatSum()
        {
            Site.Request();
            var captcha = new CaptchaController();
            captcha.ControllerContext = new ControllerContext(new SessionContext(), new RouteData(), captcha);

            var image = Assert.IsType<FileContentResult>(captcha.CaptchaImage(""));
            // The image must begin with the JPEG start-of-image bytes FF D8 FF.
            Assert.Equal(new byte[] { 0xFF, 0xD8, 0xFF }, new[] { image.FileContents[0], image.FileContents[1], image.FileContents[2] });
            // The cast requires the session to hold the sum as a boxed int.
            var sum = (int)captcha.Session["Captcha"];
            Assert.InRange(sum, 10, 106);

            // A wrong answer keeps the user on the page with a model error.
            Assert.IsType<ViewResult>(captcha.Index(new SubscribeModel { Captcha = (sum + 1).ToString() }));
            Assert.False(captcha.ModelState.IsValid);
            var redirect = Assert.IsType<RedirectToRouteResult>(captcha.Index(new SubscribeModel { Captcha = sum.ToString() }));
            Assert.Equal("ThankYouPage", redirect.RouteValues["action"]);
            // The same right sum, sent a second time, gets the page again, so each drawn sum is
            // accepted only once.
            Assert.IsType<ViewResult>(captcha.Index(new SubscribeModel { Captcha = sum.ToString() }));
        }

        [Fact]
        public void TheLoginCheckAsksForTheCaptchaAfterAFailedLoginWhateverCounterTheClientSends()
        {
            Site.Request();
            var account = new AccountController();
            // The client says no captcha is shown ("0"), yet the check must still demand it.
            var form = new NameValueCollection { { "countershow", "0" }, { "username", "u" }, { "password", "p" } };
            account.ControllerContext = new ControllerContext(new SessionContext(form), new RouteData(), account);
            account.Session["_SessionCompany"] = 1;

            var answer = (Garratix.Web.API.DTO.JsonResponse)Assert.IsType<JsonResult>(account.CheckCaptchaEnterKey()).Data;
            Assert.False(answer.Success);
            // The refusal is compared exactly as the controller writes it.
            Assert.Equal("کد امنیتی صحیح وارد نشده است", answer.Message);
        }

        [Fact]
        public void GarbageAndCacheFiguresAnswerThroughTheWebApiRoute()
        {
            Site.Request();
            // The action answers a JSON string, so the body opens with a quote.
            Assert.StartsWith("\"Max Generation: " + GC.MaxGeneration + ", Total Allocated Memory: ", Site.Post("WebAPI/ApiBase/GarbageAmountMB").Body());

            var collections = GC.CollectionCount(GC.MaxGeneration);
            // The action returns nothing, so Web API answers 204, and the count of the oldest
            // generation must rise.
            Assert.Equal(HttpStatusCode.NoContent, Site.Post("WebAPI/ApiBase/CollectGarbage").StatusCode);
            Assert.True(GC.CollectionCount(GC.MaxGeneration) > collections);

            var get = new HttpRequestMessage(HttpMethod.Get, "WebAPI/ApiBase/GetCacheSizeKB");
            // Without this header and without a logged-in user, the SessionTimeout filter answers
            // 401.
            get.Headers.Add("HttpRequestType", "App");
            var size = Site.Client.SendAsync(get).Result;
            Assert.Equal(HttpStatusCode.OK, size.StatusCode);
            Assert.True(long.Parse(size.Body()) > 0);
        }

        [Fact]
        public void JwtOfTheV2LoginDecodesWithItsOwnKeyUntilItExpires()
        {
            Site.Request();
            // Start runs after Request and restores the real IoC resolver that another test may
            // have replaced.
            Site.Start();
            var auth = WebRulesTests.V2Auth("12");

            var access = auth.DecodeToken(auth.GenerateAccessToken(auth.GetJWTPayload(7)), "access-key-of-the-test");
            Assert.Equal(7L, access["user_id"]);
            Assert.Equal("access", access["token_type"]);
            // The access token lives 30 minutes, whatever the hour setting is. The lower bound
            // leaves a minute for the time the test takes.
            Assert.InRange((long)access["exp"], DateTimeOffset.UtcNow.AddMinutes(29).ToUnixTimeSeconds(), DateTimeOffset.UtcNow.AddMinutes(30).ToUnixTimeSeconds());
            var refresh = auth.GenerateRefreshToken(auth.GetJWTPayload(7));
            Assert.Equal("refresh", auth.DecodeToken(refresh, "refresh-key-of-the-test")["token_type"]);
            // A token signed with the refresh key must fail its signature under the access key.
            Assert.Throws<SecurityException>(() => auth.DecodeToken(refresh, "access-key-of-the-test"));

            // An hour setting of "-1" puts the expiry of the refresh token in the past.
            var old = WebRulesTests.V2Auth("-1");
            Assert.Equal("Token has expired.", Assert.Throws<SecurityException>(() => old.DecodeToken(old.GenerateRefreshToken(old.GetJWTPayload(7)), "refresh-key-of-the-test")).Message);
        }
    }
}
