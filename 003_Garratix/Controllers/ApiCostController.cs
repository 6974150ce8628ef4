/*
 * Exposes cost management over Web API as POST actions, covering cost definitions, their dated
 * detail rows and per-user cost entries with their approval status. Most actions read named
 * properties out of a raw JObject body, resolve ICmnService through IoC on every call, and map
 * business objects to Json* DTOs with GarratixMapper. Every result is wrapped in a JsonResponse
 * whose Success, HasPermission and Message fields tell the client what happened. Some actions
 * first check a per-URL permission through IUserService. The tablet actions find the user from a
 * device token rather than from the current session user.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;
using Newtonsoft.Json.Linq;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.BusinessLogic.Profile;
using Garratix.Controllers.Filters;
using Garratix.Models;
using Garratix.API.DTO.Cmn;
using Garratix.API.DTO.Tablet;
using Garratix.API.DTO.Tablet.Cost;
using Garratix.Web.API.DTO;
using Garratix.Web.API.DTO.Cmn;
using Garratix.BusinessLogic;
using Garratix.Common;

namespace Garratix.Controllers
{
    /// <summary>
    /// Placed on the class, so the filter is attached to every action below, including the tablet
    /// actions that find their user through a device token.
    /// </summary>
    [SessionTimeout()]
    public class ApiCostController : ApiController
    {
        /* Cost */
        [HttpPost]
        public JsonResponse<JsonCost> GetCostByID([System.Web.Http.FromBody]JObject args)
        {
            // JObject's indexer is case-sensitive, so the client must send exactly "CostID"; any
            // other spelling makes the indexer return null and the ToObject call fails before the
            // service is reached.
            int costID = args["CostID"].ToObject<int>();

            var cost = IoC.Resolve<ICmnService>().GetCostByID(costID);

            JsonCost jsonCostModel = new JsonCost();


            // The mapped object replaces the empty instance created just above. The JsonCost that
            // reaches the client is the one the mapper produced.
            jsonCostModel = GarratixMapper.Map<Garratix.BusinessLogic.Cmn.Cost, JsonCost>(cost);

            // Only Data, Message and Success are set here. HasPermission keeps whatever default
            // JsonResponse gives it.
            return new JsonResponse<JsonCost>()
            {
                Data = jsonCostModel,
                Message = "",
                Success = true
            };
        }


        [HttpPost]
        public JsonResponse<int> CreateCost([System.Web.Http.FromBody]JObject args)
        {
            string costName = args["CostName"].ToObject<string>();
            // CostType and CalcType are read as byte, so a JSON value outside 0–255 cannot be
            // converted and the call throws during argument parsing.
            byte costType = args["CostType"].ToObject<byte>();
            byte calcType = args["CalcType"].ToObject<byte>();
            bool isCalc = args["IsCalc"].ToObject<bool>();
            bool isActive = args["IsActive"].ToObject<bool>();

            var response = new JsonResponse<int>();

            // No try/catch wraps this call, so a service exception reaches Web API's own error
            // handling rather than coming back as a JsonResponse with Success false.
            var costID = IoC.Resolve<ICmnService>().CreateCost(costName, costType, calcType, isCalc, isActive);

            // Data holds the ID that CreateCost returned, which the client can then pass as CostID
            // to the detail and cost-user actions.
            response.Data = costID;
            response.Success = true;
            response.HasPermission = true;

            return response;
        }


        [HttpPost]
        public JsonResponse UpdateCostIsActive([System.Web.Http.FromBody]JObject args)
        {
            int costID = args["CostID"].ToObject<int>();
            bool isActive = args["IsActive"].ToObject<bool>();

            var response = new JsonResponse();

            // No permission check and no error wrapping; the flag is passed straight to the
            // service and Success is reported as true once the call returns.
            IoC.Resolve<ICmnService>().UpdateCostIsActive(costID, isActive);

            response.Success = true;
            response.HasPermission = true;

            return response;
        }


        [HttpPost]
        public JsonResponse DeleteCost([System.Web.Http.FromBody]JObject args)
        {
            int costID = args["CostID"].ToObject<int>();

            var response = new JsonResponse();

            // The permission is checked by URL string for the current session user. The string
            // must match the route name the permission store uses, so renaming the action without
            // changing this string changes which permission is checked.
            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiCost/DeleteCost"))
            {
                response.Message = "شما دسترسی به حذف این رکورد ندارید";
                response.HasPermission = false;
                // On denial, Success is never assigned on this path and the delete is not
                // attempted; the client is expected to look at HasPermission.
                return response;
            }

            try
            {
                IoC.Resolve<ICmnService>().DeleteCost(costID);
            }
            catch (Exception ex)
            {
                response.Success = false;
                // When the service wraps a failure, for example a database constraint violation,
                // the client gets the inner exception's message. Only one level is unwrapped.
                response.Message = (ex.InnerException ?? ex).Message;
                response.HasPermission = true;
                return response;
            }

            response.Success = true;
            response.HasPermission = true;
            return response;
        }



        /* Cost Detail */
        [HttpPost]
        public JsonResponse<JsonCostDetail> GetCostDetailByID([System.Web.Http.FromBody]JObject args)
        {
            int costDetailID = args["CostDetailID"].ToObject<int>();

            var costDetail = IoC.Resolve<ICmnService>().GetCostDetailByID(costDetailID);

            JsonCostDetail jsonCostDetailModel = new JsonCostDetail();


            // Same pattern as GetCostByID: the mapper's result replaces the placeholder instance.
            jsonCostDetailModel = GarratixMapper.Map<Garratix.BusinessLogic.Cmn.CostDetail, JsonCostDetail>(costDetail);

            return new JsonResponse<JsonCostDetail>()
            {
                Data = jsonCostDetailModel,
                Message = "",
                Success = true
            };
        }


        [HttpPost]
        public JsonResponse<int> CreateCostDetail([System.Web.Http.FromBody]JObject args)
        {
            int costID = args["CostID"].ToObject<int>();
            int calcSource = args["CalcSource"].ToObject<int>();
            int fromDateID = args["FromDateID"].ToObject<int>();
            // ToObject<int?> turns a JSON null into a C# null, so ToDateID, EntityID,
            // EntityObjectID and CalcTypeID may be sent as null to mean "not set". The key itself
            // must still be present in the body.
            int? toDateID = args["ToDateID"].ToObject<int?>();
            int per = args["Per"].ToObject<int>();
            int? entityID = args["EntityID"].ToObject<int?>();
            int? entityObjectID = args["EntityObjectID"].ToObject<int?>();
            int amount = args["Amount"].ToObject<int>();
            int? calcTypeID = args["CalcTypeID"].ToObject<int?>();


            var response = new JsonResponse<int>();
            // Starts at 0 and stays 0 only if the service throws, but that path returns before
            // Data is assigned, so a client never sees this 0 as a created ID.
            int costDetailID = 0;
            try
            {
                // Everything the service throws is caught and its message is returned with
                // HasPermission true. This separates a failed validation or save from a permission
                // denial.
                costDetailID = IoC.Resolve<ICmnService>().CreateCostDetail(costID, calcSource, fromDateID, toDateID, per, entityID
                , entityObjectID, amount, calcTypeID);
            }
            catch (Exception ex)
            {
                response.Success = false;
                response.HasPermission = true;
                response.Message = (ex.InnerException ?? ex).Message;

                return response;
            }

            response.Data = costDetailID;
            response.Success = true;
            response.HasPermission = true;

            return response;
        }

        [HttpPost]
        public JsonResponse UpdateCostDetail([System.Web.Http.FromBody]JObject args)
        {
            // Reads the same fields as CreateCostDetail plus CostDetailID, which picks the row to
            // overwrite. Every field is passed on, so a partial update must still send all keys.
            int costDetailID = args["CostDetailID"].ToObject<int>();
            int costID = args["CostID"].ToObject<int>();
            int calcSource = args["CalcSource"].ToObject<int>();
            int fromDateID = args["FromDateID"].ToObject<int>();
            int? toDateID = args["ToDateID"].ToObject<int?>();
            int per = args["Per"].ToObject<int>();
            int? entityID = args["EntityID"].ToObject<int?>();
            int? entityObjectID = args["EntityObjectID"].ToObject<int?>();
            int amount = args["Amount"].ToObject<int>();
            int? calcTypeID = args["CalcTypeID"].ToObject<int?>();

            var response = new JsonResponse();

            try
            {
                IoC.Resolve<ICmnService>().UpdateCostDetail(costDetailID, costID, calcSource, fromDateID, toDateID, per, entityID, entityObjectID, amount, calcTypeID);
            }
            catch (Exception ex)
            {
                response.Success = false;
                response.HasPermission = true;
                response.Message = (ex.InnerException ?? ex).Message;

                return response;
            }
            response.Success = true;
            response.HasPermission = true;
            return response;
        }

        [HttpPost]
        public JsonResponse DeleteCostDetail([System.Web.Http.FromBody]JObject args)
        {
            int costDetailID = args["CostDetailID"].ToObject<int>();

            var response = new JsonResponse();

            // Unlike DeleteCost, this action has no permission check and no try/catch.
            IoC.Resolve<ICmnService>().DeleteCostDetail(costDetailID);

            response.Success = true;
            response.HasPermission = true;

            return response;
        }




        [HttpPost]
        public JsonResponse<JsonGetAllCostDetail[]> GetAllCostDetails([System.Web.Http.FromBody]JObject args)
        {
            int costID = args["CostID"].ToObject<int>();

            // This is the GetAllCostDetails overload that takes a cost ID. It returns the detail
            // rows for one cost as GetAllCostDetail items, a different shape from the
            // parameterless overload used by GetAllCostDetail_tab.
            JsonGetAllCostDetail[] jsonGetAllCostDetails = GarratixMapper.Map<Garratix.BusinessLogic.Cmn.GetAllCostDetail, JsonGetAllCostDetail>(
                IoC.Resolve<ICmnService>().GetAllCostDetails(costID));

            return new JsonResponse<JsonGetAllCostDetail[]>()
            {
                Data = jsonGetAllCostDetails,
                Message = "",
                Success = true
            };
        }

        /* Searches */
        [HttpPost]
        public JsonResponse<JsonCostSearch[]> SearchCosts([System.Web.Http.FromBody]JObject args)
        {
            string costName = args["CostName"].ToObject<string>();
            // CostTypeIds and CalcTypeIds arrive as strings and go to the service unchanged. Their
            // format, such as a delimited ID list, is decided by the service.
            string costTypeIds = args["CostTypeIds"].ToObject<string>();
            string calcTypeIds = args["CalcTypeIds"].ToObject<string>();
            // IsCalc and IsActive are ints here rather than bools as in CreateCost, so the search
            // can carry more than two states. The service decides what each value means.
            int isCalc = args["IsCalc"].ToObject<int>();
            int isActive = args["IsActive"].ToObject<int>();
            // StartIndex and RecordNum page the results. TotalCount in the response comes from the
            // service and gives the full match count, so the client can work out the number of
            // pages.
            int startIndex = args["StartIndex"].ToObject<int>();
            int recordNum = args["RecordNum"].ToObject<int>();

            var costSearchs = IoC.Resolve<ICmnService>().SearchCosts(costName, costTypeIds, calcTypeIds, isCalc, isActive, startIndex, recordNum);

            // The result is cast to List<CostSearch> for mapping and is also read for TotalCount,
            // so the service must return a List<CostSearch> subtype that carries the total. Any
            // other runtime type makes this cast throw InvalidCastException.
            JsonCostSearch[] jsonCostSearchModels = GarratixMapper.Map<Garratix.BusinessLogic.Cmn.CostSearch, JsonCostSearch>((List<Garratix.BusinessLogic.Cmn.CostSearch>)costSearchs);

            return new JsonResponse<JsonCostSearch[]>()
            {
                TotalCount = costSearchs.TotalCount,
                Data = jsonCostSearchModels,
                Message = "",
                Success = true
            };
        }


        [HttpPost]
        public JsonResponse<JsonCost[]> GetAllCost_tab()
        {
            // Takes no body and returns every cost. The _tab suffix marks it as one of the
            // tablet-facing list endpoints.
            JsonCost[] jsonCostModels = GarratixMapper.Map<Garratix.BusinessLogic.Cmn.Cost, JsonCost>(IoC.Resolve<ICmnService>().GetAllCosts());

            return new JsonResponse<JsonCost[]>()
            {
                Data = jsonCostModels,
                Message = "",
                Success = true
            };
        }

        [HttpPost]
        public JsonResponse<JsonCostDetail[]> GetAllCostDetail_tab()
        {
            // This is the parameterless GetAllCostDetails overload. It maps full CostDetail
            // objects rather than the per-cost GetAllCostDetail rows.
            JsonCostDetail[] jsonCostDetailModels = GarratixMapper.Map<Garratix.BusinessLogic.Cmn.CostDetail, JsonCostDetail>(IoC.Resolve<ICmnService>().GetAllCostDetails());

            return new JsonResponse<JsonCostDetail[]>()
            {
                Data = jsonCostDetailModels,
                Message = "",
                Success = true
            };
        }

        [HttpPost]
        public JsonResponse<JsonCost[]> GetNonIsCalcCostField()
        {
            // Message is not set here, unlike the other list actions; only Data and Success are
            // filled.
            JsonCost[] jsonCostModels = GarratixMapper.Map<Garratix.BusinessLogic.Cmn.Cost, JsonCost>(IoC.Resolve<ICmnService>().GetNonIsCalcCostField());

            return new JsonResponse<JsonCost[]>()
            {
                Data = jsonCostModels,
                Success = true
            };
        }

        [HttpPost]
        public JsonResponse UpdateCartableStatusIDs([System.Web.Http.FromBody]JObject args)
        {
            // CostUserIDs is a single string naming several cost-user rows, and all of them are
            // given the same status and comment in one service call.
            string costUserIDs = args["CostUserIDs"].ToObject<string>();
            byte cartableStatusID = args["CartableStatusID"].ToObject<byte>();
            string comment = args["Comment"].ToObject<string>();

            var response = new JsonResponse();

            IoC.Resolve<ICmnService>().UpdateCartableStatusIDs(costUserIDs, cartableStatusID, comment);

            response.Success = true;
            response.HasPermission = true;

            return response;
        }

        [HttpPost]
        public JsonResponse<JsonCostUser> GetCostUserByID([System.Web.Http.FromBody]JObject args)
        {
            int costUserID = args["CostUserID"].ToObject<int>();

            var costUser = IoC.Resolve<ICmnService>().GetCostUserByID(costUserID);

            JsonCostUser jsonCostUserModel = new JsonCostUser();

            jsonCostUserModel = GarratixMapper.Map<Garratix.BusinessLogic.Cmn.CostUser, JsonCostUser>(costUser, (src, dst) =>
            {
                // Status codes 0, 1, 2, 3 and 4 each map to a fixed display label, and any other
                // code gives an empty StatusName. The same chain is repeated in GetCostUserByIDs,
                // so a new status has to be added in both places.
                dst.StatusName = src.Status == 1 ? "ارسال به سرپرست" : src.Status == 2 ? "برگشت از سرپرست " : src.Status == 4 ? "تایید " : src.Status == 3 ? "عدم تایید " : src.Status == 0 ? "ثبت اولیه " : "";
            });

            // The admin flag comes only from the current session user's name, compared
            // case-insensitively through ToLower with "admin". It is not read from the cost-user
            // record.
            if (GarratixContext.Current.User.ClearUserName.ToLower() == "admin")
            {
                jsonCostUserModel.IsAdmin = true;
            }
            else
            {
                jsonCostUserModel.IsAdmin = false;
            }
            return new JsonResponse<JsonCostUser>()
            {
                Data = jsonCostUserModel,
                Message = "",
                Success = true
            };
        }

        [HttpPost]
        public JsonResponse<JsonCostUser[]> GetCostUserByIDs([System.Web.Http.FromBody]JObject args)
        {
            string costUserIDs = args["CostUserIDs"].ToObject<string>();

            var jsonCostUserModels = GarratixMapper.Map<Garratix.BusinessLogic.Cmn.CostUser, JsonCostUser>(IoC.Resolve<ICmnService>().GetCostUserByIDs(costUserIDs), (src, dst) =>
            {
                dst.StatusName = src.Status == 1 ? "ارسال به سرپرست" : src.Status == 2 ? "برگشت از سرپرست " : src.Status == 4 ? "تایید " : src.Status == 3 ? "عدم تایید " : src.Status == 0 ? "ثبت اولیه " : "";
            });

            // The admin flag is written only on the first mapped element. Elements after index 0
            // keep the mapper's value for IsAdmin.
            if (GarratixContext.Current.User.ClearUserName.ToLower() == "admin")
            {
                jsonCostUserModels[0].IsAdmin = true;
            }
            else
            {
                jsonCostUserModels[0].IsAdmin = false;
            }
            return new JsonResponse<JsonCostUser[]>()
            {
                Data = jsonCostUserModels,
                Message = "",
                Success = true
            };
        }

        [HttpPost]
        public JsonResponse<int> CreateCostUser([System.Web.Http.FromBody]JObject args)
        {
            int userID = args["UserID"].ToObject<int>();
            int costID = args["CostID"].ToObject<int>();
            int costDateID = args["CostDateID"].ToObject<int>();
            int? locationID = args["LocationID"].ToObject<int?>();
            int? calcTypeID = args["CalcTypeID"].ToObject<int?>();
            int amount = args["Amount"].ToObject<int>();
            string description = args["Description"].ToObject<string>();
            // Status is a byte using the same codes that GetCostUserByID turns into labels, where
            // 0 maps to the initial-entry label.
            byte status = args["Status"].ToObject<byte>();
            string statusComment = args["StatusComment"].ToObject<string>();

            var response = new JsonResponse<int>();

            // No permission check and no try/catch. The new row's ID is returned as Data.
            var costUserID = IoC.Resolve<ICmnService>().CreateCostUser(userID, costID, costDateID, locationID, calcTypeID, amount, description, status, statusComment);

            response.Data = costUserID;
            response.Success = true;
            response.HasPermission = true;

            return response;
        }


        [HttpPost]
        public JsonResponse<int> CostUserUserType([System.Web.Http.FromBody]JObject args)
        {
            int costUserID = args["CostUserID"].ToObject<int>();

            // Returns whatever integer CostUserUserType computes for the given cost-user row. The
            // controller does not interpret it.
            return new JsonResponse<int>()
            {
                Data = IoC.Resolve<ICmnService>().CostUserUserType(costUserID),
                Success = true,
                HasPermission = true

            };
        }


        [HttpPost]
        public JsonResponse UpdateCostUser([System.Web.Http.FromBody]JObject args)
        {
            int costUserID = args["CostUserID"].ToObject<int>();
            int userID = args["UserID"].ToObject<int>();
            int costID = args["CostID"].ToObject<int>();
            int costDateID = args["CostDateID"].ToObject<int>();
            int? locationID = args["LocationID"].ToObject<int?>();
            int? calcTypeID = args["CalcTypeID"].ToObject<int?>();
            int amount = args["Amount"].ToObject<int>();
            string description = args["Description"].ToObject<string>();
            byte status = args["Status"].ToObject<byte>();
            string statusComment = args["StatusComment"].ToObject<string>();

            var response = new JsonResponse();

            // A false return from the service is reported as a permission denial, with Success and
            // HasPermission both false and no Message. The service's boolean is the only signal
            // the client gets.
            if (!IoC.Resolve<ICmnService>().UpdateCostUser(costUserID, userID, costID, costDateID, locationID, calcTypeID, amount, description, status, statusComment))
            {
                response.Success = false;
                response.HasPermission = false;
                return response;
            }

            response.Success = true;
            response.HasPermission = true;

            return response;
        }

        [HttpPost]
        public JsonResponse<JsonCostUserSearch[]> SearchCostUsers([System.Web.Http.FromBody]JObject args)
        {
            int fromDate = args["FromDate"].ToObject<int>();
            int toDate = args["ToDate"].ToObject<int>();
            int month = args["Month"].ToObject<int>();
            // Amount is nullable, so a JSON null leaves the amount filter unset, while FromDate,
            // ToDate and Month are required ints.
            int? amount = args["Amount"].ToObject<int?>();
            string costIds = args["CostIds"].ToObject<string>();
            string productIds = args["ProductIds"].ToObject<string>();
            string pubProductIds = args["PubProductIds"].ToObject<string>();
            string locationIds = args["LocationIds"].ToObject<string>();
            string namayandeIds = args["NamayandeIds"].ToObject<string>();
            int startIndex = args["StartIndex"].ToObject<int>();
            int recordNum = args["RecordNum"].ToObject<int>();
            // Unlike the cartable search below, this action also filters by StatusIDs and does not
            // scope results to the current user.
            string statusIDs = args["StatusIDs"].ToObject<string>();

            var costUserSearchs = IoC.Resolve<ICmnService>().SearchCostUsers(fromDate, toDate, month, amount, costIds, productIds, pubProductIds, locationIds, namayandeIds, startIndex, recordNum, statusIDs);

            JsonCostUserSearch[] jsonCostUserSearchModels = GarratixMapper.Map<Garratix.BusinessLogic.Cmn.CostUserSearch, JsonCostUserSearch>((List<Garratix.BusinessLogic.Cmn.CostUserSearch>)costUserSearchs, (src, dst) =>
            {
                // IsAdmin is an int flag: 1 only when the session user's ID equals 7, otherwise 0.
                // The same value goes on every row because it does not depend on src.
                dst.IsAdmin = GarratixContext.Current.User.UserID == 7 ? 1 : 0;
                string date = src.CostDateID.ToString();
                // CostDateID is read as an eight-digit number and sliced into 4-2-2 characters, so
                // 12345678 becomes "1234/56/78". A shorter value makes Substring throw
                // ArgumentOutOfRangeException.
                dst.CostDateID_Name = date.Substring(0, 4) + "/" + date.Substring(4, 2) + "/" + date.Substring(6, 2);
            });

            return new JsonResponse<JsonCostUserSearch[]>()
            {
                TotalCount = costUserSearchs.TotalCount,
                Data = jsonCostUserSearchModels,
                Message = "",
                Success = true
            };
        }

        [HttpPost]
        public JsonResponse<JsonCostUserSearch[]> SearchCostUsers_Cartable([System.Web.Http.FromBody]JObject args)
        {
            int fromDate = args["FromDate"].ToObject<int>();
            int toDate = args["ToDate"].ToObject<int>();
            int month = args["Month"].ToObject<int>();
            int? amount = args["Amount"].ToObject<int?>();
            string costIds = args["CostIds"].ToObject<string>();
            string productIds = args["ProductIds"].ToObject<string>();
            string pubProductIds = args["PubProductIds"].ToObject<string>();
            string locationIds = args["LocationIds"].ToObject<string>();
            string namayandeIds = args["NamayandeIds"].ToObject<string>();
            // These two keys are lowercase "startIndex" and "recordNum", unlike
            // "StartIndex"/"RecordNum" in SearchCostUsers. The JObject lookup is case-sensitive,
            // so clients must use this exact casing for this action.
            int startIndex = args["startIndex"].ToObject<int>();
            int recordNum = args["recordNum"].ToObject<int>();

            // The current session user's ID is passed first, so the service can limit the results
            // to that user's cartable. The results are CostUser_Kartabl rows rather than
            // CostUserSearch rows.
            var costUserSearchs = IoC.Resolve<ICmnService>().SearchCostUsers__Cartable(GarratixContext.Current.User.UserID, fromDate, toDate, month, amount, costIds, productIds, pubProductIds, locationIds, namayandeIds, startIndex, recordNum);

            JsonCostUserSearch[] jsonCostUserSearchModels = GarratixMapper.Map<Garratix.BusinessLogic.Cmn.CostUser_Kartabl, JsonCostUserSearch>((List<Garratix.BusinessLogic.Cmn.CostUser_Kartabl>)costUserSearchs, (src, dst) =>
            {
                // Reads CostDateID from the mapped dst, not from src, and formats it the same way
                // as SearchCostUsers: 4-2-2 digits joined by slashes.
                string date = Convert.ToString(dst.CostDateID);
                dst.CostDateID_Name = date.Substring(0, 4) + "/" + date.Substring(4, 2) + "/" + date.Substring(6, 2);
            });

            return new JsonResponse<JsonCostUserSearch[]>()
            {
                Data = jsonCostUserSearchModels,
                TotalCount = costUserSearchs.TotalCount,
                Message = "",
                Success = true
            };
        }

        #region Tablets API
        [HttpPost]
        public JsonResponse[] CreateCostUser_Tab([System.Web.Http.FromBody] List<TabletCostUser> jsonCostUsers, string DeviceTockenID)
        {
            var response = new JsonResponse();
            // The result is always a one-element array holding a single status for the whole
            // batch. No per-item outcome is reported.
            var result = new JsonResponse[1];
            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.GetUser(DeviceTockenID).UserID, "/WebAPI/ApiCost/CreateCostUser_Tab"))
            {
                response.Message = "شما دسترسی به این عملیات را ندارید.";
                response.HasPermission = false;
                response.Success = false;
                result[0] = response;
                return result;
            }

            try
            {
                foreach (var item in jsonCostUsers)
                {
                    // A CalcTypeID or LocationID of 0 from the tablet becomes null on the
                    // CostUser, so 0 stands for "not chosen".
                    CostUser newCostUser = new CostUser
                    {
                        CostUserID = item.CostUserID,
                        UserID = item.UserID,
                        CostDateID = item.CostDateID,
                        CostID = item.CostID,
                        CalcTypeID = item.CalcTypeID == 0 ? (int?)null : item.CalcTypeID,
                        Amount = item.Amount,
                        InsertDateID = item.InsertDateID,
                        InsertUserID = item.InsertUserID,
                        EditDateID = item.EditDateID,
                        EditUserID = item.EditUserID,
                        LocationID = item.LocationID == 0 ? (int?)null : item.LocationID,
                        DESC = item.DESC,
                        StatusComment = item.StatusComment,
                        Status = item.Status ,
                    };

                    // Here the nullables are collapsed back with GetValueOrDefault, so a
                    // LocationID that was 0 or null reaches InsertCostUser_Tab as 0. Amount and
                    // Status also default to 0 when null.
                    IoC.Resolve<ICmnService>()
                        .InsertCostUser_Tab(newCostUser.UserID, newCostUser.CostID, newCostUser.CostDateID, newCostUser.LocationID.GetValueOrDefault(), newCostUser.CalcTypeID.GetValueOrDefault(), newCostUser.Amount.GetValueOrDefault(), newCostUser.DESC, newCostUser.Status.GetValueOrDefault(), newCostUser.StatusComment, DeviceTockenID);
                }
            }
            catch (Exception exp)
            {
                // Items are inserted one at a time. If one throws, the loop stops, and items
                // earlier in the list have already been passed to InsertCostUser_Tab; the single
                // error message does not say which item failed.
                response.Message = (exp.InnerException ?? exp).Message;
                response.Success = false;
                response.HasPermission = true;
                result[0] = response;
                return result;
            }

            response.Success = true;
            response.HasPermission = true;
            result[0] = response;
            return result;
        }


        [HttpPost]
        public JsonResponse[] UpdateCostUser_Tab([System.Web.Http.FromBody] List<CostUser> jsonCostUsers, string DeviceTockenID)
        {
            var response = new JsonResponse();
            var result = new JsonResponse[1];
            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.GetUser(DeviceTockenID).UserID, "/WebAPI/ApiCost/UpdateCostUser_Tab"))
            {
                response.Message = "شما دسترسی به این عملیات را ندارید.";
                response.HasPermission = false;
                response.Success = false;
                result[0] = response;
                return result;
            }

            try
            {
                foreach (var item in jsonCostUsers)
                {

                    CostUser newCostUser = new CostUser
                    {
                        CostUserID = item.CostUserID,
                        UserID = item.UserID,
                        CostDateID = item.CostDateID,
                        CostID = item.CostID,
                        CalcTypeID = item.CalcTypeID == 0 ? (int?)null : item.CalcTypeID,
                        Amount = item.Amount,
                        InsertDateID = item.InsertDateID,
                        InsertUserID = item.InsertUserID,
                        EditDateID = item.EditDateID,
                        EditUserID = item.EditUserID,
                        LocationID = item.LocationID == 0 ? (int?)null : item.LocationID,
                        DESC = item.DESC,
                        StatusComment = item.StatusComment,
                        Status = item.Status
                    };

                    // Unlike the insert, LocationID and CalcTypeID are passed as nullables, so a 0
                    // from the tablet reaches UpdateCostUser_Tab as null. Only Amount and Status
                    // are defaulted to 0.
                    IoC.Resolve<ICmnService>().UpdateCostUser_Tab(newCostUser.CostUserID, newCostUser.UserID, newCostUser.CostID, newCostUser.CostDateID, newCostUser.LocationID, newCostUser.CalcTypeID, newCostUser.Amount.GetValueOrDefault(), newCostUser.DESC, newCostUser.Status.GetValueOrDefault(), newCostUser.StatusComment, DeviceTockenID);
                }

                // Success is set inside the try after the loop, so with an empty list the result
                // is a success with no service calls.
                response.Success = true;
                response.HasPermission = true;
                result[0] = response;

            }
            catch (Exception exp)
            {
                response.Message = (exp.InnerException ?? exp).Message;
                response.Success = false;
                response.HasPermission = true;
                result[0] = response;
            }

            return result;


        }


        #endregion

        [HttpPost]
        public JsonResponse DeleteCostUser([System.Web.Http.FromBody]JObject args)
        {
            int costUserID = args["CostUserID"].ToObject<int>();

            var response = new JsonResponse();

            // Uses the same URL-based check as DeleteCost, but the service call below is not
            // wrapped, so a delete failure surfaces as an unhandled exception rather than a
            // Message.
            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiCost/DeleteCostUser"))
            {
                response.Message = "شما دسترسی به حذف این رکورد ندارید";
                response.HasPermission = false;
                return response;
            }

            IoC.Resolve<ICmnService>().DeleteCostUser(costUserID);

            response.Success = true;
            response.HasPermission = true;

            return response;
        }

        [HttpPost]
        public JsonResponse<JsonCostUser[]> GetAllCostUserByID_tab([System.Web.Http.FromBody]JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            // Chooses rows only by the device token in the body. There is no permission check and
            // no session-user lookup in this action.
            JsonCostUser[] jsonCostUserModels = GarratixMapper.Map<Garratix.BusinessLogic.Cmn.CostUser, JsonCostUser>(IoC.Resolve<ICmnService>().GetAllCostUserByDeviceToken(jsonEntityIdsModel.DeviceTockenID));

            return new JsonResponse<JsonCostUser[]>()
            {
                Data = jsonCostUserModels,
                Message = "",
                Success = true
            };
        }
        [HttpPost]
        public JsonResponse<JsonCostUserSearch[]> SearchCostUsers_Cartable_Tab([System.Web.Http.FromBody]JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            // GetUser is called twice with the same token: once for the user ID argument and once
            // for the string that fills the namayandeIds slot. The other filters are empty or
            // null, and paging is fixed at start 0 with at most 1000 rows.
            var costUserSearchs = IoC.Resolve<ICmnService>().SearchCostUsers__Cartable(GarratixContext.Current.GetUser(jsonEntityIdsModel.DeviceTockenID).UserID, jsonEntityIdsModel.FromDate, jsonEntityIdsModel.ToDate, jsonEntityIdsModel.Month
                , null, "", "", "", "", GarratixContext.Current.GetUser(jsonEntityIdsModel.DeviceTockenID).UserID.ToString(), 0, 1000);

            JsonCostUserSearch[] jsonCostUserSearchModels = GarratixMapper.Map<Garratix.BusinessLogic.Cmn.CostUser_Kartabl, JsonCostUserSearch>((List<Garratix.BusinessLogic.Cmn.CostUser_Kartabl>)costUserSearchs, (src, dst) =>
            {
                // Same 4-2-2 date formatting as the web cartable search, read from the mapped
                // dst.CostDateID.
                string date = Convert.ToString(dst.CostDateID);
                dst.CostDateID_Name = date.Substring(0, 4) + "/" + date.Substring(4, 2) + "/" + date.Substring(6, 2);
            });

            return new JsonResponse<JsonCostUserSearch[]>()
            {
                Data = jsonCostUserSearchModels,
                TotalCount = costUserSearchs.TotalCount,
                Message = "",
                Success = true
            };
        }




        [HttpPost]
        public JsonResponse LoadOptionInStatus()
        {

            var response = new JsonResponse();
            // Checks the permission registered for the "/WebAPI/ApiCost/UpdateStatus" URL, not
            // this action's own URL, and reports it only through Success. HasPermission is left
            // unset, so the client uses Success to decide whether to show status options.
            if (IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiCost/UpdateStatus"))
            {
                response.Success = true;
                return response;
            }
            response.Success = false;
            return response;
        }



    }
}
