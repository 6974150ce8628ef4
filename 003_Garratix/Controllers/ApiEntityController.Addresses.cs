/*
 * Web API POST actions that read, link, update and delete doctor–hospital links, doctor skills,
 * and doctor and hospital addresses. Each action takes its inputs from a JObject body or a bound
 * DTO, resolves a business service through IoC on every call, converts service entities to Json
 * DTOs with GarratixMapper, and wraps the result in a JsonResponse. Some write actions first ask
 * IUserService whether the current user, taken from GarratixContext, may call a fixed WebAPI URL,
 * and return early with HasPermission false if not. List actions either page through isFirstLoad
 * and startIndex or report a TotalCount of -1 when nothing is found. The actions share no state,
 * so they can be called in any order.
 */
using System.Linq;
using System.Web.Http;
using Garratix.API.DTO.Doctors;
using Garratix.API.DTO.Hospitals;
using Garratix.API.DTO.Tablet;
using Garratix.BusinessLogic;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Hospitals;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.BusinessLogic.Profile;
using Garratix.Models;
using Garratix.Web.API.DTO;
using Garratix.Web.API.DTO.Doctors;
using Garratix.Web.API.DTO.Hospitals;
using Newtonsoft.Json.Linq;


namespace Garratix.Controllers
{
    public partial class ApiEntityController : ApiController
    {
        /// <summary>
        /// Searches the doctors linked to a hospital, with optional location-tree and name filters,
        /// and returns one page of results together with the total match count.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDoctorWithHospitalSearch[]> DoctorWithHospital_Search([FromBody] JObject args)
        {
            // Every key read from args must be present: a missing key yields a null JToken, and
            // calling ToObject on it throws. hospitalId arrives as a string and is parsed with
            // int.Parse below, so a non-numeric value throws a FormatException.
            string hospitalID = args["hospitalId"].ToObject<string>();
            string locationTreeCode = args["locationTreeCode"].ToObject<string>();
            string doctorName = args["doctorName"].ToObject<string>();
            int isFirstLoad = args["isFirstLoad"].ToObject<int>();
            int startIndex = args["startIndex"].ToObject<int>();
 
            // The page size depends on isFirstLoad. For example, isFirstLoad 0 with startIndex 20
            // requests 10 rows, while isFirstLoad 1 passes int.MaxValue, so no size limit is sent.
            var records = IoC.Resolve<IHospitalService>().GetAllDoctorsForHospital_Address(int.Parse(hospitalID),
                BaseStatic.ReplaceFunction(locationTreeCode), BaseStatic.ReplaceFunction(doctorName), isFirstLoad,
                startIndex, isFirstLoad == 1 ? int.MaxValue : 10);

            var jsonRecords = GarratixMapper.Map<DoctorWithHospitalSearch, JsonDoctorWithHospitalSearch>(records);
            // TotalCount comes from the service result rather than from the array length, so the
            // client can see the full match count while Data holds only one page.
            return new JsonResponse<JsonDoctorWithHospitalSearch[]> {Data = jsonRecords, Success = true, TotalCount = records.TotalCount};
        }


        /// <summary>
        /// Returns the skills the service reports for a doctor, filtered through the
        /// caller-supplied token.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonSkill[]> GetAllSkillsForDoctor([FromBody] JObject args)
        {
            var doctorId = args["doctorId"].ToObject<int>();
            string token = args["token"].ToObject<string>();
            int totalCount = 0;
            var records = IoC.Resolve<IDoctorService>().GetAllSkillsForDoctor(doctorId, token);
            var jsonRecords = GarratixMapper.Map<Skill, JsonSkill>(records);
            // Count() enumerates records a second time after mapping. An empty result is reported
            // as TotalCount -1 instead of 0, and clients compare against that value.
            totalCount = records.Count();
            return new JsonResponse<JsonSkill[]>
            {
                TotalCount = totalCount == 0 ? -1 : totalCount,
                Data = jsonRecords,
                Success = true
            };
        }



        /// <summary>
        /// Replaces a doctor's skills from a comma-separated id string by handing the string to
        /// CreateDoctorSkills.
        /// </summary>
        [HttpPost]
        public JsonResponse DoctorSkillInsDel([FromBody]JObject args)
        {

            var doctorId = args["doctorId"].ToObject<int>();
            var skillIds = args["skillIds"].ToObject<string>();
            // Only a single trailing comma is removed, so "4,9," becomes "4,9", but "4,9,," still
            // ends with a comma.
            if (BaseStatic.ReplaceFunction(skillIds).EndsWith(","))
            {
                skillIds = skillIds.Substring(0, skillIds.Length - 1);
            }
            IoC.Resolve<IDoctorService>().CreateDoctorSkills(doctorId, skillIds);

            return new JsonResponse
            {
                Success = true
            };
        }


        /// <summary>
        /// Tablet variant that takes the doctor ids as one DoctorIDs string from the device DTO and
        /// returns every matching doctor-skill row, without a TotalCount.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDoctorSkill[]> GetAllDoctorSkillsByDoctorId_Tab(
         [FromBody] JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            var infos = GarratixMapper.Map<DoctorSkill, JsonDoctorSkill>(IoC.Resolve<IDoctorService>().GetAllDoctorSkillsByDoctorId(BaseStatic.ReplaceFunction(jsonEntityIdsModel.DoctorIDs)));
            return new JsonResponse<JsonDoctorSkill[]>
            {
                Data = infos,
                Message = "",
                Success = true
            };
        }



        /// <summary>
        /// Links a doctor to a hospital. No permission check is made here, and HasPermission is set
        /// to true for every call that reaches the end.
        /// </summary>
        [HttpPost]
        public JsonResponse CreateDoctorHospital([FromBody]JsonDoctorHospital jsonDoctorHospital)
        {
            JsonResponse jsonResponse = new JsonResponse();
            var doctorHospital = GarratixMapper.Map<JsonDoctorHospital, DoctorHospital>(jsonDoctorHospital);
            IoC.Resolve<IDoctorService>().CreateDoctorHospital(doctorHospital);
            jsonResponse.HasPermission = true;
            jsonResponse.Success = true;
           
            return jsonResponse;
        }


        [HttpPost]
        public JsonResponse DeleteDoctorHospital([FromBody]JObject args)
        {
            var doctorId = args["doctorId"].ToObject<int>();
            var hospitalId = args["hospitalId"].ToObject<int>();
            JsonResponse jsonResponse = new JsonResponse();
            // The current user's id must be on the permission list for this exact URL string, so
            // renaming the route without updating the string changes who is allowed.
            if (
                    !IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(
                        GarratixContext.Current.User.UserID, "/WebAPI/ApiEntity/DeleteDoctorHospital"))
            {
                // A denied call still returns Success true, so clients must test HasPermission
                // rather than Success to detect a refusal.
                jsonResponse.Success = true;
                jsonResponse.HasPermission = false;
                jsonResponse.Message = "شما دسترسی انجام این عملیات را ندارید.";
                return jsonResponse;
            }
            IoC.Resolve<IDoctorService>().DeleteDoctorHospital(doctorId, hospitalId);
            jsonResponse.Success = true;
            jsonResponse.HasPermission = true;
            return jsonResponse;

        }

        /// <summary>
        /// Lists the hospitals for a doctor with optional location and hospital-name filters, paged
        /// the same way as DoctorWithHospital_Search.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonAllHospitalsDoctor[]> GetAllHospitalsForDoctor([FromBody] JObject args)
        {
            int doctorId = args["doctorId"].ToObject<int>();
            string locationTreeCode = args["locationTreeCode"].ToObject<string>();
            string HospitalName = args["hospitalName"].ToObject<string>();
            int isFirstLoad = args["isFirstLoad"].ToObject<int>();
            int startIndex = args["startIndex"].ToObject<int>();
            var records = IoC.Resolve<IDoctorService>().GetAllHospitalsForDoctor(doctorId,
                BaseStatic.ReplaceFunction(locationTreeCode), BaseStatic.ReplaceFunction(HospitalName), isFirstLoad,
                startIndex, isFirstLoad == 1 ? int.MaxValue : 10);
            // The array is sized from records.Count, which is the number of rows in this page and
            // not TotalCount.
            JsonAllHospitalsDoctor[] jsonHospital = new JsonAllHospitalsDoctor[records.Count];
            for (int i = 0; i < records.Count; i++)
            {
                var tempjsonHospital = GarratixMapper.Map<AllHospitalsDoctor, JsonAllHospitalsDoctor>(records[i]);
                jsonHospital[i] = tempjsonHospital;
                // Each mapped element has DoctorID overwritten with the requested doctorId,
                // whatever the mapper produced for that field.
                jsonHospital[i].DoctorID = doctorId;
            }

            return new JsonResponse<JsonAllHospitalsDoctor[]>
            {
                Data = jsonHospital,
                Success = true,
                TotalCount = records.TotalCount
            };
        }

        /// <summary>
        /// Returns the hospitals linked to a doctor as the service reports them for the given
        /// token.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonHospitalsDoctor[]> GetHospitalsForDoctor([FromBody] JObject args)
        {
            var doctorId = args["doctorId"].ToObject<int>();
            string token = args["token"].ToObject<string>();
            var records = IoC.Resolve<IDoctorService>().GetHospitalsForDoctor(doctorId, token);
            var jsonHospitals = GarratixMapper.Map<HospitalsDoctor, JsonHospitalsDoctor>(records,
                (src, dst) =>
                {
                    // Telephone is copied only when the source has a HospitalAddress; otherwise it
                    // is blanked to an empty string.
                    dst.Telephone = src.HospitalAddress != null ? src.Telephone : "";
                });
            // Both a null list and an empty list produce TotalCount -1.
            return new JsonResponse<JsonHospitalsDoctor[]>
            {
                Data = jsonHospitals,
                Success = true,
                TotalCount = records == null || records.Count == 0 ? -1 : records.Count
            };
        }

        [HttpPost]
        public JsonResponse<JsonDoctorHospital[]> GetAllHospitalDoctorByIds_Tab(
          [FromBody] JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            // Tablet variant: fetches doctor–hospital rows for every id in DoctorIDs and returns
            // them without a count.
            JsonDoctorHospital[] infos = GarratixMapper.Map<DoctorHospital, JsonDoctorHospital>(
                IoC.Resolve<IDoctorService>().GetAllHospitalDoctorByIds_Tab(BaseStatic.ReplaceFunction(jsonEntityIdsModel.DoctorIDs)));
            return new JsonResponse<JsonDoctorHospital[]>
            {
                Data = infos,
                Success = true,
            };

        }

        /// <summary>
        /// Sends a comma-separated doctor id list and a hospital id to HospitalDoctorDelIns.
        /// </summary>
        [HttpPost]
        public JsonResponse HospitalDoctorDelIns([FromBody]JObject args)
        {
            var doctorIds = args["doctorIds"].ToObject<string>();
            var hospitalId = args["hospitalId"].ToObject<int>();
            // The trailing comma is checked on the raw string and removed before ReplaceFunction
            // runs. For example, "12,15," becomes "12,15".
            if (doctorIds.EndsWith(","))
            {
                doctorIds = doctorIds.Substring(0, doctorIds.Length - 1);
            }
            IoC.Resolve<IHospitalService>().HospitalDoctorDelIns(BaseStatic.ReplaceFunction(doctorIds), hospitalId);
            return new JsonResponse
            {
                Success = true
            };
        }

        /// <summary>
        /// Removes the link between one doctor and one hospital. No permission check is made.
        /// </summary>
        [HttpPost]
        public JsonResponse HospitalDoctorDel([FromBody]JObject args)
        {
            var doctorId = args["doctorId"].ToObject<int>();
            var hospitalId = args["hospitalId"].ToObject<int>();
            IoC.Resolve<IHospitalService>().HospitalDoctorDel(doctorId, hospitalId);
            return new JsonResponse
            {
                Success = true
            };
        }

        /// <summary>
        /// The same steps as HospitalDoctorDelIns, calling the same service method, so the two
        /// endpoints currently behave identically.
        /// </summary>
        [HttpPost]
        public JsonResponse HospitalDoctorIns([FromBody]JObject args)
        {
            var doctorIds = args["doctorIds"].ToObject<string>();
            var hospitalId = args["hospitalId"].ToObject<int>();
            if (doctorIds.EndsWith(","))
            {
                doctorIds = doctorIds.Substring(0, doctorIds.Length - 1);
            }
            IoC.Resolve<IHospitalService>().HospitalDoctorDelIns(BaseStatic.ReplaceFunction(doctorIds), hospitalId);
            return new JsonResponse
            {
                Success = true
            };
        }

        /// <summary>
        /// Changes a doctor's grade, but only for users permitted on the UpdateDoctorGrade URL.
        /// </summary>
        [HttpPost]
        public JsonResponse UpdateDoctorGrade([FromBody]JObject args)
        {
            var doctorId = args["doctorId"].ToObject<int>();
            var gradeId = args["gradeId"].ToObject<int>();
            JsonResponse jsonResponse = new JsonResponse();
            // When permission is denied, the response has Success true, HasPermission false and a
            // fixed denial message, and the grade is not changed.
            if (
                !IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(
                    GarratixContext.Current.User.UserID, "/WebAPI/ApiEntity/UpdateDoctorGrade"))
            {
                jsonResponse.Success = true;
                jsonResponse.HasPermission = false;
                jsonResponse.Message = "شما دسترسی به این عملیات را ندارید.";
                return jsonResponse;
            }

            IoC.Resolve<IDoctorService>().UpdateDoctorGrade(doctorId, gradeId);
            jsonResponse.Success = true;
            jsonResponse.HasPermission = true;
            return jsonResponse;
        }


        /// <summary>
        /// Returns a doctor's addresses with location text and route name flattened in from the
        /// related entities.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDoctorAddress[]> GetDoctorAddressesForDoctor([FromBody]JObject args)
        {
            var doctorId = args["doctorId"].ToObject<int>();
            var _list = IoC.Resolve<IDoctorService>().GetAllDoctorAddressesForDoctor(doctorId);
            var jsonInfos = GarratixMapper.Map<DoctorAddress, JsonDoctorAddress>(
                _list,
                (src, dst) =>
                {
                    // A missing NpLocation or NpRoute becomes an empty string rather than null, so
                    // clients receive a string value for these fields.
                    dst.LocationText = src.NpLocation == null ? string.Empty : src.NpLocation.LocationText;
                    dst.RouteName = src.NpRoute == null ? string.Empty : src.NpRoute.Name;
                });
            return new JsonResponse<JsonDoctorAddress[]>
            {
                Data = jsonInfos,
                Success = true,
                TotalCount = _list == null || _list.Count == 0 ? -1 : _list.Count
            };
        }

        /// <summary>
        /// Variant that returns AllDoctorAddress rows from the service's _BySp method, filtered
        /// through the caller's token, with the same -1 rule for an empty result.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonAllDoctorAddress[]> GetDoctorAddressesForDoctor_BySp([FromBody]JObject args)
        {
            var doctorId = args["doctorId"].ToObject<int>();
            var token = args["token"].ToObject<string>();
            var _list = IoC.Resolve<IDoctorService>().GetAllDoctorAddressesForDoctor_BySp(doctorId, token);
            var jsonInfos = GarratixMapper.Map<AllDoctorAddress, JsonAllDoctorAddress>(_list);
            return new JsonResponse<JsonAllDoctorAddress[]>
            {
                Data = jsonInfos,
                Success = true,
                TotalCount = _list == null || _list.Count == 0 ? -1 : _list.Count
            };
        }

        [HttpPost]
        public JsonResponse<JsonDoctorAddress[]> GetDoctorAddressesForDoctor_Tab([FromBody]JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            // Tablet variant: fetches addresses for the DoctorIDs string and the device token.
            // Only LocationText is flattened here, so RouteName is not filled in by this action.
            var infos = GarratixMapper.Map<DoctorAddress, JsonDoctorAddress>(
                IoC.Resolve<IDoctorService>().GetAllDoctorAddressesForDoctor(BaseStatic.ReplaceFunction(jsonEntityIdsModel.DoctorIDs), jsonEntityIdsModel.DeviceTockenID),
                (src, dst) =>
                {
                    dst.LocationText = src.NpLocation == null ? string.Empty : src.NpLocation.LocationText;
                });
            return new JsonResponse<JsonDoctorAddress[]>
            {
                Data = infos,
                Message = "",
                Success = true
            };
        }

        /// <summary>
        /// Deletes one address of a doctor after the same URL-permission check used by the other
        /// delete actions.
        /// </summary>
        [HttpPost]
        public JsonResponse DeleteDoctorAddress([FromBody]JObject args)
        {
            var doctorId = args["doctorId"].ToObject<int>();
            var doctorAddressId = args["doctorAddressId"].ToObject<int>();
            JsonResponse jsonResponse = new JsonResponse();
            if (
                !IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(
                    GarratixContext.Current.User.UserID, "/WebAPI/ApiEntity/DeleteDoctorAddress"))
            {
                jsonResponse.Success = true;
                jsonResponse.HasPermission = false;
                jsonResponse.Message = "شما دسترسی انجام این عملیات را ندارید.";
                return jsonResponse;
            }
            
            IoC.Resolve<IDoctorService>().DeleteDoctorAddress(doctorId, doctorAddressId);
            jsonResponse.Success = true;
            jsonResponse.HasPermission = true;

            return jsonResponse;
        }

        /// <summary>
        /// Creates a doctor address and returns the new id as text in Message.
        /// </summary>
        [HttpPost]
        public JsonResponse CreateDoctorAddress([FromBody] JsonDoctorAddress jsonDoctorAddress)
        {
            var doctorAddress = GarratixMapper.Map<JsonDoctorAddress, DoctorAddress>(jsonDoctorAddress);
            JsonResponse jsonResponse = new JsonResponse();
            // Create and update both check the shared InsertUpdateDoctorAddress URL, so a single
            // permission grants both operations. Unlike the delete actions, the denial sets no
            // message.
            if (
              !IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(
                  GarratixContext.Current.User.UserID, "/WebAPI/ApiEntity/InsertUpdateDoctorAddress"))
            {
                jsonResponse.Success = true;
                jsonResponse.HasPermission = false;
                return jsonResponse;
            }
            var doctorAddressId = IoC.Resolve<IDoctorService>().CreateDoctorAddress(doctorAddress);
            jsonResponse.HasPermission = true;
            jsonResponse.Success = true;
            // Clients read the new address id from Message and parse it back to a number
            // themselves.
            jsonResponse.Message = doctorAddressId.ToString();
            return jsonResponse;
        }

        /// <summary>
        /// Updates an existing doctor address under the same shared InsertUpdateDoctorAddress
        /// permission as CreateDoctorAddress.
        /// </summary>
        [HttpPost]
        public JsonResponse UpdateDoctorAddress([FromBody] JsonDoctorAddress jsonDoctorAddress)
         {
            var doctorAddress = GarratixMapper.Map<JsonDoctorAddress, DoctorAddress>(jsonDoctorAddress);
            JsonResponse jsonResponse = new JsonResponse();
            if (
            !IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(
                GarratixContext.Current.User.UserID, "/WebAPI/ApiEntity/InsertUpdateDoctorAddress"))
            {
                jsonResponse.Success = true;
                jsonResponse.HasPermission = false;
                return jsonResponse;
            }
            IoC.Resolve<IDoctorService>().UpdateDoctorAddress(doctorAddress);
            jsonResponse.HasPermission = true;
            jsonResponse.HasPermission = true;
            jsonResponse.Success = true;
            return jsonResponse;
        }

        [HttpPost]
        public JsonResponse<JsonDoctorAddressTakmili[]> GetAllDoctorAddress([FromBody]JObject args)
        {
            // This action reads the lowercase key "doctorid", unlike the "doctorId" key used
            // elsewhere in this file. JObject key lookup is case-sensitive, so a request sending
            // "doctorId" gets a null token here and throws.
            string doctorId = args["doctorid"].ToObject<string>();
            // The value is passed through ReplaceFunction and then int.Parse, so a non-numeric
            // result throws. The current user's id is also passed to the darokhane service.
            var jsonDoctorAddress = GarratixMapper.Map<DoctorAddressTakmili, JsonDoctorAddressTakmili>(IoC.Resolve<IDarokhaneService>().GetAllDoctorAddress(int.Parse(BaseStatic.ReplaceFunction(doctorId)), GarratixContext.Current.User.UserID), (src, dst) =>
            {
                // A null RouteID is sent to the client as 0, so 0 means "no route" in this
                // response.
                dst.RouteID = src.RouteID == null ? 0 : src.RouteID;
            });
            return new JsonResponse<JsonDoctorAddressTakmili[]>
            {
                Data = jsonDoctorAddress,
                Success = true
            };
        }

        /// <summary>
        /// Returns only the first address the service finds for the hospital, even when there are
        /// several; any others are dropped.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonHospitalAddress> GetHospitalAddressesForHospital([FromBody]JObject args)
        {
            var hospitalId = args["hospitalId"].ToObject<int>();
            var info = IoC.Resolve<IHospitalService>().GetAllHospitalAddressesForHospital(hospitalId).FirstOrDefault();
            JsonHospitalAddress jsonInfo = new JsonHospitalAddress();
            jsonInfo = GarratixMapper.Map<HospitalAddress, JsonHospitalAddress>(info);
            return new JsonResponse<JsonHospitalAddress>
            {
                Data = jsonInfo,
                Success = true
            };
        }

         /// <summary>
         /// Returns the hospital's address data through the service's _BySp method, passing the
         /// current user's id, as a single object rather than an array.
         /// </summary>
         [HttpPost]
        public JsonResponse<JsonAllHospitalAddress> GetAllHospitalAddressesForHospital([FromBody]JObject args)
        {
            var hospitalId = args["hospitalId"].ToObject<int>();
            var info = IoC.Resolve<IHospitalService>().GetAllHospitalAddressesForHospital_BySp(hospitalId, GarratixContext.Current.User.UserID);
            JsonAllHospitalAddress jsonInfo = new JsonAllHospitalAddress();
            jsonInfo = GarratixMapper.Map<AllHospitalAddress, JsonAllHospitalAddress>(info);
            return new JsonResponse<JsonAllHospitalAddress>
            {
                Data = jsonInfo,
                Success = true
            };
        }

        /// <summary>
        /// Updates a hospital address from the posted DTO. No permission check is made.
        /// </summary>
        [HttpPost]
        public JsonResponse UpdateHospitalAddress([FromBody]JsonHospitalAddress jsonHospitalAddress)
        {
            var hospitalAddress = GarratixMapper.Map<JsonHospitalAddress, HospitalAddress>(jsonHospitalAddress);
            IoC.Resolve<IHospitalService>().UpdateHospitalAddress(hospitalAddress);
            return new JsonResponse
            {
                Success = true
            };
        }

        /// <summary>
        /// Creates a hospital address and returns its new id as text in Message, as
        /// CreateDoctorAddress does.
        /// </summary>
        [HttpPost]
        public JsonResponse CreateHospitalAddress([FromBody]JsonHospitalAddress jsonHospitalAddress)
        {
            var doctorAddress = GarratixMapper.Map<JsonHospitalAddress, HospitalAddress>(jsonHospitalAddress);
             var addressId=IoC.Resolve<IHospitalService>().CreateHospitalAddress(doctorAddress);
            return new JsonResponse
            {
                Success = true,
                Message = addressId.ToString()
            };
        }
    }
    
}
