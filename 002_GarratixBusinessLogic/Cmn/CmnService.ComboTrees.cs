/*
 * Loads the data behind the tree pickers and combo trees from the database. Each method opens its
 * own GarratixObjectContext on ConnectionString, runs a LINQ query or a stored procedure, and
 * calls ToList before the context is disposed. Nothing is kept between calls apart from the
 * connection string. Most procedure calls pass the logged-in user's ID from
 * GarratixContext.Current.User, so their results can differ per user. The trees built here in
 * LINQ, and the GetActiveProducts and GetActivePubProducts lists, prefix IDs with letters so rows
 * from different tables can share one node ID space.
 */
using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.QGs;
using Garratix.Common;
using System;
using System.Collections.Generic;
using System.Data.Objects.SqlClient;
using System.Linq;

namespace Garratix.BusinessLogic.Cmn
{
public partial class CmnService : ICmnService

{
    #region common methods
    #region combo trees
    /// <summary>
    /// Builds a two-level tree of form types and forms. Type nodes get "ft" plus their ID, and form
    /// nodes get "f" plus their ID with their type node as parent, so IDs from the two tables
    /// cannot collide. For example, form type 3 becomes "ft3", and form 12 of that type becomes
    /// "f12" with parent "ft3".
    /// </summary>
    public List<FormTreeNode> GetFormTree()
    {
    // Both queries are deferred, so they must be enumerated by ToList inside this using block;
    // enumerating after the context is disposed would throw.
    using (var context = new GarratixObjectContext(ConnectionString))
    {
    var formTypeTree = from ft in context.FormTypes
    select new FormTreeNode
    {
    // StringConvert runs on the server, takes a double and right-justifies the digits with leading
    // spaces, so Trim is needed or "ft3" would come out padded and parent IDs would not match.
    EntityID = "ft" + SqlFunctions.StringConvert((double)ft.FormTypeID).Trim(),
    ParentID = ft.ParentFormTypeID != null ? "ft" + SqlFunctions.StringConvert((double)ft.ParentFormTypeID).Trim() : null,
    Text = ft.Name,
    FullText = ft.Name
    };
    var formTree = from f in context.Forms
    join ft in context.FormTypes on f.FormTypeID equals ft.FormTypeID
    select new FormTreeNode
    {
    EntityID = "f" + SqlFunctions.StringConvert((double)f.FormID).Trim(),
    ParentID = "ft" + SqlFunctions.StringConvert((double)f.FormTypeID).Trim(),
    Text = f.Title,
    FullText = ft.Name + " - " + f.Title
    };
    // Union composes both queries into one SQL statement run by ToList; as a set union it drops
    // identical rows.
    return formTypeTree.Union(formTree).ToList();
    }
    }
    public List<HamayeshTreeNode> GetHamayeshTree()
    {
    using (var context = new GarratixObjectContext(ConnectionString))
    {
    // The procedure result can be read only once, so it is materialized here while the context is
    // still open.
    var hamayeshTree = context.SP_MW_GetHamayeshTree_ComboTree();

    return hamayeshTree.ToList();
    }
    }
    public List<DepartmentUserTreeNode> GetDepartmentUserTree()
    {
    using (var context = new GarratixObjectContext(ConnectionString))
    {
    // The tree is filtered by the procedure for the current user's ID.
    var result = context.SP_MW_GetDepartmentUserTree(GarratixContext.Current.User.UserID);
    return result.ToList();
    }
    }
    public List<LocationTree_Resource> GetLocationTree()
    {
    using (var context = new GarratixObjectContext(ConnectionString))
    {
    var TehranCityID = new System.Data.Objects.ObjectParameter("TehranCityID", typeof(int));
    // Passes null as the name argument; GetLocationTree_Resource(string) calls the same procedure
    // with a location name instead.
    var result = context.SP_MW_GetLocationTree(GarratixContext.Current.User.UserID, null);
    return result.ToList();
    }
    }
    public List<LocationTree_Resource> GetLocationTree_Resource(string LocationName)
    {
    using (var context = new GarratixObjectContext(ConnectionString))
    {
    var TehranCityID = new System.Data.Objects.ObjectParameter("TehranCityID", typeof(int));
    var result = context.SP_MW_GetLocationTree(GarratixContext.Current.User.UserID, LocationName);
    return result.ToList();
    }
    }
    /// <summary>
    /// The department name, user name and active flag are forwarded unchanged to the procedure
    /// together with the current user's ID.
    /// </summary>
    public List<OrganizationTreeNode> GetOrganizationTree(string departmentName, string userName
    , int isDepartmentActive)
    {
    var userID = GarratixContext.Current.User.UserID;
    using (var context = new GarratixObjectContext(ConnectionString))
    {
    var result = context.SP_MW_GetOrganizationTree(
    GarratixContext.Current.User.UserID,
    departmentName,
    userName,
    isDepartmentActive
    );
    return result.ToList();
    }
    }
    public List<ProductPriceType> GetProductPriceType()
    {
    using (var context = new GarratixObjectContext(ConnectionString))
    {
    var types = from t in context.ProductPriceTypes
    select t;
    return types.ToList();
    }
    }
    /// <summary>
    /// Single throws if Configs holds no row or more than one row, so exactly one configuration row
    /// is required. The returned ID itself may be null.
    /// </summary>
    public int? GetTehranID()
    {
    using (var context = new GarratixObjectContext(ConnectionString))
    {
    var type = from c in context.Configs
    select c.LocationID_Tehran;
    return type.Single();
    }
    }
    /// <summary>
    /// Uses the full-tree procedure, while GetSkillTree_Resource calls a different procedure that
    /// also takes a skill name.
    /// </summary>
    public List<SkillTreeNode> GetSkillTree()
    {
    using (var context = new GarratixObjectContext(ConnectionString))
    {
    var result = context.SP_MW_GetFullSkillTree(GarratixContext.Current.User.UserID);
    return result.ToList();
    }
    }
    public List<SkillTreeNode> GetSkillTree_Resource(string skillName)
    {
    using (var context = new GarratixObjectContext(ConnectionString))
    {
    var result = context.SP_MW_GetSkillTree(GarratixContext.Current.User.UserID, skillName);
    return result.ToList();
    }
    }
    /// <summary>
    /// Unlike the string overload, this overload calls a separate procedure and passes no user ID.
    /// </summary>
    public List<LocationTree_Resource> GetLocationTree_Resource()
    {
    using (var context = new GarratixObjectContext(ConnectionString))
    {
    var result = context.SP_MW_LocationTree_Resource();
    return result.ToList();
    }
    }
    /// <summary>
    /// Returns a flat list: every day is a root with a null ParentID, and EntityID is the day's ID
    /// without any prefix.
    /// </summary>
    public List<WorkDayTreeNode> GetWorkDayTree()
    {
    using (var context = new GarratixObjectContext(ConnectionString))
    {
    var res = from d in context.DayOfWeeeks
    select new WorkDayTreeNode
    {
    EntityID = d.DayOfWeekID,
    ParentID = null,
    Text = d.Name,
    FullText = d.Name
    };
    return res.ToList();
    }
    }

    public List<DepartmentUserDeviceTreeNode> GetDepartmentUserDeviceTree()
    {
    using (var context = new GarratixObjectContext(ConnectionString))
    {
    var res = context.SP_MW_GetDepartmentUserDeviceTree(GarratixContext.Current.User.UserID);
    return res.ToList();
    }
    }
    #endregion
    #region Combotree


    /// <summary>
    /// Each Where is followed by ToList, so the active rows are loaded into memory and the string
    /// building and Union run in LINQ to Objects. The "g" and "p" prefixes keep group and product
    /// IDs apart, e.g. group 5 becomes "g5" and product 5 becomes "p5". Groups come first in the
    /// result.
    /// </summary>
    public List<string> GetActiveProducts()
    {
    using (var context = new GarratixObjectContext(ConnectionString))
    {
    var res = (from g in context.ProductGroups.Where(g => g.IsActive == true).ToList()
    select "g" + g.ProductGroupID.ToString()).Union(
    from p in context.Products.Where(p => p.IsActive == true).ToList()
    select "p" + p.ProductID.ToString());
    return res.ToList();
    }
    }
    /// <summary>
    /// Same pattern as GetActiveProducts, with "p" for products and "t" for pub product types, so
    /// equal numeric IDs stay distinct.
    /// </summary>
    public List<string> GetActivePubProducts()
    {
    using (var context = new GarratixObjectContext(ConnectionString))
    {
    var res = (from p in context.Products.Where(p => p.IsActive == true).ToList()
    select "p" + p.ProductID.ToString()).Union(

    from t in context.PubProductTypes.Where(t => t.IsActive == true).ToList()
    select "t" + t.PubProductTypeID.ToString());
    return res.ToList();
    }
    }
    /// <summary>
    /// Skill IDs are returned as plain strings without a prefix, since only one table is involved.
    /// </summary>
    public List<string> GetActiveSkills()
    {
    using (var context = new GarratixObjectContext(ConnectionString))
    {
    var res = from p in context.Skills.Where(p => p.IsActive == true).ToList()
    select p.SkillID.ToString();
    return res.ToList();
    }
    }

    /// <summary>
    /// Location IDs are returned as plain strings, taken only from rows whose IsActive is true.
    /// </summary>
    public List<string> GetActiveLocations()
    {
    using (var context = new GarratixObjectContext(ConnectionString))
    {
    var res = from p in context.Locations.Where(p => p.IsActive == true).ToList()
    select p.LocationID.ToString();
    return res.ToList();
    }
    }
    /// <summary>
    /// The combo-tree methods from here on each call one procedure with the current user's ID and
    /// return its rows as a list.
    /// </summary>
    public List<ComboTreeGenericNode> GetAnbarComboTreeData()
    {
    using (var context = new GarratixObjectContext(ConnectionString))
    {
    var result = context.SP_MW_ComboTree_Anbar(GarratixContext.Current.User.UserID);
    return result.ToList();
    }
    }
    public List<ComboTreeGenericNode> GetCompanyBrandComboTreeData()
    {
    using (var context = new GarratixObjectContext(ConnectionString))
    {
    var result = context.SP_MW_ComboTree_CompanyBrand(GarratixContext.Current.User.UserID);
    return result.ToList();
    }
    }
    public List<ComboTreeDepartmentUserNode> GetDepartmentUserComboTreeData()
    {
    using (var context = new GarratixObjectContext(ConnectionString))
    {
    var result = context.SP_MW_ComboTree_DepartmentUser(GarratixContext.Current.User.UserID);
    return result.ToList();
    }
    }
    public List<ComboTreeGenericNode> GetFormComboTreeData()
    {
    using (var context = new GarratixObjectContext(ConnectionString))
    {
    var result = context.SP_MW_ComboTree_Form(GarratixContext.Current.User.UserID);
    return result.ToList();
    }
    }
    public List<ComboTreeGenericNode> GetHamayeshComboTreeData()
    {
    using (var context = new GarratixObjectContext(ConnectionString))
    {
    var result = context.SP_MW_ComboTree_Hamayesh(GarratixContext.Current.User.UserID);
    return result.ToList();
    }
    }
    public List<ComboTreeLocationNode> GetLocationComboTreeData()
    {
    using (var context = new GarratixObjectContext(ConnectionString))
    {
    var result = context.SP_MW_ComboTree_Location(GarratixContext.Current.User.UserID);
    return result.ToList();
    }
    }
    public List<ComboTreeGenericNode> GetPakhshComboTreeData()
    {
    using (var context = new GarratixObjectContext(ConnectionString))
    {
    var result = context.SP_MW_ComboTree_Pakhsh(GarratixContext.Current.User.UserID);
    return result.ToList();
    }
    }
    public List<ComboTreeGenericNode> GetProductComboTreeData()
    {
    using (var context = new GarratixObjectContext(ConnectionString))
    {
    var result = context.SP_MW_ComboTree_Product(GarratixContext.Current.User.UserID);
    return result.ToList();
    }
    }
    public List<ComboTreeGenericNode> GetRivalProductComboTreeData()
    {
    using (var context = new GarratixObjectContext(ConnectionString))
    {
    // ExecuteStoreQuery sends the command text as written, with the user ID bound as a
    // SqlParameter. Result columns are matched to ComboTreeGenericNode properties by name.
    var result = context.ExecuteStoreQuery<ComboTreeGenericNode>("SP_MW_ComboTree_RivalProduct @UserID",
    new System.Data.SqlClient.SqlParameter("@UserID", GarratixContext.Current.User.UserID));
    return result.ToList();
    }
    }
    public List<ComboTreeGenericNode> GetRivalCompanyBrandComboTreeData()
    {
    using (var context = new GarratixObjectContext(ConnectionString))
    {
    // Same pattern as the rival product tree, calling the rival company brand procedure.
    var result = context.ExecuteStoreQuery<ComboTreeGenericNode>("SP_MW_ComboTree_RivalCompanyBrand @UserID",
    new System.Data.SqlClient.SqlParameter("@UserID", GarratixContext.Current.User.UserID));
    return result.ToList();
    }
    }
    public List<ComboTreeGenericNode> GetPubProductComboTreeData()
    {
    using (var context = new GarratixObjectContext(ConnectionString))
    {
    var result = context.SP_MW_ComboTree_PubProduct(GarratixContext.Current.User.UserID);
    return result.ToList();
    }
    }
    public List<ComboTreeGenericNode> GetRouteComboTreeData()
    {
    using (var context = new GarratixObjectContext(ConnectionString))
    {
    var result = context.SP_MW_ComboTree_Route(GarratixContext.Current.User.UserID);
    return result.ToList();
    }
    }
    public List<ComboTreeGenericNode> GetSkillComboTreeData()
    {
    using (var context = new GarratixObjectContext(ConnectionString))
    {
    var result = context.SP_MW_ComboTree_Skill(GarratixContext.Current.User.UserID);
    return result.ToList();
    }
    }
    public List<ComboTreeGenericNode> GetTourComboTreeData()
    {
    using (var context = new GarratixObjectContext(ConnectionString))
    {
    var result = context.SP_MW_ComboTree_Tour(GarratixContext.Current.User.UserID);
    return result.ToList();
    }
    }
    /// <summary>
    /// Gives the work-day combo tree per user, unlike GetWorkDayTree, which reads the day table
    /// directly.
    /// </summary>
    public List<ComboTreeGenericNode> GetWorkDayComboTreeData()
    {
    using (var context = new GarratixObjectContext(ConnectionString))
    {
    var result = context.SP_MW_ComboTree_WorkDay(GarratixContext.Current.User.UserID);
    return result.ToList();
    }
    }
    #endregion
    #endregion
    }

}
