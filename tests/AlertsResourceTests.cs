using Xunit;

namespace Garratix.Tests
{
    public class AlertsResourceTests
    {
        [Fact]
        public void AlertsReadTheirPersianStringsFromTheEmbeddedResx()
        {
            Assert.Equal("ثبت با موفقیت انجام گرفت", Resources.Alerts.AlertifyMsg_InsertSuccessful);
        }
    }
}
