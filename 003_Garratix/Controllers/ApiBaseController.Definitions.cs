/*
 * Exposes POST endpoints on the shared API base controller that return reference data, stock
 * figures and device lists, each wrapped in a JsonResponse. Each action reads its inputs either by
 * key from a loose JObject body or from a typed JsonEntityIdsDeviceToken body. It then resolves a
 * service (ICmnService, ITourService or IUserService) through IoC.Resolve on every call and
 * converts the returned entities into DTOs with GarratixMapper.Map. Many definition lookups first
 * find a parent node by a backslash-separated path and then fetch that node's children by its
 * DfnID. The actions keep no state between calls, and every response they build has Success set to
 * true.
 */
using Garratix.API.DTO.Forosh;
using Garratix.API.DTO.Tablet;
using Garratix.BusinessLogic;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Foroshes;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.BusinessLogic.Tours;
using Garratix.Models;
using Garratix.Web.API.DTO.Doctors;
using Garratix.Web.API.DTO.Tours;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Web;
using System.Web.Http;

namespace Garratix.Controllers
{
	public partial class ApiBaseController : ApiController
	{
		/// <summary>
		/// Returns the whole inventory list for invoices without filtering. Passing null to the
		/// mapper means no extra per-item step runs after the default mapping.
		/// </summary>
		[HttpPost]
		public Web.API.DTO.JsonResponse<API.DTO.Forosh.JsonForoshDaily[]> GetAllMojodiForInvoice([FromBody] JObject args)
		{
			API.DTO.Forosh.JsonForoshDaily[] res2 = GarratixMapper.Map<ForoshDaily, API.DTO.Forosh.JsonForoshDaily>(IoC.Resolve<ICmnService>().GetAllMojoodiForInvoice(), null);
			return new Web.API.DTO.JsonResponse<API.DTO.Forosh.JsonForoshDaily[]>
			{
				Data = res2,
				Success = true
			};
		}

		/// <summary>
		/// Returns two separate stock figures from one request: the warehouse-section figure goes
		/// in Data and the tour figure goes in Message as text.
		/// </summary>
		[HttpPost]
		public Web.API.DTO.JsonResponse<int> GetAllMojodiForHavaleh([FromBody] JObject args)
		{
			// JObject key lookups are case-sensitive. A missing key yields null, and calling
			// ToObject on it throws, so the client must send all five keys with this exact casing.
			int pupProductID = args["PupProductID"].ToObject<int>();
			int anbarGhesmatID = args["AnbarGhesmatID"].ToObject<int>();
			int userID = args["UserID"].ToObject<int>();
			int tourID = args["TourID"].ToObject<int>();
			int tourTypeID = args["TourTypeID"].ToObject<int>();
			// Only the product and warehouse-section IDs feed this count. The user, tour and
			// tour-type IDs are used only by the tour figure on the next line.
			int res2 = IoC.Resolve<ITourService>().GetMojodiForHavaleh(pupProductID, anbarGhesmatID);
			// The tour figure is a double, while JsonResponse<int>.Data can only hold an int. It
			// is therefore carried as text in Message, and the client must parse it back.
			double resTour = IoC.Resolve<ITourService>().GetTourMojodiForHavaleh(pupProductID, userID, tourID, tourTypeID);
			return new Web.API.DTO.JsonResponse<int>
			{
				Data = res2,
				Message = resTour.ToString(),
				Success = true
			};
		}

		[HttpPost]
		public Web.API.DTO.JsonResponse<int> GetMojodiCanHavalehOutTourBack([FromBody] JObject args)
		{
			int pupProductID = args["PupProductID"].ToObject<int>();
			int userID = args["UserID"].ToObject<int>();
			// DateID arrives as a slash-separated date string. A null value or a missing key makes
			// the Split on the next line throw.
			string persianDateID = args["DateID"].ToObject<string>();
			// Removes the slashes and parses the remaining digits as one int, so "12/34/56"
			// becomes "123456" and then 123456. Any non-digit character left over, or a value too
			// large for an int, makes Convert.ToInt32 throw.
			int persianDateIDEn = Convert.ToInt32(string.Join("", persianDateID.Split('/')));
			int res2 = IoC.Resolve<ICmnService>().GetMojodiCanHavalehOutTourBack(pupProductID, userID, persianDateIDEn);
			return new Web.API.DTO.JsonResponse<int>
			{
				Data = res2,
				Success = true
			};
		}

		/// <summary>
		/// Both _Tab endpoints below pass the tour IDs through BaseStatic.ReplaceFunction before
		/// the service call, together with the caller's device token.
		/// </summary>
		[HttpPost]
		public Web.API.DTO.JsonResponse<Garratix.API.DTO.Tours.JsonTourUserPubProduct[]> GetAllTourUserPubProductFormUser_Tab([FromBody] JsonEntityIdsDeviceToken jsonEntityIdsModel)
		{
			Garratix.API.DTO.Tours.JsonTourUserPubProduct[] res2 = GarratixMapper.Map<TourUserPubProduct, Garratix.API.DTO.Tours.JsonTourUserPubProduct>(IoC.Resolve<ITourService>().GetAllTourUserPubProductFormUser_Tab(BaseStatic.ReplaceFunction(jsonEntityIdsModel.TourIDs), jsonEntityIdsModel.DeviceTockenID), null);
			return new Web.API.DTO.JsonResponse<Garratix.API.DTO.Tours.JsonTourUserPubProduct[]>
			{
				Data = res2,
				Success = true
			};
		}

		[HttpPost]
		public Web.API.DTO.JsonResponse<Web.API.DTO.Tours.JsonTourVisitProduct[]> GetAllTourVisitProductsForTour_Tab([FromBody] JsonEntityIdsDeviceToken jsonEntityIdsModel)
		{
			// Unlike most actions here, this one passes a per-item callback to the mapper so that
			// each DTO gets a display name computed from its source entity.
			Web.API.DTO.Tours.JsonTourVisitProduct[] res2 = GarratixMapper.Map<TourVisitProduct, Web.API.DTO.Tours.JsonTourVisitProduct>(IoC.Resolve<ITourService>().GetAllTourVisitProductsForTour_Tab(BaseStatic.ReplaceFunction(jsonEntityIdsModel.TourIDs), jsonEntityIdsModel.DeviceTockenID), delegate (TourVisitProduct src, Web.API.DTO.Tours.JsonTourVisitProduct dst)
			{
				// Prefers the product's CommonName and falls back to the brand Name, then to an
				// empty string. If NpProduct is present but its CommonName is null, the name stays
				// null and no fallback is tried.
				dst.ProductName = ((src.NpProduct != null) ? src.NpProduct.CommonName : ((src.NpBrand != null && src.NpBrand.Name != null) ? src.NpBrand.Name : ""));
			});
			Web.API.DTO.JsonResponse<Web.API.DTO.Tours.JsonTourVisitProduct[]> res = new Web.API.DTO.JsonResponse<Web.API.DTO.Tours.JsonTourVisitProduct[]>();
			res.Success = true;
			// Message carries the number of mapped rows as text, so a client can read the count
			// without walking Data.
			res.Message = res2.Count().ToString();
			res.Data = res2;
			// UserStatus is set only when the token is exactly the empty string. A null token
			// skips this block and leaves UserStatus at its default.
			if (jsonEntityIdsModel.DeviceTockenID == "")
			{
				// An empty identity name marks the caller as not signed in. Any other name,
				// including null, falls through to the next branch and sets UserStatus to true.
				if (HttpContext.Current.User.Identity.Name == "")
				{
					res.UserStatus = false;
				}
				else if (HttpContext.Current.User.Identity.Name != "")
				{
					res.UserStatus = true;
				}
			}
			return res;
		}

		[HttpPost]
		public Web.API.DTO.JsonResponse<Web.API.DTO.Tours.JsonTourVisitPubProduct[]> GetAllTourVisitPubProductsForTour_Tab([FromBody] JsonEntityIdsDeviceToken jsonEntityIdsModel)
		{
			// This service call takes only the tour IDs; the device token in the body is not
			// passed on, unlike the two actions above.
			Web.API.DTO.Tours.JsonTourVisitPubProduct[] res2 = GarratixMapper.Map<TourVisitPubProduct, Web.API.DTO.Tours.JsonTourVisitPubProduct>(IoC.Resolve<ITourService>().GetAllTourVisitPubProductsForTour_Tab(BaseStatic.ReplaceFunction(jsonEntityIdsModel.TourIDs)), null);
			return new Web.API.DTO.JsonResponse<Web.API.DTO.Tours.JsonTourVisitPubProduct[]>
			{
				Data = res2,
				Success = true
			};
		}

		[HttpPost]
		public Web.API.DTO.JsonResponse<API.DTO.Cmn.JsonTourSegmentation[]> GetAllTourSegmentations([FromBody] JObject args)
		{
			API.DTO.Cmn.JsonTourSegmentation[] res2 = GarratixMapper.Map<TourSegmentation, API.DTO.Cmn.JsonTourSegmentation>(IoC.Resolve<ICmnService>().GetTourSegmentations(), null);
			return new Web.API.DTO.JsonResponse<API.DTO.Cmn.JsonTourSegmentation[]>
			{
				Data = res2,
				Success = true
			};
		}

		[HttpPost]
		public Web.API.DTO.JsonResponse<API.DTO.JsonDefinition[]> GetDefinitionsByParentDfnID([FromBody] JObject args)
		{
			// Expects an integer under "ParentDfnID"; a value that is not an integer makes
			// ToObject throw.
			int parentDfnID = args["ParentDfnID"].ToObject<int>();
			API.DTO.JsonDefinition[] res2 = GarratixMapper.Map<Definition, API.DTO.JsonDefinition>(IoC.Resolve<ICmnService>().GetDefinitionsByParentDfnID(parentDfnID), null);
			return new Web.API.DTO.JsonResponse<API.DTO.JsonDefinition[]>
			{
				Data = res2,
				Success = true
			};
		}

		[HttpPost]
		public Web.API.DTO.JsonResponse<API.DTO.JsonDefinition[]> GetAllDefinitions()
		{
			API.DTO.JsonDefinition[] res2 = GarratixMapper.Map<Definition, API.DTO.JsonDefinition>(IoC.Resolve<ICmnService>().GetAllDefinition(), null);
			return new Web.API.DTO.JsonResponse<API.DTO.JsonDefinition[]>
			{
				Data = res2,
				Success = true
			};
		}

		[HttpPost]
		public Web.API.DTO.JsonResponse<API.DTO.JsonDefinition[]> GetAllDefinitionByDfnID([FromBody] JObject args)
		{
			// Uses the key "DfnID" here. GetAllActionPlanScopeTypesDetail below expects "dfnID"
			// for the same service call, and because keys are case-sensitive the two are not
			// interchangeable.
			int dfnID = args["DfnID"].ToObject<int>();
			API.DTO.JsonDefinition[] res2 = GarratixMapper.Map<Definition, API.DTO.JsonDefinition>(IoC.Resolve<ICmnService>().GetAllChildDefinitionByID(dfnID), null);
			return new Web.API.DTO.JsonResponse<API.DTO.JsonDefinition[]>
			{
				Data = res2,
				Success = true
			};
		}

		[HttpPost]
		public Web.API.DTO.JsonResponse<API.DTO.JsonDefinition[]> GetAllActionPlanScopeTypes()
		{
			// The C# literal resolves to the single-backslash path Dfn\ActionPlanScopeType, and
			// only one level of children under it is requested.
			API.DTO.JsonDefinition[] res2 = GarratixMapper.Map<Definition, API.DTO.JsonDefinition>(IoC.Resolve<ICmnService>().GetAllChildDefinitionByPath1Level("Dfn\\ActionPlanScopeType"), null);
			return new Web.API.DTO.JsonResponse<API.DTO.JsonDefinition[]>
			{
				Data = res2,
				Success = true
			};
		}

		[HttpPost]
		public Web.API.DTO.JsonResponse<API.DTO.JsonDefinition[]> GetAllActionPlanScopeTypesDetail([FromBody] JObject args)
		{
			// Lower-case "dfnID": a body that sends "DfnID" instead finds no value here and
			// throws.
			int dfnID = args["dfnID"].ToObject<int>();
			API.DTO.JsonDefinition[] res2 = GarratixMapper.Map<Definition, API.DTO.JsonDefinition>(IoC.Resolve<ICmnService>().GetAllChildDefinitionByID(dfnID), null);
			return new Web.API.DTO.JsonResponse<API.DTO.JsonDefinition[]>
			{
				Data = res2,
				Success = true
			};
		}

		[HttpPost]
		public Web.API.DTO.JsonResponse<API.DTO.JsonDefinition> GetAllChildDefinitionByParentID([FromBody] JObject args)
		{
			// The value under "childID" is passed as the ID argument of
			// GetAllChildDefinitionByParentID. The service returns a single Definition, so the
			// response carries one JsonDefinition, not an array.
			int dfnID = args["childID"].ToObject<int>();
			API.DTO.JsonDefinition res2 = GarratixMapper.Map<Definition, API.DTO.JsonDefinition>(IoC.Resolve<ICmnService>().GetAllChildDefinitionByParentID(dfnID), null);
			return new Web.API.DTO.JsonResponse<API.DTO.JsonDefinition>
			{
				Data = res2,
				Success = true
			};
		}

		[HttpPost]
		public Web.API.DTO.JsonResponse<API.DTO.JsonDefinition[]> GetAllDefByParentIDDfnID([FromBody] JObject args)
		{
			// The body key is "ID"; the service returns only active definitions under that parent.
			int parentID = args["ID"].ToObject<int>();
			API.DTO.JsonDefinition[] res2 = GarratixMapper.Map<Definition, API.DTO.JsonDefinition>(IoC.Resolve<ICmnService>().GetAllActiveDefByParentIDDfnID(parentID), null);
			return new Web.API.DTO.JsonResponse<API.DTO.JsonDefinition[]>
			{
				Data = res2,
				Success = true
			};
		}

		[HttpPost]
		public Web.API.DTO.JsonResponse<API.DTO.JsonDefinition[]> GetAllDefByParentIDDfnIDForForosh()
		{
			// Looks up two parent nodes by path and converts their DfnIDs to int. Both IDs are
			// then passed to one service call that collects the import-field definitions for the
			// two kinds of sales import.
			int fieldData = Convert.ToInt32(IoC.Resolve<ICmnService>().GetDefinitionByPath("Dfn\\ForoshImportFields").DfnID);
			int fieldData1 = Convert.ToInt32(IoC.Resolve<ICmnService>().GetDefinitionByPath("Dfn\\ForoshDailyImportFields").DfnID);
			API.DTO.JsonDefinition[] res2 = GarratixMapper.Map<Definition, API.DTO.JsonDefinition>(IoC.Resolve<ICmnService>().GetAllDefByParentIDDfnIDForForosh(fieldData, fieldData1), null);
			return new Web.API.DTO.JsonResponse<API.DTO.JsonDefinition[]>
			{
				Data = res2,
				Success = true
			};
		}
		[HttpPost]
		public Web.API.DTO.JsonResponse<API.DTO.Forosh.JsonForosh> checkForosh([FromBody] JObject args)
		{
			// Keys are "productid", "code" and "pakhshID" with this mixed casing. The result is a
			// single sales record mapped to one JsonForosh.
			int productid = args["productid"].ToObject<int>();
			string code = args["code"].ToObject<string>();
			int pakhshId = args["pakhshID"].ToObject<int>();
			API.DTO.Forosh.JsonForosh res2 = GarratixMapper.Map<Forosh, API.DTO.Forosh.JsonForosh>(IoC.Resolve<ICmnService>().GetforoshByProductID(productid, code, pakhshId), null);
			return new Web.API.DTO.JsonResponse<API.DTO.Forosh.JsonForosh>
			{
				Data = res2,
				Success = true
			};
		}

		[HttpPost]
		public Web.API.DTO.JsonResponse<API.DTO.JsonDefinition[]> GetAllDoctorVisitFrequency()
		{
			// Doctor and pharmacy visit frequencies share the GetAllVisitFrequency call and differ
			// only in the path segment after Dfn\VisitFrequency.
			API.DTO.JsonDefinition[] res2 = GarratixMapper.Map<Definition, API.DTO.JsonDefinition>(IoC.Resolve<ICmnService>().GetAllVisitFrequency("Dfn\\VisitFrequency\\Doctor"), null);
			return new Web.API.DTO.JsonResponse<API.DTO.JsonDefinition[]>
			{
				Data = res2,
				Success = true
			};
		}

		[HttpPost]
		public Web.API.DTO.JsonResponse<API.DTO.JsonDefinition[]> GetAllVisitImportance()
		{
			API.DTO.JsonDefinition[] res2 = GarratixMapper.Map<Definition, API.DTO.JsonDefinition>(IoC.Resolve<ICmnService>().GetAllVisitImportance("Dfn\\VisitImportance"), null);
			return new Web.API.DTO.JsonResponse<API.DTO.JsonDefinition[]>
			{
				Data = res2,
				Success = true
			};
		}

		[HttpPost]
		public Web.API.DTO.JsonResponse<API.DTO.JsonDefinition[]> GetAllProductStatusInfoDoctor()
		{
			API.DTO.JsonDefinition[] res2 = GarratixMapper.Map<Definition, API.DTO.JsonDefinition>(IoC.Resolve<ICmnService>().GetAllProductStatusInfoDoctor(), null);
			return new Web.API.DTO.JsonResponse<API.DTO.JsonDefinition[]>
			{
				Data = res2,
				Success = true
			};
		}

		[HttpPost]
		public Web.API.DTO.JsonResponse<API.DTO.JsonDefinition[]> GetAllProductStatusInfoDarokhane()
		{
			API.DTO.JsonDefinition[] res2 = GarratixMapper.Map<Definition, API.DTO.JsonDefinition>(IoC.Resolve<ICmnService>().GetAllProductStatusInfoDarokhane(), null);
			return new Web.API.DTO.JsonResponse<API.DTO.JsonDefinition[]>
			{
				Data = res2,
				Success = true
			};
		}

		[HttpPost]
		public Web.API.DTO.JsonResponse<API.DTO.JsonDefinition[]> GetAllDarokhaneVisitFrequency()
		{
			API.DTO.JsonDefinition[] res2 = GarratixMapper.Map<Definition, API.DTO.JsonDefinition>(IoC.Resolve<ICmnService>().GetAllVisitFrequency("Dfn\\VisitFrequency\\Darokhane"), null);
			return new Web.API.DTO.JsonResponse<API.DTO.JsonDefinition[]>
			{
				Data = res2,
				Success = true
			};
		}

		[HttpPost]
		public Web.API.DTO.JsonResponse<API.DTO.JsonDefinition[]> GetAllDefByParentDfnIDCostCalcSource()
		{
			// Same two-step pattern as the next two actions: find the parent by path, then list
			// its direct children by that DfnID. Only the path string differs between the three.
			int parentId = Convert.ToInt32(IoC.Resolve<ICmnService>().GetDefinitionByPath("Dfn\\CalculationSource").DfnID);
			API.DTO.JsonDefinition[] res2 = GarratixMapper.Map<Definition, API.DTO.JsonDefinition>(IoC.Resolve<ICmnService>().GetAllDefByParentDfnID(parentId), null);
			return new Web.API.DTO.JsonResponse<API.DTO.JsonDefinition[]>
			{
				Data = res2,
				Success = true
			};
		}

		[HttpPost]
		public Web.API.DTO.JsonResponse<API.DTO.JsonDefinition[]> GetAllDefByParentDfnIDCostEntity()
		{
			int parentId = Convert.ToInt32(IoC.Resolve<ICmnService>().GetDefinitionByPath("Dfn\\CalculateBasedOn").DfnID);
			API.DTO.JsonDefinition[] res2 = GarratixMapper.Map<Definition, API.DTO.JsonDefinition>(IoC.Resolve<ICmnService>().GetAllDefByParentDfnID(parentId), null);
			return new Web.API.DTO.JsonResponse<API.DTO.JsonDefinition[]>
			{
				Data = res2,
				Success = true
			};
		}

		[HttpPost]
		public Web.API.DTO.JsonResponse<API.DTO.JsonDefinition[]> GetAllPakhshDisableReasons()
		{
			int parentId = Convert.ToInt32(IoC.Resolve<ICmnService>().GetDefinitionByPath("Dfn\\PakhshCodeDisableReason").DfnID);
			API.DTO.JsonDefinition[] res2 = GarratixMapper.Map<Definition, API.DTO.JsonDefinition>(IoC.Resolve<ICmnService>().GetAllDefByParentDfnID(parentId), null);
			return new Web.API.DTO.JsonResponse<API.DTO.JsonDefinition[]>
			{
				Data = res2,
				Success = true
			};
		}

		[HttpPost]
		public Web.API.DTO.JsonResponse<API.DTO.JsonDefinition[]> GetAllEdu_ResourcesByPath()
		{
			// Unlike the other path lookups, this path ends with a trailing backslash and goes to
			// GetAllChildDefinitionByPath, which is a different call from the one-level variant
			// used above.
			API.DTO.JsonDefinition[] res2 = GarratixMapper.Map<Definition, API.DTO.JsonDefinition>(IoC.Resolve<ICmnService>().GetAllChildDefinitionByPath("Dfn\\Edu_Resources\\"), null);
			return new Web.API.DTO.JsonResponse<API.DTO.JsonDefinition[]>
			{
				Data = res2,
				Success = true
			};
		}

		[HttpPost]
		public Web.API.DTO.JsonResponse<JsonDeviceUser[]> GetAllDeviceUserByToken([FromBody] JsonEntityIdsDeviceToken jsonEntityIdsDeviceToken)
		{
			// The user is resolved from the device token through GarratixContext. The devices
			// returned are those of the user behind that token, not of any ID in the body.
			BusinessLogic.Profile.User user = GarratixContext.Current.GetUser(jsonEntityIdsDeviceToken.DeviceTockenID);
			JsonDeviceUser[] res2 = GarratixMapper.Map<BusinessLogic.Doctors.DeviceUser, JsonDeviceUser>(IoC.Resolve<BusinessLogic.Profile.IUserService>().GetAllDeviceUserByUserId(user.UserID), null);
			return new Web.API.DTO.JsonResponse<JsonDeviceUser[]>
			{
				Data = res2,
				Success = true
			};
		}

		[HttpPost]
		public Web.API.DTO.JsonResponse<Garratix.Web.API.DTO.Doctors.JsonDevice[]> GetAllDeviceByToken([FromBody] JsonEntityIdsDeviceToken jsonEntityIdsDeviceToken)
		{
			BusinessLogic.Profile.User user = GarratixContext.Current.GetUser(jsonEntityIdsDeviceToken.DeviceTockenID);
			JsonDevice[] res2 = GarratixMapper.Map<BusinessLogic.Doctors.Device, JsonDevice>(IoC.Resolve<BusinessLogic.Profile.IUserService>().GetAllDeviceByUserId(user.UserID), null);
			return new Web.API.DTO.JsonResponse<JsonDevice[]>
			{
				Data = res2,
				Success = true
			};
		}

		[HttpPost]
		public Web.API.DTO.JsonResponse<JsonDevice[]> GetAllDeviceByUserId([FromBody] JObject args)
		{
			// Takes the user ID directly from the "userId" key, so the caller chooses whose
			// devices to list and no token lookup happens.
			int UserId = args["userId"].ToObject<int>();
			JsonDevice[] res2 = GarratixMapper.Map<BusinessLogic.Doctors.Device, JsonDevice>(IoC.Resolve<BusinessLogic.Profile.IUserService>().GetAllDeviceByUserId(UserId), null);
			return new Web.API.DTO.JsonResponse<JsonDevice[]>
			{
				Data = res2,
				Success = true
			};
		}

		[HttpPost]
		public Web.API.DTO.JsonResponse<JsonDevice[]> GetAllDeviceByUserId_Tab([FromBody] JsonEntityIdsDeviceToken jsonEntityIdsDeviceToken)
		{
			// Reads UserID from the typed body and never consults DeviceTockenID, unlike
			// GetAllDeviceByToken which derives the user from the token.
			JsonDevice[] res2 = GarratixMapper.Map<BusinessLogic.Doctors.Device, JsonDevice>(IoC.Resolve<BusinessLogic.Profile.IUserService>().GetAllDeviceByUserId(jsonEntityIdsDeviceToken.UserID), null);
			return new Web.API.DTO.JsonResponse<JsonDevice[]>
			{
				Data = res2,
				Success = true
			};
		}
	}
}
