/*
 * Serves form and questionnaire data through Web API POST actions. Each action reads its arguments
 * from the request body, either as a loose JObject or as a tablet DTO, then calls IQGService
 * resolved through IoC, maps the business objects to Json* DTOs with GarratixMapper and wraps them
 * in a JsonResponse. The caller is found in one of two ways: from a device token passed to
 * GarratixContext.Current.GetUser, or as the session user GarratixContext.Current.User. Some
 * actions also ask IUserService whether that user holds the permission for a given web-service
 * URL. A refused caller gets Success true with HasPermission false, so clients can tell a refusal
 * from a failure. The controller has no fields, and every service is resolved inside each action.
 */
using Garratix.API.DTO.Doctors;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.BusinessLogic.Profile;
using Garratix.Controllers;
using Garratix.Controllers.Filters;
using Garratix.Models;
using Garratix.Web.API.DTO;
using Garratix.Web.API.DTO.QGs;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Web;
using System.Web.Http;

namespace Garratix.Controllers
{
    /// <summary>
    /// Every action here is an HTTP POST. A refused caller is reported by flags on the JsonResponse
    /// envelope, never by an HTTP error status.
    /// </summary>
    [SessionTimeout]
    public class ApiFormController : ApiController
    {
        /// <summary>
        /// Takes no arguments and does no caller check; the mapped array of form entities goes
        /// straight into Data.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonFormEntity[]> GetAllFormEntity()
        {
            var result = GarratixMapper.Map<BusinessLogic.QGs.FormEntity, JsonFormEntity>(IoC.Resolve<BusinessLogic.QGs.IQGService>().GetAllFormEntity());
            return new JsonResponse<JsonFormEntity[]>() { Data = result, Success = true };
        }

        /// <summary>
        /// Mobile variant: the caller is found from the deviceToken key of the JSON body. An
        /// unknown token returns Success true, HasPermission false and no Data.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonAnswerType[]> GetAllAnswerType([FromBody] JObject args)
        {
            // When the key is missing, the JObject indexer returns null, so ToObject throws before
            // the user lookup runs.
            string DeviceTokenID = args["deviceToken"].ToObject<string>();
            var result = new JsonResponse<JsonAnswerType[]>();
            var user = BusinessLogic.GarratixContext.Current.GetUser(DeviceTokenID);
            if (user == null)
            {
                result.HasPermission = false;
                result.Success = true;
                return result;
            }
            var data = GarratixMapper.Map<BusinessLogic.QGs.AnswerType, JsonAnswerType>(IoC.Resolve<BusinessLogic.QGs.IQGService>().GetAllAnswerType());
            result.Success = true;
            result.Data = data;
            return result;
        }

        /// <summary>
        /// Tablet twin of GetAllAnswerType. It does the same lookup and returns the same result,
        /// but takes the token from the DeviceTockenID property of the typed DTO instead of a
        /// JObject key.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonAnswerType[]> GetAllAnswerType_Tab([FromBody] Garratix.API.DTO.Tablet.JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {

            var result = new JsonResponse<JsonAnswerType[]>();
            // A null DTO body would throw here, because the property is read before any check.
            var user = BusinessLogic.GarratixContext.Current.GetUser(jsonEntityIdsModel.DeviceTockenID);
            if (user == null)
            {
                result.HasPermission = false;
                result.Success = true;
                return result;
            }

            var data = GarratixMapper.Map<BusinessLogic.QGs.AnswerType, JsonAnswerType>(IoC.Resolve<BusinessLogic.QGs.IQGService>().GetAllAnswerType());
            result.Success = true;
            result.Data = data;
            return result;
        }


        /// <summary>
        /// Needs both a known device token and the URL permission for this action. Either failure
        /// gives the same refusal, with a fixed user-facing message in Message.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonForm[]> GetAllActiveForm([FromBody] JObject args)
        {
            string DeviceTokenID = args["deviceToken"].ToObject<string>();
            var result = new JsonResponse<JsonForm[]>();
            var user = BusinessLogic.GarratixContext.Current.GetUser(DeviceTokenID);
            // The || short-circuits, so the permission service is asked only when a user was
            // found, and user.UserID is never read on null.
            if (user == null || IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(user.UserID, "WebAPI/ApiForm/GetAllActiveForm") == false)
            {
                result.Success = true;
                result.HasPermission = false;
                result.Message = "شما دسترسی به این عملیات را ندارید.";
                return result;
            }

            var data = GarratixMapper.Map<BusinessLogic.QGs.Form, JsonForm>(IoC.Resolve<BusinessLogic.QGs.IQGService>().GetAllActiveForm());
            result.Data = data;
            result.Success = true;

            return result;
        }

        /// <summary>
        /// Returns the mapped active forms. The DTO is bound from the body, but none of its fields
        /// is read in this action.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonForm[]> GetAllActiveForm_Tab([FromBody] Garratix.API.DTO.Tablet.JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            var result = new JsonResponse<JsonForm[]>();
            var data = GarratixMapper.Map<BusinessLogic.QGs.Form, JsonForm>(IoC.Resolve<BusinessLogic.QGs.IQGService>().GetAllActiveForm());
            result.Data = data;
            result.Success = true;

            return result;
        }

        /// <summary>
        /// Answers for a set of forms, tied to the caller: FormIDs goes through
        /// BaseStatic.ReplaceFunction and is sent with the resolved UserID to the service. An
        /// unknown token returns before any query runs.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonFormAnswer[]> GetAllFormAnswerByFormIds([FromBody] Garratix.API.DTO.Tablet.JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            var result = new JsonResponse<JsonFormAnswer[]>();
            var user = BusinessLogic.GarratixContext.Current.GetUser(jsonEntityIdsModel.DeviceTockenID);
            if (user == null)
            {
                result.HasPermission = false;
                result.Success = true;
                return result;
            }
            // The user ID is copied out here so the service receives a plain int rather than the
            // user object.
            int UserID = user.UserID;
            var data = GarratixMapper.Map<BusinessLogic.QGs.GetAllFormAnswer, JsonFormAnswer>
                (IoC.Resolve<BusinessLogic.QGs.IQGService>().GetAllFormAnswerByFormIds(BaseStatic.ReplaceFunction(jsonEntityIdsModel.FormIDs), UserID));
            result.Success = true;

            result.Data = data;
            return result;
        }

        /// <summary>
        /// Questions of the forms named in FormIDs. Unlike GetAllFormAnswerByFormIds, it sends no
        /// user to the service and does not read DeviceTockenID.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonFormQuestion[]> GetAllFormQuestionByFormIds([FromBody] Garratix.API.DTO.Tablet.JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            var result = new JsonResponse<JsonFormQuestion[]>();
            var data = GarratixMapper.Map<BusinessLogic.QGs.FormQuestion, JsonFormQuestion>
                (IoC.Resolve<BusinessLogic.QGs.IQGService>().GetAllFormQuestionByFormIds(BaseStatic.ReplaceFunction(jsonEntityIdsModel.FormIDs)));
            result.Success = true;
            result.Data = data;
            return result;
        }

        /// <summary>
        /// Answer choices of the forms named in FormIDs, handled the same way as the question
        /// lookup above.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonFormQuestionAnswer[]> GetAllFormQuestionAnswerByFormIds_tab([FromBody] Garratix.API.DTO.Tablet.JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {

            var result = new JsonResponse<JsonFormQuestionAnswer[]>();
            var data = GarratixMapper.Map<BusinessLogic.QGs.FormQuestionAnswer, JsonFormQuestionAnswer>
                (IoC.Resolve<BusinessLogic.QGs.IQGService>().GetAllFormQuestionAnswerByFormIds(BaseStatic.ReplaceFunction(jsonEntityIdsModel.FormIDs)));
            result.Success = true;
            result.Data = data;
            return result;
        }

        /// <summary>
        /// Detail rows of the answer choices for the given forms. The JObject action
        /// GetAllFormQuestionAnswerDetailByFormIds further down makes the same service call.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonFormQuestionAnswerDetail[]> GetAllFormQuestionAnswerDetailByFormIds_tab([FromBody] Garratix.API.DTO.Tablet.JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            var result = new JsonResponse<JsonFormQuestionAnswerDetail[]>();
            var data = GarratixMapper.Map<BusinessLogic.QGs.FormQuestionAnswerDetail, JsonFormQuestionAnswerDetail>
                (IoC.Resolve<BusinessLogic.QGs.IQGService>().GetAllFormQuestionAnswerDetailByFormIds(BaseStatic.ReplaceFunction(jsonEntityIdsModel.FormIDs)));
            result.Success = true;
            result.Data = data;
            return result;
        }

        /// <summary>
        /// Saves a batch of answers sent by a tablet. The list takes the body, so DeviceTockenID,
        /// as a simple type, binds from the query string. Each item is copied into a new FormAnswer
        /// and sent to CreateFormAnswer together with a detail string and the caller's UserID.
        /// </summary>
        [HttpPost]
        public JsonResponse[] CreateFormAnswer_Tab([FromBody] List<BusinessLogic.QGs.FormAnswer> jsonFormAnswers, string DeviceTockenID)
        {
            var result = new JsonResponse();
            // The single response is put into this one-slot array on both the success path and the
            // error path, so clients always get an array of length one.
            JsonResponse[] result2 = new JsonResponse[1];
            try
            {
                // If no user matches the token, reading UserID on null throws. The catch below
                // then reports a failed call, and no answer is saved.
                int UserID = BusinessLogic.GarratixContext.Current.GetUser(DeviceTockenID).UserID;
                // letter is declared outside the loop, so the string sent with each answer holds
                // the detail records of that item and of every item before it.
                string letter = "";
                foreach (var item in jsonFormAnswers)
                {
                    if (item.NpFormAnswerDetails != null)
                    {
                        foreach (var item2 in item.NpFormAnswerDetails)
                        {
                            // Each detail adds six comma-separated fields ended by a slash. For
                            // example, FormAnswerID 5 with values 7, 3, "a", 2, "b" adds
                            // "5,7,3,a,2,b/". The FormAnswerID here is the client's value, taken
                            // before the shift applied further down.
                            letter = letter + item.FormAnswerID + "," + item2.LookupObjectID + "," + item2.FormQuestionAnswerDetailID + "," + item2.LookupObjectText + "," + item2.LookupEntityType + "," + item2.LookupEntityTypeText + "/";
                        }
                    }
                    // A new FormAnswer is built instead of passing the bound item on, so only the
                    // fields copied below reach the service.
                    var i = new BusinessLogic.QGs.FormAnswer();
                    i.AnsweringCode = item.AnsweringCode;
                    i.FormID = item.FormID;
                    i.FormQuestionID = item.FormQuestionID;
                    i.FormQuestionAnswerID = item.FormQuestionAnswerID;
                    i.EntityID = item.EntityID;
                    i.EntityObjectID = item.EntityObjectID;
                    i.Txt = item.Txt;
                    // The client sends -1 to mean no value. For DateID, Num and YesNo that becomes
                    // null, so 12 stays 12 while -1 is stored as null.
                    i.DateID = item.DateID == -1 ? null : item.DateID;
                    i.Num = item.Num == -1 ? null : item.Num;
                    i.TimeValue = item.TimeValue;
                    i.YesNo = item.YesNo == -1 ? null : item.YesNo;
                    // The ID sent to the service is the client's ID plus 44, so 5 becomes 49,
                    // while letter above still holds 5.
                    i.FormAnswerID = item.FormAnswerID+44;
                    // Data is overwritten on each pass, so after the loop it holds only the ID
                    // returned for the last answer. An empty list leaves Data unset and still
                    // reports success.
                    var id = IoC.Resolve<BusinessLogic.QGs.IQGService>().CreateFormAnswer(i, letter, UserID);
                    result.Data = id.ToString();
                }
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.HasPermission = true;
                // When there is an inner exception, its message is appended straight after the
                // outer one, with no separator.
                result.Message = ex.Message + (ex.InnerException != null ? ex.InnerException.Message : "");
                result2[0] = result;
                return result2;
            }
            // HasPermission is true on both paths because this action makes no permission check.
            result.HasPermission = true;
            result.Success = true;
            result2[0] = result;
            return result2;
        }

        /// <summary>
        /// Returns every form type, with no arguments and no caller check.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonFormType[]> GetAllFormType()
        {
            var data = GarratixMapper.Map<BusinessLogic.QGs.FormType, JsonFormType>(IoC.Resolve<BusinessLogic.QGs.IQGService>().GetAllFormType());
            return new JsonResponse<JsonFormType[]>()
            {
                Data = data,
                Success = true,
            };
        }

        /// <summary>
        /// Returns the mapped result of the service's GetAllForm, with no arguments and no caller
        /// check.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonForm[]> GetAllForm()
        {
            var data = GarratixMapper.Map<BusinessLogic.QGs.Form, JsonForm>(IoC.Resolve<BusinessLogic.QGs.IQGService>().GetAllForm());
            return new JsonResponse<JsonForm[]>()
            {
                Data = data,
                Success = true,
            };
        }

        /// <summary>
        /// The formTypeId key must be present and convert to int. The result is mapped as one
        /// object, so Data is a single JsonFormType, not an array.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonFormType> GetFormTypeById([FromBody] JObject args)
        {
            int formTypeId = args["formTypeId"].ToObject<int>();
            var data = GarratixMapper.Map<BusinessLogic.QGs.FormType, JsonFormType>(IoC.Resolve<BusinessLogic.QGs.IQGService>().GetFormTypeById(formTypeId));
            return new JsonResponse<JsonFormType>()
            {
                Data = data,
                Success = true,
            };
        }

        /// <summary>
        /// Same query as the tablet detail action, but built from loose JSON keys. deviceToken is
        /// read, so the key must be present, yet its value plays no further part.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonFormQuestionAnswerDetail[]> GetAllFormQuestionAnswerDetailByFormIds([FromBody] JObject args)
        {
            string formIds = args["formIds"].ToObject<string>();
            string deviceToken = args["deviceToken"].ToObject<string>();
            var result = new JsonResponse<JsonFormQuestionAnswerDetail[]>();
            var data = GarratixMapper.Map<BusinessLogic.QGs.FormQuestionAnswerDetail, JsonFormQuestionAnswerDetail>
                (IoC.Resolve<BusinessLogic.QGs.IQGService>().GetAllFormQuestionAnswerDetailByFormIds(BaseStatic.ReplaceFunction(formIds)));
            result.Success = true;
            result.Data = data;
            return result;
        }

        /// <summary>
        /// Message carries the number of rows the service returned, taken from the list before
        /// mapping; four rows give "4".
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonFormQuestionAnswerDetail[]> GetAllFormQuestionAnswerDetailByID([FromBody] JObject args)
        {
            int formQuestionAnswerId = args["formQuestionAnswerId"].ToObject<int>();
            var applications = IoC.Resolve<BusinessLogic.QGs.IQGService>().GetAllFormQuestionAnswerDetailByID(formQuestionAnswerId);
            var model = GarratixMapper.Map<BusinessLogic.QGs.FormQuestionAnswerDetail, JsonFormQuestionAnswerDetail>(applications);
            return new JsonResponse<JsonFormQuestionAnswerDetail[]>()
            {
                Message = applications.Count.ToString(),
                Data = model,
                Success = true
            };
        }
        /// <summary>
        /// Forms offered for a visit to one entity object. The permission checked is the URL of an
        /// ApiEntity action, CompeletedNewForm, and the caller is the session user, not a device
        /// token.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonForm[]> GetFormListForVisit([FromBody] JObject args)
        {
            int entityId = args["entityId"].ToObject<int>();
            int entityObjectId = args["entityObjectId"].ToObject<int>();
            var result = new JsonResponse<JsonForm[]>();
            if (IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(BusinessLogic.GarratixContext.Current.User.UserID, "/WebAPI/ApiEntity/CompeletedNewForm") == false)
            {
                result.Success = true;
                result.HasPermission = false;
                return result;
            }
            // The service returns FormDoctorVisitSearch rows, which are mapped into the general
            // JsonForm shape.
            var apps = IoC.Resolve<BusinessLogic.QGs.IQGService>().GetFormListForVisit(entityId, entityObjectId);
            result.Success = true;
            var model = GarratixMapper.Map<BusinessLogic.QGs.FormDoctorVisitSearch, JsonForm>(apps);

            // The count comes from the service list that Data is mapped from, so Message and Data
            // describe the same rows.
            result.Message = apps.Count.ToString();
            result.Data = model;
            result.HasPermission = true;
            return result;
        }

        /// <summary>
        /// Same permission URL, flow and result shape as GetFormListForVisit, but fed by the
        /// service's GetFormListForDarokhaneVisit query.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonForm[]> GetFormListForDarokhaneVisit([FromBody] JObject args)
        {
            int entityId = args["entityId"].ToObject<int>();
            int entityObjectId = args["entityObjectId"].ToObject<int>();
            var result = new JsonResponse<JsonForm[]>();
            if (IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(BusinessLogic.GarratixContext.Current.User.UserID, "/WebAPI/ApiEntity/CompeletedNewForm") == false)
            {
                result.Success = true;
                result.HasPermission = false;
                return result;
            }
            var apps = IoC.Resolve<BusinessLogic.QGs.IQGService>().GetFormListForDarokhaneVisit(entityId, entityObjectId);
            result.Success = true;
            var model = GarratixMapper.Map<BusinessLogic.QGs.FormDoctorVisitSearch, JsonForm>(apps);

            result.Message = apps.Count.ToString();
            result.Data = model;
            result.HasPermission = true;
            return result;
        }

        /// <summary>
        /// Forms tied to one entity. There is no permission check, but HasPermission is still set
        /// to true, so clients can read the reply like the gated lists.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonForm[]> GetFormListByEntityID([FromBody] JObject args)
        {
            int entityId = args["entityId"].ToObject<int>();
            var result = new JsonResponse<JsonForm[]>();
            var apps = IoC.Resolve<BusinessLogic.QGs.IQGService>().GetFormListByEntityID(entityId);
            result.Success = true;
            var model = GarratixMapper.Map<BusinessLogic.QGs.Form, JsonForm>(apps);

            result.Message = apps.Count.ToString();
            result.Data = model;
            result.HasPermission = true;
            return result;
        }

        /// <summary>
        /// The service takes entityObjectId before entityId, the reverse of the order used by
        /// GetFormListForVisit.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonFilledForm[]> GetFilledFormList([FromBody] JObject args)
        {
            int entityObjectId = args["entityObjectId"].ToObject<int>();
            int entityId = args["entityId"].ToObject<int>();
            var result = new JsonResponse<JsonFilledForm[]>();
            var apps = IoC.Resolve<BusinessLogic.QGs.IQGService>().GetFilledFormList(entityObjectId, entityId);
            result.Success = true;
            var model = GarratixMapper.Map<BusinessLogic.QGs.FilledForm, JsonFilledForm>(apps);
            result.Message = apps.Count.ToString();
            result.Data = model;
            result.HasPermission = true;
            return result;
        }

        /// <summary>
        /// All four keys are read before the permission check, so a missing key throws even for a
        /// caller who would be refused. The access and success texts are fixed user-facing
        /// messages.
        /// </summary>
        [HttpPost]
        public JsonResponse DeleteForm([FromBody] JObject args)
        {
            int formId = args["formId"].ToObject<int>();
            int entityObjectId = args["entityObjectId"].ToObject<int>();
            int entityId = args["entityId"].ToObject<int>();
            string answeringCode = args["answeringCode"].ToObject<string>();
            var result = new JsonResponse();
            // Deleting is gated by the DeleteFormData URL, checked for the session user.
            if (IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(BusinessLogic.GarratixContext.Current.User.UserID, "/WebAPI/ApiForm/DeleteFormData") == false)
            {
                result.Success = true;
                result.HasPermission = false;
                result.Message = "شما دسترسی انجام این عملیات را ندارید.";
                return result;
            }

            // There is no try block here, so any exception from the delete leaves the action. The
            // success message is set only after the call returns.
            IoC.Resolve<BusinessLogic.QGs.IQGService>().DeleteForm(formId, entityObjectId, entityId, BaseStatic.ReplaceFunction(answeringCode));

            result.Message = "عملیات حذف با موفقیت انجام گرفت";
            result.Success = true;
            result.HasPermission = true;
            return result;
        }

        /// <summary>
        /// Autocomplete of forms by the name text, mapped to the JsonAutoComplete shape from the
        /// Doctors namespace.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonAutoComplete[]> GetAllFormsByName([FromBody] JObject args)
        {
            string name = args["name"].ToObject<string>();
            var data = GarratixMapper.Map<BusinessLogic.Doctors.AutoComplete, JsonAutoComplete>(IoC.Resolve<BusinessLogic.QGs.IQGService>().GetAllFormsByName(BaseStatic.ReplaceFunction(name)));
            return new JsonResponse<JsonAutoComplete[]>()
            {
                Data = data,
                Success = true
            };
        }


        [HttpPost]
        public JsonResponse<JsonForm> GetFormById([FromBody] JObject args)
        {
            // This action reads the form ID from the key "id", not from "formId" as the other
            // actions do.
            int formID = args["id"].ToObject<int>();
            var result = new JsonResponse<JsonForm>();
            var data = GarratixMapper.Map<BusinessLogic.QGs.Form, JsonForm>(IoC.Resolve<BusinessLogic.QGs.IQGService>().GetFormById(formID));
            result.Success = true;
            result.Data = data;
            return result;
        }

        /// <summary>
        /// Read view of one filled form, picked by form, entity, entity object and answering code,
        /// and gated by the EditFormData URL.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonFormDisplay[]> GetFormDisplay([FromBody] JObject args)
        {
            int entityId = args["entityId"].ToObject<int>();
            int entityObjectId = args["entityObjectId"].ToObject<int>();
            int formId = args["formId"].ToObject<int>();
            string answeringCode = args["answeringCode"].ToObject<string>();
            var result = new JsonResponse<JsonFormDisplay[]>();
            if (IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(BusinessLogic.GarratixContext.Current.User.UserID, "/WebAPI/ApiForm/EditFormData") == false)
            {
                result.Success = true;
                result.HasPermission = false;
                return result;
            }
            else
            {
                // Success and HasPermission are set before the query runs, but if the service
                // throws, the exception leaves the action and this result is never returned.
                result.HasPermission = true;
                result.Success = true;
            }

            var res = IoC.Resolve<BusinessLogic.QGs.IQGService>().GetFormDisplay(formId, entityId, entityObjectId, BaseStatic.ReplaceFunction(answeringCode));
            var model = GarratixMapper.Map<BusinessLogic.QGs.FormDisplay, JsonFormDisplay>(res);
            result.Message = res.Count.ToString();
            result.Data = model;
            return result;
        }

        [HttpPost]
        public JsonResponse<JsonFormUpdate[]> GetFormForUpdate([FromBody] JObject args)
        {
            // entityId is read as a byte here, as in the two save actions, while the other actions
            // read it as an int.
            byte entityId = args["entityId"].ToObject<byte>();
            int entityObjectId = args["entityObjectId"].ToObject<int>();
            int formId = args["formId"].ToObject<int>();
            string answeringCode = args["answeringCode"].ToObject<string>();
            int parentFormQuestionID = args["parentFormQuestionID"].ToObject<int>();

            var result = new JsonResponse<JsonFormUpdate[]>();
            var userId = BusinessLogic.GarratixContext.Current.User.UserID;
            var CurrShamsiDateID = IoC.Resolve<IDoctorService>().GetCurrShamsiDateID();
            // Both lookups above run before this permission check, so they happen even when the
            // caller is refused.
            if (IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(BusinessLogic.GarratixContext.Current.User.UserID, "/WebAPI/ApiForm/EditFormData") == false)
            {
                result.Success = true;
                result.HasPermission = false;
                return result;
            }
            else
            {
                result.HasPermission = true;
                result.Success = true;
            }
            // Besides the keys used by GetFormDisplay, this query also receives
            // parentFormQuestionID, which is sent last.
            var res = IoC.Resolve<BusinessLogic.QGs.IQGService>().GetFormForUpdate(formId, entityId, entityObjectId, BaseStatic.ReplaceFunction(answeringCode), parentFormQuestionID);
            var model = GarratixMapper.Map<BusinessLogic.QGs.GetFormForUpdate, JsonFormUpdate>(res);
            result.Message = res.Count.ToString();
            result.Data = model;
            return result;
        }

        /// <summary>
        /// Questions of one form for the edit screen, gated by the same EditFormData URL as
        /// GetFormDisplay. Message holds the question count.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonFormQuestion[]> GetFormGroupQuestion([FromBody] JObject args)
        {

            int formId = args["formId"].ToObject<int>();
            var result = new JsonResponse<JsonFormQuestion[]>();
            if (IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(BusinessLogic.GarratixContext.Current.User.UserID, "/WebAPI/ApiForm/EditFormData") == false)
            {
                result.Success = true;
                result.HasPermission = false;
                return result;
            }
            else
            {
                result.HasPermission = true;
                result.Success = true;
            }

            var res = IoC.Resolve<BusinessLogic.QGs.IQGService>().GetFormGroupQuestion(formId);
            var model = GarratixMapper.Map<BusinessLogic.QGs.FormQuestion, JsonFormQuestion>(res);
            result.Message = res.Count.ToString();
            result.Data = model;
            return result;


        }

        /// <summary>
        /// res carries the answers as a JSON string, which is passed unchanged to CreateForm
        /// together with the entity and entity object IDs. This action makes no permission check
        /// and leaves HasPermission unset.
        /// </summary>
        [HttpPost]
        public JsonResponse PostFormAnswers([FromBody] JObject args)
        {
            string json = args["res"].ToObject<string>();
            byte entityId = args["entityId"].ToObject<byte>();
            int entityObjectId = args["entityObjectId"].ToObject<int>();

            var result = new JsonResponse();
            try
            {
                IoC.Resolve<BusinessLogic.QGs.IQGService>().CreateForm(json, entityId, entityObjectId);
                result.Success = true;
            }
            catch (Exception ex)
            {
                // Any failure becomes Success false with a fixed message in Data. Unlike
                // CreateFormAnswer_Tab, the exception text is not sent back.
                result.Success = false;
                result.Data = "عملیات ثبت با خطا مواجه شد";
                return result;
            }
            return result;
        }

        /// <summary>
        /// Rewrites the answers picked by answeringCode. The raw answeringCode, not the
        /// ReplaceFunction result, is what reaches UpdateForm. There is no permission check.
        /// </summary>
        [HttpPost]
        public JsonResponse UpdateFormAnswers([FromBody] JObject args)
        {
            string json = args["res"].ToObject<string>();
            byte entityId = args["entityId"].ToObject<byte>();
            int entityObjectId = args["entityObjectId"].ToObject<int>();
            string answeringCode = args["answeringCode"].ToObject<string>();

            var result = new JsonResponse();
            int faId = 0;
            DateTime CurrShamsiDateID = DateTime.Now;
            string CurrShamsiDateID2 = BaseStatic.ReplaceFunction(answeringCode);

            try
            {
                IoC.Resolve<BusinessLogic.QGs.IQGService>().UpdateForm(json, entityId, entityObjectId, answeringCode);
                result.Success = true;
                // On success, Data echoes the submitted JSON back, and Message carries faId, which
                // this method never changes from 0, so clients receive "0".
                result.Data = json;
                result.Message = faId.ToString();
            }
            catch (Exception ex)
            {
                // Errors are reported the same way as in PostFormAnswers: Success false and a
                // fixed message in Data, without the exception text.
                result.Success = false;
                result.Data = "عملیات ثبت با خطا مواجه شد";
                return result;
            }

            return result;
        }
    }
}
