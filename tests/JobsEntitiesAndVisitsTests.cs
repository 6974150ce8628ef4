using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Garratix.API.Services;
using Garratix.BusinessLogic.Cmn;
using Xunit;

namespace Garratix.Tests
{
    // Log in, the mobile app's housekeeping and offline sync, doctor, pharmacy and hospital records,
    // favourites, visits, action plans and visit invoices, each through its Web API route down to SQL Server.
    public class JobsEntitiesAndVisitsTests
    {
        [Fact]
        public void LogIn_AppLoginLooksTheUserUpByName()
        {
            Site.Request();
            var response = Site.Post("WebAPI/App/Login?Token=0", "{\"UserName\":\"rep7\",\"Password\":\"Rep@1234\",\"SerialNumber\":\"SN-1\",\"Version\":2.5}");
            Site.AssertReachesSqlServer(response, "Profile.UserService.GetUserByUserName");
        }

        [Fact]
        public void AppHousekeeping_FetchLogsReadsTheFetchLogTable()
        {
            Site.Request();
            var response = Site.Client.GetAsync("WebAPI/App/FetchLogs").Result;
            Site.AssertReachesSqlServer(response, "App.AppService.FetchLogs");
        }

        [Fact]
        public void OfflineSync_I18nReadsTheAppStrings()
        {
            Site.Request();
            var response = Site.Post("WebAPI/App/i18n?Token=T1");
            Site.AssertReachesSqlServer(response, "App.AppService.i18n");
        }

        [Fact]
        public void DoctorRecords_SetDoctorTimesReachesTheDoctorTimeProcedure()
        {
            Site.Request(7);
            var response = Site.Post("WebAPI/ApiEntity/SetDoctorTimes", "{\"doctorId\":3,\"timeType\":\"Address\",\"idForTime\":4,\"doctorTimesStr\":\"1,08:00,12:00\"}");
            Site.AssertReachesSqlServer(response, "GarratixObjectContext.SP_MW_DoctorTime_InsUpDel");
        }

        [Fact]
        public void PharmacyRecords_CreateDarokhaneAddressReachesTheAddressProcedure()
        {
            Site.Request(7);
            var response = Site.Post("WebAPI/ApiEntity/CreateDarokhaneAddress", "{\"DarokhaneID\":3,\"LocationID\":12,\"Address\":\"Vali-Asr 10\",\"PostCode\":\"1234567890\"}");
            Site.AssertReachesSqlServer(response, "GarratixObjectContext.SP_MW_DarokhaneAddress_Ins");
        }

        [Fact]
        public void HospitalRecords_CreateHospitalAddressReachesTheAddressProcedure()
        {
            Site.Request(7);
            var response = Site.Post("WebAPI/ApiEntity/CreateHospitalAddress", "{\"HospitalID\":5,\"LocationID\":12,\"Address\":\"Enghelab 3\"}");
            Site.AssertReachesSqlServer(response, "GarratixObjectContext.SP_MW_HospitalAddress_Ins");
            // the check for a hospital of the same name looks the name up
            Site.AssertReachesSqlServer(Site.Post("WebAPI/ApiEntity/CheckHospital", "{\"Name\":\"Milad\"}"), "HospitalService.GetAllHospitalsByName");
        }

        [Fact]
        public void Favourites_FavoriteDoctorInsDelReachesTheFavouriteProcedure()
        {
            Site.Request(7);
            var response = Site.Post("WebAPI/ApiEntity/FavoriteDoctorInsDel", "{\"doctorId\":3,\"userIds\":\"7,8,\"}");
            Site.AssertReachesSqlServer(response, "GarratixObjectContext.SP_MW_FavoriteDoctor_InsDel");
        }

        [Fact]
        public void RecordAVisit_EditDoctorVisitReachesTheVisitUpdateProcedure()
        {
            Site.Request(7);
            var response = Site.Post("WebAPI/ApiVisit/EditDoctorVisit", "{\"clockSetId\":1,\"visitTime\":\"10:30\",\"visitDesc\":\"samples left\",\"doctorVisitId\":9}");
            Site.AssertReachesSqlServer(response, "GarratixObjectContext.SP_MW_DoctorVisit_Up");
        }

        [Fact]
        public void ActionPlans_CreateActionPlanRangeReachesTheRangeProcedure()
        {
            Site.Request(7);
            var response = Site.Post("WebAPI/ApiActionPlan/CreateActionPlanRange", "{\"Name\":\"weekly\",\"Type\":1,\"Range\":7,\"IsActive\":true,\"dayNums\":\"1,2,3\",\"Limit\":20}");
            Site.AssertReachesSqlServer(response, "GarratixObjectContext.SP_MW_ActionPlanRange_Detail_Ins");
        }

        [Fact]
        public void ActionPlans_OfflinePharmacyPlanCarriesItsActionPlansToTheApp()
        {
            Site.Start();
            var plan = new BusinessLogic.Darokhanes.PharmacyWeeklyPlanOffline { ActionPlans = new List<BusinessLogic.Doctors.ActionPlan> { new BusinessLogic.Doctors.ActionPlan { ActionPlanID = 5, StartDateID = 14030105 } } };
            var json = AutoMapper.Mapper.Map<List<Web.API.DTO.Darokhanes.JsonPharmacyWeeklyPlanOffline>>(new List<BusinessLogic.Darokhanes.PharmacyWeeklyPlanOffline> { plan });
            Assert.Equal(14030105, json[0].ActionPlans[0].StartDateID);
        }

        [Fact]
        public void VisitInvoices_SendingByIdFirstReadsTheInvoicesToSend()
        {
            Site.Request(7);
            var response = Site.Post("WebAPI/ApiBase/SendVisitInvoiceDetailsByID", "{\"ChannelType_DfnID\":1630301,\"PakhshID\":2,\"EntityID\":1,\"ExternalSalesChannelID\":1,\"CompanyID\":null,\"BrandID\":null,\"ProductID\":null,\"DarokhaneVisitInvoiceID\":\"5,6\"}");
            Site.AssertReachesSqlServer(response, "GarratixObjectContext.SP_MW_Get_DarokhaneVisitInvoiceDetails_ForSend");
        }

        [Fact]
        public void VisitInvoices_SendPostsTheInvoiceToTheSalesChannelAtItsSetting()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var url = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/BraleraMelvilor/WebService";
            var settings = (SettingsBase)typeof(OutputWservices).Assembly.GetType("Garratix.Properties.Settings").GetProperty("Default").GetValue(null);
            var address = settings["Garratix_BraleraMelvilorWservice_WebService"];
            settings["Garratix_BraleraMelvilorWservice_WebService"] = url;
            try
            {
                var request = Task.Run(() => AnswerOneSoapCall(listener, "<CreateResult><IsSuccess>true</IsSuccess><Message>ثبت شد</Message></CreateResult>"));
                var rows = new List<GetDarokhaneVisitInvoice_ForSend>
                {
                    new GetDarokhaneVisitInvoice_ForSend { VisitInvoiceID = 55, DarokhanePakhshCode = "D-901", PFullDate = "1403/05/12", PersonelCode = "P7", ProductCode = "7001", ProductName = "A", Num = 3 },
                    new GetDarokhaneVisitInvoice_ForSend { VisitInvoiceID = 55, DarokhanePakhshCode = "D-901", PFullDate = "1403/05/12", PersonelCode = "P7", ProductCode = "7002", ProductName = "B", Num = 4 }
                };

                var answer = new OutputWservices().BraleRaBehSendInvoice(rows);

                Assert.True(answer.Success);
                Assert.Equal("ثبت شد", answer.Message);
                var envelope = request.Result;
                Assert.StartsWith("POST /BraleraMelvilor/WebService ", envelope);
                Assert.Contains("<H_CustomerCode>D-901</H_CustomerCode>", envelope);
                Assert.Contains("<H_ReferenceNo>55</H_ReferenceNo>", envelope);
                Assert.Contains("<D_GdsCode>7001</D_GdsCode>", envelope);
                Assert.Contains("<D_GdsCode>7002</D_GdsCode>", envelope);
                Assert.Contains("<D_Amount>4</D_Amount>", envelope);
            }
            finally
            {
                settings["Garratix_BraleraMelvilorWservice_WebService"] = address;
                listener.Stop();
            }
        }

        // Reads one HTTP request off the listener, answers it with a SOAP envelope around the Create result, and
        // returns what was posted.
        private static string AnswerOneSoapCall(TcpListener listener, string result)
        {
            using (var client = listener.AcceptTcpClient())
            using (var stream = client.GetStream())
            {
                var reader = new StreamReader(stream, Encoding.UTF8);
                var request = new StringBuilder();
                var length = 0;
                string line;
                while ((line = reader.ReadLine()) != "")
                {
                    request.AppendLine(line);
                    if (line.StartsWith("Content-Length:", System.StringComparison.OrdinalIgnoreCase))
                        length = int.Parse(line.Substring(15).Trim());
                }
                var body = new char[length];
                for (var read = 0; read < length; )
                    read += reader.Read(body, read, length - read);
                request.Append(body);

                var envelope = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                    + "<CreateResponse xmlns=\"http://webservice.bralera.com/\">" + result + "</CreateResponse></soap:Body></soap:Envelope>");
                var head = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: text/xml; charset=utf-8\r\nContent-Length: " + envelope.Length + "\r\nConnection: close\r\n\r\n");
                stream.Write(head, 0, head.Length);
                stream.Write(envelope, 0, envelope.Length);
                return request.ToString();
            }
        }
    }
}
