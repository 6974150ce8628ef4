/*
 * Exposes HTTP POST endpoints that read, edit and report on a doctor's contacts, visit files,
 * product grades and product adoptions, plus one pharmacy adoption lookup. Each action reads its
 * inputs from a JObject body by key, or from a tablet DTO, and resolves IDoctorService or
 * IDarokhaneService from the IoC container for that call. It then passes the values to the service
 * and wraps the result in a JsonResponse. Service rows become JSON DTO arrays through
 * GarratixMapper, sometimes with a callback that fills display labels. No try/catch is present, so
 * a service exception leaves the action instead of producing Success = false.
 */
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.Models;
using Garratix.Web.API.DTO;
using Garratix.Web.API.DTO.Darokhanes;
using Garratix.Web.API.DTO.Doctors;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Web.Http;

namespace Garratix.Controllers
{
    public partial class ApiEntityController : ApiController
    {
        #region Doctor

        /// <summary>
        /// Tablet variant: the doctor IDs arrive as one string on the JsonEntityIdsDeviceToken body
        /// and pass through ReplaceFunction before the lookup. The device token on the same DTO is
        /// not read here, and Message is set to an empty string as in the other _Tab actions.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDoctorProductGrade[]> GetDoctorProductGradeByDoctorId_Tab([FromBody]API.DTO.Tablet.JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            var items = GarratixMapper.Map<BusinessLogic.Doctors.DoctorProductGrade, JsonDoctorProductGrade>(IoC.Resolve<IDoctorService>().GetDoctorProductGradeByDoctorId(jsonEntityIdsModel.DoctorIDs.ReplaceFunction()));
            var json = new JsonResponse<JsonDoctorProductGrade[]>
            {
                Data = items,
                Message = "",
                Success = true
            };

            return json;
        }

        [HttpPost]
        public JsonResponse<JsonDoctorContactInfo[]> GetDoctorMobiles([FromBody]JObject args)
        {
            // The key must be present: JObject's indexer returns null for a missing property, so
            // the ToObject call then throws before the service is reached; the same holds for
            // every keyed read in this file.
            var doctorId = args["doctorId"].ToObject<int>();
            // The mapping callback sets two text labels on each DTO from the numeric codes on its
            // source row; this action sets no TotalCount.
            var items = GarratixMapper.Map<BusinessLogic.Doctors.DoctorContactInfo, JsonDoctorContactInfo>(IoC.Resolve<IDoctorService>().GetDoctorMobiles(doctorId), (src, dst) =>
            {
                // Any personnel type other than PersonnelDoctor gets the secretary label, so an
                // unexpected value is shown as a secretary rather than rejected.
                dst.PersonnelType = src.DoctorPersonnelTypeID == (byte)DoctorPersonnelType.PersonnelDoctor ? "پزشک" : "منشی";
                // The nested ternary gives Tel the telephone label and Mobile the mobile label;
                // every other ContactType value, including unknown ones, falls through to the
                // email label.
                dst.ContactTypeName = src.ContactType == (byte)ContactType.Tel ? "تلفن" : (src.ContactType == (byte)ContactType.Mobile ? "موبایل" : "ایمیل");
            });
            var json = new JsonResponse<JsonDoctorContactInfo[]>
            {
                Data = items,
                Success = true
            };

            return json;
        }

        [HttpPost]
        public JsonResponse UpdateDoctorFaxAndWebSite([FromBody]JObject args)
        {
            var doctorId = args["doctorId"].ToObject<int>();
            var faxNumber = args["faxNumber"].ToObject<string>();
            var website = args["website"].ToObject<string>();
            var json = new JsonResponse();
            // Fax and website pass through ReplaceFunction while doctorId is passed as read;
            // Success is set only once this call returns.
            IoC.Resolve<IDoctorService>().UpdateDoctorFaxAndWebSiteById(doctorId, faxNumber.ReplaceFunction(), website.ReplaceFunction());
            json.Success = true;

            return json;
        }

        [HttpPost]
        public JsonResponse<JsonDoctorContactInfo[]> GetAllDoctorDoctorContactInfoes([FromBody]JObject args)
        {
            var doctorId = args["doctorId"].ToObject<int>();
            // The service list is kept in its own variable so its count can still be read after
            // mapping.
            var doctorContactInfoes = IoC.Resolve<IDoctorService>().GetAllDoctorDoctorContactInfoes(doctorId);
            var items = GarratixMapper.Map<BusinessLogic.Doctors.DoctorContactInfo, JsonDoctorContactInfo>(doctorContactInfoes, (src, dst) =>
            {
                dst.PersonnelType = src.DoctorPersonnelTypeID == (byte)DoctorPersonnelType.PersonnelDoctor ? "پزشک" : "منشی";
                dst.ContactTypeName = src.ContactType == (byte)ContactType.Tel ? "تلفن" : (src.ContactType == (byte)ContactType.Mobile ? "موبایل" : "ایمیل");
            });
            var json = new JsonResponse<JsonDoctorContactInfo[]>()
            {
                Data = items,
                Success = true,
                TotalCount = doctorContactInfoes == null || doctorContactInfoes.Count == 0 ? -1 : doctorContactInfoes.Count
            };

            return json;
        }

        [HttpPost]
        public JsonResponse<JsonDoctorContactInfo[]> GetAllDoctorDoctorContactInfoes_Tab([FromBody]API.DTO.Tablet.JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            // Tablet variant of the contact list: the labels follow the same rules, but no
            // TotalCount is set.
            var items = GarratixMapper.Map<BusinessLogic.Doctors.DoctorContactInfo, JsonDoctorContactInfo>(IoC.Resolve<IDoctorService>().GetAllDoctorDoctorContactInfoes_tab(jsonEntityIdsModel.DoctorIDs.ReplaceFunction()), (src, dst) =>
            {
                dst.PersonnelType = src.DoctorPersonnelTypeID == (byte)DoctorPersonnelType.PersonnelDoctor ? "پزشک" : "منشی";
                dst.ContactTypeName = src.ContactType == (byte)ContactType.Tel ? "تلفن" : (src.ContactType == (byte)ContactType.Mobile ? "موبایل" : "ایمیل");
            });
            var json = new JsonResponse<JsonDoctorContactInfo[]>
            {
                Data = items,
                Message = "",
                Success = true
            };

            return json;
        }

        [HttpPost]
        public JsonResponse<JsonDoctorContactInfo[]> GetAllDoctorSecreteryContactInfoes([FromBody]JObject args)
        {
            var doctorId = args["doctorId"].ToObject<int>();
            // Reads secretary contacts, yet the labels still come from each row's own
            // DoctorPersonnelTypeID, not from which endpoint was called.
            var doctorContactInfoes = IoC.Resolve<IDoctorService>().GetAllDoctorSecreteryContactInfoes(doctorId);
            var items = GarratixMapper.Map<BusinessLogic.Doctors.DoctorContactInfo, JsonDoctorContactInfo>(doctorContactInfoes, (src, dst) =>
            {
                dst.PersonnelType = src.DoctorPersonnelTypeID == (byte)DoctorPersonnelType.PersonnelDoctor ? "پزشک" : "منشی";
                dst.ContactTypeName = src.ContactType == (byte)ContactType.Tel ? "تلفن" : (src.ContactType == (byte)ContactType.Mobile ? "موبایل" : "ایمیل");
            });
            var json = new JsonResponse<JsonDoctorContactInfo[]>()
            {
                Data = items,
                Success = true,
                TotalCount = doctorContactInfoes == null || doctorContactInfoes.Count == 0 ? -1 : doctorContactInfoes.Count
            };

            return json;
        }

        [HttpPost]
        public JsonResponse DoctorContactInfoInsUpDel([FromBody]JObject args)
        {
            var doctorId = args["doctorId"].ToObject<int>();
            // The three slash-delimited strings carry the inserted, updated and deleted records
            // for one doctor in a single call.
            var insertedStr = args["insertedStr"].ToObject<string>();
            var updatedStr = args["updatedStr"].ToObject<string>();
            var deletedStr = args["deletedStr"].ToObject<string>();
            // Each trailing-slash test runs on the ReplaceFunction result, but Substring trims the
            // raw value, and the raw values are what the service receives. Only one slash is
            // removed: "5/7/" becomes "5/7" and "5//" becomes "5/"; an empty string has no
            // trailing slash and passes unchanged.
            if (insertedStr.ReplaceFunction().EndsWith("/"))
                insertedStr = insertedStr.Substring(0, insertedStr.Length - 1);
            if (updatedStr.ReplaceFunction().EndsWith("/"))
                updatedStr = updatedStr.Substring(0, updatedStr.Length - 1);
            if (deletedStr.ReplaceFunction().EndsWith("/"))
                deletedStr = deletedStr.Substring(0, deletedStr.Length - 1);

            // Success is set only after the service call returns.
            IoC.Resolve<IDoctorService>().DoctorContactInfoInsUpDel(doctorId, insertedStr, updatedStr, deletedStr);
            var json = new JsonResponse
            {
                Success = true
            };

            return json;
        }

        [HttpPost]
        public JsonResponse DoctorContactInfoDel([FromBody]JObject args)
        {
            var doctorId = args["doctorId"].ToObject<int>();
            // deleteItem is converted to an int, so a non-numeric value fails conversion before
            // the delete is attempted.
            var deleteItem = args["deleteItem"].ToObject<int>();
            IoC.Resolve<IDoctorService>().DoctorContactInfoDel(doctorId, deleteItem);
            var json = new JsonResponse
            {
                Success = true
            };

            return json;
        }

        [HttpPost]
        public JsonResponse SecreteryContactInfoInsUpDel([FromBody]JObject args)
        {
            var doctorId = args["doctorId"].ToObject<int>();
            // Mirrors DoctorContactInfoInsUpDel for secretary contacts, with the same slash
            // trimming on the raw strings.
            var insertedStr = args["insertedStr"].ToObject<string>();
            var updatedStr = args["updatedStr"].ToObject<string>();
            var deletedStr = args["deletedStr"].ToObject<string>();
            if (insertedStr.ReplaceFunction().EndsWith("/"))
                insertedStr = insertedStr.Substring(0, insertedStr.Length - 1);
            if (updatedStr.ReplaceFunction().EndsWith("/"))
                updatedStr = updatedStr.Substring(0, updatedStr.Length - 1);
            if (deletedStr.ReplaceFunction().EndsWith("/"))
                deletedStr = deletedStr.Substring(0, deletedStr.Length - 1);

            // The trimmed raw strings go to the secretary variant of the combined insert, update
            // and delete call.
            IoC.Resolve<IDoctorService>().SecreteryContactInfoInsUpDel(doctorId, insertedStr, updatedStr, deletedStr);
            var json = new JsonResponse
            {
                Success = true
            };

            return json;
        }

        [HttpPost]
        public JsonResponse SecreteryContactInfoDel([FromBody]JObject args)
        {
            var doctorId = args["doctorId"].ToObject<int>();
            // Single secretary contact delete; the same int conversion rule applies to deleteItem.
            var deleteItem = args["deleteItem"].ToObject<int>();
            IoC.Resolve<IDoctorService>().SecreteryContactInfoDel(doctorId, deleteItem);
            var json = new JsonResponse
            {
                Success = true
            };

            return json;
        }

        [HttpPost]
        public JsonResponse<API.DTO.Doctors.JsonDoctorsFile[]> ShowDoctorVisitActionPlanCounter([FromBody]JObject args)
        {
            var doctorId = args["doctorId"].ToObject<int>();
            var json = new JsonResponse<API.DTO.Doctors.JsonDoctorsFile[]>();
            // Rows from the service are mapped into the DTO array one for one.
            var items = GarratixMapper.Map<BusinessLogic.Doctors.DoctorsFile, API.DTO.Doctors.JsonDoctorsFile>(IoC.Resolve<IDoctorService>().ShowDoctorVisitActionPlanCounter(doctorId));
            json.Data = items;
            json.Success = true;
            // Among these actions only this one sets HasPermission; the others leave it at its
            // default.
            json.HasPermission = true;

            return json;
        }

        [HttpPost]
        public JsonResponse<API.DTO.Doctors.JsonDoctorsFileDetails[]> ShowDoctorVisitDetail([FromBody]JObject args)
        {
            var doctorId = args["doctorId"].ToObject<int>();
            // Visit details for one doctor; only doctorId is passed to the service.
            var items = GarratixMapper.Map<BusinessLogic.Doctors.DoctorsFileDetails, API.DTO.Doctors.JsonDoctorsFileDetails>(IoC.Resolve<IDoctorService>().ShowDoctorVisitDetail(doctorId));
            var json = new JsonResponse<API.DTO.Doctors.JsonDoctorsFileDetails[]>()
            {
                Data = items,
                Success = true
            };

            return json;
        }

        [HttpPost]
        public JsonResponse<API.DTO.Doctors.JsonDoctorsFileForm[]> ShowDoctorsFileForms([FromBody]JObject args)
        {
            var doctorId = args["doctorId"].ToObject<int>();
            // The form rows are mapped straight into the DTO array with no callback and no
            // TotalCount.
            var items = GarratixMapper.Map<BusinessLogic.Doctors.DoctorsFileForm, API.DTO.Doctors.JsonDoctorsFileForm>(IoC.Resolve<IDoctorService>().ShowDoctorsFileForms(doctorId));
            var json = new JsonResponse<API.DTO.Doctors.JsonDoctorsFileForm[]>()
            {
                Data = items,
                Success = true
            };

            return json;
        }

        [HttpPost]
        public JsonResponse<API.DTO.Doctors.JsonDoctorsFileProduct[]> ShowDoctorProductAdoption([FromBody]JObject args)
        {
            var doctorId = args["doctorId"].ToObject<int>();
            // The list is typed explicitly here, but it is used only as the mapper's input.
            List<BusinessLogic.Doctors.DoctorsFileProduct> doctorsFileProducts = IoC.Resolve<IDoctorService>().ShowDoctorProductAdoption(doctorId);
            var items = GarratixMapper.Map<BusinessLogic.Doctors.DoctorsFileProduct, API.DTO.Doctors.JsonDoctorsFileProduct>(doctorsFileProducts);
            var json = new JsonResponse<API.DTO.Doctors.JsonDoctorsFileProduct[]>()
            {
                Data = items,
                Success = true
            };

            return json;
        }

        [HttpPost]
        public JsonResponse<JsonDoctorsFileProductDetails[]> ShowDoctorAdoptionDetails([FromBody]JObject args)
        {
            var doctorId = args["doctorId"].ToObject<int>();
            // Adoption details for one doctor, mapped without label callbacks.
            var items = GarratixMapper.Map<BusinessLogic.Doctors.DoctorsFileProductDetails, JsonDoctorsFileProductDetails>(IoC.Resolve<IDoctorService>().ShowDoctorAdoptionDetails(doctorId));
            var json = new JsonResponse<JsonDoctorsFileProductDetails[]>()
            {
                Data = items,
                Success = true
            };

            return json;
        }

        [HttpPost]
        public JsonResponse<API.DTO.Doctors.JsonDoctorsFileProductGrade[]> ShowDoctorProductGrade([FromBody]JObject args)
        {
            var doctorId = args["doctorId"].ToObject<int>();
            // Grade summary rows for the doctor, mapped into the DTO array one for one.
            var items = GarratixMapper.Map<BusinessLogic.Doctors.DoctorsFileProductGrade, API.DTO.Doctors.JsonDoctorsFileProductGrade>(IoC.Resolve<IDoctorService>().ShowDoctorProductGrade(doctorId));
            var json = new JsonResponse<API.DTO.Doctors.JsonDoctorsFileProductGrade[]>()
            {
                Data = items,
                Success = true
            };

            return json;
        }

        [HttpPost]
        public JsonResponse<API.DTO.Doctors.JsonDoctorsFileProductGradeDetails[]> ShowDoctorProductGradeDetails([FromBody]JObject args)
        {
            var doctorId = args["doctorId"].ToObject<int>();
            // Grade detail rows are mapped into the DTO array one for one.
            var items = GarratixMapper.Map<BusinessLogic.Doctors.DoctorsFileProductGradeDetails, API.DTO.Doctors.JsonDoctorsFileProductGradeDetails>(IoC.Resolve<IDoctorService>().ShowDoctorProductGradeDetails(doctorId));
            var json = new JsonResponse<API.DTO.Doctors.JsonDoctorsFileProductGradeDetails[]>()
            {
                Data = items,
                Success = true
            };

            return json;
        }

        [HttpPost]
        public JsonResponse<JsonDoctorProductAdoption[]> GetLastDoctorProductAdoptionsForDoctor([FromBody]JObject args)
        {
            var doctorId = args["doctorId"].ToObject<int>();
            var nemaiandeId = args["nemaiandeId"].ToObject<int>();
            // doctorId and nemaiandeId are passed to the service in that order.
            var doctorProductAdoptions = IoC.Resolve<IDoctorService>().GetLastDoctorProductAdoptionsForDoctor(doctorId, nemaiandeId);
            var items = GarratixMapper.Map<BusinessLogic.Doctors.DoctorProductAdoption, JsonDoctorProductAdoption>(doctorProductAdoptions);
            var json = new JsonResponse<JsonDoctorProductAdoption[]>()
            {
                Data = items,
                Success = true,
                TotalCount = doctorProductAdoptions == null || doctorProductAdoptions.Count == 0 ? -1 : doctorProductAdoptions.Count
            };

            return json;
        }

        [HttpPost]
        public JsonResponse<JsonDoctorProductAdoption[]> GetLastDoctorProductAdoptionsForDoctor_Tab([FromBody]API.DTO.Tablet.JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            // This calls an overload that takes DeviceTockenID first and the processed doctor-ID
            // string second, so its argument order differs from the JObject variant.
            var items = GarratixMapper.Map<BusinessLogic.Doctors.DoctorProductAdoption, JsonDoctorProductAdoption>(IoC.Resolve<IDoctorService>().GetLastDoctorProductAdoptionsForDoctor(jsonEntityIdsModel.DeviceTockenID, jsonEntityIdsModel.DoctorIDs.ReplaceFunction()));
            var json = new JsonResponse<JsonDoctorProductAdoption[]>
            {
                Data = items,
                Message = "",
                Success = true
            };

            return json;
        }

        [HttpPost]
        public JsonResponse CreateDoctorProductAdoptions([FromBody]JObject args)
        {
            var doctorId = args["doctorId"].ToObject<int>();
            var doctorProductAdoptionsStr = args["doctorProductAdoptionsStr"].ToObject<string>();
            var nemaiandeId = args["nemaiandeId"].ToObject<int>();
            var visitDate = args["visitDate"].ToObject<string>();
            // Here the slash test and trim run on the raw string, and ReplaceFunction is applied
            // afterwards in the service call. For example, "3/9/" becomes "3/9".
            if (doctorProductAdoptionsStr.EndsWith("/"))
                doctorProductAdoptionsStr = doctorProductAdoptionsStr.Substring(0, doctorProductAdoptionsStr.Length - 1);
            var json = new JsonResponse();
            // visitDate stays a string and only passes through ReplaceFunction; no date parsing
            // happens in this action.
            IoC.Resolve<IDoctorService>().CreateDoctorProductAdoptions(doctorId, doctorProductAdoptionsStr.ReplaceFunction(), nemaiandeId, visitDate.ReplaceFunction());
            json.Success = true;

            return json;
        }

        #endregion Doctor

        #region Darokhane

        [HttpPost]
        public JsonResponse<JsonDarokhaneProductAdoption[]> GetLastDarokhaneProductAdoptionsForDarokhane([FromBody]JObject args)
        {
            var darokhaneId = args["darokhaneId"].ToObject<int>();
            var nemaiandeId = args["nemaiandeId"].ToObject<int>();
            // darokhaneId and nemaiandeId are passed to the pharmacy service in that order.
            var darokhaneProductAdoptions = IoC.Resolve<IDarokhaneService>().GetLastDarokhaneProductAdoptionsForDarokhane(darokhaneId, nemaiandeId);

            var items = GarratixMapper.Map<BusinessLogic.Darokhanes.DarokhaneProductAdoption, JsonDarokhaneProductAdoption>(darokhaneProductAdoptions);
            var json = new JsonResponse<JsonDarokhaneProductAdoption[]>()
            {
                Data = items,
                Success = true,
                TotalCount = darokhaneProductAdoptions == null ? -1 : darokhaneProductAdoptions.Count
            };

            return json;
        }

        #endregion Darokhane
    }
}
