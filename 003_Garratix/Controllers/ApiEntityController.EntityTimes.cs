/*
 * Web API POST actions that read a loosely typed JSON body (JObject) or a bound DTO, pass most
 * string inputs through BaseStatic.ReplaceFunction, and hand the values to IDarokhaneService,
 * IHospitalService or IDoctorService obtained from IoC.Resolve. Read actions convert business
 * objects into JSON DTOs with GarratixMapper, sometimes with a callback that fills or overrides
 * fields after mapping. The actions cover darokhane pakhsh codes, darokhane–hospital links, time
 * schedules for doctors, darokhanes and hospitals, and contact info. The controller keeps no state
 * between calls, and every action that returns sets Success to true, so a failure surfaces as an
 * exception rather than Success = false.
 */
using System;
using Newtonsoft.Json;

namespace Garratix.Controllers {
  using System.Collections.Generic;
  using System.Linq;
  using System.Web.Http;
  using System.Web.Mvc;
  using Common;
  using Garratix;
  using Garratix.API.DTO;
  using Garratix.API.DTO.Darokhanes;
  using Garratix.API.DTO.Doctors;
  using Garratix.API.DTO.Hospitals;
  using Garratix.API.DTO.Tablet;
  using Garratix.BusinessLogic;
  using Garratix.BusinessLogic.Cmn;
  using Garratix.BusinessLogic.Darokhanes;
  using Garratix.BusinessLogic.Doctors;
  using Garratix.BusinessLogic.Hospitals;
  using Garratix.BusinessLogic.Infrastructure;
  using Garratix.Common;
  using Garratix.Controllers.Filters;
  using Garratix.Models;
  using Garratix.Web.API.DTO;
  using Newtonsoft.Json.Linq;
  using System.Web;
  using JsonDoctor = Garratix.Web.API.DTO.Doctors.JsonDoctor;

  public partial class ApiEntityController : ApiController
  {
    #region Darokhane

    [System.Web.Http.HttpPost]
    public JsonResponse InsertDarokhanePakhshCode([System.Web.Http.FromBody] JObject args)
    {
      // JObject's indexer matches property names exactly and returns null for a missing key, so
      // ToObject on it throws; every key read here is therefore required. Casing differs between
      // actions ("darokhaneID" here, "darokhaneId" below), so clients must send each action's
      // exact spelling.
      int darokhaneId = args["darokhaneID"].ToObject<int>();
      int PakhshID = args["pakhshID"].ToObject<int>();
      int PakhshMarkazID = args["pakhshmarkazID"].ToObject<int>();
      System.String code = args["code"].ToObject<string>();
      System.String visitorName = args["visitorName"].ToObject<string>();
      System.String contactNumber = args["contactNumber"].ToObject<string>();
      System.String moassesName = args["moassesName"].ToObject<string>();
      System.String address = args["address"].ToObject<string>();


      var response = new JsonResponse();

      // The acting user's ID comes from GarratixContext.Current, not from the request body, so a
      // client cannot choose it.
      var res = IoC.Resolve<IDarokhaneService>().InsertDarokhanePakhshCode(darokhaneId, PakhshID, PakhshMarkazID, BaseStatic.ReplaceFunction(code), BaseStatic.ReplaceFunction(visitorName), BaseStatic.ReplaceFunction(contactNumber), BaseStatic.ReplaceFunction(moassesName), BaseStatic.ReplaceFunction(address), GarratixContext.Current.User.UserID);

      response.Success = true;
      // Message carries the service result as text; a null result becomes an empty string.
      response.Message = res == null ? "" : res.ToString();

      return response;
    }


    [System.Web.Http.HttpPost]
    public JsonResponse<JsonDarokhanePakhshCode[]> GetDarokhanePakhshCodeByIds_Tab(
        [System.Web.Http.FromBody] JsonEntityIdsDeviceToken jsonEntityIdsModel)
    {
      // The ID list comes from the bound DTO rather than a JObject.
      var res = IoC.Resolve<IDarokhaneService>().GetDarokhanePakhshCodeByIds_Tab(BaseStatic.ReplaceFunction(jsonEntityIdsModel.DarokhaneIDs));
      // The mapper turns the business rows into the JSON DTO array returned as Data.
      var JSDres = GarratixMapper.Map<DarokhanePakhshCode, JsonDarokhanePakhshCode>(res);

      return new JsonResponse<JsonDarokhanePakhshCode[]>()
      {
        Data = JSDres,
        Success = true
      };
    }

    [System.Web.Http.HttpPost]
    public JsonResponse CreateDarokhaneHospital([System.Web.Http.FromBody] Web.API.DTO.Darokhanes.JsonDarokhaneHospital jsonDarokhaneHospital)
    {
      // The posted DTO is mapped to the business model first, so the service only sees
      // BusinessLogic.Darokhanes.DarokhaneHospital.
      BusinessLogic.Darokhanes.DarokhaneHospital dhoMdl = GarratixMapper.Map<Web.API.DTO.Darokhanes.JsonDarokhaneHospital, BusinessLogic.Darokhanes.DarokhaneHospital>(jsonDarokhaneHospital);
      IoC.Resolve<IDarokhaneService>().CreateDarokhaneHospital(dhoMdl);

      return new JsonResponse { Success = true };
    }

    [System.Web.Http.HttpPost]
    public JsonResponse DeleteDarokhaneHospital([System.Web.Http.FromBody] JObject args)
    {
      int darokhaneId = args["darokhaneId"].ToObject<int>();
      int hospitalId = args["hospitalId"].ToObject<int>();

      var response = new JsonResponse();


      IoC.Resolve<IDarokhaneService>().DeleteDarokhaneHospital(darokhaneId, hospitalId);
      response.Success = true;

      return response;
    }

    [System.Web.Http.HttpPost]
    public JsonResponse DarokhaneHospitalDelIns([System.Web.Http.FromBody] JObject args)
    {
      string darokhaneIDs = args["darokhaneIDs"].ToObject<string>();
      int hospitalID = args["hospitalID"].ToObject<int>();

      // Only a single trailing comma is stripped: "3,7," becomes "3,7", while "3,7,," becomes
      // "3,7,". A string without a trailing comma passes through unchanged.
      if (darokhaneIDs.EndsWith(","))
      {
        darokhaneIDs = darokhaneIDs.Substring(0, darokhaneIDs.Length - 1);
      }

      IoC.Resolve<IHospitalService>().DarokhaneHospitalDelIns(BaseStatic.ReplaceFunction(darokhaneIDs), hospitalID);

      return new JsonResponse { Success = true };
    }

    [System.Web.Http.HttpPost]
    public JsonResponse<JsonHospitalsDarokhane[]> GetHospitalsForDarokhane([System.Web.Http.FromBody] JObject args)
    {
      int darokhaneId = args["darokhaneId"].ToObject<int>();

      List<HospitalsDarokhane> res = IoC.Resolve<IDarokhaneService>().GetHospitalsForDarokhane(darokhaneId);

      // The array is sized to res.Count and filled index by index, so output order matches the
      // service's list order.
      JsonHospitalsDarokhane[] arr = new JsonHospitalsDarokhane[res.Count];
      for (int i = 0; i < res.Count; i++)
      {
        JsonHospitalsDarokhane rp = GarratixMapper.Map<HospitalsDarokhane, JsonHospitalsDarokhane>(res[i]);
        arr[i] = rp;
      }

      return new JsonResponse<JsonHospitalsDarokhane[]>
      {
        Data = arr,
        Success = true
      };
    }

    [System.Web.Http.HttpPost]
    public JsonResponse<JsonHospitalsForDarokhane[]> GetAllHospitalsForDarokhane(
        [System.Web.Http.FromBody] JObject args)
    {
      int darokhaneId = args["darokhaneId"].ToObject<int>();
      string locationTreeCode = args["locationTreeCode"].ToObject<string>();
      string hospitalName = args["hospitalName"].ToObject<string>();
      int isFirstLoad = args["isFirstLoad"].ToObject<int>();
      int startIndex = args["startIndex"].ToObject<int>();
      // The page size is fixed at 10 here, whatever isFirstLoad says; compare
      // DarokhaneWithHospitalSearch, which widens it on first load.
      int pageSize = 10;

      PagedList<BusinessLogic.Darokhanes.HospitalsForDarokhane> hps = IoC.Resolve<IDarokhaneService>().GetAllHospitalsForDarokhane(darokhaneId, locationTreeCode, hospitalName, isFirstLoad, startIndex, pageSize);
      JsonHospitalsForDarokhane[] jsonHp = GarratixMapper.Map<BusinessLogic.Darokhanes.HospitalsForDarokhane, JsonHospitalsForDarokhane>(hps);

      // TotalCount comes from the paged list, so the client receives the count the paged list
      // reports, not the length of this 10-row page.
      return new JsonResponse<JsonHospitalsForDarokhane[]>
      {
        Data = jsonHp,
        Success = true,
        TotalCount = hps.TotalCount
      };
    }

    [System.Web.Http.HttpPost]
    public JsonResponse<JsonDarokhanesForHospital[]> DarokhaneWithHospitalSearch(
            [System.Web.Http.FromBody] JObject args)
    {
      string hospitalId = args["hospitalId"].ToObject<string>();
      string locationTreeCode = args["locationTreeCode"].ToObject<string>();
      string darokhaneName = args["darokhaneName"].ToObject<string>();
      string whereStr = args["whereStr"].ToObject<string>();
      int isFirstLoad = args["isFirstLoad"].ToObject<int>();
      int startIndex = args["startIndex"].ToObject<int>();
      // With isFirstLoad == 1 the page size becomes int.MaxValue, so one page holds every match;
      // any other value gives pages of 10.
      int pageSize = isFirstLoad == 1 ? int.MaxValue : 10;

      // hospitalId arrives as a string and is parsed after ReplaceFunction, so a value that is not
      // an integer throws FormatException. whereStr is passed as received.
      PagedList<BusinessLogic.Hospitals.DarokhanesForHospital> hps = IoC.Resolve<IHospitalService>().GetAllDarokhanesForHospital(int.Parse(BaseStatic.ReplaceFunction(hospitalId)), BaseStatic.ReplaceFunction(locationTreeCode), BaseStatic.ReplaceFunction(darokhaneName), whereStr, isFirstLoad, startIndex, pageSize);
      JsonDarokhanesForHospital[] jsonHp = GarratixMapper.Map<BusinessLogic.Hospitals.DarokhanesForHospital, JsonDarokhanesForHospital>(hps);

      return new JsonResponse<JsonDarokhanesForHospital[]>
      {
        Data = jsonHp,
        Success = true,
        TotalCount = hps.TotalCount
      };
    }

    [System.Web.Http.HttpPost]
    public JsonResponse<Web.API.DTO.Darokhanes.JsonDarokhaneHospital[]> GetAllHospitalDarokhaneByIds_Tab([System.Web.Http.FromBody] JsonEntityIdsDeviceToken jsonEntityIdsModel)
    {
      // Same pattern as GetDarokhanePakhshCodeByIds_Tab: the IDs come from the DTO and the rows
      // are mapped to JSON DTOs.
      var res = IoC.Resolve<IDarokhaneService>().GetAllHospitalDarokhaneByIds_Tab(BaseStatic.ReplaceFunction(jsonEntityIdsModel.DarokhaneIDs));
      var JSDres = GarratixMapper.Map<DarokhaneHospital, Web.API.DTO.Darokhanes.JsonDarokhaneHospital>(res);

      return new JsonResponse<Web.API.DTO.Darokhanes.JsonDarokhaneHospital[]>()
      {
        Data = JSDres,
        Success = true
      };
    }

    [System.Web.Http.HttpPost]
    public JsonResponse<Web.API.DTO.Doctors.JsonDoctorTime[]> GetDoctorTimes(
        [System.Web.Http.FromBody] JObject args)
    {
      int doctorId = args["doctorId"].ToObject<int>();
      string timeType = args["timeType"].ToObject<string>();
      int idForTime = args["idForTime"].ToObject<int>();

      // timeType goes through ReplaceFunction before the comparisons below. Those comparisons are
      // exact and case-sensitive, so "hospital" matches none of the three branches.
      timeType = BaseStatic.ReplaceFunction(timeType);
      List<DoctorTime> docTimes;

      // The three known types choose the service query. Any other value leaves docTimes null, and
      // that null is what reaches the mapper.
      if (timeType == "Hospital")
      {
        docTimes = IoC.Resolve<IDoctorService>().GetAllDoctorHospitalTimes(doctorId, idForTime);
      }
      else if (timeType == "Address")
      {
        docTimes = IoC.Resolve<IDoctorService>().GetAllDoctorAddressTimes(doctorId, idForTime);
      }
      else if (timeType == "Building")
      {
        docTimes = IoC.Resolve<IDoctorService>().GetAllDoctorBuildingTimes(doctorId, idForTime);
      }
      else docTimes = null;

      var JSCdocTimes = GarratixMapper.Map<DoctorTime, Web.API.DTO.Doctors.JsonDoctorTime>(docTimes);

      return new JsonResponse<Web.API.DTO.Doctors.JsonDoctorTime[]>
      {
        Data = JSCdocTimes,
        Success = true
      };
    }

    [System.Web.Http.HttpPost]
    public JsonResponse SetDoctorTimes(
    [System.Web.Http.FromBody] JObject args)
    {
      int doctorId = args["doctorId"].ToObject<int>();
      string timeType = args["timeType"].ToObject<string>();
      int idForTime = args["idForTime"].ToObject<int>();
      string doctorTimesStr = args["doctorTimesStr"].ToObject<string>();

      var response = new JsonResponse();

      // timeType goes through ReplaceFunction but doctorTimesStr is passed as received;
      // SetDarokhaneTimes and SetHospitalTimes run both strings through ReplaceFunction.
      IoC.Resolve<IDoctorService>().CreateDoctorTimes(doctorId, BaseStatic.ReplaceFunction(timeType), idForTime, doctorTimesStr);
      response.Success = true;

      return response;
    }

    [System.Web.Http.HttpPost]
    public JsonResponse<Web.API.DTO.Darokhanes.JsonDarokhaneTime[]> GetDarokhaneTimes(
        [System.Web.Http.FromBody] JObject args)
    {
      int darokhaneId = args["darokhaneId"].ToObject<int>();
      string timeType = args["timeType"].ToObject<string>();
      int idForTime = args["idForTime"].ToObject<int>();

      List<DarokhaneTime> docTimes;

      // Unlike GetDoctorTimes, timeType is compared as received without ReplaceFunction. Only
      // "Address" and "Hospital" are handled, and any other value yields a null list.
      if (timeType == "Address")
      {
        docTimes = IoC.Resolve<IDarokhaneService>().GetAllDarokhaneAddressTimes(darokhaneId, idForTime);
      }
      else if (timeType == "Hospital")
      {
        docTimes = IoC.Resolve<IDarokhaneService>().GetAllDarokhaneHospitalTimes(darokhaneId, idForTime);
      }
      else docTimes = null;

      var JSCdocTimes = GarratixMapper.Map<DarokhaneTime, Web.API.DTO.Darokhanes.JsonDarokhaneTime>(docTimes);

      return new JsonResponse<Web.API.DTO.Darokhanes.JsonDarokhaneTime[]>
      {
        Data = JSCdocTimes,
        Success = true
      };
    }

    [System.Web.Http.HttpPost]
    public JsonResponse SetDarokhaneTimes(
    [System.Web.Http.FromBody] JObject args)
    {
      int darokhaneId = args["darokhaneId"].ToObject<int>();
      string timeType = args["timeType"].ToObject<string>();
      int idForTime = args["idForTime"].ToObject<int>();
      string darokhaneTimesStr = args["darokhaneTimesStr"].ToObject<string>();

      // Both timeType and the schedule string go through ReplaceFunction before the service stores
      // them.
      IoC.Resolve<IDarokhaneService>().CreateDarokhaneTimes(darokhaneId, BaseStatic.ReplaceFunction(timeType), idForTime, BaseStatic.ReplaceFunction(darokhaneTimesStr));

      return new JsonResponse { Success = true };
    }
    #endregion

    #region Hospital

    [System.Web.Http.HttpPost]
    public JsonResponse<JsonHospitalTime[]> GetHospitalTimes(
        [System.Web.Http.FromBody] JObject args)
    {
      int hospId = args["hospitalID"].ToObject<int>();

      string timeType = args["timeType"].ToObject<string>();
      int idForTime = args["idForTime"].ToObject<int>();

      // Only the hospital ID selects the rows returned.
      List<HospitalTime> docTimes = IoC.Resolve<IHospitalService>().GetHospitalTimes(hospId);

      var JSCdocTimes = GarratixMapper.Map<HospitalTime, JsonHospitalTime>(docTimes);

      return new JsonResponse<JsonHospitalTime[]>
      {
        Data = JSCdocTimes,
        Success = true
      };
    }

    [System.Web.Http.HttpPost]
    public JsonResponse SetHospitalTimes(
    [System.Web.Http.FromBody] JObject args)
    {
      int hospitalId = args["hospitalId"].ToObject<int>();
      string timeType = args["timeType"].ToObject<string>();
      int idForTime = args["idForTime"].ToObject<int>();
      string hospitalTimesStr = args["hospitalTimesStr"].ToObject<string>();

      // Mirrors SetDarokhaneTimes: both strings go through ReplaceFunction and the service
      // receives the hospital ID, type and target ID.
      IoC.Resolve<IHospitalService>().CreateHospitalTimes(hospitalId, BaseStatic.ReplaceFunction(timeType), idForTime, BaseStatic.ReplaceFunction(hospitalTimesStr));

      return new JsonResponse { Success = true };
    }

    [System.Web.Http.HttpPost]
    public JsonResponse<JsonDoctor[]> GetOrthopedits(
           [System.Web.Http.FromBody] JObject args)
    {
      string name = args["name"].ToObject<string>();
      string city = args["city"].ToObject<string>();
      string speciality = args["speciality"].ToObject<string>();

      var doctors = IoC.Resolve<IDoctorService>().GetOrthopedits(name, city, speciality);

      // The callback receives each source doctor and its mapped JSON object. It adds display
      // fields through separate service lookups keyed on the already mapped dst.DoctorID and
      // dst.GradeID.
      var ress = GarratixMapper.Map<BusinessLogic.Doctors.Doctor, Web.API.DTO.Doctors.JsonDoctor>(doctors, (src, dst) =>
               {
                 // When no address is found, DoctorAddress and DoctorAddressLocation keep whatever
                 // the mapper set.
                 var doctorAddress = IoC.Resolve<IDoctorService>().GetDoctorAddressById(dst.DoctorID);

                 if (doctorAddress != null)
                 {
                   dst.DoctorAddress = doctorAddress.Address;
                   var dloc = IoC.Resolve<IDoctorService>().GetLocationById(doctorAddress.LocationID);
                   if (dloc != null)
                   {
                     dst.DoctorAddressLocation = dloc.Name;
                   }
                 }

                 var dhs = IoC.Resolve<IDoctorService>().GetAllGrades();
                 // The grade name is found by scanning the full grade list for the doctor's
                 // GradeID. When no grade matches, DoctorGradeName is not set.
                 var grade = dhs.Where(a => a.GradeID == dst.GradeID).FirstOrDefault();

                 if (grade != null)
                 {
                   dst.DoctorGradeName = grade.Name;
                 }

                 // The audit fields are cleared so the response carries no insert or edit user and
                 // date IDs.
                 dst.InsertDateID = null;
                 dst.InsertUserID = null;
                 dst.EditDateID = null;
                 dst.EditUserID = null;
               }
            );

      // No paging happens here, so TotalCount is just the length of the returned array.
      return new JsonResponse<Web.API.DTO.Doctors.JsonDoctor[]>
      {
        Data = ress,
        TotalCount = ress.Count(),
        Success = true
      };
    }

    [System.Web.Http.HttpPost]
    public JsonResponse EntityContactInfoInsUpDel(
  [System.Web.Http.FromBody] JObject args)
    {
      ///"entityType": entityType,
      ///"entityObjectId": entityObjectId,
      ///"entityPersonelTypeId": entityPersonelTypeId,
      ///"insertedStr": insertedStr, "updatedStr": updatedStr, "deletedStr": deletedStr
      string entityType = args["entityType"].ToObject<string>();
      int entityObjId = args["entityObjectId"].ToObject<int>();
      int entityPersonelTypeId = args["entityPersonelTypeId"].ToObject<int>();

      string insertedStr = args["insertedStr"].ToObject<string>();
      string updatedStr = args["updatedStr"].ToObject<string>();
      string deletedStr = args["deletedStr"].ToObject<string>();
      #region For Check prevent split last parameters

      // Only one trailing slash is stripped from each string: "a/b/" becomes "a/b".
      if (insertedStr.EndsWith("/"))
      {
        insertedStr = insertedStr.Substring(0, insertedStr.Length - 1);
      }
      if (updatedStr.EndsWith("/"))
      {
        updatedStr = updatedStr.Substring(0, updatedStr.Length - 1);
      }
      if (deletedStr.EndsWith("/"))
      {
        deletedStr = deletedStr.Substring(0, deletedStr.Length - 1);
      }
      #endregion

      // Unlike the time actions, entityType is trimmed and lower-cased before comparing, so "
      // Hospital " matches. Any other value writes nothing but still reports success.
      if (entityType.ToLower().Trim().Equals("darokhane"))
      {
        IoC.Resolve<IDarokhaneService>().DarokhaneContactInfoInsUpDel(entityObjId, entityPersonelTypeId, BaseStatic.ReplaceFunction(insertedStr), BaseStatic.ReplaceFunction(updatedStr), BaseStatic.ReplaceFunction(deletedStr));
      }
      else if (entityType.ToLower().Trim().Equals("hospital"))
      {
        IoC.Resolve<IHospitalService>().HospitalContactInfoInsUpDel(entityObjId, entityPersonelTypeId, BaseStatic.ReplaceFunction(insertedStr), BaseStatic.ReplaceFunction(updatedStr), BaseStatic.ReplaceFunction(deletedStr));
      }


      return new JsonResponse { Success = true };
    }

    [System.Web.Http.HttpPost]
    public JsonResponse EntityContactInfoDel(
  [System.Web.Http.FromBody] JObject args)
    {
      int entityId = args["EntityContactInfoID"].ToObject<int>();

      // The delete goes through the darokhane service whatever kind of entity the ID belongs to.
      IoC.Resolve<IDarokhaneService>().DarokhaneContactInfoDel(entityId);

      return new JsonResponse { Success = true };
    }

    [System.Web.Http.HttpPost]
    public JsonResponse<JsonEntityContactInfo[]> GetAllEntityContactInfoes(
  [System.Web.Http.FromBody] JObject args)
    {
      ///"entityType": entityType,
      ///"entityObjectId": entityObjectId,
      ///"entityPersonelTypeId": entityPersonelTypeId,

      string entityType = args["entityType"].ToObject<string>();
      int entityObjId = args["entityObjectId"].ToObject<int>();
      int entityPersonelTypeId = args["entityPersonelTypeId"].ToObject<int>();

      var jsonHospitalAddress = new JsonResponse<JsonEntityContactInfo[]>();

      // Both branches copy the entity-specific key into EntityContactInfoID. For an unknown
      // entityType, Data is left as the new response had it.
      if (entityType.ToLower().Trim().Equals("darokhane"))
      {
        var darokhaneContactInfo = GarratixMapper.Map<DarokhaneContactInfo, JsonEntityContactInfo>
          (IoC.Resolve<IDarokhaneService>().GetAllDarokhaneDarokhaneContactInfoes(entityObjId, entityPersonelTypeId), (src, dst) =>
                   {
                     dst.EntityContactInfoID = src.DarokhaneContactInfoID;
                   }
                );

        jsonHospitalAddress.Data = darokhaneContactInfo;
      }
      else if (entityType.ToLower().Trim().Equals("hospital"))
      {
        // For hospitals only the hospital ID is passed, so entityPersonelTypeId does not filter
        // the rows. Each row's own HospitalPersonnelTypeID is copied into EntityPersonnelTypeID
        // instead.
        var hospitalContactInfo = GarratixMapper.Map<HospitalContactInfo, JsonEntityContactInfo>
          (IoC.Resolve<IHospitalService>().GetAllHospitalHospitalContactInfoes(entityObjId), (src, dst) =>
                   {
                     dst.EntityContactInfoID = src.HospitalContactInfoID;
                     dst.EntityPersonnelTypeID = src.HospitalPersonnelTypeID;
                   }
                );

        jsonHospitalAddress.Data = hospitalContactInfo;
      }
      jsonHospitalAddress.Success = true;
      return jsonHospitalAddress;
    }
    #region ForHospitalContactInfo

    [System.Web.Http.HttpPost]
    public JsonResponse HospitalContactInfoDel(
  [System.Web.Http.FromBody] JObject args)
    {
      int entityId = args["EntityContactInfoID"].ToObject<int>();

      // The hospital contact-info delete is invoked on IDarokhaneService, not IHospitalService.
      IoC.Resolve<IDarokhaneService>().HospitalContactInfoDel(entityId);

      return new JsonResponse { Success = true };
    }
    [System.Web.Http.HttpPost]
    public JsonResponse HospitalContactInfoInsUpDel(
  [System.Web.Http.FromBody] JObject args)
    {
      // This is the hospital-only form of EntityContactInfoInsUpDel, reading "hospitalId" and
      // "personelTypeId" instead of the generic keys.
      int entityObjId = args["hospitalId"].ToObject<int>();
      int entityPersonelTypeId = args["personelTypeId"].ToObject<int>();

      string insertedStr = args["insertedStr"].ToObject<string>();
      string updatedStr = args["updatedStr"].ToObject<string>();
      string deletedStr = args["deletedStr"].ToObject<string>();
      #region For Check prevent split last parameters

      // One trailing slash is trimmed from each list, as in EntityContactInfoInsUpDel.
      if (insertedStr.EndsWith("/"))
      {
        insertedStr = insertedStr.Substring(0, insertedStr.Length - 1);
      }
      if (updatedStr.EndsWith("/"))
      {
        updatedStr = updatedStr.Substring(0, updatedStr.Length - 1);
      }
      if (deletedStr.EndsWith("/"))
      {
        deletedStr = deletedStr.Substring(0, deletedStr.Length - 1);
      }
      #endregion
      IoC.Resolve<IHospitalService>().HospitalContactInfoInsUpDel(entityObjId, entityPersonelTypeId, BaseStatic.ReplaceFunction(insertedStr), BaseStatic.ReplaceFunction(updatedStr), BaseStatic.ReplaceFunction(deletedStr));



      return new JsonResponse { Success = true };
    }
    #endregion
    #endregion
  }
}
