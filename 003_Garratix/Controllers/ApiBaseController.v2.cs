/*
 * Exposes Web API POST endpoints that list, look up, search, create, update and delete companies
 * and brands. Most actions read named fields from a raw JObject body, resolve IDoctorService or
 * ICmnService through IoC on each call, and map the business objects to JSON DTOs with
 * GarratixMapper. The results are wrapped in a JsonResponse carrying Success, Message and Data.
 * The create, update and delete actions first check UserHasWebServiceUrlPermission for the current
 * user against a fixed URL string, and only then call the service inside a try/catch that turns
 * exceptions into a failure message. The read and search actions have no catch, so service or
 * mapping exceptions reach the Web API pipeline.
 */
using Garratix.API.DTO.Doctors;
using Garratix.API.DTO.Tablet;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.Controllers.Filters;
using Garratix.Models;
using Garratix.Web.API.DTO;
using Garratix.Web.API.DTO.Cmn;
using Newtonsoft.Json.Linq;
using System;
using System.Web.Http;


namespace Garratix.Controllers
{
    public partial class ApiBaseController : ApiController
    {

        /// <summary>
        /// Returns the brands named in a single id-list string; the raw string goes through
        /// BaseStatic.ReplaceFunction before it reaches IDoctorService.GetAllBrandsByIds.
        /// </summary>
        [System.Web.Http.HttpPost]
        public JsonResponse<Garratix.Web.API.DTO.Doctors.JsonBrand[]> GetAllBrandsByIds([FromBody] JObject args)
        {
            // The JObject indexer returns null for a missing key, so a body without "brandsIds"
            // throws here before any service call, and nothing in this action catches it.
            string brandsIds = args["brandsIds"].ToObject<string>();
            Garratix.Web.API.DTO.JsonResponse<Garratix.Web.API.DTO.Doctors.JsonBrand[]> jsonResponse = new Garratix.Web.API.DTO.JsonResponse<Garratix.Web.API.DTO.Doctors.JsonBrand[]>();
            // The service's brand collection is mapped element by element into a JsonBrand array,
            // which is sent as Data with Success true and an empty Message.
            Garratix.Web.API.DTO.Doctors.JsonBrand[] _brands = GarratixMapper.Map<Brand, Garratix.Web.API.DTO.Doctors.JsonBrand>(IoC.Resolve<IDoctorService>().GetAllBrandsByIds(BaseStatic.ReplaceFunction(brandsIds)));
            jsonResponse.Data = _brands;
            jsonResponse.Success = true;
            jsonResponse.Message = "";
            return jsonResponse;
        }

        /// <summary>
        /// Returns a single AutoComplete entry for a brand rather than a JsonBrand, which is the
        /// shape this form-generator endpoint hands back.
        /// </summary>
        [System.Web.Http.HttpPost]
        public JsonResponse<Garratix.API.DTO.Doctors.JsonAutoComplete> GetBrandByIDFormGenerator([FromBody] JObject args)
        {
            // JObject key lookup is case-sensitive, and this action expects "brandId" in camel
            // case while the other brand actions read "BrandID", so a client must match each
            // spelling exactly.
            int brandID = args["brandId"].ToObject<int>();
            string token = args["token"].ToObject<string>();
            Garratix.Web.API.DTO.JsonResponse<Garratix.API.DTO.Doctors.JsonAutoComplete> jsonResponse = new Garratix.Web.API.DTO.JsonResponse<Garratix.API.DTO.Doctors.JsonAutoComplete>();
            var autoCompletes = IoC.Resolve<IDoctorService>().GetBrandByIDFormGenerator(brandID);
            var _autoCompletes = new Garratix.API.DTO.Doctors.JsonAutoComplete();
            // The mapper's result replaces the empty DTO created on the line above, and that
            // result is what the client receives as Data.
            _autoCompletes = GarratixMapper.Map<AutoComplete, Garratix.API.DTO.Doctors.JsonAutoComplete>(autoCompletes);
            jsonResponse.Data = _autoCompletes;
            jsonResponse.Success = true;
            jsonResponse.Message = "";
            return jsonResponse;
        }

        /// <summary>
        /// Reads an integer "CompanyID" and returns the mapped brands from
        /// IDoctorService.GetBrandByCompanyID; a non-numeric or missing value throws during
        /// conversion.
        /// </summary>
        [System.Web.Http.HttpPost]
        public JsonResponse<Garratix.Web.API.DTO.Doctors.JsonBrand[]> GetBrandByCompanyID([FromBody] JObject args)
        {
            int CompanyID = args["CompanyID"].ToObject<int>();

            Garratix.Web.API.DTO.JsonResponse<Garratix.Web.API.DTO.Doctors.JsonBrand[]> jsonResponse = new Garratix.Web.API.DTO.JsonResponse<Garratix.Web.API.DTO.Doctors.JsonBrand[]>();
            Garratix.Web.API.DTO.Doctors.JsonBrand[] _brands = GarratixMapper.Map<Brand, Garratix.Web.API.DTO.Doctors.JsonBrand>(IoC.Resolve<IDoctorService>().GetBrandByCompanyID(CompanyID));


            jsonResponse.Data = _brands;
            jsonResponse.Success = true;
            jsonResponse.Message = "";
            return jsonResponse;
        }

        /// <summary>
        /// Same request and response shape as GetBrandByCompanyID; the only difference is that it
        /// calls IDoctorService.GetAllBrandByCompanyID, so any difference in the rows returned
        /// comes from the service.
        /// </summary>
        [System.Web.Http.HttpPost]
        public JsonResponse<Garratix.Web.API.DTO.Doctors.JsonBrand[]> GetAllBrandByCompanyID([FromBody] JObject args)
        {
            int CompanyID = args["CompanyID"].ToObject<int>();

            Garratix.Web.API.DTO.JsonResponse<Garratix.Web.API.DTO.Doctors.JsonBrand[]> jsonResponse = new Garratix.Web.API.DTO.JsonResponse<Garratix.Web.API.DTO.Doctors.JsonBrand[]>();
            Garratix.Web.API.DTO.Doctors.JsonBrand[] _brands = GarratixMapper.Map<Brand, Garratix.Web.API.DTO.Doctors.JsonBrand>(IoC.Resolve<IDoctorService>().GetAllBrandByCompanyID(CompanyID));


            jsonResponse.Data = _brands;
            jsonResponse.Success = true;
            jsonResponse.Message = "";
            return jsonResponse;
        }

        /// <summary>
        /// Takes no body and returns every brand from GetAllBrandsFromCompany; Message is never
        /// assigned here, so it keeps the JsonResponse default.
        /// </summary>
        [System.Web.Http.HttpPost]
        public JsonResponse<Garratix.Web.API.DTO.Doctors.JsonBrand[]> GetAllBrandsFromCompany()
        {
            Garratix.Web.API.DTO.JsonResponse<Garratix.Web.API.DTO.Doctors.JsonBrand[]> response = new Garratix.Web.API.DTO.JsonResponse<Garratix.Web.API.DTO.Doctors.JsonBrand[]>();
            response.Data = GarratixMapper.Map<Brand, Garratix.Web.API.DTO.Doctors.JsonBrand>(IoC.Resolve<IDoctorService>().GetAllBrandsFromCompany());
            response.Success = true;
            return response;
        }

        /// <summary>
        /// The client-supplied "token" string is passed straight to
        /// IDoctorService.GetAllCompanyForCompanyBrand, and the service alone decides how it
        /// filters the companies.
        /// </summary>
        [System.Web.Http.HttpPost]
        public JsonResponse<Garratix.Web.API.DTO.Doctors.JsonCompany[]> GetAllCompanyForCompanyBrand([FromBody] JObject args)
        {
            string token = args["token"].ToObject<string>();


            Garratix.Web.API.DTO.JsonResponse<Garratix.Web.API.DTO.Doctors.JsonCompany[]> jsonResponse = new Garratix.Web.API.DTO.JsonResponse<Garratix.Web.API.DTO.Doctors.JsonCompany[]>();
            Garratix.Web.API.DTO.Doctors.JsonCompany[] companies = GarratixMapper.Map<Company, Garratix.Web.API.DTO.Doctors.JsonCompany>(IoC.Resolve<IDoctorService>().GetAllCompanyForCompanyBrand(token));
            jsonResponse.Data = companies;
            jsonResponse.Success = true;
            jsonResponse.Message = "";
            return jsonResponse;
        }

        /// <summary>
        /// Same pattern as the action above, built with an object initializer; the token is passed
        /// unchanged to GetAllCompanyForGenerateForm.
        /// </summary>
        [System.Web.Http.HttpPost]
        public JsonResponse<Garratix.Web.API.DTO.Doctors.JsonCompany[]> GetAllCompanyForGenerateForm([FromBody] JObject args)
        {
            string token = args["token"].ToObject<string>();

            Garratix.Web.API.DTO.Doctors.JsonCompany[] companies = GarratixMapper.Map<Company, Garratix.Web.API.DTO.Doctors.JsonCompany>(IoC.Resolve<IDoctorService>().GetAllCompanyForGenerateForm(token));
            return new JsonResponse<Garratix.Web.API.DTO.Doctors.JsonCompany[]> { Data = companies, Success = true, Message = "" };
        }

        /// <summary>
        /// The action name refers to the form generator, but the token is handed to
        /// IDoctorService.GetAllCompanyByName, so it serves as the name argument for that lookup.
        /// </summary>
        [System.Web.Http.HttpPost]
        public JsonResponse<Garratix.Web.API.DTO.Doctors.JsonCompany[]> GetAllCompanyByNameFormGenerator([FromBody] JObject args)
        {
            string token = args["token"].ToObject<string>();

            Garratix.Web.API.DTO.Doctors.JsonCompany[] companies = GarratixMapper.Map<Company, Garratix.Web.API.DTO.Doctors.JsonCompany>(IoC.Resolve<IDoctorService>().GetAllCompanyByName(token));

            return new JsonResponse<Garratix.Web.API.DTO.Doctors.JsonCompany[]> { Data = companies, Success = true, Message = "" };
        }

        [System.Web.Http.HttpPost]
        public JsonResponse<Garratix.Web.API.DTO.Doctors.JsonCompany[]> GetAllCompanyByIds([FromBody] JObject args)
        {
            // Like GetAllBrandsByIds, the id-list string goes through BaseStatic.ReplaceFunction
            // before the service call; SearchBrands and SearchCompanies pass their id strings on
            // without this step.
            string companyIds = args["companyIds"].ToObject<string>();
            Garratix.Web.API.DTO.Doctors.JsonCompany[] companies = GarratixMapper.Map<Company, Garratix.Web.API.DTO.Doctors.JsonCompany>(IoC.Resolve<IDoctorService>().GetAllCompanyByIds(BaseStatic.ReplaceFunction(companyIds)));

            return new JsonResponse<Garratix.Web.API.DTO.Doctors.JsonCompany[]> { Data = companies, Success = true, Message = "" };
        }


        /// <summary>
        /// Looks up one company by integer id and returns the mapped DTO; Message is not set, and
        /// whatever the mapper produces for the service result is returned as Data with Success
        /// true.
        /// </summary>
        [System.Web.Http.HttpPost]
        public JsonResponse<Garratix.Web.API.DTO.Doctors.JsonCompany> GetCompanyByID([FromBody] JObject args)
        {
            int CompanyID = args["CompanyID"].ToObject<int>();
            Garratix.BusinessLogic.Doctors.Company company = IoC.Resolve<IDoctorService>().GetCompanyById(CompanyID);
            Garratix.Web.API.DTO.Doctors.JsonCompany _company = new Garratix.Web.API.DTO.Doctors.JsonCompany();
            _company = GarratixMapper.Map<Garratix.BusinessLogic.Doctors.Company, Garratix.Web.API.DTO.Doctors.JsonCompany>(company);
            return new JsonResponse<Garratix.Web.API.DTO.Doctors.JsonCompany>
            {
                Data = _company,
                Success = true,
            };
        }

        /// <summary>
        /// Single-brand lookup by "BrandID" through IDoctorService.GetBrandById, returned in the
        /// same unwrapped-object form as GetCompanyByID.
        /// </summary>
        [System.Web.Http.HttpPost]
        public JsonResponse<Garratix.Web.API.DTO.Doctors.JsonBrand> GetBrandByID([FromBody] JObject args)
        {
            int BrandID = args["BrandID"].ToObject<int>();
            Garratix.BusinessLogic.Doctors.Brand brand = IoC.Resolve<IDoctorService>().GetBrandById(BrandID);
            Garratix.Web.API.DTO.Doctors.JsonBrand _brand = new Garratix.Web.API.DTO.Doctors.JsonBrand();
            _brand = GarratixMapper.Map<Garratix.BusinessLogic.Doctors.Brand, Garratix.Web.API.DTO.Doctors.JsonBrand>(brand);
            return new JsonResponse<Garratix.Web.API.DTO.Doctors.JsonBrand>
            {
                Data = _brand,
                Success = true,
            };
        }

        /// <summary>
        /// Same as GetBrandByID, but it calls GetAllBrandById; the request key and response shape
        /// are identical, so clients tell the two apart only by route.
        /// </summary>
        [System.Web.Http.HttpPost]
        public JsonResponse<Garratix.Web.API.DTO.Doctors.JsonBrand> GetAllBrandByID([FromBody] JObject args)
        {
            int BrandID = args["BrandID"].ToObject<int>();
            Garratix.BusinessLogic.Doctors.Brand brand = IoC.Resolve<IDoctorService>().GetAllBrandById(BrandID);
            Garratix.Web.API.DTO.Doctors.JsonBrand _brand = new Garratix.Web.API.DTO.Doctors.JsonBrand();
            _brand = GarratixMapper.Map<Garratix.BusinessLogic.Doctors.Brand, Garratix.Web.API.DTO.Doctors.JsonBrand>(brand);
            return new JsonResponse<Garratix.Web.API.DTO.Doctors.JsonBrand>
            {
                Data = _brand,
                Success = true,
            };
        }

        /// <summary>
        /// Takes no body and reads from ICmnService instead of IDoctorService; it differs from
        /// GetCompanies below only in which service method supplies the rows.
        /// </summary>
        [System.Web.Http.HttpPost]
        public JsonResponse<Garratix.Web.API.DTO.Doctors.JsonCompany[]> GetAllCompanies()
        {
            Garratix.Web.API.DTO.Doctors.JsonCompany[] companies = GarratixMapper.Map<Company, Garratix.Web.API.DTO.Doctors.JsonCompany>(IoC.Resolve<ICmnService>().GetAllCompanies());
            return new JsonResponse<Garratix.Web.API.DTO.Doctors.JsonCompany[]>
            {
                Data = companies,
                Message = "",
                Success = true
            };
        }

        /// <summary>
        /// Returns companies from ICmnService.GetCompanies, wrapped the same way as
        /// GetAllCompanies.
        /// </summary>
        [System.Web.Http.HttpPost]
        public JsonResponse<Garratix.Web.API.DTO.Doctors.JsonCompany[]> GetCompanies()
        {
            Garratix.Web.API.DTO.Doctors.JsonCompany[] companies = GarratixMapper.Map<Company, Garratix.Web.API.DTO.Doctors.JsonCompany>(IoC.Resolve<ICmnService>().GetCompanies());

            return new JsonResponse<Garratix.Web.API.DTO.Doctors.JsonCompany[]>
            {
                Data = companies,
                Message = "",
                Success = true
            };
        }

        /// <summary>
        /// Returns all brands from ICmnService with no filter; Message is left at its default, as
        /// in GetAllBrandsFromCompany.
        /// </summary>
        [System.Web.Http.HttpPost]
        public JsonResponse<Garratix.Web.API.DTO.Doctors.JsonBrand[]> GetAllBrands()
        {
            Garratix.Web.API.DTO.JsonResponse<Garratix.Web.API.DTO.Doctors.JsonBrand[]> jsonResponse = new Garratix.Web.API.DTO.JsonResponse<Garratix.Web.API.DTO.Doctors.JsonBrand[]>();
            Garratix.Web.API.DTO.Doctors.JsonBrand[] brands = GarratixMapper.Map<Brand, Garratix.Web.API.DTO.Doctors.JsonBrand>(IoC.Resolve<ICmnService>().GetAllBrands());
            jsonResponse.Data = brands;
            jsonResponse.Success = true;
            return jsonResponse;
        }

        /// <summary>
        /// Same as GetAllBrands, but it passes the client's "token" to
        /// ICmnService.GetAllBrands_Resource, which decides which brands come back.
        /// </summary>
        [System.Web.Http.HttpPost]
        public JsonResponse<Garratix.Web.API.DTO.Doctors.JsonBrand[]> GetAllBrands_Resource([FromBody] JObject args)
        {
            string token = args["token"].ToObject<string>();
            Garratix.Web.API.DTO.JsonResponse<Garratix.Web.API.DTO.Doctors.JsonBrand[]> jsonResponse = new Garratix.Web.API.DTO.JsonResponse<Garratix.Web.API.DTO.Doctors.JsonBrand[]>();
            Garratix.Web.API.DTO.Doctors.JsonBrand[] brands = GarratixMapper.Map<Brand, Garratix.Web.API.DTO.Doctors.JsonBrand>(IoC.Resolve<ICmnService>().GetAllBrands_Resource(token));
            jsonResponse.Data = brands;
            jsonResponse.Success = true;
            return jsonResponse;
        }

        /// <summary>
        /// Returns the brands for one company through ICmnService; GetBrandByCompanyID and
        /// GetAllBrandByCompanyID take the same input but go through IDoctorService.
        /// </summary>
        [System.Web.Http.HttpPost]
        public JsonResponse<Garratix.Web.API.DTO.Doctors.JsonBrand[]> GetAllBrandsForCompany([FromBody] JObject args)
        {
            int CompanyID = args["CompanyID"].ToObject<int>();
            Garratix.Web.API.DTO.Doctors.JsonBrand[] brands = GarratixMapper.Map<Brand, Garratix.Web.API.DTO.Doctors.JsonBrand>(IoC.Resolve<ICmnService>().GetAllBrandsForCompany(CompanyID));

            return new JsonResponse<Garratix.Web.API.DTO.Doctors.JsonBrand[]> { Data = brands, Message = "", Success = true };
        }


        /// <summary>
        /// Creates a company and returns its new id in Data. All eight fields are read before the
        /// permission check, so a missing or badly typed field throws even for a user who lacks
        /// permission.
        /// </summary>
        [System.Web.Http.HttpPost]
        public JsonResponse<int> CreateCompany([FromBody] JObject args)
        {
            string Name = args["Name"].ToObject<string>();
            // int? lets a JSON null clear the location, but the "LocationID" key itself must still
            // be present, because a missing key yields a null token and the ToObject call throws.
            int? LocationID = args["LocationID"].ToObject<int?>();
            bool IsActive = args["IsActive"].ToObject<bool>();
            string Tel = args["Tel"].ToObject<string>();
            string Website = args["Website"].ToObject<string>();
            string Email = args["Email"].ToObject<string>();
            string Address = args["Address"].ToObject<string>();
            JsonResponse<int> jsonResponse = new JsonResponse<int>();
            // The permission check runs outside the try block, so an exception from it, or a null
            // current user, is not turned into a failure response.
            if (!IoC.Resolve<Garratix.BusinessLogic.Profile.IUserService>().UserHasWebServiceUrlPermission(BusinessLogic.GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/CreateCompany"))
            {
                // A denied call still reports Success true; clients must read HasPermission false
                // to know nothing was created, and Data stays at the int default of 0.
                jsonResponse.Success = true;
                jsonResponse.HasPermission = false;
                return jsonResponse;
            }
            try
            {
                int CompanyID = IoC.Resolve<ICmnService>().CreateCompany(Name, LocationID, IsActive, Tel, Website, Email, Address);
                jsonResponse.Success = true;
                jsonResponse.Data = CompanyID;
            }
            catch (Exception ex)
            {
                // Only one level of wrapping is unwrapped: if the service throws an exception
                // wrapping another, the inner message is returned, but any deeper cause is not
                // reached.
                jsonResponse.Message = (ex.InnerException ?? ex).Message;
                jsonResponse.Success = false;
            }
            // HasPermission is set true on both the success and the caught-failure paths, because
            // the permission check already passed; only the early return above leaves it false.
            jsonResponse.HasPermission = true;
            return jsonResponse;
        }

        /// <summary>
        /// Updates every editable field of an existing company by id. The non-generic JsonResponse
        /// carries no Data, so the client learns only Success, Message and HasPermission.
        /// </summary>
        [System.Web.Http.HttpPost]
        public JsonResponse UpdateCompany([FromBody] JObject args)
        {
            int companyID = args["CompanyID"].ToObject<int>();
            string Name = args["Name"].ToObject<string>();
            int? LocationID = args["LocationID"].ToObject<int?>();
            bool IsActive = args["IsActive"].ToObject<bool>();
            string Tel = args["Tel"].ToObject<string>();
            string Website = args["Website"].ToObject<string>();
            string Email = args["Email"].ToObject<string>();
            string Address = args["Address"].ToObject<string>();
            JsonResponse jsonResponse = new JsonResponse();

            // The check uses the "/WebAPI/ApiBase/EditCompany" URL, not this action's own name, so
            // the permission must be granted under that string for updates to be allowed.
            if (!IoC.Resolve<Garratix.BusinessLogic.Profile.IUserService>().UserHasWebServiceUrlPermission(BusinessLogic.GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/EditCompany"))
            {
                jsonResponse.Success = true;
                jsonResponse.HasPermission = false;
                return jsonResponse;
            }
            try
            {

                // Every field is sent to UpdateCompany as read, so a null Tel or Address in the
                // body is passed on as null rather than leaving the stored value untouched.
                IoC.Resolve<ICmnService>().UpdateCompany(companyID, Name, LocationID, IsActive, Tel, Website, Email, Address);

                jsonResponse.Success = true;
            }
            catch (Exception ex)
            {
                jsonResponse.Message = (ex.InnerException ?? ex).Message;
                jsonResponse.Success = false;
            }
            jsonResponse.HasPermission = true;
            return jsonResponse;
        }

        /// <summary>
        /// Deletes one company by id, behind the "/WebAPI/ApiBase/DeleteCompany" permission, with
        /// the same denial, catch and HasPermission handling as the other write actions.
        /// </summary>
        [System.Web.Http.HttpPost]
        public JsonResponse DeleteCompany([FromBody] JObject args)
        {
            int CompanyID = args["CompanyID"].ToObject<int>();
            JsonResponse jsonResponse = new JsonResponse();
            if (!IoC.Resolve<Garratix.BusinessLogic.Profile.IUserService>().UserHasWebServiceUrlPermission(BusinessLogic.GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/DeleteCompany"))
            {
                jsonResponse.Success = true;
                jsonResponse.HasPermission = false;
                return jsonResponse;
            }
            try
            {
                // Any exception from the delete, such as the service refusing to remove the
                // record, is caught below, and its inner or own message is returned with Success
                // false.
                IoC.Resolve<ICmnService>().DeleteCompany(CompanyID);
                jsonResponse.Success = true;
            }
            catch (Exception ex)
            {
                jsonResponse.Success = false;
                jsonResponse.Message = (ex.InnerException ?? ex).Message;
            }
            jsonResponse.HasPermission = true;
            return jsonResponse;
        }

        /// <summary>
        /// Paged company search; StartIndex and RecordNum are required integers passed to the
        /// service, and a null IsActive is forwarded as null, leaving the active-state choice to
        /// the service.
        /// </summary>
        [System.Web.Http.HttpPost]
        public JsonResponse<Garratix.Web.API.DTO.Cmn.JsonCompany_Search[]> SearchCompanies([FromBody] JObject args)
        {
            string Name = args["Name"].ToObject<string>();
            // The body key is "LocationIDs" while the local is camel case; the string is forwarded
            // as-is, without BaseStatic.ReplaceFunction.
            string locationIDs = args["LocationIDs"].ToObject<string>();
            string Tel = args["Tel"].ToObject<string>();
            string Website = args["Website"].ToObject<string>();
            string Email = args["Email"].ToObject<string>();
            string Address = args["Address"].ToObject<string>();
            int? IsActive = args["IsActive"].ToObject<int?>();
            int StartIndex = args["StartIndex"].ToObject<int>();
            int RecordNum = args["RecordNum"].ToObject<int>();
            JsonResponse<Garratix.Web.API.DTO.Cmn.JsonCompany_Search[]> jsonResponse = new JsonResponse<Garratix.Web.API.DTO.Cmn.JsonCompany_Search[]>();
            // The service result is used twice, once as the collection to map and once for its
            // TotalCount, so it must expose both.
            var companiesResult = IoC.Resolve<ICmnService>().SearchCompanies(Name, locationIDs, Tel, Website, Email, Address, IsActive, StartIndex, RecordNum);
            Garratix.Web.API.DTO.Cmn.JsonCompany_Search[] companies = GarratixMapper.Map<Garratix.BusinessLogic.Cmn.Company_Search, Garratix.Web.API.DTO.Cmn.JsonCompany_Search>(companiesResult);


            // TotalCount is copied from the service result rather than counted from the mapped
            // array, so a paging client gets a total that can exceed the number of items in Data.
            jsonResponse.TotalCount = companiesResult.TotalCount;
            jsonResponse.Data = companies;
            jsonResponse.Message = "";
            jsonResponse.Success = true;
            return jsonResponse;
        }

        /// <summary>
        /// Creates a brand under a company and returns the new BrandID in Data, following the same
        /// permission, catch and HasPermission flow as CreateCompany.
        /// </summary>
        [System.Web.Http.HttpPost]
        public JsonResponse<int> CreateBrand([FromBody] JObject args)
        {
            string Name = args["Name"].ToObject<string>();
            int CompanyID = args["CompanyID"].ToObject<int>();
            bool IsActive = args["IsActive"].ToObject<bool>();
            JsonResponse<int> jsonResponse = new JsonResponse<int>();
            // The permission URL checked here is "/WebAPI/ApiBase/CreateCompany", so a user with
            // the company-create permission can also create brands through this action.
            if (!IoC.Resolve<Garratix.BusinessLogic.Profile.IUserService>().UserHasWebServiceUrlPermission(BusinessLogic.GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/CreateCompany"))
            {
                jsonResponse.Success = true;
                jsonResponse.HasPermission = false;
                return jsonResponse;
            }
            try
            {
                int BrandID = IoC.Resolve<ICmnService>().CreateBrand(Name, CompanyID, IsActive);
                jsonResponse.Success = true;
                jsonResponse.Data = BrandID;
            }
            catch (Exception ex)
            {
                jsonResponse.Message = (ex.InnerException ?? ex).Message;
                jsonResponse.Success = false;
            }
            jsonResponse.HasPermission = true;
            return jsonResponse;
        }

        /// <summary>
        /// Updates a brand's name, owning company and active flag by id; it is checked against the
        /// "/WebAPI/ApiBase/EditCompany" URL, the same one UpdateCompany uses.
        /// </summary>
        [System.Web.Http.HttpPost]
        public JsonResponse UpdateBrand([FromBody] JObject args)
        {
            int BrandID = args["BrandID"].ToObject<int>();
            string Name = args["Name"].ToObject<string>();
            int CompanyID = args["CompanyID"].ToObject<int>();
            bool IsActive = args["IsActive"].ToObject<bool>();
            JsonResponse jsonResponse = new JsonResponse();

            if (!IoC.Resolve<Garratix.BusinessLogic.Profile.IUserService>().UserHasWebServiceUrlPermission(BusinessLogic.GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/EditCompany"))
            {
                jsonResponse.Success = true;
                jsonResponse.HasPermission = false;
                return jsonResponse;
            }
            try
            {

                // The CompanyID read from the body is passed on, so this call can also move a
                // brand to a different company, depending on what the service accepts.
                IoC.Resolve<ICmnService>().UpdateBrand(BrandID, Name, CompanyID, IsActive);

                jsonResponse.Success = true;
            }
            catch (Exception ex)
            {
                jsonResponse.Message = (ex.InnerException ?? ex).Message;
                jsonResponse.Success = false;
            }
            jsonResponse.HasPermission = true;
            return jsonResponse;
        }

        /// <summary>
        /// Paged brand search. The "CompanyIDs" string goes to the service unchanged, IsActive may
        /// be null, and StartIndex and RecordNum must be present as integers or conversion throws.
        /// </summary>
        [System.Web.Http.HttpPost]
        public JsonResponse<Garratix.API.DTO.Doctors.JsonBrand_Search[]> SearchBrands([FromBody] JObject args)
        {
            string Name = args["Name"].ToObject<string>();
            string CompanyIDs = args["CompanyIDs"].ToObject<string>();
            int? IsActive = args["IsActive"].ToObject<int?>();
            int StartIndex = args["StartIndex"].ToObject<int>();
            int RecordNum = args["RecordNum"].ToObject<int>();
            JsonResponse<Garratix.API.DTO.Doctors.JsonBrand_Search[]> jsonResponse = new JsonResponse<Garratix.API.DTO.Doctors.JsonBrand_Search[]>();
            var brandsResult = IoC.Resolve<ICmnService>().SearchBrands(Name, CompanyIDs, IsActive, StartIndex, RecordNum);
            Garratix.API.DTO.Doctors.JsonBrand_Search[] brands = GarratixMapper.Map<Garratix.BusinessLogic.Doctors.Brand_Search, Garratix.API.DTO.Doctors.JsonBrand_Search>(brandsResult);


            // As in SearchCompanies, the total comes from the service's result object and is
            // independent of how many JsonBrand_Search items were mapped for this page.
            jsonResponse.TotalCount = brandsResult.TotalCount;
            jsonResponse.Data = brands;
            jsonResponse.Message = "";
            jsonResponse.Success = true;
            return jsonResponse;
        }

        /// <summary>
        /// Deletes a brand by id. It is checked against the "/WebAPI/ApiBase/DeleteCompany" URL, so
        /// brand and company deletion are governed by the same permission entry.
        /// </summary>
        [System.Web.Http.HttpPost]
        public JsonResponse DeleteBrand([FromBody] JObject args)
        {
            int BrandID = args["BrandID"].ToObject<int>();
            JsonResponse jsonResponse = new JsonResponse();
            if (!IoC.Resolve<Garratix.BusinessLogic.Profile.IUserService>().UserHasWebServiceUrlPermission(BusinessLogic.GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/DeleteCompany"))
            {
                jsonResponse.Success = true;
                jsonResponse.HasPermission = false;
                return jsonResponse;
            }
            try
            {
                IoC.Resolve<ICmnService>().DeleteBrand(BrandID);
                jsonResponse.Success = true;
            }
            catch (Exception ex)
            {
                jsonResponse.Success = false;
                jsonResponse.Message = (ex.InnerException ?? ex).Message;
            }
            jsonResponse.HasPermission = true;
            return jsonResponse;
        }





        /// <summary>
        /// This action binds a typed JsonEntityIdsDeviceToken DTO instead of a JObject, and only
        /// its DeviceTockenID is used; if Web API binds a null body, reading that property throws
        /// before the service call.
        /// </summary>
        [System.Web.Http.HttpPost]
        public JsonResponse<Garratix.Web.API.DTO.Doctors.JsonCompany[]> GetAllCompany([FromBody] JsonEntityIdsDeviceToken jsonEntityIdsDeviceToken)
        {
            Garratix.Web.API.DTO.Doctors.JsonCompany[] companies = GarratixMapper.Map<Company, Garratix.Web.API.DTO.Doctors.JsonCompany>(IoC.Resolve<IDoctorService>().GetAllCompany(jsonEntityIdsDeviceToken.DeviceTockenID));
            return new JsonResponse<Garratix.Web.API.DTO.Doctors.JsonCompany[]> { Data = companies, Success = true, Message = "" };
        }




    }
}
