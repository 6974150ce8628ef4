/*
 * Exposes ICmnService's tree and stock lookups as POST actions. Each action reads any filters from
 * a JObject body and resolves ICmnService through IoC. It maps the service's models to JSON DTOs
 * with Map and wraps the array in a JsonResponse marked successful and permitted. Several search
 * actions re-parent top-level nodes onto an added root with EntityID "R0", so the client gets a
 * single-rooted tree. Only DeleteAnbarPubProduct checks a permission and catches service errors;
 * the other actions let exceptions escape.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.Common;
using Garratix.BusinessLogic.Cmn;
using Garratix.Web.API.DTO.Cmn;

using Garratix.BusinessLogic;
using Garratix.Models;
using Garratix.Web.API.DTO;
using Garratix.Controllers.Filters;
using Garratix.API.DTO.Cmn;
using Garratix.BusinessLogic.Profile;

namespace Garratix.Controllers
{
    [SessionTimeout]
    public partial class ApiBaseController : ApiController
    {

        /// <summary>
        /// Returns the organization tree filtered by department name, user name and an integer
        /// active flag. The three values go to the service unchanged, and each OrganizationTreeNode
        /// is mapped to a JsonTreeNode.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonTreeNode[]> GetOrganizationTree([FromBody]JObject args)
        {
            // Every key must be present in the body: indexing a JObject with an absent key yields
            // null, and calling ToObject on that throws before the service is reached. A JSON null
            // for isDepartmentActive also fails, since it cannot become an int.
            string departmentName = args["departmentName"].ToObject<string>();
            string userName = args["userName"].ToObject<string>();
            int isDepartmentActive = args["isDepartmentActive"].ToObject<int>();

            JsonResponse<JsonTreeNode[]> response = new JsonResponse<JsonTreeNode[]>();

            var data = IoC.Resolve<ICmnService>().GetOrganizationTree(departmentName, userName, isDepartmentActive).Map<OrganizationTreeNode, JsonTreeNode>();

            response.Data = data;
            // These flags are set with no check. A service exception escapes the action rather
            // than coming back as Success false.
            response.HasPermission = true;
            response.Success = true;

            return response;
        }

        /// <summary>
        /// Returns the location tree plus the ID from GetTehranID. That ID travels as text in
        /// Message, not in Data, so clients must parse Message to use it.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonLocationTreeNode_load[]> GetLocationTree()
        {
            JsonResponse<JsonLocationTreeNode_load[]> response = new JsonResponse<JsonLocationTreeNode_load[]>();
            var data = IoC.Resolve<ICmnService>().GetLocationTree().Map<LocationTree_Resource, JsonLocationTreeNode_load>();
            var TehranID = IoC.Resolve<ICmnService>().GetTehranID();
 
            response.Message = TehranID.ToString();
            response.Data = data;
            response.HasPermission = true;
            response.Success = true;

            return response;
        }

        /// <summary>
        /// Unfiltered skill tree, mapped without any re-parenting.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonTreeNode[]> GetSkillTree()
        {
            JsonResponse<JsonTreeNode[]> response = new JsonResponse<JsonTreeNode[]>();

            var data = IoC.Resolve<ICmnService>().GetSkillTree().Map<SkillTreeNode, JsonTreeNode>();

            response.Data = data;
            response.HasPermission = true;
            response.Success = true;

            return response;
        }
        /// <summary>
        /// Skill search by name, returned as a single-rooted tree.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonTreeNode[]> GetSkillTree_Resource([FromBody]JObject args)
        {
            string skillName = args["SkillName"].ToObject<string>();
            JsonResponse<JsonTreeNode[]> response = new JsonResponse<JsonTreeNode[]>();

            var data = IoC.Resolve<ICmnService>().GetSkillTree_Resource(skillName).Map<SkillTreeNode, JsonTreeNode>(action: (src, dst) =>
            {
                // Top-level nodes, whose ParentID is null after mapping, are pointed at the root
                // "R0". Nodes that already have a parent keep it.
                dst.ParentID = dst.ParentID == null ? "R0" : dst.ParentID;
            });

            // Array.Resize copies into a new array one slot longer, and the root goes into the
            // last slot. Example: 3 mapped nodes, two of them top-level, become 4 entries, with
            // the root at index 3 and the two former top-level nodes under it. An empty result
            // still returns the root alone.
            Array.Resize(ref data, data.Length + 1);
            data[data.GetUpperBound(0)] = new JsonTreeNode() { ParentID = null, EntityID = "R0", FullText = "تخصص", Text = "تخصص" };

            response.Data = data;
            response.HasPermission = true;
            response.Success = true;

            return response;
        }

        /// <summary>
        /// Location search tree. Unlike the other search trees, it relabels an existing node as
        /// root instead of appending one.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonTreeNode[]> GetLocationTree_Resource([FromBody]JObject args)
        {
            string locationName = args["LocationName"].ToObject<string>();
            JsonResponse<JsonTreeNode[]> response = new JsonResponse<JsonTreeNode[]>();

            var data = IoC.Resolve<ICmnService>().GetLocationTree_Resource(locationName).Map<LocationTree_Resource, JsonTreeNode>(action: (src, dst) =>
              {
                  // Nodes whose ParentID is the string "1" move under "R0". A null ParentID is
                  // left as it is.
                  dst.ParentID = dst.ParentID == "1" ? "R0" : dst.ParentID;
              });
            // The first mapped node is relabeled "R0", so the nodes re-parented above attach to
            // it. This takes element 0 to be the node those children called "1". With no rows,
            // data[0] throws IndexOutOfRangeException.
            data[0].EntityID = "R0";

            response.Data = data;
            response.HasPermission = true;
            response.Success = true;

            return response;
        }

        /// <summary>
        /// Department/user tree, returned as the service gives it after mapping.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonTreeNode[]> GetDepartmentUserTree()
        {
            JsonResponse<JsonTreeNode[]> response = new JsonResponse<JsonTreeNode[]>();

            var data = IoC.Resolve<ICmnService>().GetDepartmentUserTree().Map<DepartmentUserTreeNode, JsonTreeNode>();

            response.Data = data;
            response.HasPermission = true;
            response.Success = true;

            return response;
        }

        /// <summary>
        /// Full product tree with no filters and no added root.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonTreeNode[]> GetProductTree()
        {
            JsonResponse<JsonTreeNode[]> response = new JsonResponse<JsonTreeNode[]>();

            var data = IoC.Resolve<ICmnService>().GetProductTree().Map<ProductTreeNode, JsonTreeNode>();

            response.Data = data;
            response.HasPermission = true;
            response.Success = true;

            return response;
        }

        /// <summary>
        /// Product search by name, code and the PakhshID, BrandID and CompanyID integers. It
        /// finishes with the same "R0" root scheme as GetSkillTree_Resource.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonTreeNode[]> GetProductTreeResource([FromBody]JObject args)
        {
            string productName = args["ProductName"].ToObject<string>();
            string productCode = args["ProductCode"].ToObject<string>();
            // These three IDs must be JSON numbers; a null or absent value throws before the
            // search runs.
            Int32 pakhshID = args["PakhshID"].ToObject<int>();
            Int32 brandID = args["BrandID"].ToObject<int>();
            Int32 companyID = args["CompanyID"].ToObject<int>();
            JsonResponse<JsonTreeNode[]> response = new JsonResponse<JsonTreeNode[]>();

            var data = IoC.Resolve<ICmnService>().GetProductTreeResource(productName, productCode, pakhshID, brandID, companyID).Map<ProductTreeNode, JsonTreeNode>(action: (src, dst) =>
            {
                dst.ParentID = dst.ParentID == null ? "R0" : dst.ParentID;
            });

            Array.Resize(ref data, data.Length + 1);
            // The appended root has its own display text, and its EntityID "R0" matches the
            // ParentID written by the mapping action above.
            data[data.GetUpperBound(0)] = new JsonTreeNode() { ParentID = null, EntityID = "R0", FullText = "گروه/ محصول", Text = "گروه/ محصول" };

            response.Data = data;
            response.HasPermission = true;
            response.Success = true;

            return response;
        }
        

        /// <summary>
        /// Same single-rooted shape as GetProductTreeResource, but the service search takes a name,
        /// RivalBrandID and RivalCompanyID. It still maps ProductTreeNode.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonTreeNode[]> GetRivalProductTree_Resource([FromBody]JObject args)
        {
            string Name = args["Name"].ToObject<string>();
            Int32 RivalBrandID = args["RivalBrandID"].ToObject<int>();
            Int32 RivalCompanyID = args["RivalCompanyID"].ToObject<int>();
          
            JsonResponse<JsonTreeNode[]> response = new JsonResponse<JsonTreeNode[]>();

            var data = IoC.Resolve<ICmnService>().GetRivalProductTreeResource(Name, RivalBrandID, RivalCompanyID).Map<ProductTreeNode, JsonTreeNode>(action: (src, dst) =>
            {
                dst.ParentID = dst.ParentID == null ? "R0" : dst.ParentID;
            });

            Array.Resize(ref data, data.Length + 1);
            // The root text is the same as in GetProductTreeResource.
            data[data.GetUpperBound(0)] = new JsonTreeNode() { ParentID = null, EntityID = "R0", FullText = "گروه/ محصول", Text = "گروه/ محصول" };

            response.Data = data;
            response.HasPermission = true;
            response.Success = true;

            return response;
        }


        /// <summary>
        /// Unfiltered pub product tree.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonTreeNode[]> GetPubProductTree()
        {
            JsonResponse<JsonTreeNode[]> response = new JsonResponse<JsonTreeNode[]>();

            var data = IoC.Resolve<ICmnService>().GetPubProductTree().Map<PubProductTreeNode, JsonTreeNode>();

            response.Data = data;
            response.HasPermission = true;
            response.Success = true;

            return response;
        }


        /// <summary>
        /// Pub product search by name, code and sample type, with the "R0" root appended.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonTreeNode[]> GetPubProductTreeResource([FromBody]JObject args)
        {
            string pubProductName = args["PubProductName"].ToObject<string>();
            string pubProductCode = args["PubProductCode"].ToObject<string>();
            // SampleType is read as int?, so a JSON null is accepted and passed to the service as
            // null. The key itself must still be present.
            int? sampleType = args["SampleType"].ToObject<int?>();
            JsonResponse<JsonTreeNode[]> response = new JsonResponse<JsonTreeNode[]>();

            var data = IoC.Resolve<ICmnService>().GetPubProductTreeResource(pubProductName, pubProductCode, sampleType).Map<PubProductTreeNode, JsonTreeNode>(action: (src, dst) =>
            {
                dst.ParentID = dst.ParentID == null ? "R0" : dst.ParentID;
            });

            Array.Resize(ref data, data.Length + 1);
            data[data.GetUpperBound(0)] = new JsonTreeNode() { ParentID = null, EntityID = "R0", FullText = "گروه/ کالای تبلیغاتی", Text = "گروه/ کالای تبلیغاتی" };

            response.Data = data;
            response.HasPermission = true;
            response.Success = true;

            return response;
        }

        /// <summary>
        /// Tour tree mapped from TourTreeNode with no extra processing.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonTreeNode[]> GetTourTree()
        {
            JsonResponse<JsonTreeNode[]> response = new JsonResponse<JsonTreeNode[]>();

            var data = IoC.Resolve<ICmnService>().GetTourTree().Map<TourTreeNode, JsonTreeNode>();

            response.Data = data;
            response.HasPermission = true;
            response.Success = true;

            return response;
        }

        /// <summary>
        /// Pakhsh tree mapped from PakhshTreeNode with no extra processing.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonTreeNode[]> GetPakhshTree()
        {
            JsonResponse<JsonTreeNode[]> response = new JsonResponse<JsonTreeNode[]>();

            var data = IoC.Resolve<ICmnService>().GetPakhshTree().Map<PakhshTreeNode, JsonTreeNode>();

            response.Data = data;
            response.HasPermission = true;
            response.Success = true;

            return response;
        }

        /// <summary>
        /// Company/brand search tree. The service result is fetched before the response is built,
        /// then mapped and given the "R0" root like the other search trees.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonTreeNode[]> GetCompanyBrandTree_Resource([FromBody]JObject args)
        {
            string companyName = args["companyName"].ToObject<string>();
            string brandName = args["brandName"].ToObject<string>();
            int isActive = args["isActive"].ToObject<int>();
            var data = IoC.Resolve<ICmnService>().GetCompanyBrandTree(companyName, brandName, isActive);
            JsonResponse<JsonTreeNode[]> response = new JsonResponse<JsonTreeNode[]>();

            var Nodes = data.Map<CompanyBrandTreeNode, JsonTreeNode>(action: (src, dst) =>
            {
                dst.ParentID = dst.ParentID == null ? "R0" : dst.ParentID;
            });

            Array.Resize(ref Nodes, Nodes.Length + 1);
            Nodes[Nodes.GetUpperBound(0)] = new JsonTreeNode() { ParentID = null, EntityID = "R0", FullText = "کمپانی/برند", Text = "کمپانی/برند" };

            response.Data = Nodes;
            response.HasPermission = true;
            response.Success = true;

            return response;
        }



        /// <summary>
        /// Calls the same service method as GetCompanyBrandTree_Resource with empty name filters
        /// and -1 for the active flag. Top-level nodes keep their null ParentID, since no root is
        /// added.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonTreeNode[]> GetCompanyBrandTree()
        {
            JsonResponse<JsonTreeNode[]> response = new JsonResponse<JsonTreeNode[]>();

            var data = IoC.Resolve<ICmnService>().GetCompanyBrandTree(string.Empty, string.Empty, -1).Map<CompanyBrandTreeNode, JsonTreeNode>();

            response.Data = data;
            response.HasPermission = true;
            response.Success = true;

            return response;
        }

        /// <summary>
        /// Returns department/user data in the combo-tree DTO shape. The fully qualified name
        /// selects the Garratix.API.DTO.Cmn version of JsonComboTreeDepartmentUserNode.
        /// </summary>
        [HttpPost]
        public JsonResponse<Garratix.API.DTO.Cmn.JsonComboTreeDepartmentUserNode[]> GetDepartmentUserComboTreeData()
        {
            JsonResponse<Garratix.API.DTO.Cmn.JsonComboTreeDepartmentUserNode[]> response = new JsonResponse<Garratix.API.DTO.Cmn.JsonComboTreeDepartmentUserNode[]>();

            var data = IoC.Resolve<ICmnService>().GetDepartmentUserComboTreeData().Map<ComboTreeDepartmentUserNode, Garratix.API.DTO.Cmn.JsonComboTreeDepartmentUserNode>();

            response.Data = data;
            response.HasPermission = true;
            response.Success = true;

            return response;
        }


        /// <summary>
        /// Anbar tree mapped from AnbarTreeNode with no extra processing.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonTreeNode[]> GetAnbarTree()
        {
            JsonResponse<JsonTreeNode[]> response = new JsonResponse<JsonTreeNode[]>();

            var data = IoC.Resolve<ICmnService>().GetAnbarTree().Map<AnbarTreeNode, JsonTreeNode>();

            response.Data = data;
            response.HasPermission = true;
            response.Success = true;

            return response;
        }


        /// <summary>
        /// Lists pub product rows for the anbarID, anbarGhesmatID and anbarTypeID given in the
        /// body.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonVAnbarPubProduct[]> GetAnbarPubProduct([FromBody]JObject args)
        {
            int anbarID = args["anbarID"].ToObject<int>();
            int anbarGhesmatID = args["anbarGhesmatID"].ToObject<int>();
            int anbarTypeID = args["anbarTypeID"].ToObject<int>();

            JsonResponse<JsonVAnbarPubProduct[]> response = new JsonResponse<JsonVAnbarPubProduct[]>();

            // The service takes the type ID first, then anbarID and anbarGhesmatID. That differs
            // from the order the body is read, so keep the argument positions when editing either
            // side.
            var data = IoC.Resolve<ICmnService>().GetAnbarPubProduct(anbarTypeID, anbarID, anbarGhesmatID).Map<VAnbarPubProduct, JsonVAnbarPubProduct>();

            response.Data = data;
            response.HasPermission = true;
            response.Success = true;

            return response;
        }

        /// <summary>
        /// All anbar pub product rows, with no filter and no paging.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonVAnbarGhesmatPupProduct[]> GetAllAnbarPubProduct()
        {
            JsonResponse<JsonVAnbarGhesmatPupProduct[]> response = new JsonResponse<JsonVAnbarGhesmatPupProduct[]>();

            var data = IoC.Resolve<ICmnService>().GetAllAnbarPubProduct().Map<VAnbarGhesmatPupProduct, JsonVAnbarGhesmatPupProduct>();

            response.Data = data;
            response.HasPermission = true;
            response.Success = true;

            return response;
        }


        /// <summary>
        /// Both ID lists are read as raw strings and passed on unparsed. The service receives
        /// AnbarIDs first, the reverse of the order they are read.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonGet_AnbarPubProduct[]> GetAnbarPubProductByAnbarAnbarGhesmatID([FromBody]JObject args)
        {
            string PubProductIDs = args["PubProductIDs"].ToObject<string>();
            string AnbarIDs = args["AnbarIDs"].ToObject<string>();

            JsonResponse<JsonGet_AnbarPubProduct[]> response = new JsonResponse<JsonGet_AnbarPubProduct[]>();
            var data = IoC.Resolve<ICmnService>().GetAnbarPubProductByAnbarAnbarGhesmatID(AnbarIDs, PubProductIDs)
                .Map<Get_AnbarPubProduct, JsonGet_AnbarPubProduct>();
            response.Data = data;
            response.HasPermission = true;
            response.Success = true;

            return response;
        }



        /// <summary>
        /// Deletes one anbar pub product entry, after a per-URL permission check for the current
        /// user.
        /// </summary>
        [HttpPost]
        public JsonResponse DeleteAnbarPubProduct([FromBody]JObject args)
        {
            // Both values are parsed before the permission check, so a malformed body throws even
            // for a caller without permission.
            int anbarGhesmatID = args["AnbarGhesmatID"].ToObject<int>();
            int pubProductID = args["PubProductID"].ToObject<int>();

            JsonResponse response = new JsonResponse();

            // Access is decided by the user's permission on the URL string given here, not by this
            // action's route.
            if (!IoC.Resolve<IUserService>().UserHasWebServiceUrlPermission(GarratixContext.Current.User.UserID, "/WebAPI/ApiBase/DeleteAssignPubProductToAnbar"))
            {
                // A denial is reported as Success true with HasPermission false, and nothing is
                // deleted. Clients must test HasPermission, not only Success.
                response.Success = true;
                response.HasPermission = false;
                return response;
            }
            try
            {
                IoC.Resolve<ICmnService>().DeleteAnbarPubProduct(anbarGhesmatID, pubProductID);
                response.Success = true;
            }
            catch (Exception ex)
            {
                // The inner exception's message is used when one exists, otherwise the outer
                // message. Either way, Success false carries the error back instead of throwing.
                response.Message = ex.InnerException != null ? ex.InnerException.Message : ex.Message;
                response.Success = false;
            }
            // Reached after both success and a caught failure, so HasPermission is true whenever
            // the check passed.
            response.HasPermission = true;
            return response;
        }

        /// <summary>
        /// Paged search over anbar pub products. StartIndex and RecordNum go straight to the
        /// service, which also reports a total count.
        /// </summary>
        [HttpPost]
        public JsonResponse<JsonVAnbarGhesmatPupProduct[]> AnbarPubProductSearch([FromBody]JObject args)
        {
            string AnbarEntiryIDs = args["AnbarEntiryIDs"].ToObject<string>();
            string PubProductTypeIDs = args["PubProductTypeIDs"].ToObject<string>();
            int StartIndex = args["StartIndex"].ToObject<int>();
            int RecordNum = args["RecordNum"].ToObject<int>(); ;

            JsonResponse<JsonVAnbarGhesmatPupProduct[]> response = new JsonResponse<JsonVAnbarGhesmatPupProduct[]>();

            var temp = IoC.Resolve<ICmnService>().GetAnbarPubProductById(AnbarEntiryIDs, PubProductTypeIDs, StartIndex, RecordNum);
            // The result is cast to List<AnbarGhesmatPubProduct_Search> only to call Map. A result
            // of another runtime type would throw InvalidCastException here.
            var data = ((List<AnbarGhesmatPubProduct_Search>)temp).Map<AnbarGhesmatPubProduct_Search, JsonVAnbarGhesmatPupProduct>();


            response.Data = data;
            // Data holds what the service returned for StartIndex and RecordNum. TotalCount is
            // copied from that same unmapped result and is the only count the client receives for
            // paging.
            response.TotalCount = temp.TotalCount;
            response.HasPermission = true;
            response.Success = true;

            return response;
        }

    }
}
