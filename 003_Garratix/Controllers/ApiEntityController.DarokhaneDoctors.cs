/*
 * Serves the darokhane, hospital and doctor endpoints of the partial ApiEntityController as HTTP
 * POST actions. Each action reads named fields from a JSON body, resolves a service through IoC,
 * and wraps the service result in a JsonResponse. The count actions pass a service count straight
 * through as Data. The link actions take comma-separated ID lists, and the search actions turn a
 * list of IDs to exclude into a filter string before calling a paged service query. The address
 * actions map entities to JSON DTOs through GarratixMapper. No state is shared between actions
 * except the current user, which one address action reads from GarratixContext.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Garratix.Models;
using Garratix.BusinessLogic;
using Garratix.BusinessLogic.Cmn;
using Garratix.Common;
using Newtonsoft.Json.Linq;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.Web.API.DTO.Darokhanes;
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Hospitals;
using Garratix.Web.API.DTO;
using System.Net.Http;
using System.Web.Http;
using JWT;
using Garratix.Web.API.DTO.Doctors;
using Garratix.Controllers.Filters;
using Garratix.API;
using Garratix.API.DTO.Darokhanes;
using Garratix.BusinessLogic.Doctors;
using HttpPost = System.Web.Http.HttpPostAttribute;

namespace Garratix.Controllers
{
    public partial class ApiEntityController : ApiController
    {

        #region Darokhane


        

        /// <summary>
        /// Reports how many department-grade rows the darokhane service returns for darokhaneId.
        /// The body must hold darokhaneId as something ToObject can turn into an Int32, or the call
        /// fails before the service is reached.
        /// </summary>
        [HttpPost]
        public JsonResponse<Int32> GetDarokhaneDepartmentGradeCount([FromBody]JObject args)
        {
            Int32 darokhaneId = args["darokhaneId"].ToObject<Int32>();
            var res = IoC.Resolve<IDarokhaneService>().GetDarokhaneDepartmanGradeByDarokhane(darokhaneId);
            // An empty result is reported as -1 rather than 0, so three rows give Data 3 and no
            // rows give Data -1. This is the only count action here that sets Success explicitly.
            return new JsonResponse<int>()
            {
                Data =res.Count() == 0 ? -1 : res.Count(),
                Success = true,
            };
        }


        /// <summary>
        /// Returns the service count as Data unchanged, so zero stays 0. The darokhane count
        /// actions below follow this same read-resolve-wrap shape and differ only in the service
        /// method they call.
        /// </summary>
        [HttpPost]
        public JsonResponse<Int32> GetDarokhaneTimeCount([FromBody]JObject args)
        {
            Int32 darokhaneId = args["darokhaneId"].ToObject<Int32>();
            var res = IoC.Resolve<IDarokhaneService>().GetDarokhaneTimeCount(darokhaneId);
            return new JsonResponse<int>()
            {
                Data = res
            };
        }

        /// <summary>
        /// Counts the darokhane's addresses. The service does the counting and this action only
        /// forwards darokhaneId.
        /// </summary>
        [HttpPost]
        public JsonResponse<Int32> GetDarokhaneAddressCount([FromBody]JObject args)
        {
            Int32 darokhaneId = args["darokhaneId"].ToObject<Int32>();
            var res = IoC.Resolve<IDarokhaneService>().GetDarokhaneAddressCount(darokhaneId);
            return new JsonResponse<int>()
            {
                Data = res
            };
        }

        /// <summary>
        /// Counts hospitals for a darokhane through IDarokhaneService. GetHospitalDarokhaneCount
        /// below asks the hospital service from the other side, keyed by hospitalId.
        /// </summary>
        [HttpPost]
        public JsonResponse<Int32> GetDarokhaneHospitalCount([FromBody]JObject args)
        {
            Int32 darokhaneId = args["darokhaneId"].ToObject<Int32>();
            var res = IoC.Resolve<IDarokhaneService>().GetDarokhaneHospitalCount(darokhaneId);
            return new JsonResponse<int>()
            {
                Data = res
            };
        }

        /// <summary>
        /// Forwards darokhaneId to GetDarokhaneDoctorMoshrefCount and returns whatever integer
        /// comes back.
        /// </summary>
        [HttpPost]
        public JsonResponse<Int32> GetDarokhaneDoctorMoshrefCount([FromBody]JObject args)
        {
            Int32 darokhaneId = args["darokhaneId"].ToObject<Int32>();
            var res = IoC.Resolve<IDarokhaneService>().GetDarokhaneDoctorMoshrefCount(darokhaneId);
            return new JsonResponse<int>()
            {
                Data = res
            };
        }

        [HttpPost]
        public JsonResponse<Int32> GetDarokhaneTradeZoneCount([FromBody]JObject args)
        {
            Int32 darokhaneId = args["darokhaneId"].ToObject<Int32>();
            var res = IoC.Resolve<IDarokhaneService>().GetDarokhaneTradeZoneCount(darokhaneId);
            return new JsonResponse<int>()
            {
                Data = res
            };
        }

        /// <summary>
        /// Counts user grades per department for the darokhane. Like the other pass-through counts,
        /// it does not map an empty result to -1.
        /// </summary>
        [HttpPost]
        public JsonResponse<Int32> GetDarokhaneDepartmentUserGradeCount([FromBody]JObject args)
        {
            Int32 darokhaneId = args["darokhaneId"].ToObject<Int32>();
            var res = IoC.Resolve<IDarokhaneService>().GetDarokhaneDepartmentUserGradeCount(darokhaneId);
            return new JsonResponse<int>()
            {
                Data = res
            };
        }

        [HttpPost]
        public JsonResponse<Int32> GetDarokhaneHamayeshCount([FromBody]JObject args)
        {
            Int32 darokhaneId = args["darokhaneId"].ToObject<Int32>();
            var res = IoC.Resolve<IDarokhaneService>().GetDarokhaneHamayeshCount(darokhaneId);
            return new JsonResponse<int>()
            {
                Data = res
            };
        }

        [HttpPost]
        public JsonResponse<Int32> GetDarokhaneFavoriteUsersCount([FromBody]JObject args)
        {
            Int32 darokhaneId = args["darokhaneId"].ToObject<Int32>();
            var res = IoC.Resolve<IDarokhaneService>().GetDarokhaneFavoriteUsersCount(darokhaneId);
            return new JsonResponse<int>()
            {
                Data = res
            };
        }

        /// <summary>
        /// Reads two keys from the body, so both darokhaneId and darokhanePersonelTypeId must be
        /// present. The count is narrowed to one personnel type rather than covering every contact.
        /// </summary>
        [HttpPost]
        public JsonResponse<Int32> GetDarokhaneContactInfoCount([FromBody]JObject args)
        {
            Int32 darokhaneId = args["darokhaneId"].ToObject<Int32>();
            int darokhanePersonelTypeId = args["darokhanePersonelTypeId"].ToObject<Int32>();
            var res = IoC.Resolve<IDarokhaneService>().GetDarokhaneContactInfoCount(darokhaneId, darokhanePersonelTypeId);
            return new JsonResponse<int>()
            {
                Data = res
            };
        }

        /// <summary>
        /// Forwards darokhaneId to GetDarokhanePakhshCodeCount. The Data field carries the raw
        /// service count.
        /// </summary>
        [HttpPost]
        public JsonResponse<Int32> GetDarokhanePakhshCodeCount([FromBody]JObject args)
        {
            Int32 darokhaneId = args["darokhaneId"].ToObject<Int32>();
            var res = IoC.Resolve<IDarokhaneService>().GetDarokhanePakhshCodeCount(darokhaneId);
            return new JsonResponse<int>()
            {
                Data = res
            };

        }

        #endregion

        #region Hospital

        /// <summary>
        /// The hospital count actions read hospitalId instead of darokhaneId and resolve
        /// IHospitalService, but otherwise wrap the count exactly like the darokhane ones.
        /// </summary>
        [HttpPost]
        public JsonResponse<Int32> GetHospitalContactInfoesCount([FromBody]JObject args)
        {
            Int32 hospitalId = args["hospitalId"].ToObject<Int32>();
            var res = IoC.Resolve<IHospitalService>().GetHospitalContactInfoesCount(hospitalId);
            return new JsonResponse<int>()
            {
                Data = res
            };
        }

        [HttpPost]
        public JsonResponse<Int32> GetFavoriteHospitalCount([FromBody]JObject args)
        {
            Int32 hospitalId = args["hospitalId"].ToObject<Int32>();
            // Calls the service method under the name GerFavoriteHospitalCount, as it is declared
            // on IHospitalService.
            var res = IoC.Resolve<IHospitalService>().GerFavoriteHospitalCount(hospitalId);
            return new JsonResponse<int>()
            {
                Data = res
            };
        }

        [HttpPost]
        public JsonResponse<Int32> GetHospitalDarokhaneCount([FromBody]JObject args)
        {
            Int32 hospitalId = args["hospitalId"].ToObject<Int32>();
            // Goes through IHospitalService.GetDarokhaneHospitalCount keyed by hospitalId.
            // GetDarokhaneHospitalCount above uses IDarokhaneService keyed by darokhaneId.
            var res = IoC.Resolve<IHospitalService>().GetDarokhaneHospitalCount(hospitalId);
            return new JsonResponse<int>()
            {
                Data = res
            };
        }

        [HttpPost]
        public JsonResponse<Int32> GetHospitalTradeZoneCount([FromBody]JObject args)
        {
            Int32 hospitalId = args["hospitalId"].ToObject<Int32>();
            var res = IoC.Resolve<IHospitalService>().GerHospitalTradeZoneCount(hospitalId);
            return new JsonResponse<int>()
            {
                Data = res
            };
        }

        #endregion

        /// <summary>
        /// Takes a comma-separated doctorIds string and one darokhaneId and passes both to
        /// IDarokhaneService.DarokhaneDoctorIns. This is the same service call that the
        /// DarokhaneDoctorIns action makes.
        /// </summary>
        [HttpPost]
        public JsonResponse DarokhaneDoctorDelIns([FromBody]JObject args)
        {
            string doctorIds = args["doctorIds"].ToObject<string>();
            Int32 darokhaneId = args["darokhaneId"].ToObject<Int32>();
            // The trailing-comma test runs on the ReplaceFunction result, but the trim is applied
            // to the raw doctorIds string. For "12,15," the text sent on becomes "12,15".
            if (doctorIds.ReplaceFunction().EndsWith(","))
            {
                // Removes exactly one character, so "12,," becomes "12," and still ends with a
                // comma.
                doctorIds = doctorIds.Substring(0, doctorIds.Length - 1);
            }
            IoC.Resolve<IDarokhaneService>().DarokhaneDoctorIns(doctorIds, darokhaneId);
            return new JsonResponse
            {
                Success = true
            };
        }

        /// <summary>
        /// Links the listed doctors to one darokhane, trimming a single trailing comma from
        /// doctorIds first as the action above does.
        /// </summary>
        [HttpPost]
        public JsonResponse DarokhaneDoctorIns([FromBody]JObject args)
        {
            string doctorIds = args["doctorIds"].ToObject<string>();
            Int32 darokhaneId = args["darokhaneId"].ToObject<Int32>();
            if (doctorIds.ReplaceFunction().EndsWith(","))
            {
                doctorIds = doctorIds.Substring(0, doctorIds.Length - 1);
            }
            IoC.Resolve<IDarokhaneService>().DarokhaneDoctorIns(doctorIds, darokhaneId);
            return new JsonResponse
            {
                Success = true
            };
        }

        /// <summary>
        /// Unlinks a single doctor from a single darokhane. Both IDs are read as integers, so no
        /// list handling or trimming applies here.
        /// </summary>
        [HttpPost]
        public JsonResponse DarokhaneDoctorDel([FromBody]JObject args)
        {
            Int32 doctorId = args["doctorId"].ToObject<Int32>();
            Int32 darokhaneId = args["darokhaneId"].ToObject<Int32>();
            IoC.Resolve<IDarokhaneService>().DarokhaneDoctorDel(doctorId, darokhaneId);
            return new JsonResponse
            {

                Success = true
            };
        }

        #region Doctor

        /// <summary>
        /// Works from the doctor side: darokhaneIDs is a comma-separated list for one doctorID, and
        /// the service receives the list first and the doctor second.
        /// </summary>
        [HttpPost]
        public JsonResponse DoctorDarokhaneDelIns([FromBody]JObject args)
        {
            string darokhaneIDs = args["darokhaneIDs"].ToObject<string>();
            Int32 doctorID = args["doctorID"].ToObject<Int32>();
            // Same one-comma trim as the darokhane-side actions, so "5,9," reaches the service as
            // "5,9".
            if (darokhaneIDs.ReplaceFunction().EndsWith(","))
            {
                darokhaneIDs = darokhaneIDs.Substring(0, darokhaneIDs.Length - 1);
            }
            IoC.Resolve<IDoctorService>().DarokhaneDoctorDelIns(darokhaneIDs, doctorID);
            return new JsonResponse
            {

                Success = true
            };
        }

        [HttpPost]
        public JsonResponse DoctorDarokhaneDel([FromBody]JObject args)
        {
            Int32 darokhaneID = args["darokhaneID"].ToObject<Int32>();
            // JObject key lookup is case-sensitive, so this action needs "DoctorID" with a capital
            // D, while its sibling actions read "doctorID".
            Int32 doctorID = args["DoctorID"].ToObject<Int32>();
            IoC.Resolve<IDoctorService>().DarokhaneDoctorDel(darokhaneID, doctorID);
            return new JsonResponse
            {

                Success = true
            };
        }

        /// <summary>
        /// Sends the same arguments to the same IDoctorService.DarokhaneDoctorDelIns call as
        /// DoctorDarokhaneDelIns, so the two actions behave identically.
        /// </summary>
        [HttpPost]
        public JsonResponse DoctorDarokhaneIns([FromBody]JObject args)
        {
            string darokhaneIDs = args["darokhaneIDs"].ToObject<string>();
            Int32 doctorID = args["doctorID"].ToObject<Int32>();
            if (darokhaneIDs.ReplaceFunction().EndsWith(","))
            {
                darokhaneIDs = darokhaneIDs.Substring(0, darokhaneIDs.Length - 1);
            }
            IoC.Resolve<IDoctorService>().DarokhaneDoctorDelIns(darokhaneIDs, doctorID);
            return new JsonResponse
            {

                Success = true
            };
        }





        /// <summary>
        /// Reads darokhaneId as a string and parses it after ReplaceFunction. Int32.Parse throws
        /// FormatException if the result is not a whole number.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDoctor[]> GetAllDoctorsForDarokhane([FromBody]JObject args)
        {
            String darokhaneId = args["darokhaneId"].ToObject<String>();
            var mdoctors = IoC.Resolve<IDarokhaneService>().GetAllDoctorsForDarokhane(Int32.Parse(darokhaneId.ReplaceFunction()));
            JsonDoctor[] result = new JsonDoctor[mdoctors.Count];
            // Fills the result array one doctor at a time, so it keeps the service's order and
            // length. TotalCount carries the same count as the array.
            for (int i = 0; i < mdoctors.Count; i++)
            {
                JsonDoctor jDoc = GarratixMapper.Map<Garratix.BusinessLogic.Doctors.Doctor, JsonDoctor>(mdoctors[i]);
                result[i] = jDoc;
            }
            return new JsonResponse<JsonDoctor[]>()
            {
                Data = result,
                Success = true,
                TotalCount = mdoctors == null ? -1 : mdoctors.Count,
            };

        }


        /// <summary>
        /// Runs a paged doctor search for a darokhane with a fixed page size of 10. Doctors whose
        /// IDs appear in whereStr are kept out of the results.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDoctor[]> DoctorWithDarokhaneSearch([FromBody]JObject args)
        {
            String darokhaneId = args["darokhaneId"].ToObject<String>();
            String locationTreeCode = args["locationTreeCode"].ToObject<String>();
            String doctorName = args["doctorName"].ToObject<String>();
            String whereStr = args["whereStr"].ToObject<String>();
            int isFirstLoad = args["isFirstLoad"].ToObject<Int32>();
            int startIndex = args["startIndex"].ToObject<Int32>();

            string whereStr_ = string.Empty;
            // Appends a comma only to non-empty text, so "4,7" becomes "4,7," and the block below
            // always sees a trailing comma when there is input.
            if (!string.IsNullOrEmpty(whereStr) && !whereStr.EndsWith(","))
                whereStr += ",";
            // Strips the comma again, splits on commas, and builds one "it.DoctorID<>n and "
            // clause per entry that parses as an integer. Entries that do not parse, such as "x"
            // in "4,x", are skipped.
            if (whereStr.EndsWith(","))
            {
                whereStr = whereStr.Substring(0, whereStr.Length - 1);
                foreach (string doctorIDs in whereStr.Split(','))
                {
                    int doctorID;
                    if (Int32.TryParse(doctorIDs, out doctorID))
                    {
                        // For "4,7", the loop builds "it.DoctorID<>4 and it.DoctorID<>7 and ".
                        whereStr_ = whereStr_ + "it.DoctorID<>" + doctorID + " and ";
                    }
                }
                if (whereStr_.EndsWith("and "))
                {
                    // Cutting the last four characters removes "and " but leaves the space before
                    // it, giving "it.DoctorID<>4 and it.DoctorID<>7 ".
                    whereStr_ = whereStr_.Substring(0, whereStr_.Length - 4);
                }
            }

            if (whereStr_ == "")
            {
                // With nothing to exclude, the filter becomes "1=1", so the service always
                // receives a non-empty condition.
                whereStr_ = "1=1";
            }



            // Each text argument passes through ReplaceFunction before reaching the service.
            // startIndex and isFirstLoad are forwarded unchanged, and the page size is the literal
            // 10.
            var mDoctors = IoC.Resolve<IDarokhaneService>().GetAllDoctorsForDarokhane(Int32.Parse(darokhaneId.ReplaceFunction()), locationTreeCode.ReplaceFunction(), doctorName.ReplaceFunction(), whereStr_.ReplaceFunction(), isFirstLoad, startIndex, 10);
            JsonDoctor[] result = GarratixMapper.Map<Doctor, JsonDoctor>(mDoctors);
            return new JsonResponse<JsonDoctor[]>()
            {
                Data = result,
                Success = true,
                TotalCount = mDoctors.TotalCount
            };
        }





        /// <summary>
        /// Has the same exclusion logic as DoctorWithDarokhaneSearch, but queries the address-based
        /// service method and also reads ISsearch and FlagFirstLoad, which both must be present in
        /// the body.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDoctorWithDarokhaneSearch[]> DoctorWithDarokhane_Search([FromBody]JObject args)
        {
            String ISsearch = args["ISsearch"].ToObject<String>();
            String darokhaneId = args["darokhaneId"].ToObject<String>();
            String locationTreeCode = args["locationTreeCode"].ToObject<String>();
            String doctorName = args["doctorName"].ToObject<String>();
            String whereStr = args["whereStr"].ToObject<String>();
            int isFirstLoad = args["isFirstLoad"].ToObject<Int32>();
            int startIndex = args["startIndex"].ToObject<Int32>();
            int FlagFirstLoad = args["FlagFirstLoad"].ToObject<Int32>();

            string whereStr_ = string.Empty;
            if (!string.IsNullOrEmpty(whereStr) && !whereStr.EndsWith(","))
                whereStr += ",";
            if (whereStr.EndsWith(","))
            {
                whereStr = whereStr.Substring(0, whereStr.Length - 1);
                foreach (string doctorIDs in whereStr.Split(','))
                {
                    int doctorID;
                    if (Int32.TryParse(doctorIDs, out doctorID))
                    {
                        whereStr_ = whereStr_ + "it.DoctorID<>" + doctorID + " and ";
                    }
                }
                if (whereStr_.EndsWith("and "))
                {
                    whereStr_ = whereStr_.Substring(0, whereStr_.Length - 4);
                }
            }

            if (whereStr_ == "")
            {
                whereStr_ = "1=1";
            }

            // When isFirstLoad is 1 the page size becomes Int32.MaxValue, so the whole set comes
            // back in one page; otherwise pages hold 10. Here darokhaneId is parsed without
            // ReplaceFunction.
            var mDoctors = IoC.Resolve<IDarokhaneService>().GetAllDoctorsForDarokhane_Address(Int32.Parse(darokhaneId), locationTreeCode.ReplaceFunction(), doctorName.ReplaceFunction(), whereStr_.ReplaceFunction(), isFirstLoad, startIndex, isFirstLoad == 1 ? Int32.MaxValue : 10, FlagFirstLoad);
            JsonDoctorWithDarokhaneSearch[] result = GarratixMapper.Map<DoctorWithDarokhaneSearch, JsonDoctorWithDarokhaneSearch>(mDoctors, (src, dst) =>
            {
                // ISsearch is parsed inside the mapping callback, once per mapped row. When it is
                // anything other than 1, every row in the result is marked Selected = 1, and a
                // non-numeric ISsearch throws during mapping.
                if (Int32.Parse(ISsearch) != 1)
                {
                    dst.Selected = 1;
                }
            });
            return new JsonResponse<JsonDoctorWithDarokhaneSearch[]>()
            {
                Data = result,
                Success = true,
                TotalCount = mDoctors.TotalCount
            };
        }


        /// <summary>
        /// Mirrors the doctor search in the other direction: it pages darokhanes for one doctorId
        /// and excludes darokhane IDs listed in whereStr.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDarokhaneMoshrefSearch[]> DarokhaneWithDoctorSearch([FromBody]JObject args)
        {
            String doctorId = args["doctorId"].ToObject<String>();
            String locationTreeCode = args["locationTreeCode"].ToObject<String>();
            String darokhaneName = args["darokhaneName"].ToObject<String>();
            String whereStr = args["whereStr"].ToObject<String>();
            int isFirstLoad = args["isFirstLoad"].ToObject<Int32>();
            int startIndex = args["startIndex"].ToObject<Int32>();

            string whereStr_ = string.Empty;
            if (!string.IsNullOrEmpty(whereStr) && !whereStr.EndsWith(","))
                whereStr += ",";
            // Unlike the two doctor searches, this branch checks whereStr for null, so an absent
            // list falls through to the "1=1" filter.
            if (whereStr != null && whereStr.EndsWith(","))
            {
                whereStr = whereStr.Substring(0, whereStr.Length - 1);
                foreach (string darokhaneIDs in whereStr.Split(','))
                {
                    int darokhaneID;
                    if (Int32.TryParse(darokhaneIDs, out darokhaneID))
                    {
                        // Builds the exclusion on DarokhaneID, so "3,8" gives "it.DarokhaneID<>3
                        // and it.DarokhaneID<>8 " after the trailing "and " is cut.
                        whereStr_ = whereStr_ + "it.DarokhaneID<>" + darokhaneID + " and ";
                    }
                }
                if (whereStr_.EndsWith("and "))
                {
                    whereStr_ = whereStr_.Substring(0, whereStr_.Length - 4);
                }
            }

            if (whereStr_ == "")
            {
                whereStr_ = "1=1";
            }

            // Uses the same page-size rule as DoctorWithDarokhane_Search: everything when
            // isFirstLoad is 1, otherwise 10 rows starting at startIndex.
            var mDarokhanes = IoC.Resolve<IDoctorService>().GetAllDarokhanesForDoctor(Int32.Parse(doctorId.ReplaceFunction()), locationTreeCode.ReplaceFunction(), darokhaneName.ReplaceFunction(), whereStr_.ReplaceFunction(), isFirstLoad, startIndex, isFirstLoad == 1 ? Int32.MaxValue : 10);
            JsonDarokhaneMoshrefSearch[] result = GarratixMapper.Map<DarokhaneMoshrefSearch, JsonDarokhaneMoshrefSearch>(mDarokhanes);

            return new JsonResponse<JsonDarokhaneMoshrefSearch[]>()
            {
                Data = result,
                Success = true,
                TotalCount = mDarokhanes.TotalCount
            };
        }

        /// <summary>
        /// Searches all darokhanes by location code and name with no exclusion list, always in
        /// pages of 10. Each row is flattened with its first address.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDarokhane[]> GetAllDarokhanesSearch([FromBody]JObject args)
        {
            String locationTreeCode = args["locationTreeCode"].ToObject<String>();
            String darokhaneName = args["darokhaneName"].ToObject<String>();
            int isFirstLoad = args["isFirstLoad"].ToObject<Int32>();
            int startIndex = args["startIndex"].ToObject<Int32>();
            var mDarokhanes = IoC.Resolve<IDoctorService>().GetAllDarokhanesSearch(locationTreeCode.ReplaceFunction(), darokhaneName.ReplaceFunction(), isFirstLoad, startIndex, 10);
          JsonDarokhane[] result = GarratixMapper.Map<Darokhane, JsonDarokhane>(mDarokhanes, (src, dst) =>
                {

                    // Only the first address in NpDarokhaneAddresses is used; a darokhane with no
                    // addresses gets an empty string.
                    dst.DarokhaneAddress = src.NpDarokhaneAddresses.Count == 0 ? string.Empty : src.NpDarokhaneAddresses.First().Address;

                    // Location text is filled only when a first address exists, has an NpLocation,
                    // and that location's Name is not null. Any missing link yields an empty
                    // string instead of a null dereference.
                    dst.DarokhaneAddressLocation = (src.NpDarokhaneAddresses.Count == 0 || src.NpDarokhaneAddresses.First().NpLocation == null || src.NpDarokhaneAddresses.First().NpLocation.Name == null ? string.Empty : src.NpDarokhaneAddresses.First().NpLocation.LocationText);
                });
            return new JsonResponse<JsonDarokhane[]>()
            {
                Data = result,
                Success = true,
                TotalCount = mDarokhanes.TotalCount
            };
        }



        /// <summary>
        /// Fetches one darokhane address through ICmnService, keyed by the value sent as
        /// darokhaneId, and maps it straight to the DTO with an empty Message.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonDarokhaneAddress> GetDarokhaneAddressById([FromBody]JObject args)
        {
            Int32 darokhaneId = args["darokhaneId"].ToObject<Int32>();
            var mdr = IoC.Resolve<ICmnService>().GetDarokhaneAddressById(darokhaneId);
            var res = new JsonDarokhaneAddress();
            res = GarratixMapper.Map<DarokhaneAddress, JsonDarokhaneAddress>(mdr);
            return new JsonResponse<JsonDarokhaneAddress>()
            {
                Data = res,
                Message = "",
                Success = true,
            };
        }

        [HttpPost]
        public JsonResponse<JsonDarokhaneAddress> GetDarokhaneAddressesForDarokhane([FromBody]JObject args)
        {
            Int32 darokhaneId = args["darokhaneId"].ToObject<Int32>();
            var mdr = IoC.Resolve<IDarokhaneService>().GetAllDarokhaneAddressesForDarokhane(darokhaneId);
            var res = new JsonDarokhaneAddress();
            // The callback flattens navigation properties into text, writing an empty string for
            // each missing one so the DTO never carries null for these fields.
            res = GarratixMapper.Map<DarokhaneAddress, JsonDarokhaneAddress>(mdr, (src, dst) =>
                {
                    dst.LocationText = src.NpLocation == null ? string.Empty : src.NpLocation.LocationText;
                    // Hospital and darokhane names get a trailing colon, so a hospital named
                    // "Central" becomes "Central:". Route and location text are copied without
                    // one.
                    dst.HospitalNameText = src.NpHospital == null ? string.Empty : src.NpHospital.Name + ":";
                    dst.Name = src.NpDarokhane == null ? string.Empty : src.NpDarokhane.Name + ":";
                    dst.RouteName = src.NpRoute == null ? string.Empty : src.NpRoute.Name;
                });
            return new JsonResponse<JsonDarokhaneAddress>()
            {
                Data = res,
                Success = true,
            };
        }

        [HttpPost]
        public JsonResponse<JsonAllDarokhaneAddress> GetAllDarokhaneAddressesForDarokhane([FromBody]JObject args)
        {
            Int32 darokhaneId = args["darokhaneId"].ToObject<Int32>();
            // Passes the signed-in user's UserID from GarratixContext along with darokhaneId, so
            // the result can differ by caller.
            var msp = IoC.Resolve<IDarokhaneService>().GetAllDarokhaneAddressesForDarokhane_BySp(darokhaneId, GarratixContext.Current.User.UserID);
            var sp = GarratixMapper.Map<AllDarokhaneAddress, JsonAllDarokhaneAddress>(msp);
            JsonResponse<JsonAllDarokhaneAddress> res = new JsonResponse<JsonAllDarokhaneAddress>();
            res.Data = sp;
            res.Success = true;

            // TotalCount is -1 when no result comes back, the number of addresses when Address is
            // present, and 1 when the result exists but Address is null.
            if (msp == null)
            { res.TotalCount = -1; }
            else if (msp.Address != null && msp.Address != null)
            { res.TotalCount = msp.Address.Count(); }
            else if (msp.Address == null)
            { res.TotalCount = 1; }


            return res;
        }

        #endregion
    }
}
