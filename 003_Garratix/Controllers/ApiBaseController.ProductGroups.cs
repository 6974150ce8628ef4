/*
 * Exposes POST actions for products, product groups, product codes and prices, and the
 * "PubProduct" types and items. Each action reads named fields from a JObject body and calls a
 * service resolved through IoC: ICmnService for most calls and IDoctorService for some PubProduct
 * lookups. Results are mapped with GarratixMapper into Json DTOs and wrapped in a JsonResponse.
 * The six create, update and delete actions first check a web-service URL permission for the
 * current user and catch service exceptions into the response. The read actions have neither a
 * permission check nor a try block, so their exceptions reach the framework.
 */
using System;
using System.Web;
using System.Web.Http;
using System.Data.SqlClient;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.BusinessLogic.Profile;
using Garratix.BusinessLogic;
using Garratix.BusinessLogic.Cmn;
using Garratix.Common;
using Garratix.Web.API.DTO;
using Garratix.Web.API.DTO.Doctors;
using Garratix.Web.API.DTO.Tours;
using Garratix.Web.API.DTO.Cmn;
using Garratix.Models;
using Garratix.Controllers.Filters;
using Garratix.BusinessLogic.Doctors;
using Garratix.Web;
using Newtonsoft.Json.Linq;
using Garratix.API.DTO.Doctors;
using Garratix.API.DTO.Cmn;
namespace Garratix.Controllers
{
	public partial class ApiBaseController : ApiController
    {
        #region product
        [HttpPost]
        public JsonResponse UpdateProduct([FromBody] JObject args)
        {
            // The key must be present, because a missing key gives a null token and ToObject then
            // throws. This parsing runs before the permission check and outside the try block, so
            // a malformed body fails the request instead of producing a Success = false response.
            // The nullable fields below accept a JSON null; the int and bool fields do not.
            int ProductID = args["ProductID"].ToObject<int>();
            string Name = args["Name"].ToObject<string>();
            string CommonName = args["CommonName"].ToObject<string>();
            string PacketPCName = args["PacketPCName"].ToObject<string>();
            double? SaleCoefficient = args["SaleCoefficient"].ToObject<double?>();
            int? SaleAVGPoint = args["SaleAVGPoint"].ToObject<int?>();
            int ProductGroupID = args["ProductGroupID"].ToObject<int>();
            int BrandID = args["BrandID"].ToObject<int>();
            bool IsActive = args["IsActive"].ToObject<bool>();
            bool HasGrade = args["HasGrade"].ToObject<bool>();
            int CompanyID = args["CompanyID"].ToObject<int>();
            bool HasAdoption = args["HasAdoption"].ToObject<bool>();

            JsonResponse response = new JsonResponse();
            // Permission is checked against a URL string, not this action's name.
            // "/WebAPI/ApiBase/EditProduct" is also the key used by UpdateProductGroup, so one
            // grant covers both actions.
            if (!IoC.Resolve<Garratix.BusinessLogic.Profile.IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/EditProduct"))
            {
                // A denied call still reports Success = true, so a client must read HasPermission
                // to tell a refusal from a completed update. No service call is made on this path.
                response.Success = true;
                response.HasPermission = false;
                return response;
            }
            try
            {
                // The argument order differs from the order the fields were parsed: HasAdoption
                // comes before CompanyID here. Keep this order when the service signature changes.
                IoC.Resolve<ICmnService>().UpdateProduct(ProductID, Name, CommonName, PacketPCName, SaleCoefficient, SaleAVGPoint, ProductGroupID, BrandID, IsActive, HasGrade, HasAdoption, CompanyID);
                response.Success = true;
            }
            catch (Exception exp)
            {
                // Only one level of nesting is unwrapped. The inner exception's message is
                // preferred, and the outer message is used when there is no inner exception.
                response.Message = (exp.InnerException ?? exp).Message;
                response.Success = false;
            }
            // This is reached after both the success and the catch branch, so HasPermission is
            // true whenever the permission check passed, even if the service threw.
            response.HasPermission = true;
            return response;
        }

        [HttpPost]
        public JsonResponse DeleteProduct([FromBody] JObject args)
        {
            int ProductID = args["ProductID"].ToObject<int>();
            JsonResponse response = new JsonResponse();
            // This checks the same URL key as DeleteProductGroup, so delete rights for products
            // and product groups are granted together.
            if (!IoC.Resolve<Garratix.BusinessLogic.Profile.IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/DeleteProduct"))
            {
                response.Success = true;
                response.HasPermission = false;
                return response;
            }
            try
            {
                IoC.Resolve<ICmnService>().DeleteProduct(ProductID);
                response.Success = true;
            }
            catch (Exception exp)
            {
                // Success is cleared before Message is set. The order does not matter because both
                // are plain assignments on a local response.
                response.Success = false;
                response.Message = (exp.InnerException ?? exp).Message;
            }
            response.HasPermission = true;
            return response;
        }
        #endregion

        #region ProductGroup
        [HttpPost]
        public JsonResponse<int> CreateProductGroup([FromBody] JObject args)
        {
            string Name = args["Name"].ToObject<string>();
            // A JSON null yields a null ParentID, which is passed to the service unchanged.
            // Whether null means a root group is decided by the service.
            int? ParentID = args["ParentID"].ToObject<int?>();
            bool IsActive = args["IsActive"].ToObject<bool>();

            JsonResponse<int> response = new JsonResponse<int>();
            // Creating a group is gated by the "/WebAPI/ApiBase/CreateProduct" key, not by a
            // group-specific key.
            if (!IoC.Resolve<Garratix.BusinessLogic.Profile.IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/CreateProduct"))
            {
                response.Success = true;
                response.HasPermission = false;
                return response;
            }
            try
            {
                int groupid = IoC.Resolve<ICmnService>().CreateProductGroup(Name, ParentID, IsActive);
                response.Success = true;
                // Data is assigned only after CreateProductGroup returns. If the service throws,
                // Data keeps its default value and the client must rely on Success.
                response.Data = groupid;
            }
            catch (Exception exp)
            {
                response.Message = (exp.InnerException ?? exp).Message;
                response.Success = false;
            }
            response.HasPermission = true;
            return response;
        }

        [HttpPost]
        public JsonResponse UpdateProductGroup([FromBody] JObject args)
        {
            int ProductGroupID = args["ProductGroupID"].ToObject<int>();
            string Name = args["Name"].ToObject<string>();
            int? ParentID = args["ParentID"].ToObject<int?>();
            bool IsActive = args["IsActive"].ToObject<bool>();

            JsonResponse response = new JsonResponse();
            // This uses the same EditProduct key as UpdateProduct.
            if (!IoC.Resolve<Garratix.BusinessLogic.Profile.IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/EditProduct"))
            {
                response.Success = true;
                response.HasPermission = false;
                return response;
            }
            try
            {
                IoC.Resolve<ICmnService>().UpdateProductGroup(ProductGroupID, Name, ParentID, IsActive);
                response.Success = true;
            }
            catch (Exception exp)
            {
                response.Message = (exp.InnerException ?? exp).Message;
                response.Success = false;
            }
            response.HasPermission = true;
            return response;
        }

        [HttpPost]
        public JsonResponse DeleteProductGroup([FromBody] JObject args)
        {
            int ProductGroupID = args["ProductGroupID"].ToObject<int>();
            JsonResponse response = new JsonResponse();
            // This uses the same DeleteProduct key as DeleteProduct.
            if (!IoC.Resolve<Garratix.BusinessLogic.Profile.IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/DeleteProduct"))
            {
                response.Success = true;
                response.HasPermission = false;
                return response;
            }
            try
            {
                IoC.Resolve<ICmnService>().DeleteProductGroup(ProductGroupID);
                response.Success = true;
            }
            catch (Exception exp)
            {
                response.Success = false;
                response.Message = (exp.InnerException ?? exp).Message;
            }
            response.HasPermission = true;
            return response;
        }
        #endregion

        [HttpPost]
        public JsonResponse<JsonProductGroup_Search[]> SearchProductGroups([FromBody] JObject args)
        {
            string Name = args["Name"].ToObject<string>();
            int? ParentID = args["ParentID"].ToObject<int?>();
            string ProductIDs = args["ProductIDs"].ToObject<string>();
            // Unlike the write actions, IsActive is read here as a nullable int rather than a
            // bool, and it is forwarded to the search as is.
            int? IsActive = args["IsActive"].ToObject<int?>();

            int StartIndex = args["StartIndex"].ToObject<int>();
            // The page size arrives under the key "RecordNum", not "PageSize". StartIndex and
            // PageSize go to the service, which does the paging.
            int PageSize = args["RecordNum"].ToObject<int>();

            JsonResponse<JsonProductGroup_Search[]> response = new JsonResponse<JsonProductGroup_Search[]>();
            var productGroups = IoC.Resolve<ICmnService>().SearchProductGroups(Name, ParentID, ProductIDs, IsActive, StartIndex, PageSize);
            // The callback is empty, so only the mapper's default property mapping applies.
            var data = GarratixMapper.Map<Garratix.BusinessLogic.Cmn.ProductGroup_Search, JsonProductGroup_Search>(productGroups, (src, dst) =>
            {

            });
            // TotalCount is read from the service result object rather than from the length of the
            // mapped array.
            response.TotalCount = productGroups.TotalCount;
            response.Data = data;
            response.Success = true;
            return response;
        }

        [HttpPost]
        public JsonResponse<JsonProduct> GetProductByID([FromBody] JObject args)
        {
            int ProductID = args["ProductID"].ToObject<int>();
            var product = IoC.Resolve<ICmnService>().GetProductByID(ProductID);
            // This new instance is replaced on the next line by the mapper's result.
            JsonProduct data = new JsonProduct();
            data = GarratixMapper.Map<Garratix.BusinessLogic.Doctors.Product, JsonProduct>(product);
            // Success is set to true unconditionally. Any exception from the service or the mapper
            // propagates instead of being reported in the response.
            return new JsonResponse<JsonProduct>() { Data = data, Message = "", Success = true };
        }

        [HttpPost]
        public JsonResponse<JsonProductCode[]> GetProductCodeByID([FromBody] JObject args)
        {
            int ProductID = args["ProductID"].ToObject<int>();
            // The result is mapped as a collection of ProductCode, so a single product ID can
            // return several codes.
            var productCode = IoC.Resolve<ICmnService>().GetProductCodeByID(ProductID);
            JsonProductCode[] data = GarratixMapper.Map<Garratix.BusinessLogic.Doctors.ProductCode, JsonProductCode>(productCode, (src, dst) =>
            {
                // Every returned code must have NpPakhsh loaded, because its Name is read without
                // a null check. Without it, mapping throws NullReferenceException.
                dst.PakhshName = src.NpPakhsh.Name;
            });
            return new JsonResponse<JsonProductCode[]>() { Data = data, Message = "", Success = true };
        }
        [HttpPost]
        public JsonResponse<JsonProductCode[]> GetAllProductCode([FromBody] JObject args)
        {
            // The body is accepted but never read. The set of codes is chosen entirely by the
            // service method.
            var productCode = IoC.Resolve<ICmnService>().GetAllProductCodeForDefualtPakhsh();
            JsonProductCode[] data = GarratixMapper.Map<Garratix.BusinessLogic.Doctors.ProductCode, JsonProductCode>(productCode, (src, dst) =>
            {
                // The same NpPakhsh precondition applies as in GetProductCodeByID.
                dst.PakhshName = src.NpPakhsh.Name;
            });
            return new JsonResponse<JsonProductCode[]>() { Data = data, Message = "", Success = true };
        }
        [HttpPost]
        public JsonResponse<JsonProductPrice[]> GetAllProductPrices([FromBody] JObject args)
        {
            // The args parameter is not used, and no date or price-type fields are filled in
            // because the callback is empty.
            var productPrice = IoC.Resolve<ICmnService>().GetAllProductPrices();
            JsonProductPrice[] data = GarratixMapper.Map<Garratix.BusinessLogic.Doctors.ProductPrice, JsonProductPrice>(productPrice, (src, dst) =>
            {
            }
            );
            return new JsonResponse<JsonProductPrice[]>() { Data = data, Message = "", Success = true };

        }

        [HttpPost]
        public JsonResponse<JsonProductPrice[]> GetProductPriceByID([FromBody] JObject args)
        {
            int ProductID = args["ProductID"].ToObject<int>();
            var productPrice = IoC.Resolve<ICmnService>().GetProductPriceByID(ProductID);
            JsonProductPrice[] data = GarratixMapper.Map<Garratix.BusinessLogic.Doctors.ProductPrice, JsonProductPrice>(productPrice, (src, dst) =>
             {
                 // Every price must have NpProductPriceType loaded, because PriceName is read
                 // directly.
                 dst.PriceTypeName = src.NpProductPriceType.PriceName;
                 // PriceDateID is nullable and .Value throws InvalidOperationException for a price
                 // with no date. The service is resolved again for each mapped item to convert the
                 // date ID into its display string.
                 dst.PersianDateIDFormat = IoC.Resolve<ICmnService>().GetDateStrFromDateID(src.PriceDateID.Value);
             });
            return new JsonResponse<JsonProductPrice[]>() { Data = data, Message = "", Success = true };
        }

        [HttpPost]
        public JsonResponse<JsonPubProductPrice[]> GetPubProductPriceByID([FromBody] JObject args)
        {
            int PubProductID = args["PubProductID"].ToObject<int>();
            var pubProductPrice = IoC.Resolve<ICmnService>().GetPubProductPriceByID(PubProductID);
            JsonPubProductPrice[] data = GarratixMapper.Map<Garratix.BusinessLogic.Doctors.PubProductPrice, JsonPubProductPrice>(pubProductPrice, (src, dst) =>
            {
                // The same rule applies as for product prices: each PubProductPrice needs a
                // PriceDateID, and the conversion is done once per item.
                dst.PersianDateIDFormat = IoC.Resolve<ICmnService>().GetDateStrFromDateID(src.PriceDateID.Value);
            });
            return new JsonResponse<JsonPubProductPrice[]>() { Data = data, Message = "", Success = true };
        }

        [HttpPost]
        public JsonResponse<JsonProduct> GetAllProductByID([FromBody] JObject args)
        {
            int ProductID = args["ProductID"].ToObject<int>();
            // This maps like GetProductByID and differs only in the service method it calls. Which
            // products that method returns is decided by the service.
            var product = IoC.Resolve<ICmnService>().GetAllProductByID(ProductID);
            JsonProduct data = new JsonProduct();
            data = GarratixMapper.Map<Garratix.BusinessLogic.Doctors.Product, JsonProduct>(product);
            return new JsonResponse<JsonProduct>() { Data = data, Message = "", Success = true };
        }
        [HttpPost]
        public JsonResponse CheckHasVisitwithAdoptionOrGrade([FromBody] JObject args)
        {
            int ProductID = args["ProductID"].ToObject<int>();
            // The service returns an int. The action does not interpret it and passes it through
            // as text.
            int adopt = IoC.Resolve<ICmnService>().CheckHasVisitwithAdoption(ProductID);

            // The untyped JsonResponse carries the count as a string in Data, so the client must
            // parse it back to a number.
            return new JsonResponse() { Data = adopt.ToString(), Message = "", Success = true };
        }
        [HttpPost]
        public JsonResponse<JsonTour[]> CheckResourceUsesInTour([FromBody] JObject args)
        {
            int ResourceObjectID = args["ResourceObjectID"].ToObject<int>();
            int ResType = args["ResType"].ToObject<int>();
            // ResType is passed through as a raw int. The returned tours are mapped to JsonTour,
            // and an empty list gives an empty array.
            var resultList = IoC.Resolve<ICmnService>().CheckResourceTypeUsesInTour(ResourceObjectID, ResType);
            return new JsonResponse<JsonTour[]>()
            {
                Data = GarratixMapper.Map<Garratix.BusinessLogic.Tours.Tour, JsonTour>(resultList),
                Success = true
            };
        }

        #region PubProduct
        [HttpPost]
        public JsonResponse<JsonPubProductType> GetPubProductTypeByID([FromBody] JObject args)
        {
            int PubProductTypeID = args["PubProductTypeID"].ToObject<int>();
            // This lookup goes through IDoctorService rather than ICmnService.
            PubProductType temp = IoC.Resolve<IDoctorService>().GetPubProductTypeById(PubProductTypeID);
            return new JsonResponse<JsonPubProductType>() { Data = GarratixMapper.Map<PubProductType, JsonPubProductType>(temp), Success = true };
        }

        [HttpPost]
        public JsonResponse<JsonPubProduct[]> GetPubProductByPubProductTypeID([FromBody] JObject args)
        {
            int PubProductTypeID = args["PubProductTypeID"].ToObject<int>();
            // All PubProducts of the given type are fetched and mapped in one call, with no
            // paging.
            var data = GarratixMapper.Map<PubProduct, JsonPubProduct>(IoC.Resolve<IDoctorService>().GetAllPubProductsByTypeId(PubProductTypeID));
            return new JsonResponse<JsonPubProduct[]>() { Data = data, Success = true };
        }

        [HttpPost]
        public JsonResponse<JsonTreeNode[]> GetPubProductTypeByAnbarGhesmatID([FromBody] JObject args)
        {
            int AnbarGhesmatID = args["AnbarGhesmatID"].ToObject<int>();
            var data = IoC.Resolve<ICmnService>().GetPubProductTypeByAnbarGhesmatID(AnbarGhesmatID);
            // The service returns PubProductTreeNode items, which are mapped into the generic
            // JsonTreeNode shape used by tree views.
            return new JsonResponse<JsonTreeNode[]>() { Data = GarratixMapper.Map<BusinessLogic.Cmn.PubProductTreeNode, JsonTreeNode>(data), Success = true };
        }
        [HttpPost]
        public JsonResponse<JsonTreeNode[]> GetPubProductTypeByAnbarGhesmatIDForTour([FromBody] JObject args)
        {
            int AnbarGhesmatID = args["AnbarGhesmatID"].ToObject<int>();

            // TourUserID is required, while TourTypeID and TourID may be null. Note that the
            // service receives TourID before TourTypeID, the reverse of the order in which they
            // are read.
            int TourUserID = args["TourUserID"].ToObject<int>();
            int? TourTypeID = args["TourTypeID"].ToObject<int?>();
            int? TourID = args["TourID"].ToObject<int?>();
            var data = IoC.Resolve<ICmnService>().GetPubProductTypeByAnbarGhesmatIDForTour(AnbarGhesmatID, TourUserID, TourID, TourTypeID);
            return new JsonResponse<JsonTreeNode[]>() { Data = GarratixMapper.Map<BusinessLogic.Cmn.PubProductTreeNode, JsonTreeNode>(data), Success = true };
        }
        [HttpPost]
        public JsonResponse<JsonPubProduct> GetPubProductByID([FromBody] JObject args)
        {
            int PubProductID = args["PubProductID"].ToObject<int>();
            var data = IoC.Resolve<ICmnService>().GetPubProductByID(PubProductID);
            // No mapping callback is given, so only default property mapping applies to the single
            // result.
            return new JsonResponse<JsonPubProduct>() { Data = GarratixMapper.Map<PubProduct, JsonPubProduct>(data), Success = true };
        }

        [HttpPost]
        public JsonResponse<JsonPubProduct> GetAllPubProductByID([FromBody] JObject args)
        {
            int PubProductID = args["PubProductID"].ToObject<int>();
            // This mirrors GetPubProductByID and differs only in the service method.
            var data = IoC.Resolve<ICmnService>().GetAllPubProductByID(PubProductID);
            return new JsonResponse<JsonPubProduct>() { Data = GarratixMapper.Map<PubProduct, JsonPubProduct>(data), Success = true };
        }

        [HttpPost]
        public JsonResponse<JsonPubProductType[]> GetAllPubProductTypes([FromBody] JObject args)
        {
            // The token is passed to the service without any check here, and a missing "token" key
            // throws during parsing.
            string token = args["token"].ToObject<string>();
            var response = new JsonResponse<JsonPubProductType[]>();
            // The source type is GetAllTreeCodeTypeOrder, not PubProductType, so the output fields
            // depend on the mapper's name-based mapping between those two types.
            JsonPubProductType[] data = GarratixMapper.Map<GetAllTreeCodeTypeOrder, JsonPubProductType>(IoC.Resolve<IDoctorService>().GetAllPubProductTypes_order(token));
            response.Success = true;
            response.Data = data;
            return response;
        }
        [HttpPost]
        public JsonResponse<JsonPubProductType[]> GetAllPubProductTypes_Resource()
        {
            var response = new JsonResponse<JsonPubProductType[]>();
            JsonPubProductType[] data = GarratixMapper.Map<PubProductType, JsonPubProductType>(IoC.Resolve<IDoctorService>().GetAllPubProductTypes_Resource());
            response.Success = true;
            response.Data = data;
            return response;
        }

        [HttpPost]
        public JsonResponse<JsonPubProduct[]> GetAllPubProducts([FromBody] JObject args)
        {
            string token = args["token"].ToObject<string>();
            var data = GarratixMapper.Map<PubProduct, JsonPubProduct>(IoC.Resolve<IDoctorService>().GetAllPubProducts(token));
            return new JsonResponse<JsonPubProduct[]>() { Data = data, Success = true };
        }
        [HttpPost]
        public JsonResponse<JsonPubProduct[]> GetAllPubProducts_Resource()
        {
            // Like the action above, this takes no parameters and returns the full list from the
            // _Resource service method.
            var data = GarratixMapper.Map<PubProduct, JsonPubProduct>(IoC.Resolve<IDoctorService>().GetAllPubProducts_Resource());
            return new JsonResponse<JsonPubProduct[]>() { Data = data, Success = true };
        }

        [HttpPost]
        public JsonResponse<int> CreatePubProductType([FromBody] JObject args)
        {
            string Name = args["Name"].ToObject<string>();
            int? ParentID = args["ParentID"].ToObject<int?>();
            // IsActive is a required bool, so a JSON null or a missing key throws during parsing,
            // before the permission check.
            bool IsActive = args["IsActive"].ToObject<bool>();

            var response = new JsonResponse<int>();
            // PubProduct types are gated by the "/WebAPI/ApiBase/CreatePubProduct" key.
            if (!IoC.Resolve<Garratix.BusinessLogic.Profile.IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/CreatePubProduct"))
            {
                response.Success = true;
                response.HasPermission = false;
                return response;
            }
            try
            {
                int pubProductTypeID = IoC.Resolve<ICmnService>().CreatePubProductType(Name, ParentID, IsActive);
                // The new type's ID is returned in Data only when the service call succeeds.
                // Otherwise Data keeps its default value and Message holds the error text.
                response.Data = pubProductTypeID;
                response.Success = true;
            }
            catch (Exception exp)
            {
                response.Message = (exp.InnerException ?? exp).Message;
                response.Success = false;
            }
            response.HasPermission = true;
            return response;
        }
        #endregion

    }
}
