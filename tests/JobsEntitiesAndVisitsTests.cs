using System.Collections.Generic;
using Xunit;

namespace Garratix.Tests
{
    // J01, J03-J11: log in, the mobile app's housekeeping and offline sync, doctor, pharmacy and hospital records,
    // favourites, visits, action plans and visit invoices, each through its Web API route down to SQL Server.
    public class JobsEntitiesAndVisitsTests
    {
        [Fact]
        public void J01_LogIn_AppLoginLooksTheUserUpByName()
        {
            Site.Request();
            var response = Site.Post("WebAPI/App/Login?Token=0", "{\"UserName\":\"rep7\",\"Password\":\"Rep@1234\",\"SerialNumber\":\"SN-1\",\"Version\":2.5}");
            Site.AssertReachesSqlServer(response, "Profile.UserService.GetUserByUserName");
        }

        [Fact]
        public void J03_AppHousekeeping_FetchLogsReadsTheFetchLogTable()
        {
            Site.Request();
            var response = Site.Client.GetAsync("WebAPI/App/FetchLogs").Result;
            Site.AssertReachesSqlServer(response, "App.AppService.FetchLogs");
        }

        [Fact]
        public void J04_OfflineSync_I18nReadsTheAppStrings()
        {
            Site.Request();
            var response = Site.Post("WebAPI/App/i18n?Token=T1");
            Site.AssertReachesSqlServer(response, "App.AppService.i18n");
        }

        [Fact]
        public void J05_DoctorRecords_SetDoctorTimesReachesTheDoctorTimeProcedure()
        {
            Site.Request(7);
            var response = Site.Post("WebAPI/ApiEntity/SetDoctorTimes", "{\"doctorId\":3,\"timeType\":\"Address\",\"idForTime\":4,\"doctorTimesStr\":\"1,08:00,12:00\"}");
            Site.AssertReachesSqlServer(response, "GarratixObjectContext.SP_MW_DoctorTime_InsUpDel");
        }

        [Fact]
        public void J06_PharmacyRecords_CreateDarokhaneAddressReachesTheAddressProcedure()
        {
            Site.Request(7);
            var response = Site.Post("WebAPI/ApiEntity/CreateDarokhaneAddress", "{\"DarokhaneID\":3,\"LocationID\":12,\"Address\":\"Vali-Asr 10\",\"PostCode\":\"1234567890\"}");
            Site.AssertReachesSqlServer(response, "GarratixObjectContext.SP_MW_DarokhaneAddress_Ins");
        }

        [Fact]
        public void J07_HospitalRecords_CreateHospitalAddressReachesTheAddressProcedure()
        {
            Site.Request(7);
            var response = Site.Post("WebAPI/ApiEntity/CreateHospitalAddress", "{\"HospitalID\":5,\"LocationID\":12,\"Address\":\"Enghelab 3\"}");
            Site.AssertReachesSqlServer(response, "GarratixObjectContext.SP_MW_HospitalAddress_Ins");
        }

        [Fact]
        public void J08_Favourites_FavoriteDoctorInsDelReachesTheFavouriteProcedure()
        {
            Site.Request(7);
            var response = Site.Post("WebAPI/ApiEntity/FavoriteDoctorInsDel", "{\"doctorId\":3,\"userIds\":\"7,8,\"}");
            Site.AssertReachesSqlServer(response, "GarratixObjectContext.SP_MW_FavoriteDoctor_InsDel");
        }

        [Fact]
        public void J09_RecordAVisit_EditDoctorVisitReachesTheVisitUpdateProcedure()
        {
            Site.Request(7);
            var response = Site.Post("WebAPI/ApiVisit/EditDoctorVisit", "{\"clockSetId\":1,\"visitTime\":\"10:30\",\"visitDesc\":\"samples left\",\"doctorVisitId\":9}");
            Site.AssertReachesSqlServer(response, "GarratixObjectContext.SP_MW_DoctorVisit_Up");
        }

        [Fact]
        public void J10_ActionPlans_CreateActionPlanRangeReachesTheRangeProcedure()
        {
            Site.Request(7);
            var response = Site.Post("WebAPI/ApiActionPlan/CreateActionPlanRange", "{\"Name\":\"weekly\",\"Type\":1,\"Range\":7,\"IsActive\":true,\"dayNums\":\"1,2,3\",\"Limit\":20}");
            Site.AssertReachesSqlServer(response, "GarratixObjectContext.SP_MW_ActionPlanRange_Detail_Ins");
        }

        [Fact]
        public void J10_ActionPlans_OfflinePharmacyPlanCarriesItsActionPlansToTheApp()
        {
            Site.Start();
            var plan = new BusinessLogic.Darokhanes.PharmacyWeeklyPlanOffline { ActionPlans = new List<BusinessLogic.Doctors.ActionPlan> { new BusinessLogic.Doctors.ActionPlan { ActionPlanID = 5, StartDateID = 14030105 } } };
            var json = AutoMapper.Mapper.Map<List<Web.API.DTO.Darokhanes.JsonPharmacyWeeklyPlanOffline>>(new List<BusinessLogic.Darokhanes.PharmacyWeeklyPlanOffline> { plan });
            Assert.Equal(14030105, json[0].ActionPlans[0].StartDateID);
        }

        [Fact]
        public void J11_VisitInvoices_SendingByIdFirstReadsTheInvoicesToSend()
        {
            Site.Request(7);
            var response = Site.Post("WebAPI/ApiBase/SendVisitInvoiceDetailsByID", "{\"ChannelType_DfnID\":1630301,\"PakhshID\":2,\"EntityID\":1,\"ExternalSalesChannelID\":1,\"CompanyID\":null,\"BrandID\":null,\"ProductID\":null,\"DarokhaneVisitInvoiceID\":\"5,6\"}");
            Site.AssertReachesSqlServer(response, "GarratixObjectContext.SP_MW_Get_DarokhaneVisitInvoiceDetails_ForSend");
        }
    }
}
