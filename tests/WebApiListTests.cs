using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Garratix.Tests
{
    // The static drop-down lists, the ping and the SessionTimeout filter that guards the Api* controllers.
    public class WebApiListTests
    {
        [Fact]
        public void StaticListAnswersItsPairsToTheApp()
        {
            // Nobody is logged in, so only the App header of Post lets the request through.
            Site.Request();
            var response = Site.Post("WebAPI/ApiList/GetDarokhane");

            var json = JObject.Parse(response.Body());
            Assert.True((bool)json["Success"]);
            // The IDs come back as strings, in this order.
            Assert.Equal(new[] { "0", "1", "2" }, json["Data"].Select(i => (string)i["ID"]));
            Assert.Equal("داروخانه های بیمارستانی", (string)json["Data"][1]["Name"]);
        }

        [Fact]
        public void SessionTimeoutAnswers401WithoutTheAppHeaderOrALoggedInUser()
        {
            Site.Request();
            // An anonymous request without the App header is refused.
            Assert.Equal(HttpStatusCode.Unauthorized, Site.Post("WebAPI/ApiList/GetRialOrTedad", fromApp: false).StatusCode);

            Site.Request(userId: 12);
            // The same request from logged-in user 12 passes the filter without the header.
            Assert.Equal(HttpStatusCode.OK, Site.Post("WebAPI/ApiList/GetRialOrTedad", fromApp: false).StatusCode);
        }

        [Fact]
        public void PingAnswersThroughTheWebApiRoute()
        {
            var random = Site.Client.GetAsync("WebAPI/WebAPITest/GetRandomInteger").Result;
            Assert.Equal(HttpStatusCode.OK, random.StatusCode);
            Assert.True(int.Parse(random.Body()) >= 0);

            Assert.Equal("\"You sent the strings: salam\"", Site.Post("WebAPI/WebAPITest/PostString?Input=salam").Body());
        }
    }
}
