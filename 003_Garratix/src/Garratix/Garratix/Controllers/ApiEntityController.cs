using Garratix.API.Console.Mobile;
using Garratix.API.Console.Models;
using Garratix.API.DTO.Darokhanes;
using Garratix.API.DTO.Mobile;
using Garratix.API.DTO.Mobile.Modules;
using Garratix.API.DTO.Mobile.Modules.MasterChains;
using Garratix.API.DTO.Mobile.Visitor;
using Garratix.API.DTO.Performance;
using Garratix.API.DTO.Tablet;
using Garratix.BusinessLogic.AutomationCyclePerformanceReport;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Darokhanes.Dto.Classes;
using Garratix.BusinessLogic.Darokhanes.Dto.Performance;
using Garratix.BusinessLogic.Entity;
using Garratix.BusinessLogic.Entity.Administrative;
using Garratix.BusinessLogic.Entity.CompetitionAnalysis;
using Garratix.BusinessLogic.Entity.Doctors;
using Garratix.BusinessLogic.Entity.DopingAnalysis;
using Garratix.BusinessLogic.Entity.Hospitals;
using Garratix.BusinessLogic.Entity.Hospitals.Classes;
using Garratix.BusinessLogic.Entity.Marketing;
using Garratix.BusinessLogic.Entity.MasterChains;
using Garratix.BusinessLogic.Entity.Mobile;
using Garratix.BusinessLogic.Entity.Mobile.Rooyeshs;
using Garratix.BusinessLogic.Entity.Monshis;
using Garratix.BusinessLogic.Entity.MyBrands;
using Garratix.BusinessLogic.Entity.Pakhshes;
using Garratix.BusinessLogic.Entity.PakhshLogs;
using Garratix.BusinessLogic.Entity.Rooyeshs;
using Garratix.BusinessLogic.Entity.Ruteis;
using Garratix.BusinessLogic.Entity.SFA;
using Garratix.BusinessLogic.Entity.TabletInfo;
using Garratix.BusinessLogic.Entity.Tests;
using Garratix.BusinessLogic.Entity.TestUsers;
using Garratix.BusinessLogic.Entity.Users;
using Garratix.BusinessLogic.Entity.Visitors;
using Garratix.BusinessLogic.Eshantion;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.BusinessLogic.MyBrands;
using Garratix.BusinessLogic.Taskpad;
using Garratix.BusinessLogic.Teleconsultation;
using Garratix.BusinessLogic.Tests;
using Garratix.BusinessLogic.TileLevelSaleReport;
using Garratix.BusinessLogic.Users;
using Garratix.BusinessLogic.Visitors;
using Garratix.BusinessLogic.Visitors.Call;
using Garratix.BusinessLogic.Visitors.Dto.Classes;
using Garratix.BusinessLogic.Visitors.Visit;
using Garratix.Common;
using Garratix.Common.Extension;
using Garratix.Common.Tools;
using Garratix.ConsumeGarratix.ApiHandler;
using Garratix.ConsumeGarratix.Dtos;
using Garratix.Controllers.ApiHelper;
using Garratix.Controllers.Filters;
using Garratix.DataAccess.Entities;
using Garratix.DataAccess.RepositoryComponent;
using Garratix.Logging;
using Garratix.Models;
using Garratix.SMS.MelliPayamak;
using Garratix.Web.API.DTO;
using Garratix.Web.API.DTO.Administrative;
using Garratix.Web.API.DTO.CompetitionAnalysis;
using Garratix.Web.API.DTO.Darokhanes;
using Garratix.Web.API.DTO.Doctors;
using Garratix.Web.API.DTO.Hsptloghauds;
using Garratix.Web.API.DTO.Hsptloghauds.Classes;
using Garratix.Web.API.DTO.Hsptloghauds.HospitalCertificates.Classes;
using Garratix.Web.API.DTO.Intruders;
using Garratix.Web.API.DTO.Marketing;
using Garratix.Web.API.DTO.MarketingSale;
using Garratix.Web.API.DTO.Medicines;
using Garratix.Web.API.DTO.MIS;
using Garratix.Web.API.DTO.Monshis;
using Garratix.Web.API.DTO.MyBrands;
using Garratix.Web.API.DTO.Patients;
using Garratix.Web.API.DTO.Pakhshes;
using Garratix.Web.API.DTO.Products;
using Garratix.Web.API.DTO.ReportPakhsh.Classes;
using Garratix.Web.API.DTO.ReportPakhsh.RPakhsh056;
using Garratix.Web.API.DTO.Rooyesh;
using Garratix.Web.API.DTO.Servers;
using Garratix.Web.API.DTO.Sfa;
using Garratix.Web.API.DTO.Tablet;
using Garratix.Web.API.DTO.Tests;
using Garratix.Web.API.DTO.TestUsers;
using Garratix.Web.API.DTO.Users;
using Garratix.Web.API.DTO.Visitors;
using Garratix.Web.KavehNegar;
using Garratix.Web.KavehNegar.Func;
using GarratixMobile.Common.ResultInfos;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Linq.Expressions;
using System.Net.Http;
using System.Web;
using System.Web.Caching;
using System.Web.Http;
using AutoMapper;
using Garratix.API.DTO.Config;
using Garratix.API.DTO.Office;
using Garratix.API.DTO.Registrations;
using Garratix.API.DTO.Website;
using Garratix.BusinessLogic.Admininstrative.Classes;
using Garratix.BusinessLogic.Configs;
using Garratix.BusinessLogic.Diag;
using Garratix.BusinessLogic.Entity.Office;
using Garratix.BusinessLogic.Entity.SupportRequests;
using Garratix.BusinessLogic.Entity.Website;
using Garratix.BusinessLogic.Logging;
using Garratix.BusinessLogic.Mobiles;
using Garratix.BusinessLogic.Mobiles.Modules.MasterChains;
using Garratix.BusinessLogic.Mobiles.Visitors;
using Garratix.BusinessLogic.Office;
using Garratix.BusinessLogic.SupportRequests;
using Garratix.BusinessLogic.Website;
using Garratix.Common.Clean;
using Garratix.Common.Mobiles;
using Garratix.DataAccess.Repositories;
using Garratix.Models.DomainObjects;
using Garratix.SMS.IPPanel;
using Garratix.SMS.SMS72;
using Garratix.Web.API.DTO.Mobile.Modules.Marketings;
using Garratix.Web.API.DTO.Rooyeshs;
using Microsoft.Reporting.WebForms;
using OfficeOpenXml;
using Convert = Garratix.Common.Extension.Convert;

namespace Garratix.Controllers
{
    public partial class ApiEntityController : ApiController
    {
        [HttpPost]
        public JsonResponse<JsonDarokhaneContactInfo[]> GetAllDarokhaneBonyangozarContactInfoes([FromBody]JObject args)
        {
            var darokhaneId = args["darokhaneId"].ToObject<int>();
            var list = IoC.Resolve<IDarokhaneService>().GetAllDarokhaneBonyangozarContactInfoes(darokhaneId);
            var data = GarratixMapper.Map<DarokhaneContactInfo, JsonDarokhaneContactInfo>(list, (src, dst) =>
            {
                dst.PersonnelType = src.DarokhanePersonnelTypeID == (int)DarokhanePersonnelTypes.Darokhane
                                     ? "داروخانه" : src.DarokhanePersonnelTypeID == (int)DarokhanePersonnelTypes.Bonyangozar
                                        ? "بنیان گذار"
                                        : src.DarokhanePersonnelTypeID == (int)DarokhanePersonnelTypes.ModirKharid
                                            ? "مدیرخرید"
                                            : src.DarokhanePersonnelTypeID == (int)DarokhanePersonnelTypes.FardeTasirGozar
                                                ? "فرد تاثیر گذار در فروش"
                                                : "مسئول فنی";
                dst.ContactTypeName = src.ContactType == (int)DarokhaneContactInfoContactTypes.Tel
                                        ? "تلفن"
                                        : src.ContactType == (int)DarokhaneContactInfoContactTypes.Mobile
                                            ? "موبایل"
                                            : "ایمیل";
            });
            return new JsonResponse<JsonDarokhaneContactInfo[]>
            {
                Data = data,
                Success = true,
                TotalCount = list == null ? -1 : list.Count
            };
        }

        [HttpPost]
        public JsonResponse<JsonDarokhaneContactInfo[]> GetAllDarokhaneModirKharidContactInfoes([FromBody]JObject args)
        {
            var darokhaneId = args["darokhaneId"].ToObject<int>();
            var list = IoC.Resolve<IDarokhaneService>().GetAllDarokhaneModirKharidContactInfoes(darokhaneId);
            var data = GarratixMapper.Map<DarokhaneContactInfo, JsonDarokhaneContactInfo>(list, (src, dst) =>
            {
                dst.PersonnelType = src.DarokhanePersonnelTypeID == (int)DarokhanePersonnelTypes.Darokhane
                                     ? "داروخانه" : src.DarokhanePersonnelTypeID == (int)DarokhanePersonnelTypes.Bonyangozar
                                        ? "بنیان گذار"
                                        : src.DarokhanePersonnelTypeID == (int)DarokhanePersonnelTypes.ModirKharid
                                            ? "مدیرخرید"
                                            : src.DarokhanePersonnelTypeID == (int)DarokhanePersonnelTypes.FardeTasirGozar
                                                ? "فرد تاثیر گذار در فروش"
                                                : "مسئول فنی";
                dst.ContactTypeName = src.ContactType == (int)DarokhaneContactInfoContactTypes.Tel
                                        ? "تلفن"
                                        : src.ContactType == (int)DarokhaneContactInfoContactTypes.Mobile
                                            ? "موبایل"
                                            : "ایمیل";
            });
            return new JsonResponse<JsonDarokhaneContactInfo[]>
            {
                Data = data,
                Success = true,
                TotalCount = list == null ? -1 : list.Count
            };
        }

        [HttpPost]
        public JsonResponse<JsonDarokhaneContactInfo[]> GetAllDarokhaneFardeTasirGozarContactInfoes([FromBody]JObject args)
        {
            var darokhaneId = args["darokhaneId"].ToObject<int>();
            var list = IoC.Resolve<IDarokhaneService>().GetAllDarokhaneFardeTasirGozarContactInfoes(darokhaneId);
            var data = GarratixMapper.Map<DarokhaneContactInfo, JsonDarokhaneContactInfo>(list, (src, dst) =>
            {
                dst.PersonnelType = src.DarokhanePersonnelTypeID == (int)DarokhanePersonnelTypes.Darokhane
                                     ? "داروخانه" : src.DarokhanePersonnelTypeID == (int)DarokhanePersonnelTypes.Bonyangozar
                                        ? "بنیان گذار"
                                        : src.DarokhanePersonnelTypeID == (int)DarokhanePersonnelTypes.ModirKharid
                                            ? "مدیرخرید"
                                            : src.DarokhanePersonnelTypeID == (int)DarokhanePersonnelTypes.FardeTasirGozar
                                                ? "فرد تاثیر گذار در فروش"
                                                : "مسئول فنی";
                dst.ContactTypeName = src.ContactType == (int)DarokhaneContactInfoContactTypes.Tel
                                        ? "تلفن"
                                        : src.ContactType == (int)DarokhaneContactInfoContactTypes.Mobile
                                            ? "موبایل"
                                            : "ایمیل";
            });
            return new JsonResponse<JsonDarokhaneContactInfo[]>
            {
                Data = data,
                Success = true,
                TotalCount = list == null ? -1 : list.Count
            };
        }

        [HttpPost]
        public JsonResponse<JsonDarokhaneContactInfo[]> GetAllDarokhaneMasleFaniContactInfoes([FromBody]JObject args)
        {
            var darokhaneId = args["darokhaneId"].ToObject<int>();
            var list = IoC.Resolve<IDarokhaneService>().GetAllDarokhaneMasleFaniContactInfoes(darokhaneId);
            var data = GarratixMapper.Map<DarokhaneContactInfo, JsonDarokhaneContactInfo>(list, (src, dst) =>
            {
                dst.PersonnelType = src.DarokhanePersonnelTypeID == (int)DarokhanePersonnelTypes.Darokhane
                                        ? "داروخانه"
                                        : src.DarokhanePersonnelTypeID ==
                                          (int)DarokhanePersonnelTypes.Bonyangozar
                                            ? "بنیان گذار"
                                            : src.DarokhanePersonnelTypeID ==
                                              (int)DarokhanePersonnelTypes.ModirKharid
                                                ? "مدیرخرید"
                                                : src.DarokhanePersonnelTypeID ==
                                                  (int)DarokhanePersonnelTypes.FardeTasirGozar
                                                    ? "فرد تاثیر گذار در فروش"
                                                    : "مسئول فنی";
                dst.ContactTypeName = src.ContactType == (int)DarokhaneContactInfoContactTypes.Tel
                                        ? "تلفن"
                                        : src.ContactType == (int)DarokhaneContactInfoContactTypes.Mobile
                                            ? "موبایل"
                                            : "ایمیل";
            });
            return new JsonResponse<JsonDarokhaneContactInfo[]>
            {
                Data = data,
                Success = true,
                TotalCount = list == null ? -1 : list.Count
            };
        }

        [HttpPost]
        public JsonResponse DarokhaneContactInfoInsUpDel([FromBody]JObject args)
        {
            var darokhaneId = args["darokhaneId"].ToObject<int>();
            var personelTypeId = args["personelTypeId"].ToObject<int>();
            var insertedStr = args["insertedStr"].ToObject<string>();
            var updatedStr = args["updatedStr"].ToObject<string>();
            var deletedStr = args["deletedStr"].ToObject<string>();

            if (BaseStatic.ReplaceFunction(insertedStr).EndsWith("/"))
                insertedStr = insertedStr.Substring(0, insertedStr.Length - 1);
            if (BaseStatic.ReplaceFunction(updatedStr).EndsWith("/"))
                updatedStr = updatedStr.Substring(0, updatedStr.Length - 1);
            if (BaseStatic.ReplaceFunction(deletedStr).EndsWith("/"))
                deletedStr = deletedStr.Substring(0, deletedStr.Length - 1);
            IoC.Resolve<IDarokhaneService>().DarokhaneContactInfoInsUpDel(darokhaneId, personelTypeId, insertedStr, updatedStr, deletedStr);
            return new JsonResponse
            {
                Success = true
            };
        }

        [HttpPost]
        public JsonResponse<JsonDarokhaneContactInfo[]> GetDarokhaneMobiles([FromBody]JObject args)
        {
            var darokhaneId = args["darokhaneId"].ToObject<int>();
            var list = IoC.Resolve<IDarokhaneService>().GetDarokhaneMobiles(darokhaneId);
            var data =
                GarratixMapper.Map<DarokhaneContactInfo, JsonDarokhaneContactInfo>(list, (src, dst) =>
                {
                    dst.PersonnelType = src.DarokhanePersonnelTypeID == (int)DarokhanePersonnelTypes.Darokhane
                                     ? "داروخانه" : src.DarokhanePersonnelTypeID == (int)DarokhanePersonnelTypes.Bonyangozar
                                        ? "بنیان گذار"
                                        : src.DarokhanePersonnelTypeID == (int)DarokhanePersonnelTypes.ModirKharid
                                            ? "مدیرخرید"
                                            : src.DarokhanePersonnelTypeID == (int)DarokhanePersonnelTypes.FardeTasirGozar
                                                ? "فرد تاثیر گذار در فروش"
                                                : "مسئول فنی";
                    dst.ContactTypeName = src.ContactType == (int)DarokhaneContactInfoContactTypes.Tel
                                        ? "تلفن"
                                        : src.ContactType == (int)DarokhaneContactInfoContactTypes.Mobile
                                            ? "موبایل"
                                            : "ایمیل";
                });
            return new JsonResponse<JsonDarokhaneContactInfo[]>
            {
                Data = data,
                Success = true
            };
        }

        [HttpPost]
        public JsonResponse<JsonDarokhaneContactInfo[]> GetAllDarokhaneDarokhaneContactInfoes_Tab([FromBody]JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            var list = IoC.Resolve<IDarokhaneService>().GetAllDarokhaneDarokhaneContactInfoes(BaseStatic.ReplaceFunction(jsonEntityIdsModel.DarokhaneIDs));
            var data =
                GarratixMapper.Map<DarokhaneContactInfo, JsonDarokhaneContactInfo>(list, (src, dst) =>
                {
                    dst.PersonnelType = src.DarokhanePersonnelTypeID == (int)DarokhanePersonnelTypes.Darokhane
                                     ? "داروخانه" : src.DarokhanePersonnelTypeID == (int)DarokhanePersonnelTypes.Bonyangozar
                                        ? "بنیان گذار"
                                        : src.DarokhanePersonnelTypeID == (int)DarokhanePersonnelTypes.ModirKharid
                                            ? "مدیرخرید"
                                            : src.DarokhanePersonnelTypeID == (int)DarokhanePersonnelTypes.FardeTasirGozar
                                                ? "فرد تاثیر گذار در فروش"
                                                : "مسئول فنی";
                    dst.ContactTypeName = src.ContactType == (int)DarokhaneContactInfoContactTypes.Tel
                                        ? "تلفن"
                                        : src.ContactType == (int)DarokhaneContactInfoContactTypes.Mobile
                                            ? "موبایل"
                                            : "ایمیل";
                });
            return new JsonResponse<JsonDarokhaneContactInfo[]>()
            {
                Data = data,
                Message = "",
                Success = true
            };
        }

        [HttpPost]
        public JsonResponse<JsonDarokhaneDarokhaneConatctInfo[]> GetAllDarokhaneByIdsSms([FromBody]JObject args)
        {
            var ids = args["darokhaneIds"].ToObject<string>();
            var list = IoC.Resolve<IDarokhaneService>().GetAllDarokhaneByIdsSms(BaseStatic.ReplaceFunction(ids));
            var data = GarratixMapper.Map<DarokhaneDarokhaneConatctInfo, JsonDarokhaneDarokhaneConatctInfo>(list, null); return new JsonResponse<JsonDarokhaneDarokhaneConatctInfo[]>
            {
                Data = data,
                Success = true
            };
        }

        [HttpPost]
        public JsonResponse<JsonVDarokhanePakhshCode[]> DarokhanePakhshCodeByDarokhaneID([FromBody]JObject args)
        {
            var darokhaneId = args["darokhaneId"].ToObject<int>();
            var list = IoC.Resolve<IDarokhaneService>().DarokhanePakhshCodeByDarokhaneID(darokhaneId);
            var data = GarratixMapper.Map<PakhshForDarokhane, JsonVDarokhanePakhshCode>(list, null);
            return new JsonResponse<JsonVDarokhanePakhshCode[]>
            {
                Data = data,
                Success = true
            };
        }

        [HttpPost]
        public JsonResponse DisableDarokhanePakhshdCode([FromBody]JObject args)
        {
            var darokhanepakhshcodeId = args["darokhanepakhshcodeId"].ToObject<int>();
            IoC.Resolve<IDarokhaneService>().DisableDarokhanePakhshdCode(darokhanepakhshcodeId);
            return new JsonResponse
            {
                Success = true
            };
        }

        [HttpPost]
        public JsonResponse DisableDarokhanePakhshCodeReason([FromBody]JObject args)
        {
            var darokhanepakhshcodeId = args["darokhanepakhshcodeId"].ToObject<int>();
            var reason = args["reason"].ToObject<int>();
            IoC.Resolve<IDarokhaneService>().DisableDarokhanePakhshCodeReason(darokhanepakhshcodeId, reason);
            return new JsonResponse
            {
                Success = true
            };
        }

        [HttpPost]
        public JsonResponse DarokhanePakhsCodeDel([FromBody]JObject args)
        {
            var darokhanepakhshcodeId = args["darokhanepakhshcodeId"].ToObject<int>();
            var jr = new JsonResponse();
            IoC.Resolve<IDarokhaneService>().DarokhanePakhsCodeDel(darokhanepakhshcodeId);
            jr.HasPermission = true;
            jr.Success = true;
            return jr;
        }


    }
}
