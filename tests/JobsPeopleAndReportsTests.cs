using System.Data;
using System.Data.SqlClient;
using System.Net;
using System.Net.Http;
using Garratix.Controllers;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Garratix.Tests
{
    // Visit questions, messages, GPS, map reports, dashboards, pickers, users, devices, dates and the
    // partner export API, each through its route (or MVC action) down to the database call that SqlClient cannot open here.
    public class JobsPeopleAndReportsTests
    {
        [Fact]
        public void VisitQuestions_ProductCriteriaMatchingOpensTheQGServiceConnection()
        {
            Site.Request(7);
            var json = JObject.Parse(Site.Post("WebAPI/ApiQuestion/GetVisibleProductCriteriaDfnIds", "{\"ParentDfnID\":1,\"TourID\":3,\"ProductID\":4}").Body());

            // the action answers the raw ADO failure of QGService: SqlClient could not reach the server
            Assert.False((bool)json["Success"]);
            // The message is SqlClient's own connection error text, passed on unchanged by the
            // action.
            Assert.StartsWith("Snix_Connect", (string)json["Message"]);
        }

        [Fact]
        public void Messages_SentMessageSearchReachesTheMessageService()
        {
            Site.Request(7);
            var r = Site.Post("WebAPI/ApiMessage/MessageSearch", "{\"msg\":\"salam\",\"date\":\"1403/01/05\",\"startIndex\":0}");
            Site.AssertReachesSqlServer(r, "MessageService.MessageSearch");
        }

        [Fact]
        public void Gps_MapNodesOfADeviceReachTheGpsPointsQuery()
        {
            Site.Request(7);
            var r = Site.Post("WebAPI/ApiBase/LoadGMapNodes", "{\"deviceId\":3,\"dateId\":14030101,\"clocksetId\":1,\"pointTypeId\":1}");
            Site.AssertReachesSqlServer(r, "CmnService.GetAllGpsDataBySerialAndDate");
        }

        [Fact]
        public void Gps_DoctorVisitPointsWithProductListsEndingInACommaReachTheVisitPointsProcedure()
        {
            Site.Request(7);
            // Both product lists end in a comma, and the call must still get as far as the
            // database.
            var args = new JObject { ["productIds"] = "p3,g4,", ["pubProductIds"] = "p1,t2," };
            // Every other filter is sent empty, zero or false, so each one is present in the body.
            foreach (var key in new[] { "visitDateFrom", "visitDateTo", "visitInsertDateFrom", "visitInsertDateTo", "visitAddress", "doctorNezam", "doctorDisplayName", "locationIds", "skillIds", "nemaiandeIds", "tourIds", "DoubleNemaiandeID", "RouteIds", "visitDescription", "hospitalsIds" })
                args[key] = "";
            foreach (var key in new[] { "visitInsertUser", "doctorGrade", "doctorActionType", "IsMissedCall", "visitActionPlanClockSet", "VisitImportanceDfnID", "callTypeID" })
                args[key] = 0;
            foreach (var key in new[] { "isElmiVisit", "isPubVisit", "isMoreThanOneVisitInDay", "visitPointType" })
                args[key] = false;
            var r = Site.Post("WebAPI/ApiVisit/SearchDoctorVisitPoints", args.ToString());
            Site.AssertReachesSqlServer(r, "DoctorService.SearchDoctorVisitPoints");
        }

        [Fact]
        public void MapReports_UserInFieldDataReachesTheMapReportsProcedure()
        {
            Site.Request(7);
            var r = Site.Post("WebAPI/ApiMapReports/GetUserInFieldData", "{\"DeviceID\":3,\"DateID\":14030101,\"MinimumInterval\":5,\"ActionPlanClockSetID\":1}");
            Site.AssertReachesSqlServer(r, "MapReportsService.GetUserInFieldData");
        }

        [Fact]
        public void Dashboards_DoctorGradePieReachesItsProcedure()
        {
            Site.Request(7);
            var r = Site.Post("WebAPI/ApiUser/GetDashboardDoctorGradePie", "{\"userIds\":\"7,8\"}");
            Site.AssertReachesSqlServer(r, "GarratixObjectContext.SP_MW_Dash_DoctorGrade_Pie");
        }

        [Fact]
        public void Pickers_DoctorLookUpReadsTheFormAnswerThroughTheQGService()
        {
            Site.Start();
            Site.Request(7);
            // The MVC controller is built and called directly, outside the Web API pipeline.
            var error = Assert.Throws<EntityException>(() => new FormController().DoctorLookUp(5));
            Assert.IsType<SqlException>(error.InnerException);
            Assert.Contains("QGService.GetFormQuestionAnswerById", error.StackTrace);
        }

        [Fact]
        public void Users_UserSearchReachesItsProcedure()
        {
            Site.Request(7);
            var r = Site.Post("WebAPI/ApiUser/UserSearch", "{\"displayName\":\"a\",\"departmentIds\":\"3,\",\"userTypeId\":0,\"isAppUser\":1,\"isActive\":1,\"isActionPlan\":0,\"startIndex\":0,\"hasActionPlanRange\":0,\"ActionPlanRangeIDs\":\"\"}");
            Site.AssertReachesSqlServer(r, "GarratixObjectContext.SP_MW_UserSearch");
        }

        [Fact]
        public void Devices_DeviceSearchReachesItsProcedure()
        {
            Site.Request(7);
            var r = Site.Post("WebAPI/ApiBase/SearchDevice", "{\"Name\":\"tab\",\"SerialNumber\":\"\",\"PhoneNumber\":\"\",\"Description\":\"\",\"IsActive\":1,\"HasUser\":-1,\"NemaiandeIDs\":\"\",\"StartIndex\":0,\"RecordNum\":10}");
            Site.AssertReachesSqlServer(r, "GarratixObjectContext.SP_MW_Device_Search");
        }

        [Fact]
        public void Devices_CheckGarratixVersionPassesTheShippedVersionAndDatesAnOtherOne()
        {
            Site.Request(7);
            // The version the site ships is the first line of its version file.
            var shipped = System.IO.File.ReadAllLines(System.IO.Path.Combine(Site.Root, "GARRATIX_Version", "VersionNumber.txt"))[0];

            var current = JObject.Parse(Site.Post("WebAPI/ApiBase/CheckGarratixVersion", "{\"DeviceGarratixVersion\":\"" + shipped + "\"}").Body());
            // The shipped version is accepted with an empty message and no database call.
            Assert.True((bool)current["Success"]);
            Assert.Equal("", (string)current["Message"]);
            // Any other version, here 1.0, goes on to the date lookup.
            Site.AssertReachesSqlServer(Site.Post("WebAPI/ApiBase/CheckGarratixVersion", "{\"DeviceGarratixVersion\":\"1.0\"}"), "DoctorService.GetEFullDate");
        }

        [Fact]
        public void Dates_DiffBetweenTwoShamsiDatesAsksTheSqlFunction()
        {
            Site.Request(7);
            var r = Site.Post("WebAPI/ApiBase/GetDiffBetween2Dates", "{\"date1\":\"1403/01/01\",\"date2\":\"1403/02/01\"}");
            Site.AssertReachesSqlServer(r, "CmnService.GetDiffBetween2Dates");
        }

        [Fact]
        public void PartnerExport_RefusesPlainHttpAndLooksTheKeyUpInSqlServer()
        {
            Site.Request();
            var plain = Site.Client.GetAsync("WebAPI/WebService/Tours").Result;
            // Plain HTTP is refused before any key is read.
            Assert.Equal(HttpStatusCode.Forbidden, plain.StatusCode);
            Assert.Equal("HTTPS is required.", (string)JObject.Parse(plain.Body())["Message"]);

            var request = new HttpRequestMessage(HttpMethod.Get, "https://localhost/WebAPI/WebService/Tours");
            request.Headers.Add("X-Api-Key", "partner-key-1");
            var secure = Site.Client.SendAsync(request).Result;
            // With HTTPS and a key, the key lookup fails at the connection, and the failure is
            // answered as a 500.
            Assert.Equal(HttpStatusCode.InternalServerError, secure.StatusCode);
            Assert.StartsWith("Authentication service error: Snix_Connect", (string)JObject.Parse(secure.Body())["Message"]);
        }
    }
}
