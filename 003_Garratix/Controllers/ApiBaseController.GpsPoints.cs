/*
 * Exposes HTTP POST endpoints that convert between JSON request data and business services
 * resolved through IoC. They cover several tree lists, GPS track storage and reading, updating
 * stored coordinates of addresses and buildings, and map point queries. Most read endpoints follow
 * one path: pull typed values out of a JObject body, call an ICmnService query, map the entities
 * to Json* DTOs with GarratixMapper, and wrap them in a JsonResponse. Write endpoints catch
 * exceptions and report them through Success and Message, and some also write an ExceptionLog. The
 * only state they share is what the resolved services hold.
 */
using Garratix.API.DTO.Cmn;
using Garratix.API.DTO.Doctors;
using Garratix.API.DTO.Tablet;
using Garratix.BusinessLogic;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Hospitals;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.BusinessLogic.Profile;
using Garratix.Common;
using Garratix.Controllers.Filters;
using Garratix.Models;
using Garratix.Web.API.DTO;
using Garratix.Web.API.DTO.Cmn;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Description;

namespace Garratix.Controllers
{
  [SessionTimeout]
  public partial class ApiBaseController : ApiController
  {
    [HttpPost]
    public JsonResponse CreateAnbarPubProduct([FromBody] JObject args)
    {
      // Body values are read before the try, so a missing key or a value of the wrong type throws
      // out of the action instead of coming back as Success = false. For a missing key the JObject
      // indexer returns null and the ToObject call fails on it.
      string anbarEntiryIDs = args["AnbarEntiryIDs"].ToObject<string>();
      string pubProductTypeIDs = args["PubProductTypeIDs"].ToObject<string>();
      JsonResponse jsonResponse = new JsonResponse();
      try
      {
        IoC.Resolve<ICmnService>().CreateAnbarPubProduct(anbarEntiryIDs, pubProductTypeIDs);
        jsonResponse.Success = true;
      }
      catch (Exception ex)
      {
        jsonResponse.Success = false;
        // The inner exception's message is preferred when there is one, because it usually carries
        // the underlying error text; otherwise the outer message is used.
        jsonResponse.Message = ex.InnerException?.Message ?? ex.Message;
      }
      return jsonResponse;
    }

    [HttpPost]
    public JsonResponse<JsonTreeNode[]> GetAnbarTree_Resource([FromBody] JObject args)
    {
      int sazmanID = args["SazmanID"].ToObject<int>();
      int sazmanMarkazID = args["SazmanMarkazID"].ToObject<int>();
      int anbarTypeID = args["AnbarTypeID"].ToObject<int>();
      string anbarName = args["AnbarName"].ToObject<string>();

      JsonResponse<JsonTreeNode[]> jsonResponse = new JsonResponse<JsonTreeNode[]>();
      // The callback runs for each mapped node. Any node without a parent is re-parented to "R0",
      // the id of the synthetic root appended below, so the client receives a single-rooted tree.
      JsonTreeNode[] jsonTreeNodes = GarratixMapper.Map<AnbarTreeNode, JsonTreeNode>(
        IoC.Resolve<ICmnService>().GetAnbarTree_Resource(sazmanID, sazmanMarkazID, anbarTypeID, anbarName)

        , (src, dest) =>
        {
          // Only null is replaced; an existing ParentID, including an empty string, is kept as is.
          dest.ParentID = dest.ParentID == null ? "R0" : dest.ParentID;
        }
      );

      // The array grows by one and the synthetic root goes into the last slot. For example, 3
      // service nodes give a length of 4 with the root at index 3. An empty result still yields
      // one node, the root alone.
      Array.Resize(ref jsonTreeNodes, jsonTreeNodes.Length + 1);
      jsonTreeNodes[jsonTreeNodes.GetUpperBound(0)] = new JsonTreeNode()
      {
        ParentID = null,
        EntityID = "R0",
        FullText = "انبار",
        Text = "انبار"
      };

      jsonResponse.Data = jsonTreeNodes;
      // HasPermission is set to true unconditionally; these tree endpoints perform no permission
      // check of their own.
      jsonResponse.HasPermission = true;
      jsonResponse.Success = true;
      return jsonResponse;
    }

    [HttpPost]
    public JsonResponse<JsonTreeNode[]> GetAnbarTreeWithChild()
    {
      JsonResponse<JsonTreeNode[]> jsonResponse = new JsonResponse<JsonTreeNode[]>();
      // Unlike GetAnbarTree_Resource, the nodes are passed through unchanged, with no re-parenting
      // and no added root, so the service's own ParentID values define the tree.
      JsonTreeNode[] jsonTreeNodes = GarratixMapper.Map<AnbarTreeNode, JsonTreeNode>(
        IoC.Resolve<ICmnService>().GetAnbarTreeWithChild());
      jsonResponse.Data = jsonTreeNodes;
      jsonResponse.HasPermission = true;
      jsonResponse.Success = true;
      return jsonResponse;
    }
    [HttpPost]
    public JsonResponse<JsonTreeNode[]> GetPubProductTreeWithChild()
    {
      JsonResponse<JsonTreeNode[]> jsonResponse = new JsonResponse<JsonTreeNode[]>();
      JsonTreeNode[] jsonTreeNodes = GarratixMapper.Map<PubProductTreeNode, JsonTreeNode>(
        IoC.Resolve<ICmnService>().GetPubProductTreeWithChild());
      jsonResponse.Data = jsonTreeNodes;
      jsonResponse.HasPermission = true;
      jsonResponse.Success = true;
      return jsonResponse;
    }
    [HttpPost]
    public JsonResponse<JsonTreeNode[]> GetRouteTree()
    {
      JsonResponse<JsonTreeNode[]> jsonResponse = new JsonResponse<JsonTreeNode[]>();
      JsonTreeNode[] jsonTreeNodes = GarratixMapper.Map<RouteTreeNode, JsonTreeNode>(
        IoC.Resolve<ICmnService>().GetRouteTree());
      jsonResponse.Data = jsonTreeNodes;
      jsonResponse.HasPermission = true;
      jsonResponse.Success = true;
      return jsonResponse;
    }
    [HttpPost]
    public JsonResponse<JsonTreeNode[]> GetFormTree()
    {
      JsonResponse<JsonTreeNode[]> jsonResponse = new JsonResponse<JsonTreeNode[]>();
      JsonTreeNode[] jsonTreeNodes = GarratixMapper.Map<FormTreeNode, JsonTreeNode>(
        IoC.Resolve<ICmnService>().GetFormTree());
      jsonResponse.Data = jsonTreeNodes;
      jsonResponse.HasPermission = true;
      jsonResponse.Success = true;
      return jsonResponse;
    }
    [HttpPost]
    public JsonResponse<JsonTreeNode[]> GetHamayeshTree()
    {
      JsonResponse<JsonTreeNode[]> jsonResponse = new JsonResponse<JsonTreeNode[]>();
      JsonTreeNode[] jsonTreeNodes = GarratixMapper.Map<HamayeshTreeNode, JsonTreeNode>(
        IoC.Resolve<ICmnService>().GetHamayeshTree());
      jsonResponse.Data = jsonTreeNodes;
      jsonResponse.HasPermission = true;
      jsonResponse.Success = true;
      return jsonResponse;
    }
    [HttpPost]
    public JsonResponse[] CreateGpsPoint([FromBody] List<JsonGpsData> jsonGpsDatas)
    {
      JsonResponse jsonResponse = new JsonResponse();
      // The client receives a one-element array of responses rather than a single object, in both
      // the success and failure branches.
      var data = new JsonResponse[1];
      // The current date id and time are taken once, before mapping, so every point in the batch
      // is stored with the same receive stamp.
      int currDateId = IoC.Resolve<IDoctorService>().GetCurrShamsiDateID();
      string currTime = IoC.Resolve<ICmnService>().GetCurrentTime();
      // The mapping runs before the try block, so a LocationGpsTime that DateTimeOffset.Parse
      // cannot read throws out of the action and is not logged in the catch below.
      var gpsData = GarratixMapper.Map<JsonGpsData, GpsData>(jsonGpsDatas, (src, dst) =>
      {
        var lgpsTime = DateTimeOffset.Parse(src.LocationGpsTime);
        // The time is formatted in the clock of the parsed offset, not converted to server time.
        // For example, a value whose local part is 14:05:09 with any offset is stored as
        // "14:05:09".
        dst.LocationGpsTime = lgpsTime.ToString("HH:mm:ss");
        // The date part in that same clock is formatted as yyyy-MM-dd and handed to the doctor
        // service, which returns the stored date id for it.
        dst.LocationGpsDateID = IoC.Resolve<IDoctorService>().
          GetShamsiDateIDFromMiladi(lgpsTime.Date.ToString("yyyy-MM-dd"));
      });
      try
      {
        IoC.Resolve<ICmnService>().CreateGpsData(gpsData, currDateId, currTime);
        jsonResponse.HasPermission = true;
        jsonResponse.Success = true;
        data[0] = jsonResponse;
        return data;
      }
      catch (Exception ex)
      {
        // The user for the log entry is looked up from the first point's DeviceID, on the
        // assumption that the whole batch comes from one device.
        int uid = IoC.Resolve<ICmnService>().GetUserByDeviceId(jsonGpsDatas[0].DeviceID).UserID;
        // The outer and inner messages are joined without a separator; when there is no inner
        // exception, only the outer message remains.
        string onErrorMessage = ex.Message + ex.InnerException?.Message;
        //-----RecordException-----
        IoC.Resolve<IDoctorService>().CreateExeptionLog(new ExceptionLog()
        {
          FunctionName = "CreateGpsPoint",
          UserID = uid,
          ErrorMessage = onErrorMessage
        });
        jsonResponse.Success = false;
        data[0] = jsonResponse;
        return data;
      }
    }

    [HttpPost]
    public JsonResponse<JsonGpsData[]> LoadGMapNodes([FromBody] JObject args)
    {
      int deviceId = args["deviceId"].ToObject<int>();
      int dateId = args["dateId"].ToObject<int>();
      int clocksetId = args["clocksetId"].ToObject<int>();
      int pointTypeId = args["pointTypeId"].ToObject<int>();

      // The device, date, clock-set and point-type values go straight to the service, so their
      // filtering meaning lives in GetAllGpsDataBySerialAndDate.
      var gpsData = GarratixMapper.Map<GpsData, JsonGpsData>(
          IoC.Resolve<ICmnService>().GetAllGpsDataBySerialAndDate(deviceId, dateId, clocksetId, pointTypeId),
          (src, dst) =>
          {
            //KmhSpeed
            dst.KmhSpeed = (int)((src.Speed * 3600) / 1000);
          }
        ).ToArray();
      return new JsonResponse<JsonGpsData[]>()
      {
        Data = gpsData,
        Success = true
      };
    }

    [HttpPost]
    public JsonResponse[] UpdateEntityGpsPoint([FromBody] List<JsonEntityNewPoint> jsonEntityNewPoints, string DeviceTockenID)
    {
      JsonResponse jsonResponse = new JsonResponse();
      var data = new JsonResponse[1];
      try
      {
        // The four entity-type ids are resolved by definition path on every call. Each incoming
        // GpsEntityType is compared with them to pick which service loads and saves the entity.
        int darokhaneAddressTypeId = Convert.ToInt32(
            IoC.Resolve<ICmnService>().GetDefinitionByPath(@"Dfn\GpsEntityType\DarokhaneAddress").DfnID);

        int doctorAddressTypeId = Convert.ToInt32(
           IoC.Resolve<ICmnService>().GetDefinitionByPath(@"Dfn\GpsEntityType\DoctorAddress").DfnID);
        int doctorBuildingTypeId = Convert.ToInt32(
            IoC.Resolve<ICmnService>().GetDefinitionByPath(@"Dfn\GpsEntityType\DoctorBuilding").DfnID);
        int hospitalAddressTypeId = Convert.ToInt32(
          IoC.Resolve<ICmnService>().GetDefinitionByPath(@"Dfn\GpsEntityType\HospitalAddress").DfnID);

        // Each point is saved by its own update call, so an exception partway through leaves the
        // earlier points saved and the later ones untouched. A GpsEntityType that matches none of
        // the four ids is skipped silently.
        foreach (var jsonEntityPoint in jsonEntityNewPoints)
        {

          if (jsonEntityPoint.GpsEntityType == darokhaneAddressTypeId)
          {
            var entity = IoC.Resolve<IDarokhaneService>().GetDarokhaneAddressById(jsonEntityPoint.EntityID);

            entity.LAT = jsonEntityPoint.Lat;
            entity.LANG = jsonEntityPoint.Lang;
            // The editing user is recorded only when a token is supplied; with an empty token,
            // EditUserID keeps whatever value the loaded entity had.
            if (DeviceTockenID != "")
            { entity.EditUserID = GarratixContext.Current.GetUser(DeviceTockenID).UserID; }

            IoC.Resolve<IDarokhaneService>().UpdateDarokhaneAddress(entity);
          }
          else if (jsonEntityPoint.GpsEntityType == doctorAddressTypeId)
          {
            var entity = IoC.Resolve<IDoctorService>().GetDoctorAddressById(jsonEntityPoint.EntityID);

            entity.LAT = jsonEntityPoint.Lat;
            entity.LANG = jsonEntityPoint.Lang;
            if (DeviceTockenID != "")
            { entity.EditUserID = GarratixContext.Current.GetUser(DeviceTockenID).UserID; }

            IoC.Resolve<IDoctorService>().UpdateDoctorAddress(entity);
          }
          else if (jsonEntityPoint.GpsEntityType == doctorBuildingTypeId)
          {
            var entity = IoC.Resolve<IDoctorService>().GetDoctorBuildingById(jsonEntityPoint.EntityID);
            entity.LAT = jsonEntityPoint.Lat;
            entity.LANG = jsonEntityPoint.Lang;
            if (DeviceTockenID != "")
            {
              entity.EditUserID = GarratixContext.Current.GetUser(DeviceTockenID).UserID;
            }
            IoC.Resolve<IDoctorService>().UpdateDoctorBuilding(entity);
          }
          else if (jsonEntityPoint.GpsEntityType == hospitalAddressTypeId)
          {
            var entity = IoC.Resolve<IHospitalService>().GetHospitalAddressById(jsonEntityPoint.EntityID);
            entity.LAT = jsonEntityPoint.Lat;
            entity.LANG = jsonEntityPoint.Lang;
            if (DeviceTockenID != "")
            {
              entity.EditUserID = GarratixContext.Current.GetUser(DeviceTockenID).UserID;
            }
            IoC.Resolve<IHospitalService>().UpdateHospitalAddress(entity);
          }
        }

      }
      catch (Exception ex)
      {
        //-----RecordException-----
        IoC.Resolve<IDoctorService>().CreateExeptionLog(new ExceptionLog()
        {
          SpName = "das",
          ErrorMessage = ex.Message
        });
        // HasPermission stays true on failure too, so clients tell failure apart only by Success.
        jsonResponse.HasPermission = true;
        jsonResponse.Success = false;
        data[0] = jsonResponse;
        return data;
      }

      jsonResponse.HasPermission = true;
      jsonResponse.Success = true;
      data[0] = jsonResponse;
      return data;
    }

    [HttpPost]
    public JsonResponse<JsonVisitPathInfo[]> LoadGpsPointTodayPlans([FromBody] JObject args)
    {
      int deviceId = args["deviceId"].ToObject<int>();
      int dateId = args["dateId"].ToObject<int>();
      // The results are mapped without any post-processing callback; any shaping of the visit path
      // comes from the service.
      var LoadGpsPointTodayPlans = GarratixMapper.Map<VisitPathInfo, JsonVisitPathInfo>(
          IoC.Resolve<ICmnService>().LoadGpsPointTodayPlans(deviceId, dateId)
        ).ToArray();
      return new JsonResponse<JsonVisitPathInfo[]>()
      {
        Data = LoadGpsPointTodayPlans,
        Success = true
      };
    }

    [HttpPost]
    public JsonResponse<JsonPointDoctor[]> GetPointsDoctorByDoctorId([FromBody] JObject args)
    {
      int entityObjectId = args["entityObjectId"].ToObject<int>();
      // This endpoint and the two below share one shape: a single entityObjectId selects the
      // entity, and its points are returned mapped one to one.
      var DoctorPoints = GarratixMapper.Map<PointDoctor, JsonPointDoctor>(
          IoC.Resolve<ICmnService>().GetPointsDoctorByDoctorId(entityObjectId)
        ).ToArray();
      return new JsonResponse<JsonPointDoctor[]>()
      {
        Data = DoctorPoints,
        Success = true
      };
    }

    [HttpPost]
    public JsonResponse<JsonPointDarokhane[]> GetPointsDarokhaneByDarokhaneId([FromBody] JObject args)
    {
      int entityObjectId = args["entityObjectId"].ToObject<int>();
      var Darokhanepoint = GarratixMapper.Map<PointDarokhane, JsonPointDarokhane>(
          IoC.Resolve<ICmnService>().GetPointsDarokhaneByDarokhaneId(entityObjectId)
        ).ToArray();
      return new JsonResponse<JsonPointDarokhane[]>()
      {
        Data = Darokhanepoint,
        Success = true
      };
    }

    [HttpPost]
    public JsonResponse<JsonPointHospital[]> GetPointsHospitalByhospitalId([FromBody] JObject args)
    {
      int entityObjectId = args["entityObjectId"].ToObject<int>();
      var Hospitalpoint = GarratixMapper.Map<PointHospital, JsonPointHospital>(
          IoC.Resolve<ICmnService>().GetPointsHospitalByhospitalId(entityObjectId)
        ).ToArray();
      return new JsonResponse<JsonPointHospital[]>()
      {
        Data = Hospitalpoint,
        Success = true
      };
    }

    [HttpPost]
    public JsonResponse<JsonGetAllDoctorDarokhanePoints[]> GetAllDoctorDarokhanePointsByDeviceAndDate([FromBody] JObject args)
    {
      int deviceId = args["deviceId"].ToObject<int>();
      int dateId = args["dateId"].ToObject<int>();
      string routeIds = args["routeIds"].ToObject<string>();
      int routeStatus = args["routeStatus"].ToObject<int>();
      int clocksetId = args["clocksetId"].ToObject<int>();

      var mapPoints = GarratixMapper.Map<GetAllDoctorDarokhanePoints, JsonGetAllDoctorDarokhanePoints>(
          IoC.Resolve<ICmnService>().GetAllDoctorDarokhanePointsByDeviceAndDate(deviceId, dateId, BaseStatic.ReplaceFunction (routeIds), routeStatus, clocksetId)
        ).ToArray();

      // deviceId is used here as a user id to look up the display name, which is returned in
      // Message. When no user is found, Message carries "-1" instead.
      var userName = IoC.Resolve<IUserService>().GetUserById(deviceId)?.DisplayName ?? "-1";
      return new JsonResponse<JsonGetAllDoctorDarokhanePoints[]>()
      {
        Data = mapPoints,
        Message = userName,
        Success = true
      };
    }

    [HttpPost]
    public JsonResponse<JsonGetAllDoctorDarokhaneVisitPoints[]> GetAllDoctorDarokhaneVisitPoints([FromBody] JObject args)
    {
      int userId = args["userId"].ToObject<int>();
      int dateId = args["dateId"].ToObject<int>();
      string routeIds = args["routeIds"].ToObject<string>();
      int routeStatus = args["routeStatus"].ToObject<int>();
      int clocksetId = args["clocksetId"].ToObject<int>();

      // This variant is keyed by userId rather than deviceId and returns no display name in
      // Message.
      var mapPoints = GarratixMapper.Map<GetAllDoctorDarokhaneVisitPoints, JsonGetAllDoctorDarokhaneVisitPoints>(
          IoC.Resolve<ICmnService>().GetAllDoctorDarokhaneVisitPoints(userId, dateId, BaseStatic.ReplaceFunction(routeIds), routeStatus, clocksetId)
        ).ToArray();
      return new JsonResponse<JsonGetAllDoctorDarokhaneVisitPoints[]>()
      {
        Data = mapPoints,

        Success = true
      };
    }

    [HttpPost]
    public JsonResponse<JsonGetAllDoctorDarokhaneMapShowHelp[]> GetAllDoctorDarokhaneMapShowHelp([FromBody] JObject args)
    {
      int deviceId = args["deviceId"].ToObject<int>();
      int dateId = args["dateId"].ToObject<int>();
      string routeIds = args["routeIds"].ToObject<string>();
      // The JSON key is "ActionPlanStatus" even though the variable is named activePlanStatus, so
      // clients must send that exact key.
      int activePlanStatus = args["ActionPlanStatus"].ToObject<int>();
      int clockSetId = args["clockSetId"].ToObject<int>();

      var mapPoints = GarratixMapper.Map<GetAllDoctorDarokhaneMapShowHelp, JsonGetAllDoctorDarokhaneMapShowHelp>(
          IoC.Resolve<ICmnService>().GetAllDoctorDarokhaneMapShowHelp(
            deviceId, dateId, BaseStatic.ReplaceFunction(routeIds), activePlanStatus, clockSetId)
        ).ToArray();
      JsonResponse<JsonGetAllDoctorDarokhaneMapShowHelp[]> receiptDataHelp = new JsonResponse<JsonGetAllDoctorDarokhaneMapShowHelp[]>();
      // Unlike GetAllDoctorDarokhanePointsByDeviceAndDate, the display name here comes from
      // GetUserIDByDeviceID, which resolves the user from the device id. "-1" is again the
      // not-found value.
      var userName = IoC.Resolve<IUserService>().GetUserIDByDeviceID(deviceId)?.DisplayName ?? "-1";
      receiptDataHelp.Message = userName;
      receiptDataHelp.Data = mapPoints;
      receiptDataHelp.Success = true;

      return receiptDataHelp;
    }

    [HttpPost]
    public JsonResponse<JsonGetAllDoctorDarokhaneVisitItem[]> GetDoctorDarokhaneVisitInfo([FromBody] JObject args)
    {
      int visitID = args["VisitID"].ToObject<int>();
      int entityID = args["EntityID"].ToObject<int>();

      // The visit and entity ids are passed together, so the service can return the items of that
      // visit for that entity.
      var mapPoints = GarratixMapper.Map<GetAllDoctorDarokhaneVisitItem, JsonGetAllDoctorDarokhaneVisitItem>(
          IoC.Resolve<ICmnService>().GetDoctorDarokhaneVisitInfo(visitID, entityID)
        ).ToArray();
      return new JsonResponse<JsonGetAllDoctorDarokhaneVisitItem[]>()
      {
        Data = mapPoints,
        Success = true
      };
    }
    [HttpPost]
    public JsonResponse<JsonDoctorAddressPoint> showAllDoctorAddressTypePoint([FromBody] JObject args)
    {

      int addressTypeId = args["addressTypeId"].ToObject<int>();
      int entityAddressID = args["entityAddressID"].ToObject<int>();
      var mapPoints = new JsonResponse<JsonDoctorAddressPoint>();

      try
      {
        // The address type and address id are handed to the service, and its single result is
        // mapped to one DTO rather than an array.
        var addresslist = IoC.Resolve<ICmnService>().showAllDoctorAddressTypePoin(addressTypeId, entityAddressID);
        JsonDoctorAddressPoint model = new JsonDoctorAddressPoint();
        // The mapped result replaces the empty model created on the line above.
        model = GarratixMapper.Map<DoctorAddressPoint, JsonDoctorAddressPoint>(addresslist);
        mapPoints.Data = model;
      }
      catch (Exception)
      {

        // Any exception leaves Data unset and puts a fixed message in Message, without logging.
        mapPoints.Message = "خطای وب سرویس";
      }

      // Success is set after the try/catch, so it is true on both paths. Callers must check
      // Message or a null Data to detect that the service call failed.
      mapPoints.Success = true;
      return mapPoints;
    }

  }
}
