using System.Net;
using Xunit;

namespace Garratix.Tests
{
    public class WebApiTestControllerTests
    {
        [Fact]
        public void PingAnswersThroughTheWebApiRoute()
        {
            var random = WebApiHost.Client.GetAsync("WebAPI/WebAPITest/GetRandomInteger").Result;
            Assert.Equal(HttpStatusCode.OK, random.StatusCode);
            Assert.True(int.Parse(random.Content.ReadAsStringAsync().Result) >= 0);

            var echo = WebApiHost.Post("WebAPI/WebAPITest/PostString?Input=salam");
            Assert.Equal("\"You sent the strings: salam\"", echo.Content.ReadAsStringAsync().Result);
        }
    }
}
