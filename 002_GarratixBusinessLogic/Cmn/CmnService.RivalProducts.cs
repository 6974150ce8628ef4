/*
 * Reads and writes rival companies, brands, product groups, products and their prices, along with
 * matches between own products and rival products, and bonus products. Each method opens its own
 * GarratixObjectContext on ConnectionString and disposes it before returning, so no context or
 * tracked entity is shared between calls. Reads either run LINQ over entity sets or run stored
 * procedures, and they copy the rows into a list or pick one entity while the context is still
 * open. Writes call stored procedures through ExecuteStoreCommand and pass the current user's ID
 * from GarratixContext.Current. The create methods return the new row's key through a BigInt
 * output parameter.
 */
using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Doctors;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Objects;
using System.Data.SqlTypes;
using System.Linq;
using System.Data.SqlClient;
using System.Data.Objects.SqlClient;
using System.Xml.XPath;
using Dapper;

namespace Garratix.BusinessLogic.Cmn
{
    public partial class CmnService : ICmnService
    {
        #region Rival Product
        /// <summary>
        /// Fetches the rival product tree for the current user, filtered by name, brand and
        /// company. Null filters are handed to SP_MW_GetRivalProductTree unchanged, and that
        /// procedure decides what a missing filter means.
        /// </summary>
        public List<ProductTreeNode> GetRivalProduct_Resource(string Name, int? RivalBrandID, int? RivalCompanyID)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                ObjectResult<ProductTreeNode> lst = context.SP_MW_GetRivalProductTree(GarratixContext.Current.User.UserID, Name, RivalBrandID, RivalCompanyID);
                // An ObjectResult can be enumerated only once and only while its context is open,
                // so it is copied into a list before the using block disposes the context.
                return lst.ToList();
            }
        }

        public List<RivalCompany> GetRivalCompanies()
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // The sort by Name runs in the database. ToList executes the query inside the
                // using block, because a deferred query enumerated after the context is disposed
                // would fail.
                var query = from p in context.RivalCompanies
                            orderby p.Name
                            select p;
                return query.ToList();
            }
        }

        public List<RivalBrand> GetRivalBrands()
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // Same shape as GetRivalCompanies: every brand, with no IsActive filter, ordered
                // by Name.
                var query = from p in context.RivalBrands
                            orderby p.Name
                            select p;
                return query.ToList();
            }
        }

        public RivalCompany GetRivalCompanyById(int RivalCompanyID)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // FirstOrDefault returns null when no company has this ID, unlike the Single
                // lookups further down, which throw.
                return context.RivalCompanies.Where(p => p.RivalCompanyID == RivalCompanyID).FirstOrDefault();
            }
        }
        public RivalBrand GetAllRivalBrandById(int RivalBrandID)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // Returns null for an unknown ID, the same as GetRivalCompanyById.
                return context.RivalBrands.Where(p => p.RivalBrandID == RivalBrandID).FirstOrDefault();
            }
        }

        /// <summary>
        /// Lay thong tin gia theo SPNB
        /// </summary>
        /// <param name="RivalProductID">Mã SPNB</param>
        public List<RivalProductPrice> GetRivalProductPriceByID(int RivalProductID)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // Rows come back in no fixed order because the query has no orderby, and an
                // unknown ID gives an empty list.
                var query = from p in context.RivalProductPrices
                            where p.RivalProductID==RivalProductID
                            select p;
                return query.ToList();
            }
        }

        public List<ChildRivalProductGroup> GetChildRivalProductByProductGroupId(int RivalProductGroupID)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // ExecuteStoreQuery maps result columns to ChildRivalProductGroup properties by
                // name, so the procedure's column names must match the property names.
                var query = context.ExecuteStoreQuery<ChildRivalProductGroup>(
                    "SP_MW_GetChildRivalProductGroupProduct @RivalProductGroupID", new SqlParameter("@RivalProductGroupID", RivalProductGroupID));
                return query.ToList();
            }
        }
        public void CreateRivalProductPrice(string ProductPriceStr, int RivalProductID)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // The prices arrive as one string and go to SP_MW_RivalProductPrice_Ins unparsed,
                // so the string must be in whatever form that procedure reads.
                context.ExecuteStoreCommand("EXEC SP_MW_RivalProductPrice_Ins @ProductPriceStr, @RivalProductID, @InsertUserID"
                    ,new SqlParameter("@ProductPriceStr", ProductPriceStr)
                    , new SqlParameter("@RivalProductID", RivalProductID),
                    new SqlParameter("@InsertUserID", GarratixContext.Current.User.UserID));
            }
        }
        public long CreateRivalBrand(string Name, int RivalCompanyID, bool IsActive)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // The procedure fills this output parameter with the new brand's key, and BigInt
                // matches the long that the method returns.
                SqlParameter paramOutput = new SqlParameter("@RivalBrandID", SqlDbType.BigInt);
                paramOutput.Direction = System.Data.ParameterDirection.Output;

                context.ExecuteStoreCommand(
                   "EXEC SP_MW_RivalBrand_Ins @Name, @RivalCompanyID, @IsActive, @EditUserID, @RivalBrandID OUT",
                   new SqlParameter("@Name", Name),
                   new SqlParameter("@RivalCompanyID", RivalCompanyID),
                   new SqlParameter("@IsActive", IsActive),
                   new SqlParameter("@EditUserID", GarratixContext.Current.User.UserID),
                   paramOutput);
                // Value is set only after ExecuteStoreCommand has run. The cast unboxes a long, so
                // it throws if the procedure leaves the output as NULL.
                return (long)paramOutput.Value;
            }
        }
        public void UpdateRivalBrand(int RivalBrandID, string Name, int RivalCompanyID, bool IsActive)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // Each name in the SQL text binds to the SqlParameter of the same name. The order
                // of names after the procedure name decides which procedure argument each value
                // fills, so renaming a parameter means changing both places.
                context.ExecuteStoreCommand("EXEC SP_MW_RivalBrand_Up @RivalBrandID, @Name, @RivalCompanyID, @IsActive, @EditUserID"
                    , new SqlParameter("@RivalBrandID", RivalBrandID)
                    , new SqlParameter("@Name", Name)
                    , new SqlParameter("@RivalCompanyID", RivalCompanyID)
                    , new SqlParameter("@IsActive", IsActive)
                    , new SqlParameter("@EditUserID", GarratixContext.Current.User.UserID));
            }
        }
        public void DeleteRivalBrand(int RivalBrandID)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // The current user's ID is sent along with the key. Whether the row is removed or
                // flagged, and what happens to products that use the brand, is decided inside the
                // procedure.
                context.ExecuteStoreCommand("EXEC SP_MW_RivalBrand_Del @RivalBrandID, @UserID"
                    , new SqlParameter("@RivalBrandID", RivalBrandID)
                    , new SqlParameter("@UserID", GarratixContext.Current.User.UserID));
            }
        }
        public long CreateRivalCompany(string Name, int? LocationID, bool IsActive, string Tel, string Website, string Email, string Address)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                SqlParameter paramOutput = new SqlParameter("@RivalCompanyID", SqlDbType.BigInt);
                paramOutput.Direction = System.Data.ParameterDirection.Output;

                // A null LocationID is sent as SqlInt32.Null, because a SqlParameter whose Value
                // is plain null is not sent as a database NULL. Tel, Website, Email and Address
                // are passed through as given. The new key comes back through the BigInt output
                // parameter, as in CreateRivalBrand.
                context.ExecuteStoreCommand(
                  "EXEC SP_MW_RivalCompany_Ins @Name, @LocationID, @IsActive, @Tel, @Website, @Email, @Address, @InsertUserID, @RivalCompanyID OUT",
                  new SqlParameter("@Name", Name),
                  new SqlParameter("@LocationID", LocationID ?? (object)SqlInt32.Null),
                  new SqlParameter("@IsActive", IsActive),
                  new SqlParameter("@Tel", Tel),
                  new SqlParameter("@Website", Website),
                  new SqlParameter("@Email", Email),
                  new SqlParameter("@Address", Address),
                  new SqlParameter("@InsertUserID", GarratixContext.Current.User.UserID),
                  paramOutput);

                // As in CreateRivalBrand, this read is valid only after the command has run, and
                // it throws if the procedure returns no key.
                return (long)paramOutput.Value;
            }
        }
        public void UpdateRivalCompany(int RivalCompanyID, string Name, int? LocationID, bool IsActive, string Tel, string Website, string Email, string Address)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // Every field is overwritten with the values given, and a null LocationID becomes
                // a database NULL the same way as on insert.
                context.ExecuteStoreCommand("EXEC SP_MW_RivalCompany_Up @RivalCompanyID, @Name, @LocationID, @IsActive, @Tel, @Website, @Email, @Address, @EditUserID",
                  new SqlParameter("@RivalCompanyID", RivalCompanyID),
                  new SqlParameter("@Name", Name),
                  new SqlParameter("@LocationID", LocationID ?? (object)SqlInt32.Null),
                  new SqlParameter("@IsActive", IsActive),
                  new SqlParameter("@Tel", Tel),
                  new SqlParameter("@Website", Website),
                  new SqlParameter("@Email", Email),
                  new SqlParameter("@Address", Address),
                  new SqlParameter("@EditUserID", GarratixContext.Current.User.UserID));
            }
        }
        public void DeleteRivalCompany(int RivalCompanyID)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // Follows the same pattern as DeleteRivalBrand, so any effect on the company's
                // brands is left to the procedure.
                context.ExecuteStoreCommand("EXEC SP_MW_RivalCompany_Del @RivalCompanyID, @UserID"
                    , new SqlParameter("@RivalCompanyID", RivalCompanyID)
                      , new SqlParameter("@UserID", GarratixContext.Current.User.UserID));
            }
        }
        public List<RivalBrand> GetAllRivalBrandByCompanyID(int RivalCompanyID)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // The join keeps only brands whose company row exists. If no company has this ID,
                // the list is empty even when brands carry that RivalCompanyID.
                var query = from b in context.RivalBrands
                            join c in context.RivalCompanies on b.RivalCompanyID equals c.RivalCompanyID
                            where c.RivalCompanyID == RivalCompanyID
                            select b;
                return query.ToList();
            }
        }
        public RivalProductGroup GetRivalProductGroupByID(int RivalProductGroupID)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                var product = from p in context.RivalProductGroups
                              where p.RivalProductGroupID == RivalProductGroupID
                              select p;
                // Single throws InvalidOperationException when no group has this ID, or when more
                // than one does, so callers must pass an existing key.
                return product.Single();
            }
        }
        public RivalProduct GetRivalProductByID(int RivalProductID)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                var product = from p in context.RivalProducts
                              where p.RivalProductID == RivalProductID
                              select p;
                // Throws the same way as GetRivalProductGroupByID when the product ID is unknown.
                return product.Single();
            }
        }
        public long CreateRivalProductGroup(string Name, int? ParentID, bool IsActive)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                SqlParameter paramOutput = new SqlParameter("@RivalProductGroupID", SqlDbType.BigInt);
                paramOutput.Direction = System.Data.ParameterDirection.Output;

                // A null ParentID is sent as SqlInt32.Null. The new group's key is read from the
                // output parameter after the command runs.
                context.ExecuteStoreCommand(
                   "EXEC SP_MW_RivalProductGroup_Ins @Name, @ParentID, @IsActive, @InsertUserID, @RivalProductGroupID OUT",
                   new SqlParameter("@Name", Name),
                   new SqlParameter("@ParentID", ParentID ?? (object)SqlInt32.Null),
                   new SqlParameter("@IsActive", IsActive),
                   new SqlParameter("@InsertUserID", GarratixContext.Current.User.UserID),
                   paramOutput);

                return (long)paramOutput.Value;
            }
        }
        public void UpdateRivalProductGroup(int RivalProductGroupID, string Name, int? ParentID, bool IsActive)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // Here the first argument is named @ProductGroupID, both in the SQL text and in
                // the SqlParameter. Because binding is by name, those two must stay the same even
                // though the method parameter is RivalProductGroupID.
                context.ExecuteStoreCommand("EXEC SP_MW_RivalProductGroup_Up @ProductGroupID, @Name, @ParentID, @IsActive, @EditUserID"
                    , new SqlParameter("@ProductGroupID", RivalProductGroupID)
                    , new SqlParameter("@Name", Name)
                    , new SqlParameter("@ParentID", ParentID ?? (object)SqlInt32.Null)
                    , new SqlParameter("@IsActive", IsActive)
                    , new SqlParameter("@EditUserID", GarratixContext.Current.User.UserID));
            }
        }
        public long CreateRivalProduct(String Name, int RivalProductGroupID, int RivalBrandID, bool IsActive,int RivalCompanyID)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                SqlParameter paramOutput = new SqlParameter("@RivalProductID", SqlDbType.BigInt);
                paramOutput.Direction = System.Data.ParameterDirection.Output;

                // In this insert, @RivalCompanyID comes before @InsertUserID. In
                // UpdateRivalProduct, @EditUserID comes before @RivalCompanyID. Each text follows
                // its own procedure's argument order, so the two argument lists are not
                // interchangeable.
                context.ExecuteStoreCommand(
                   "EXEC SP_MW_RivalProduct_Ins @Name, @RivalProductGroupID, @RivalBrandID, @IsActive, @RivalCompanyID, @InsertUserID, @RivalProductID OUT",
                   new SqlParameter("@Name", Name),
                   new SqlParameter("@RivalProductGroupID", RivalProductGroupID),
                   new SqlParameter("@RivalBrandID", RivalBrandID),
                   new SqlParameter("@IsActive", IsActive),
                   new SqlParameter("@RivalCompanyID", RivalCompanyID),
                   new SqlParameter("@InsertUserID", GarratixContext.Current.User.UserID),
                   paramOutput);

                return (long)paramOutput.Value;
            }
        }
        public void UpdateRivalProduct(int RivalProductID, String Name, int RivalProductGroupID, int RivalBrandID, bool IsActive, int RivalCompanyID)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // The call has no EXEC. It still runs because SQL Server lets a procedure be
                // called without EXEC when the call is the first statement of the batch.
                context.ExecuteStoreCommand("SP_MW_RivalProduct_Up @RivalProductID, @Name, @RivalProductGroupID, @RivalBrandID, @IsActive, @EditUserID, @RivalCompanyID"
                    , new SqlParameter("@RivalProductID", RivalProductID)
                    , new SqlParameter("@Name", Name)
                    , new SqlParameter("@RivalProductGroupID", RivalProductGroupID)
                    , new SqlParameter("@RivalBrandID", RivalBrandID)
                    , new SqlParameter("@IsActive", IsActive)
                    , new SqlParameter("@EditUserID", GarratixContext.Current.User.UserID)
                    , new SqlParameter("@RivalCompanyID", RivalCompanyID));
            }
        }
        public void DeleteRivalProduct(int RivalProductID)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // Also relies on calling the procedure without EXEC as the first statement, and
                // passes the current user's ID along with the key.
                context.ExecuteStoreCommand("SP_MW_RivalProduct_Del @RivalProductID,@UserID"
                    , new SqlParameter("@RivalProductID", RivalProductID)
                    , new SqlParameter("@UserID", GarratixContext.Current.User.UserID));
            }
        }
        public void DeleteRivalProductGroup(int RivalProductGroupID)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // Whether child groups, or products assigned to this group, are affected is
                // decided inside SP_MW_ProductRivalProductGroup_Del's counterpart procedure,
                // SP_MW_RivalProductGroup_Del.
                context.ExecuteStoreCommand("SP_MW_RivalProductGroup_Del @RivalProductGroupID,@UserID"
                    , new SqlParameter("@RivalProductGroupID", RivalProductGroupID)
                    , new SqlParameter("@UserID", GarratixContext.Current.User.UserID));
            }
        }
        public void MatchRivalProduct(int ProductID, int RivalProductID)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // Records a link between one own product and one rival product, stamped with the
                // current user. How an existing pair is handled is up to the procedure.
                context.ExecuteStoreCommand("SP_MW_ProductRivalProduct_Ins @ProductID, @RivalProductID, @InsertUserID"
                    , new SqlParameter("@ProductID", ProductID)
                    , new SqlParameter("@RivalProductID", RivalProductID)
                    , new SqlParameter("@InsertUserID", GarratixContext.Current.User.UserID));
            }
        }
        public List<RivalProductSearch> SearchRivalProducts(string ProductStr, string RivalProductStr, string CompanyBrandStr,string RivalCompanyBrandStr)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // The method declares its strings in a different order from the SQL text:
                // RivalProductStr comes second in the signature but third in the call. Because
                // each value binds by name, it still reaches the procedure argument of the same
                // name.
                var query = context.ExecuteStoreQuery<RivalProductSearch>(
                    "SP_MW_ProductRivalProduct_Search @ProductStr, @CompanyBrandStr, @RivalProductStr, @RivalCompanyBrandStr"
                    , new SqlParameter("@ProductStr", ProductStr)
                    , new SqlParameter("@CompanyBrandStr", CompanyBrandStr)
                    , new SqlParameter("@RivalProductStr", RivalProductStr)
                    , new SqlParameter("@RivalCompanyBrandStr", RivalCompanyBrandStr));
                // The rows are copied into a list while the context is open. The procedure's
                // column names must match RivalProductSearch's properties.
                return query.ToList<RivalProductSearch>();
            }
        }
        public void DeleteRivalProductMatch(int ProductRivalProductID)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // Removes one match by its own key rather than by the product pair, and, unlike
                // the other deletes here, it sends no user ID.
                context.ExecuteStoreCommand("SP_MW_ProductRivalProduct_Del @ProductRivalProductID"
                    , new SqlParameter("@ProductRivalProductID", ProductRivalProductID));
            }
        }
        #endregion
        #region Bonus product
        public BonusProduct GetBonusProductByID(int BonusProductID)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                var query = from p in context.BonusProducts
                            where p.BonusProductID == BonusProductID
                            select p;
                // Single throws when no bonus product has this ID, like the other Single lookups.
                return query.Single();
            }
        }
        public long CreateBonusProduct(string Name, int FromDateID, int ToDateID, string Description, bool IsActive, int ProductID, int RivalProductID)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                SqlParameter paramOutput = new SqlParameter("@BonusProductID", SqlDbType.BigInt);
                paramOutput.Direction = System.Data.ParameterDirection.Output;

                // Description is sent as DBNull.Value when null. FromDateID and ToDateID are
                // passed as given, and any check on their order is left to the procedure.
                context.ExecuteStoreCommand(
                   "EXEC SP_MW_BonusProduct_Ins @Name, @FromDateID, @ToDateID, @Description, @IsActive, @InsertUserID, @ProductID, @RivalProductID, @BonusProductID OUT",
                   new SqlParameter("@Name", Name),
                   new SqlParameter("@FromDateID", FromDateID),
                   new SqlParameter("@ToDateID", ToDateID),
                   new SqlParameter("@Description", (object)Description ?? DBNull.Value),
                   new SqlParameter("@IsActive", IsActive),
                   new SqlParameter("@InsertUserID", GarratixContext.Current.User.UserID),
                   new SqlParameter("@ProductID", ProductID),
                   new SqlParameter("@RivalProductID", RivalProductID),
                   paramOutput);
                // Reads the new BonusProductID once the command has run, and it throws if the
                // procedure sets no value.
                return (long)paramOutput.Value;
            }
        }
        #endregion
    }
}
