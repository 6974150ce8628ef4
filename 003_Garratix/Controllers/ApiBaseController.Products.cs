/*
 * Serves HTTP POST endpoints for holidays, holiday types, product price types, product groups,
 * products, product adoptions, product autocomplete lookups and product creation. Each action
 * reads its arguments from a JObject body or a bound DTO and resolves ICmnService, IDoctorService
 * or IUserService through IoC on every call. It then maps the returned business entities to Json
 * DTOs with GarratixMapper and wraps them in a JsonResponse. The actions share no state, so each
 * call stands alone and they can run in any order. CreateProduct, CreateProductCode,
 * CreateProductPrice and CreatePubProductPrice catch service exceptions into the response, while
 * the other actions let them propagate to the framework.
 */
using System;
using System.Collections.Generic;
using System.Web.Http;
using Garratix.API.DTO;
using Garratix.API.DTO.Cmn;
using Garratix.API.DTO.Doctors;
using Garratix.API.DTO.Tablet;
using Garratix.BusinessLogic;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.BusinessLogic.Profile;
using Garratix.Controllers.Filters;
using Garratix.Models;
using Garratix.Web.API.DTO;
using Garratix.Web.API.DTO.Doctors;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using AutoComplete = Garratix.BusinessLogic.Doctors.AutoComplete;

namespace Garratix.Controllers
{
    [SessionTimeout]
    public partial class ApiBaseController : ApiController
    {
        [HttpPost]
        public JsonResponse<JsonHolidaysMonth[]> GetMonthHolidays([FromBody] JObject args)
        {
            // If the body has no "year" or "month" key, the indexer returns null and ToObject
            // throws a NullReferenceException, so the action fails before the service is called.
            int year = args["year"].ToObject<int>();
            int month = args["month"].ToObject<int>();


            JsonResponse<JsonHolidaysMonth[]> retModel = new JsonResponse<JsonHolidaysMonth[]>();

            List<HolidaysMonth> list = IoC.Resolve<ICmnService>().GetMonthHolidays(year, month);
            JsonHolidaysMonth[] jsonDtos = GarratixMapper.Map<HolidaysMonth, JsonHolidaysMonth>(list);

            retModel.Data = jsonDtos;
            retModel.Success = true;
            // TotalCount is the count of the unmapped list, so it matches the length of Data; for
            // example, three holidays in the month give TotalCount 3.
            retModel.TotalCount = list.Count;

            return retModel;
        }

        [HttpPost]
        public JsonResponse<JsonDefinition[]> GetAllHolidayTypes()
        {
            // The escaped literal names the definition path Dfn\HolidayType. Its DfnID becomes the
            // parent ID, and that definition's children are returned as the holiday types.
            int holidayTypeDefintion = Convert.ToInt32(IoC.Resolve<ICmnService>().GetDefinitionByPath("Dfn\\HolidayType").DfnID);
            JsonDefinition[] newList = GarratixMapper.Map<Definition, JsonDefinition>(IoC.Resolve<ICmnService>().GetAllDefByParentDfnID(holidayTypeDefintion));
            return new JsonResponse<JsonDefinition[]>
            {
                Data = newList,
                Success = true
            };
        }

        #region Create

        [HttpPost]
        public JsonResponse CreateHoliday([FromBody] JObject args)
        {
            // All four keys must be present, or ToObject throws on the null token. LocationIDs
            // travels as a single string whose format only the service interprets.
            int dateID = args["DateID"].ToObject<int>();
            string title = args["Title"].ToObject<string>();
            int holidayType = args["HolidayType"].ToObject<int>();
            string locationIDs = args["LocationIDs"].ToObject<string>();

            // Nothing is caught here, so a service exception propagates, and Success true is
            // returned only after the create call has completed.
            IoC.Resolve<ICmnService>().CreateHoliday(dateID, title, holidayType, locationIDs);

            return new JsonResponse { Success = true };
        }

        #endregion

        #region Delete

        [HttpPost]
        public JsonResponse DeleteHoliday([FromBody] JObject args)
        {
            // The delete is keyed only by DateID, the same key that CreateHoliday receives.
            int dateID = args["DateID"].ToObject<int>();
            IoC.Resolve<ICmnService>().DeleteHoliday(dateID);
            return new JsonResponse { Success = true };
        }
        #endregion

        #region ProductPriceType

        [HttpPost]
        public JsonResponse<JsonProductPriceType[]> GetProductPriceType()
        {
            JsonResponse<JsonProductPriceType[]> retModel = new JsonResponse<JsonProductPriceType[]>();
            JsonProductPriceType[] newList = GarratixMapper.Map<ProductPriceType, JsonProductPriceType>(IoC.Resolve<ICmnService>().GetProductPriceType());
            retModel.Data = newList;
            // Among the read actions in this file, only this one sets HasPermission.
            retModel.HasPermission = true;
            retModel.Success = true;
            return retModel;
        }
        #endregion

        #region ProductGroup

        [HttpPost]
        public JsonResponse<JsonProductGroup[]> GetAllProductGroups([FromBody] JObject args)
        {
            string token = args["token"].ToObject<string>();
            JsonResponse<JsonProductGroup[]> retModel = new JsonResponse<JsonProductGroup[]>();

            // The token selects which ordered groups the service returns. GetAllProductGroups_Tab
            // calls the same service method, with the device token in place of this argument.
            JsonProductGroup[] newList = GarratixMapper.Map<GetAllTreeCodeTypeOrder, JsonProductGroup>(IoC.Resolve<IDoctorService>().GetAllProductGroups_order(token));
            retModel.Success = true;
            retModel.Data = newList;
            return retModel;
        }


        [HttpPost]
        public JsonResponse<JsonProductGroup[]> GetAllProductGroups_Resource()
        {
            JsonResponse<JsonProductGroup[]> retModel = new JsonResponse<JsonProductGroup[]>();


            // Takes no arguments and maps from ProductGroup rather than from
            // GetAllTreeCodeTypeOrder, so only the fields the mapper pairs between those types are
            // filled.
            JsonProductGroup[] newList = GarratixMapper.Map<ProductGroup, JsonProductGroup>(IoC.Resolve<IDoctorService>().GetAllProductGroups_Resource());
            retModel.Success = true;
            retModel.Data = newList;
            return retModel;
        }



        [HttpPost]
        public JsonResponse<JsonProductGroup[]> GetAllProductGroups_Tab([FromBody] JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {
            JsonResponse<JsonProductGroup[]> retModel = new JsonResponse<JsonProductGroup[]>();


            // Only an exactly empty token triggers the user check. A null DeviceTockenID is not
            // equal to "", so it goes straight to the service call.
            if(jsonEntityIdsModel.DeviceTockenID == "")
            {
                // Only an exactly empty identity name counts as no user. A null name fails this
                // test and falls into the next branch, where UserStatus is set to true.
                if(System.Web.HttpContext.Current.User.Identity.Name == "")
                {
                    retModel.UserStatus = false;
                    // On this early return the response carries only UserStatus false, and Success
                    // and Data are never assigned.
                    return retModel;
                }
                else if(System.Web.HttpContext.Current.User.Identity.Name != "")
                {
                    retModel.UserStatus = true;
                }
            }
            // Reached when the token is non-empty or null, or when the token is empty but a user
            // name exists. The token is passed on unchanged, including the empty string.
            JsonProductGroup[] newList = GarratixMapper.Map<GetAllTreeCodeTypeOrder, JsonProductGroup>(IoC.Resolve<IDoctorService>().GetAllProductGroups_order(jsonEntityIdsModel.DeviceTockenID));
            retModel.Success = true;
            retModel.Data = newList;

            // This repeats the test above. Because the empty-name case already returned there,
            // this block can only take the second branch and set UserStatus to true again.
            if (jsonEntityIdsModel.DeviceTockenID == "")
            {
                if (System.Web.HttpContext.Current.User.Identity.Name == "")
                {
                    retModel.UserStatus = false;
                    return retModel;
                }
                else if (System.Web.HttpContext.Current.User.Identity.Name != "")
                {
                    retModel.UserStatus = true;
                }
            }
            return retModel;
        }
        #endregion

        #region Product

        [HttpPost]
        public JsonResponse<JsonProduct[]> GetAllProducts([FromBody] JObject args)
        {
            // A missing "token" key throws here, before GetAllProducts is called.
            string token = args["token"].ToObject<string>();

            JsonProduct[] newList = GarratixMapper.Map<Product, JsonProduct>(
                IoC.Resolve<IDoctorService>().GetAllProducts(token),
                (src, dst) =>
                {
                    // When src.Name is non-null, the output Name takes CommonName; otherwise it
                    // takes NpBrand.Name. For example, Name "A" with CommonName "B" yields "B". A
                    // null Name together with a null NpBrand throws a NullReferenceException.
                    dst.Name = src.Name != null ? (src.CommonName) : (src.NpBrand.Name);
                });
            return new JsonResponse<JsonProduct[]>
            {
                Data = newList,
                Success = true
            };
        }


        [HttpPost]
        public JsonResponse<JsonProduct[]> GetAllProducts_Resource([FromBody] JObject args)
        {

            // The product list comes from GetAllProducts_Resource, which takes no token, and the
            // same Name rule as GetAllProducts is applied.
            JsonProduct[] newList = GarratixMapper.Map<Product, JsonProduct>(
                IoC.Resolve<IDoctorService>().GetAllProducts_Resource(),
                (src, dst) =>
                {
                    dst.Name = src.Name != null ? (src.CommonName) : (src.NpBrand.Name);
                });
            return new JsonResponse<JsonProduct[]>
            {
                Data = newList,
                Success = true
            };
        }


        [HttpPost]
        public JsonResponse<JsonProduct[]> GetAllProducts_Tab([FromBody] JsonEntityIdsDeviceToken jsonEntityIdsModel)
        {

            // The device token goes directly into GetAllProducts, with none of the empty-token
            // user check that GetAllProductGroups_Tab performs.
            JsonProduct[] newList = GarratixMapper.Map<Product, JsonProduct>(
                IoC.Resolve<IDoctorService>().GetAllProducts(jsonEntityIdsModel.DeviceTockenID),
                (src, dst) =>
                {
                    dst.Name = src.Name != null ? (src.CommonName) : (src.NpBrand.Name);
                });
            return new JsonResponse<JsonProduct[]>
            {
                Data = newList,
                Success = true
            };
        }

        [HttpPost]
        public JsonResponse<JsonProduct[]> GetAllProductsHasGrade([FromBody] JObject args)
        {
            string token = args["token"].ToObject<string>();

            // No mapping callback is given, so Name keeps whatever value the mapper's default
            // mapping assigns, not the CommonName/brand rule used above.
            JsonProduct[] newList = GarratixMapper.Map<Product, JsonProduct>(
                IoC.Resolve<IDoctorService>().GetAllProductsHasGrade(token));
            return new JsonResponse<JsonProduct[]>
            {
                Data = newList,
                Success = true
            };
        }

        [HttpPost]
        public JsonResponse<JsonProduct[]> GetAllProductsHasAdoption([FromBody] JObject args)
        {
            string token = args["token"].ToObject<string>();
            JsonProduct[] newList = GarratixMapper.Map<Product, JsonProduct>(
                IoC.Resolve<IDoctorService>().GetAllProductsHasAdoption(token));
            return new JsonResponse<JsonProduct[]>
            {
                Data = newList,
                Success = true
            };
        }
        #endregion

        #region ProductAdoption

        [HttpPost]
        public JsonResponse<JsonProductAdoption[]> GetAllProductAdoptions()
        {
            // No arguments are read, and the service result is mapped as returned.
            JsonProductAdoption[] newList = GarratixMapper.Map<ProductAdoption, JsonProductAdoption>(
                IoC.Resolve<IDoctorService>().GetAllProductAdoptions());
            return new JsonResponse<JsonProductAdoption[]>
            {
                Data = newList,
                Success = true
            };
        }
        #endregion

        #region AutoComplete
        [HttpPost]
        public JsonResponse<JsonAutoComplete[]> GetAllProductsByName([FromBody] JObject args)
        {
            string name = args["name"].ToObject<string>();
            JsonResponse<JsonAutoComplete[]> retModel = new JsonResponse<JsonAutoComplete[]>();

            // The typed text passes through BaseStatic.ReplaceFunction before the service search,
            // and the matches come back as AutoComplete entries.
            JsonAutoComplete[] newList = GarratixMapper.Map<AutoComplete, JsonAutoComplete>(IoC.Resolve<IDoctorService>().GetAllFullNameProductByName(BaseStatic.ReplaceFunction(name)));
            retModel.Data = newList;
            retModel.Success = true;
            return retModel;
        }

        [HttpPost]
        public JsonResponse<JsonAutoComplete[]> GetAllProductsByNameForReport([FromBody] JObject args)
        {
            string name = args["name"].ToObject<string>();
            JsonResponse<JsonAutoComplete[]> retModel = new JsonResponse<JsonAutoComplete[]>();

            // Differs from GetAllProductsByName only in the service method called,
            // GetAllProductGproductByName, which returns the same AutoComplete shape.
            JsonAutoComplete[] newList = GarratixMapper.Map<AutoComplete, JsonAutoComplete>(IoC.Resolve<IDoctorService>().GetAllProductGproductByName(BaseStatic.ReplaceFunction(name)));
            retModel.Data = newList;
            retModel.Success = true;
            return retModel;
        }

        [HttpPost]
        public JsonResponse<JsonProductGroup[]> GetAllProductsGroupByName([FromBody] JObject args)
        {
            string name = args["name"].ToObject<string>();
            JsonResponse<JsonProductGroup[]> retModel = new JsonResponse<JsonProductGroup[]>();

            // Groups, not products, are searched here, and the text is passed through
            // BaseStatic.ReplaceFunction as in the other name lookups.
            JsonProductGroup[] newList = GarratixMapper.Map<BusinessLogic.Doctors.ProductGroup, JsonProductGroup>(IoC.Resolve<IDoctorService>().GetAllProductsGroupByName(BaseStatic.ReplaceFunction(name)));
            retModel.Data = newList;
            retModel.Success = true;
            return retModel;
        }

        [HttpPost]
        public JsonResponse<JsonAutoComplete> GetProductByIDFormGenerator([FromBody] JObject args)
        {
            int pId = args["productID"].ToObject<int>();
            string token = args["token"].ToObject<string>();

            JsonResponse<JsonAutoComplete> retModel = new JsonResponse<JsonAutoComplete>();

            // The lookup uses only productID. The result is a single AutoComplete, mapped to one
            // JsonAutoComplete rather than an array.
            AutoComplete newList = IoC.Resolve<IDoctorService>().GetProductByIDFormGenerator(pId);
            JsonAutoComplete jsonAutoComplete = new JsonAutoComplete();
            jsonAutoComplete = GarratixMapper.Map<AutoComplete, JsonAutoComplete>(newList);

            retModel.Data = jsonAutoComplete;
            retModel.Success = true;
            retModel.Message = "";
            return retModel;
        }


        [HttpPost]
        public JsonResponse<JsonProductGroup[]> GetAllProductsGroupByIds([FromBody] JObject args)
        {
            // JObject keys are case-sensitive, so the body must use "productsGroupIds" exactly,
            // while GetAllProductsByIds below expects "ProductIds". The IDs arrive as one string
            // and are passed through BaseStatic.ReplaceFunction.
            string productGroupIds = args["productsGroupIds"].ToObject<string>();
            JsonResponse<JsonProductGroup[]> retModel = new JsonResponse<JsonProductGroup[]>();

            JsonProductGroup[] newList = GarratixMapper.Map<BusinessLogic.Doctors.ProductGroup, JsonProductGroup>(IoC.Resolve<IDoctorService>().GetAllProductsGroupByIds(BaseStatic.ReplaceFunction(productGroupIds)));

            retModel.Data = newList;
            retModel.Success = true;
            return retModel;
        }

        [HttpPost]
        public JsonResponse<JsonProduct[]> GetAllProductsByIds([FromBody] JObject args)
        {
            string productIds = args["ProductIds"].ToObject<string>();
            JsonResponse<JsonProduct[]> retModel = new JsonResponse<JsonProduct[]>();

            // Products are looked up by an ID string in the same way as the group lookup above.
            // Their Name is mapped without the CommonName/brand rule.
            JsonProduct[] newList = GarratixMapper.Map<BusinessLogic.Doctors.Product, JsonProduct>(IoC.Resolve<IDoctorService>().GetAllProductsByIds(BaseStatic.ReplaceFunction(productIds)));

            retModel.Data = newList;
            retModel.Success = true;
            return retModel;

        }

        [HttpPost]
        public JsonResponse<JsonProductGroup[]> GetAllProductGroups_order_Form([FromBody] JObject args)
        {
            string token = args["token"].ToObject<string>();
            JsonResponse<JsonProductGroup[]> retModel = new JsonResponse<JsonProductGroup[]>();


            // Same token flow as GetAllProductGroups, but it uses the service's _Form variant of
            // the ordered group query.
            JsonProductGroup[] newList = GarratixMapper.Map<GetAllTreeCodeTypeOrder, JsonProductGroup>(IoC.Resolve<IDoctorService>().GetAllProductGroups_order_Form(token));
            retModel.Success = true;
            retModel.Data = newList;
            return retModel;
        }



        [HttpPost]
        public JsonResponse<JsonProductGroup> GetProductGroupByID([FromBody] JObject args)
        {
            int productGroupIds = args["ProductGroupID"].ToObject<int>();

            // This group lookup goes through ICmnService, whereas the other product group actions
            // in this file use IDoctorService.
            BusinessLogic.Doctors.ProductGroup newList = IoC.Resolve<ICmnService>().GetProductGroupByID(productGroupIds);
            JsonProductGroup jsonProductGroup = new JsonProductGroup();
            jsonProductGroup = GarratixMapper.Map<BusinessLogic.Doctors.ProductGroup, JsonProductGroup>(newList);
            return new JsonResponse<JsonProductGroup>
            {
                Data = jsonProductGroup,
                Message = "",
                Success = true
            };

        }

        #endregion

        #region CreateProduct
        [HttpPost]
        public JsonResponse<int> CreateProduct([FromBody] JObject args)
        {
            // Every key must be present, or ToObject throws on the null token. SaleCoefficient and
            // SaleAVGPoint may carry JSON null, which yields a null nullable value.
            string name = args["Name"].ToObject<string>();
            string commonName = args["CommonName"].ToObject<string>();
            string packetPCName = args["PacketPCName"].ToObject<string>();
            double? saleCoefficient = args["SaleCoefficient"].ToObject<double?>();
            int? saleAVGPoint = args["SaleAVGPoint"].ToObject<int?>();
            int productGroupID = args["ProductGroupID"].ToObject<int>();
            int brandID = args["BrandID"].ToObject<int>();
            int companyID = args["CompanyID"].ToObject<int>();
            bool isActive = args["IsActive"].ToObject<bool>();
            bool hasGrade = args["HasGrade"].ToObject<bool>();
            bool hasAdoption = args["HasAdoption"].ToObject<bool>();

            var retModel = new JsonResponse<int>();
            // The permission is checked by matching the current user's ID against this URL path
            // string. Renaming the route without updating this literal changes the outcome.
            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID,
                 "/WebAPI/ApiBase/CreateProduct"))
            {
                // A denied call still reports Success true, so callers must read HasPermission to
                // tell a denial apart from a completed create.
                retModel.Success = true;
                retModel.HasPermission = false;
                return retModel;
            }
            try
            {
                // companyID is passed last even though it is read before isActive, so the argument
                // order must follow the service signature, not the read order. The int returned by
                // the service becomes Data.
                int newList = IoC.Resolve<ICmnService>().CreateProduct(name, commonName, packetPCName, saleCoefficient, saleAVGPoint, productGroupID, brandID, isActive, hasGrade, hasAdoption, companyID);
                retModel.Data = newList;
                retModel.Success = true;
            }
            catch (Exception ex)
            {
                // Only one level is unwrapped: the inner exception's message is used if one
                // exists, otherwise the outer exception's message.
                retModel.Message = (ex.InnerException ?? ex).Message;
                retModel.Success = false;
            }
            // Set after the try block, so a permitted call reports HasPermission true whether the
            // create succeeded or threw.
            retModel.HasPermission = true;
            return retModel;
        }
        #endregion

        #region CreateProductCode
        [HttpPost]
        public JsonResponse<int> CreateProductCode([FromBody] JObject args)
        {
            // The product codes arrive as one string tied to a single ProductID. The service alone
            // parses that string.
            string productCodeStr = args["productCodeStr"].ToObject<string>();
            int productID = args["ProductID"].ToObject<int>();
            var retModel = new JsonResponse<int>();
            try
            {
                IoC.Resolve<ICmnService>().CreateProductCode(productCodeStr, productID);
                retModel.Success = true;
                // HasPermission is set only on the success path, and Data is never assigned, so it
                // stays at the int default of 0.
                retModel.HasPermission = true;
            }
            catch (Exception ex)
            {
                retModel.Message = (ex.InnerException ?? ex).Message;
                retModel.Success = false;
            }
            return retModel;
        }
        #endregion

        #region CreateProductPrice
        [HttpPost]
        public JsonResponse<int> CreateProductPrice([FromBody] JObject args)
        {
            string productPriceStr = args["productPriceStr"].ToObject<string>();
            int productID = args["ProductID"].ToObject<int>();
            var retModel = new JsonResponse<int>();
            try
            {
                // The price data follows the same single-string pattern as CreateProductCode, and
                // the result carries only Success, HasPermission and, on failure, Message.
                IoC.Resolve<ICmnService>().CreateProductPrice(productPriceStr, productID);
                retModel.Success = true;
                retModel.HasPermission = true;
            }
            catch (Exception ex)
            {
                retModel.Message = (ex.InnerException ?? ex).Message;
                retModel.Success = false;
            }
            return retModel;
        }
        #endregion

        #region CreatePubProductPrice
        [HttpPost]
        public JsonResponse<int> CreatePubProductPrice([FromBody] JObject args)
        {
            string pubproductPriceStr = args["pubproductPriceStr"].ToObject<string>();
            int pubproductID = args["PubProductID"].ToObject<int>();
            var retModel = new JsonResponse<int>();
            try
            {
                // Prices are attached to a PubProductID, not a ProductID, and the string format is
                // again left to the service.
                IoC.Resolve<ICmnService>().CreatePubProductPrice(pubproductPriceStr, pubproductID);
                retModel.Success = true;
                retModel.HasPermission = true;
            }
            catch (Exception ex)
            {
                var err = (ex.InnerException ?? ex).Message;
                retModel.Success = false;
            }
            return retModel;
        }
        #endregion

    }
}
