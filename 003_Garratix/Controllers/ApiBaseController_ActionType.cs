/*
 * Serves action-type records. It provides three lists split by owner (doctor, darokhane,
 * hospital), create, update, paged search, lookup by id, delete, and a tree of nodes built from
 * the service's resource list. All calls go to IDoctorService, and results are mapped to JSON DTOs
 * and wrapped in JsonResponse. Create, update and delete first check a per-URL permission for the
 * current user. A refusal returns Success true with HasPermission false. Of these, only delete
 * catches service exceptions and turns them into a message.
 */
using Garratix.API.DTO.Cmn;
using Garratix.BusinessLogic;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.BusinessLogic.Profile;
using Garratix.Common;
using Garratix.Models;
using Garratix.Web.API.DTO;
using Garratix.Web.API.DTO.Cmn;
using Garratix.Web.API.DTO.Darokhanes;
using Garratix.Web.API.DTO.Doctors;
using Newtonsoft.Json.Linq;
using System;
using System.Web.Http;
using static Garratix.Models.GarratixMapper;

namespace Garratix.Controllers
{


    public partial class ApiBaseController : ApiController
    {
        #region TblActionType

        /// <summary>
        /// The three list actions differ only in which service method they call; each maps
        /// TblActionType rows to JsonActionType and always reports Success true.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonActionType[]> GetAllDoctorActionTypes()
        {
            var lsvJT = Map<TblActionType, JsonActionType>(IoC.Resolve<IDoctorService>().GetAllDoctorActionTypes());
            return new JsonResponse<JsonActionType[]>()
            {
                Data = lsvJT,
                Success = true
            };
        }
        [HttpPost]
        public JsonResponse<JsonActionType[]> GetAllDarokhaneActionTypes()
        {
            var lsvJT = Map<TblActionType, JsonActionType>(IoC.Resolve<IDoctorService>().GetAllDarokhaneActionTypes());
            return new JsonResponse<JsonActionType[]>()
            {
                Data = lsvJT,
                Success = true
            };
        }

        [HttpPost]
        public JsonResponse<JsonActionType[]> GetAllHospitalActionTypes()
        {
            var lsvJT = Map<TblActionType, JsonActionType>(IoC.Resolve<IDoctorService>().GetAllHospitalActionTypes());
            return new JsonResponse<JsonActionType[]>()
            {
                Data = lsvJT,
                Success = true
            };
        }

        /// <summary>
        /// Reads two names, two int codes and an active flag. ActionType and BaseInfoType are
        /// passed on as plain ints with no range check here. The service's int result is returned
        /// in Data.
        /// </summary>
        [HttpPost]
        public JsonResponse<int> CreateActionType([FromBody]JObject args)
        {
            string name = args["Name"].ToObject<string>();
            string enName = args["EName"].ToObject<string>();
            int actionType = args["ActionType"].ToObject<int>();
            int baseInfoType = args["BaseInfoType"].ToObject<int>();
            bool isActive = args["IsActive"].ToObject<bool>();
            JsonResponse<int> jResult = new JsonResponse<int>();
            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/CreateActionType"))
            {
                jResult.Success = true;
                jResult.HasPermission = false;
                return jResult;
            }

            // No try/catch surrounds this call, so a service exception propagates out of the
            // action instead of becoming Success false.
            var ret = IoC.Resolve<IDoctorService>().CreateActionType(name,enName, actionType,baseInfoType, isActive);
            jResult.Data = ret;
            jResult.Success = true;
            jResult.HasPermission = true;
            return jResult;
        }

        /// <summary>
        /// ActionTypeID is read last but passed first to the service. Data keeps its default of 0
        /// because the update returns nothing.
        /// </summary>
        [HttpPost]
        public JsonResponse<int> UpdateActionType([FromBody]JObject args)
        {
            string name = args["Name"].ToObject<string>();
            string enName = args["EName"].ToObject<string>();
            int actionType = args["ActionType"].ToObject<int>();
            int baseInfoType = args["BaseInfoType"].ToObject<int>();
            bool isActive = args["IsActive"].ToObject<bool>();
            int actionTypeID = args["ActionTypeID"].ToObject<int>();
            JsonResponse<int> jResult = new JsonResponse<int>();
            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/EditActionType"))
            {
                jResult.Success = true;
                jResult.HasPermission = false;
                return jResult;
            }
            IoC.Resolve<IDoctorService>().UpdateActionType(actionTypeID, name,enName, actionType, baseInfoType, isActive);
            jResult.Success = true;
            jResult.HasPermission = true;
            return jResult;
        }

        /// <summary>
        /// Unlike SearchGrades, IsActive is a non-nullable int here, so the body must carry a
        /// number for it. All seven keys must be present.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonActionType_Search[]> SearchActionTypes([FromBody]JObject args)
        {
            string Name = args["Name"].ToObject<string>();
            string enName = args["EName"].ToObject<string>();
            int actionType = args["ActionType"].ToObject<int>();
            int baseInfoType = args["BaseInfoType"].ToObject<int>();
            int isActive = args["IsActive"].ToObject<int>();
            int StartIndex = args["StartIndex"].ToObject<int>();
            int RecordNum = args["RecordNum"].ToObject<int>();
            var jasonResult = new JsonResponse<JsonActionType_Search[]>();
            PagedList<ActionType_Search> lstSr = IoC.Resolve<IDoctorService>().SearchActionTypes(Name,enName, actionType, baseInfoType, isActive, StartIndex, RecordNum);
            var ActionTypeSearch = Map<ActionType_Search, JsonActionType_Search>(lstSr);
            // TotalCount comes from the paged list, so the count travels with the page of mapped
            // rows.
            jasonResult.TotalCount = lstSr.TotalCount;
            jasonResult.Data = ActionTypeSearch;
            jasonResult.Message = "";
            jasonResult.Success = true;
            return jasonResult;
        }

        [HttpPost]
        public JsonResponse<JsonActionType> GetActionTypeByID([FromBody]JObject args)
        {
            int actionTypeID = args["ActionTypeID"].ToObject<int>();
            // The lookup uses GetActionTypeByIdAll, and its model replaces the empty
            // JsonActionType created just above.
            var ActionType = IoC.Resolve<IDoctorService>().GetActionTypeByIdAll(actionTypeID);
            JsonActionType jActionType = new JsonActionType();
            jActionType = Map<TblActionType, JsonActionType>(ActionType);
            return new JsonResponse<JsonActionType>()
            {
                Data = jActionType,
                Success = true
            };
        }

        /// <summary>
        /// Deletes by ActionTypeID after the permission check. HasPermission is set true inside
        /// both the try and the catch branch, so every path past the check reports it.
        /// </summary>
        [HttpPost]
        public JsonResponse DeleteActionType([FromBody]JObject args)
        {
            int ActionTypeID = args["ActionTypeID"].ToObject<int>();
            JsonResponse ret = new JsonResponse();
            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/DeleteActionType"))
            {
                ret.Success = true;
                ret.HasPermission = false;
                return ret;
            }

            try
            {
                IoC.Resolve<IDoctorService>().DeleteActionType(ActionTypeID);
                ret.Success = true;
                ret.HasPermission = true;
            }
            catch (Exception ex)
            {
                 
                ret.Success = false;
                ret.Message = (ex.InnerException ?? ex).Message;
                ret.HasPermission = true;
                
            }
            return ret;
        }

        /// <summary>
        /// Builds a single-rooted tree. Every mapped node without a parent is hung under a
        /// synthetic root with EntityID "a0", and that root is appended last.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonTreeNode[]> GetActionType_Resource([FromBody]JObject args)
        {
            string Name = args["Name"].ToObject<string>();
            var jr = new JsonResponse<JsonTreeNode[]>();
            JsonTreeNode[] ret = Map<ActionTypeTreeNode, JsonTreeNode>(IoC.Resolve<IDoctorService>().GetActionType_Resource(Name), (src, dst) =>
            {
                // The test reads the destination's ParentID, not the source's. For example, nodes
                // with ParentID null, "5" and null end up with "a0", "5" and "a0".
                dst.ParentID = (dst.ParentID == null) ? "a0" : dst.ParentID;
            });

            // Growing the array by one keeps the mapped nodes in place. With 3 nodes it becomes
            // length 4 and GetUpperBound(0) is 3, so the root lands at index 3. Its null ParentID
            // makes it the only top-level node.
            Array.Resize(ref ret, ret.Length + 1);
            ret[ret.GetUpperBound(0)] = new JsonTreeNode()
            {
                ParentID = null,
                EntityID = "a0",
                FullText = "نوع",
                Text = "نوع",
            };
            // HasPermission is set true even though no permission check runs for this read.
            jr.Data = ret;
            jr.HasPermission = true;
            jr.Success = true;
            return jr;
        }

        #endregion
    }
}
