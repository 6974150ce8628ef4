/*
 * Exposes POST endpoints of ApiEntityController that read and change Darokhane contact records and
 * Pakhsh codes. Each action reads its inputs from the request body, resolves IDarokhaneService
 * through IoC on every call, and passes the values straight to the matching service method. Read
 * actions map the returned entities to JSON DTOs with GarratixMapper, and wrap the array in a
 * JsonResponse. The contact-list mappers also fill two display labels from numeric type codes.
 * Write actions return a JsonResponse with Success set, and none of these actions keeps state
 * between calls.
 */
using Garratix.API.DTO.Darokhanes;
using Garratix.API.DTO.Tablet;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.Common;
using Garratix.Controllers.Filters;
using Garratix.Models;
using Garratix.Web.API.DTO;
using Garratix.Web.API.DTO.Darokhanes;
using Garratix.Web.API.DTO.Doctors;
using Garratix.Web.API.DTO.Tablet;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Linq.Expressions;
using System.Net.Http;
using System.Web;
using System.Web.Caching;
using System.Web.Http;
using AutoMapper;

namespace Garratix.Controllers
{
    public partial class ApiEntityController : ApiController
    {
        /// <summary>
        /// Returns the contacts that the service's Bonyangozar query gives for one Darokhane, with
        /// Persian display labels added for personnel type and contact type. The body must carry a
        /// darokhaneId key. If it is missing, the JObject indexer yields null and the ToObject call
        /// throws before the service is reached.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDarokhaneContactInfo[]> GetAllDarokhaneBonyangozarContactInfoes([FromBody]JObject args)
        {
            // ToObject<int> accepts a JSON number or a numeric string such as "12". A non-numeric
            // value throws a conversion error, so no response is built.
            var darokhaneId = args["darokhaneId"].ToObject<int>();
            var list = IoC.Resolve<IDarokhaneService>().GetAllDarokhaneBonyangozarContactInfoes(darokhaneId);
            // The callback receives each source entity with its DTO and sets the two text labels
            // from the entity's numeric codes.
            var data = GarratixMapper.Map<DarokhaneContactInfo, JsonDarokhaneContactInfo>(list, (src, dst) =>
            {
                // The chain tests four personnel type IDs in turn. Any other value, including one
                // outside DarokhanePersonnelTypes, falls through to the last label. A new enum
                // member therefore shows that label until a branch is added here and in every
                // copied chain below.
                dst.PersonnelType = src.DarokhanePersonnelTypeID == (int)DarokhanePersonnelTypes.Darokhane
                                     ? "داروخانه" : src.DarokhanePersonnelTypeID == (int)DarokhanePersonnelTypes.Bonyangozar
                                        ? "بنیان گذار"
                                        : src.DarokhanePersonnelTypeID == (int)DarokhanePersonnelTypes.ModirKharid
                                            ? "مدیرخرید"
                                            : src.DarokhanePersonnelTypeID == (int)DarokhanePersonnelTypes.FardeTasirGozar
                                                ? "فرد تاثیر گذار در فروش"
                                                : "مسئول فنی";
                // Only Tel and Mobile are tested, so every other ContactType code gets the third
                // label.
                dst.ContactTypeName = src.ContactType == (int)DarokhaneContactInfoContactTypes.Tel
                                        ? "تلفن"
                                        : src.ContactType == (int)DarokhaneContactInfoContactTypes.Mobile
                                            ? "موبایل"
                                            : "ایمیل";
            });
            // TotalCount is the service list's Count, so three rows give 3, and a null list gives
            // -1. Success is set unconditionally, because a failure in the service or mapper
            // surfaces as an exception instead of a false flag.
            return new JsonResponse<JsonDarokhaneContactInfo[]>
            {
                Data = data,
                Success = true,
                TotalCount = list == null ? -1 : list.Count
            };
        }

        /// <summary>
        /// Same flow as the Bonyangozar action but calls the ModirKharid service query. The label
        /// chains are copies, so a change to one must be repeated in each action that maps
        /// DarokhaneContactInfo.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDarokhaneContactInfo[]> GetAllDarokhaneModirKharidContactInfoes([FromBody]JObject args)
        {
            // Same darokhaneId precondition as above: the key must be present and convertible to
            // int.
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

        /// <summary>
        /// Same flow again, using the FardeTasirGozar service query. The labels and TotalCount rule
        /// match the Bonyangozar action.
        /// </summary>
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

        /// <summary>
        /// Same flow for the MasleFani query. The label chain is only wrapped differently here; it
        /// tests the same IDs in the same order and yields the same labels.
        /// </summary>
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

        /// <summary>
        /// Applies insert, update and delete changes for one Darokhane and personnel type in a
        /// single service call, each change set passed as one string. All five keys must be present
        /// in the body, or the ToObject call on the missing key throws.
        /// </summary>
        [HttpPost]
        public JsonResponse DarokhaneContactInfoInsUpDel([FromBody]JObject args)
        {
            var darokhaneId = args["darokhaneId"].ToObject<int>();
            var personelTypeId = args["personelTypeId"].ToObject<int>();
            var insertedStr = args["insertedStr"].ToObject<string>();
            var updatedStr = args["updatedStr"].ToObject<string>();
            var deletedStr = args["deletedStr"].ToObject<string>();

            // The ending is tested on the ReplaceFunction result, but the slash is cut from the
            // raw string. For a raw "5/8/" whose transformed value still ends in "/", the service
            // receives "5/8". Only one trailing character is removed, so "5/8//" becomes "5/8/".
            if (BaseStatic.ReplaceFunction(insertedStr).EndsWith("/"))
                insertedStr = insertedStr.Substring(0, insertedStr.Length - 1);
            // Same trailing-slash rule, applied to the update string.
            if (BaseStatic.ReplaceFunction(updatedStr).EndsWith("/"))
                updatedStr = updatedStr.Substring(0, updatedStr.Length - 1);
            // Same trailing-slash rule, applied to the deletion string.
            if (BaseStatic.ReplaceFunction(deletedStr).EndsWith("/"))
                deletedStr = deletedStr.Substring(0, deletedStr.Length - 1);
            // The service receives the trimmed raw strings, not the ReplaceFunction results used
            // in the tests above.
            IoC.Resolve<IDarokhaneService>().DarokhaneContactInfoInsUpDel(darokhaneId, personelTypeId, insertedStr, updatedStr, deletedStr);
            return new JsonResponse
            {
                Success = true
            };
        }

        /// <summary>
        /// Returns the mobile contacts of one Darokhane with the same labels. Unlike the list
        /// actions above it sets no TotalCount, so that field keeps its default.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDarokhaneContactInfo[]> GetDarokhaneMobiles([FromBody]JObject args)
        {
            // Same darokhaneId precondition as the other single-Darokhane actions.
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

        /// <summary>
        /// Variant that binds a typed JsonEntityIdsDeviceToken instead of a JObject and queries
        /// several Darokhanes at once through the DarokhaneIDs string.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDarokhaneContactInfo[]> GetAllDarokhaneDarokhaneContactInfoes_Tab([FromBody]JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            // DarokhaneIDs is passed through ReplaceFunction before the query. No other member of
            // the bound model is read here.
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
            // Message is set to an empty string and no TotalCount is given, so clients can only
            // count Data.
            return new JsonResponse<JsonDarokhaneContactInfo[]>()
            {
                Data = data,
                Message = "",
                Success = true
            };
        }

        /// <summary>
        /// Takes a string of Darokhane IDs under the darokhaneIds key, passes it through
        /// ReplaceFunction, and returns DarokhaneDarokhaneConatctInfo rows as DTOs.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDarokhaneDarokhaneConatctInfo[]> GetAllDarokhaneByIdsSms([FromBody]JObject args)
        {
            var ids = args["darokhaneIds"].ToObject<string>();
            var list = IoC.Resolve<IDarokhaneService>().GetAllDarokhaneByIdsSms(BaseStatic.ReplaceFunction(ids));
            // The null callback means only the mapper's own configuration shapes these DTOs, so no
            // personnel or contact labels are computed for them.
            var data = GarratixMapper.Map<DarokhaneDarokhaneConatctInfo, JsonDarokhaneDarokhaneConatctInfo>(list, null); return new JsonResponse<JsonDarokhaneDarokhaneConatctInfo[]>
            {
                Data = data,
                Success = true
            };
        }

        /// <summary>
        /// Lists the Pakhsh code records of one Darokhane, read as PakhshForDarokhane entities and
        /// returned as JsonVDarokhanePakhshCode DTOs without extra labels.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonVDarokhanePakhshCode[]> DarokhanePakhshCodeByDarokhaneID([FromBody]JObject args)
        {
            var darokhaneId = args["darokhaneId"].ToObject<int>();
            var list = IoC.Resolve<IDarokhaneService>().DarokhanePakhshCodeByDarokhaneID(darokhaneId);
            // A null callback again leaves the DTO contents to the mapper configuration alone.
            var data = GarratixMapper.Map<PakhshForDarokhane, JsonVDarokhanePakhshCode>(list, null);
            return new JsonResponse<JsonVDarokhanePakhshCode[]>
            {
                Data = data,
                Success = true
            };
        }

        /// <summary>
        /// Disables one Darokhane Pakhsh code by its ID, read from darokhanepakhshcodeId. Success
        /// is true whenever the service call returns without throwing.
        /// </summary>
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

        /// <summary>
        /// Like DisableDarokhanePakhshdCode but also passes a reason to the service.
        /// </summary>
        [HttpPost]
        public JsonResponse DisableDarokhanePakhshCodeReason([FromBody]JObject args)
        {
            var darokhanepakhshcodeId = args["darokhanepakhshcodeId"].ToObject<int>();
            // The reason is read as an integer code, so the client must send a number or numeric
            // string, not free text.
            var reason = args["reason"].ToObject<int>();
            IoC.Resolve<IDarokhaneService>().DisableDarokhanePakhshCodeReason(darokhanepakhshcodeId, reason);
            return new JsonResponse
            {
                Success = true
            };
        }

        /// <summary>
        /// Deletes one Darokhane Pakhsh code by the ID in darokhanepakhshcodeId.
        /// </summary>
        [HttpPost]
        public JsonResponse DarokhanePakhsCodeDel([FromBody]JObject args)
        {
            var darokhanepakhshcodeId = args["darokhanepakhshcodeId"].ToObject<int>();
            var jr = new JsonResponse();
            IoC.Resolve<IDarokhaneService>().DarokhanePakhsCodeDel(darokhanepakhshcodeId);
            // Both flags are set only after the delete returns, so an exception from the service
            // skips them. This is the only action here that sets HasPermission.
            jr.HasPermission = true;
            jr.Success = true;
            return jr;
        }


    }
}
