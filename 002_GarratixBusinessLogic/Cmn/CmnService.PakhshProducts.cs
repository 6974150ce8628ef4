/*
 * Runs the create, read, update, delete and search operations for locations, departments, Pakhsh
 * and PakhshMarkaz records, product groups, products and PubProduct types and items. Each method
 * opens its own GarratixObjectContext from ConnectionString and disposes it in a using block, so
 * calls share no state beyond the connection string and the current user. Each method does one
 * LINQ read or one stored-procedure call; UpdateLocation also runs several reads first. Every
 * write passes GarratixContext.Current.User.UserID, so a current user must be set before any
 * write. Inserts return the new key from an output ObjectParameter, and searches wrap the page of
 * rows and a TotalCount output in a PagedList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Doctors;
using Garratix.Common;

namespace Garratix.BusinessLogic.Cmn
{
    public partial class CmnService : ICmnService
    {
        #region CRUD

        #region Location

        /// <summary>
        /// Returns -1 when the change is refused because the subtree already holds active capitals,
        /// and 0 after a stored procedure has run. The caller's ParentCode is not used as given; it
        /// is replaced by the parent row's Code before any branching. ParentID decides the path: 1
        /// is first lifted one level, 2 skips the capital check, and any other value is checked and
        /// then routed by the parent's Code.
        /// </summary>
        public int UpdateLocation(int LocationID, string Name, int? ParentID, bool IsActive, bool IsCapital, byte? ParentCode)
        {
            using (GarratixObjectContext _objectContext = new GarratixObjectContext(ConnectionString))
            {
                //If a city is in some places in the location tree so first result is selected
                if (ParentID == 1)
                {
                    // ParentID becomes the ParentID stored on location 1, so the lookups below use
                    // location 1's own parent. If no row has ID 1, FirstOrDefault yields the
                    // column's default value.
                    ParentID = _objectContext.Locations.Where(p => p.LocationID == ParentID).Select(p => p.ParentID).FirstOrDefault();
                }

                //When user wants to Update a province then its parent is selected(here is 1) automatically so we change it
                ParentCode = _objectContext.Locations.Where(p => p.LocationID == ParentID).Select(p => p.Code).FirstOrDefault();

                // A ParentID of 2 goes straight to the general update with no capital check. A
                // null ParentID is not equal to 2 and so takes this branch.
                if (ParentID != 2)
                {
                    // The parent row must exist here: SingleOrDefault returns null when no
                    // location has this ID, and reading TreeCode then throws. It also throws if
                    // two rows share the ID.
                    var SelectedLocation = _objectContext.Locations.Where(d => d.LocationID == ParentID).SingleOrDefault();
                    string strTreeCode = SelectedLocation.TreeCode + ".";

                    // Contains matches the pattern anywhere in TreeCode, not only at its start.
                    // Only rows that are both active and capital are counted.
                    var query = _objectContext.Locations.Where(f => f.IsCapital == true && f.IsActive == true && f.TreeCode.Contains(strTreeCode));
                    // The update is refused only when it would make an active capital and two or
                    // more active capitals already sit under the parent. With one existing
                    // capital, Count() is 1 and the update goes ahead.
                    if (query.Count() > 1 && IsActive != false && IsCapital == true)
                        return -1;
                    // A parent whose Code is 2 sends the row to the city-specific procedure, and
                    // any other Code uses the general one. Both paths report 0.
                    if (ParentCode == 2)
                    {
                        _objectContext.SP_MW_Location_City_Up(LocationID, Name, ParentID, IsActive, IsCapital, GarratixContext.Current.User.UserID);
                        return 0;
                    }
                    _objectContext.SP_MW_Location_Up(LocationID, Name, ParentID, IsActive, IsCapital, GarratixContext.Current.User.UserID);
                    return 0;
                }
                else
                {
                    // This branch runs when ParentID is exactly 2 and returns 0 without counting
                    // capitals.
                    _objectContext.SP_MW_Location_Up(LocationID, Name, ParentID, IsActive, IsCapital, GarratixContext.Current.User.UserID);
                    return 0;
                }
            }
        }

        /// <summary>
        /// The current user's ID is passed along with the key. The procedure returns nothing, so
        /// the caller gets no sign of whether a row was removed.
        /// </summary>
        public void DeleteLocation(int LocationID)
        {
            using (GarratixObjectContext _objectContext = new GarratixObjectContext(ConnectionString))
            {
                _objectContext.SP_MW_Location_Del(LocationID, GarratixContext.Current.User.UserID);
            }
        }

        #endregion

        #region Department

        /// <summary>
        /// SingleOrDefault runs the query before the using block disposes the context. It returns
        /// null when no department matches and throws when more than one does.
        /// </summary>
        public Department GetDepartmentByID(int DepartmentID)
        {
            using (GarratixObjectContext _objectContext = new GarratixObjectContext(ConnectionString))
            {
                var result = _objectContext.Departments.Where(d => d.DepartmentID == DepartmentID);
                return result.SingleOrDefault();
            }
        }

        /// <summary>
        /// The new DepartmentID comes back through an output ObjectParameter, which holds a value
        /// only after SP_MW_Department_Ins has run. ParentDepartmentID may be null.
        /// </summary>
        public int CreateDepartment(string Name, int Sazman, int SazmanMarkaz, int? ParentDepartmentID, bool IsActive)
        {
            using (GarratixObjectContext _objectContext = new GarratixObjectContext(ConnectionString))
            {
                System.Data.Objects.ObjectParameter DepartmentID = new System.Data.Objects.ObjectParameter("DepartmentID", typeof(int));

                _objectContext.SP_MW_Department_Ins(Name, Sazman, SazmanMarkaz, ParentDepartmentID, IsActive, GarratixContext.Current.User.UserID, DepartmentID);

                // The procedure must set the output: a null Value makes ToString throw, and a
                // non-numeric string makes int.Parse throw a FormatException.
                return int.Parse(DepartmentID.Value.ToString());
            }
        }

        public void UpdateDepartment(int DepartmentID, string Name, int Sazman, int SazmanMarkaz, int? ParentDepartmentID, bool IsActive)
        {
            using (GarratixObjectContext _objectContext = new GarratixObjectContext(ConnectionString))
            {
                _objectContext.SP_MW_Department_Up(DepartmentID, Name, Sazman, SazmanMarkaz, ParentDepartmentID, IsActive, GarratixContext.Current.User.UserID);
            }
        }

        public void DeleteDepartment(int DepartmentID)
        {
            using (GarratixObjectContext _objectContext = new GarratixObjectContext(ConnectionString))
            {
                _objectContext.SP_MW_Department_Del(DepartmentID, GarratixContext.Current.User.UserID);
            }
        }

        #endregion

        #region Pakhsh

        /// <summary>
        /// This is the same single-row lookup as GetDepartmentByID: null when nothing matches, and
        /// an exception when there are duplicates.
        /// </summary>
        public Pakhsh GetPakhshByID(int PakhshID)
        {
            using (GarratixObjectContext _objectContext = new GarratixObjectContext(ConnectionString))
            {
                var result = _objectContext.Pakhshes.Where(p => p.PakhshID == PakhshID);
                return result.SingleOrDefault();
            }
        }

        public PakhshMarkaz GetPakhshMarkazByID(int PakhshMarkazID)
        {
            using (GarratixObjectContext _objectContext = new GarratixObjectContext(ConnectionString))
            {
                var result = _objectContext.PakhshMarkazs.Where(pm => pm.PakhshMarkazID == PakhshMarkazID);
                return result.SingleOrDefault();
            }
        }
        /// <summary>
        /// This assumes a Pakhsh has at most one PakhshMarkaz; if it has two or more,
        /// SingleOrDefault throws. Use GetAllPakhshMarkazForPakhsh to read several.
        /// </summary>
        public PakhshMarkaz GetPakhshMarkazByPakhshID(int pakhshID)
        {
            using (GarratixObjectContext _objectContext = new GarratixObjectContext(ConnectionString))
            {
                var result = _objectContext.PakhshMarkazs.Where(pm => pm.PakhshID == pakhshID);
                return result.SingleOrDefault();
            }
        }


        /// <summary>
        /// The result is sorted by MarkazName and built by ToList while the context is still open.
        /// It is an empty list when the Pakhsh has no rows.
        /// </summary>
        public List<Doctors.PakhshMarkaz> GetAllPakhshMarkazForPakhsh(int PakhshID)
        {
            using (GarratixObjectContext _objectContext = new GarratixObjectContext(ConnectionString))
            {
                var result = _objectContext.PakhshMarkazs.Where(pm => pm.PakhshID == PakhshID)
                                                                  .OrderBy(pm => pm.MarkazName);
                return result.ToList();
            }
        }

        /// <summary>
        /// Like the other inserts, this reads the new PakhshID from the output parameter after the
        /// procedure call. The IsCodeUnique flag is passed through to the procedure unchanged.
        /// </summary>
        public int CreatePakhsh(string Name, string Code, string Address, string Tel, string Website, string Email, bool IsActive, bool IsCodeUnique)
        {
            using (GarratixObjectContext _objectContext = new GarratixObjectContext(ConnectionString))
            {
                var PakhshID = new System.Data.Objects.ObjectParameter("PakhshID", typeof(int));

                _objectContext.SP_MW_Pakhsh_Ins(Name, Code, Address, Tel, Website, Email, IsActive, IsCodeUnique, GarratixContext.Current.User.UserID, PakhshID);

                return int.Parse(PakhshID.Value.ToString());
            }
        }

        public void UpdatePakhsh(int PakhshID, string Name, string Code, string Address, string Tel, string Website, string Email, bool IsActive, bool IsCodeUnique)
        {
            using (GarratixObjectContext _objectContext = new GarratixObjectContext(ConnectionString))
            {
                _objectContext.SP_MW_Pakhsh_Up(PakhshID, Name, Code, Address, Tel, Website, Email, IsActive, IsCodeUnique, GarratixContext.Current.User.UserID);
            }
        }

        public void DeletePakhsh(int PakhshID)
        {
            using (GarratixObjectContext _objectContext = new GarratixObjectContext(ConnectionString))
            {
                _objectContext.SP_MW_Pakhsh_Del(PakhshID, GarratixContext.Current.User.UserID);
            }
        }

        #endregion

        #region PakhshMarkaz

        /// <summary>
        /// PakhshID links the new PakhshMarkaz to its parent Pakhsh. The new key is parsed from the
        /// output parameter once SP_MW_PakhshMarkaz_Ins returns.
        /// </summary>
        public int CreatePakhshMarkaz(int PakhshID, string MarkazName, string Code, string Tel, string Fax, string Address, string Website, string Email, bool IsActive, bool IsCentralStock)
        {
            using (GarratixObjectContext _objectContext = new GarratixObjectContext(ConnectionString))
            {
                var PakhshMarkazID = new System.Data.Objects.ObjectParameter("PakhshMarkazID", typeof(int));

                _objectContext.SP_MW_PakhshMarkaz_Ins(PakhshID, MarkazName, Code, Tel, Fax, Address, Website, Email, IsActive, IsCentralStock, GarratixContext.Current.User.UserID, PakhshMarkazID);

                return int.Parse(PakhshMarkazID.Value.ToString());
            }
        }


        public void UpdatePakhshMarkaz(int PakhshMarkazID, int PakhshID, string MarkazName, string Code, string Tel, string Fax, string Address, string Website, string Email, bool IsActive, bool IsCentralStock)
        {
            using (GarratixObjectContext _objectContext = new GarratixObjectContext(ConnectionString))
            {
                _objectContext.SP_MW_PakhshMarkaz_Up(PakhshMarkazID, PakhshID, MarkazName, Code, Tel, Fax, Address, Website, Email, IsActive, IsCentralStock, GarratixContext.Current.User.UserID);
            }
        }

        public void DeletePakhshMarkaz(int PakhshMarkazID)
        {
            using (GarratixObjectContext _objectContext = new GarratixObjectContext(ConnectionString))
            {
                _objectContext.SP_MW_PakhshMarkaz_Del(PakhshMarkazID, GarratixContext.Current.User.UserID);
            }
        }

        #endregion

        #region Product

        /// <summary>
        /// This returns the Product row as it is stored, or null when the ID is unknown.
        /// </summary>
        public Product GetProductForEdit(int ProductID)
        {
            using (GarratixObjectContext _objectContext = new GarratixObjectContext(ConnectionString))
            {
                var query = _objectContext.Products.Where(p => p.ProductID == ProductID);
                return query.SingleOrDefault();
            }
        }

        #endregion

        #region ProductGroup

        public ProductGroup GetProductGroupByID(int ProductGroupID)
        {
            using (GarratixObjectContext _objectContext = new GarratixObjectContext(ConnectionString))
            {
                var result = _objectContext.ProductGroups.Where(g => g.ProductGroupID == ProductGroupID);
                return result.SingleOrDefault();
            }
        }

        /// <summary>
        /// parentID may be null. The new ProductGroupID is read from the output parameter after the
        /// insert.
        /// </summary>
        public int CreateProductGroup(string name, int? parentID, bool isActive)
        {
            using (GarratixObjectContext _objectContext = new GarratixObjectContext(ConnectionString))
            {
                System.Data.Objects.ObjectParameter ProductGroupID = new System.Data.Objects.ObjectParameter("ProductGroupID", typeof(int));

                _objectContext.SP_MW_ProductGroup_Ins(name, parentID, isActive, GarratixContext.Current.User.UserID, ProductGroupID);

                return int.Parse(ProductGroupID.Value.ToString());
            }
        }

        public void UpdateProductGroup(int ProductGroupID, string Name, int? ParentID, bool IsActive)
        {
            using (GarratixObjectContext _objectContext = new GarratixObjectContext(ConnectionString))
            {
                _objectContext.SP_MW_ProductGroup_Up(ProductGroupID, Name, ParentID, IsActive, GarratixContext.Current.User.UserID);
            }
        }

        public void DeleteProductGroup(int ProductGroupID)
        {
            using (GarratixObjectContext _objectContext = new GarratixObjectContext(ConnectionString))
            {
                _objectContext.SP_MW_ProductGroup_Del(ProductGroupID, GarratixContext.Current.User.UserID);
            }
        }

        #endregion   

        #region Product

        /// <summary>
        /// The procedure takes CompanyID after the user ID and just before the output parameter, so
        /// this argument order differs from the method's own parameter list. Keep the positions
        /// aligned if either signature changes.
        /// </summary>
        public int CreateProduct(string Name, string CommonName, string PacketPCName, double? SaleCoefficient, int? SaleAVGPoint, int ProductGroupID, int BrandID, bool IsActive, bool HasGrade, bool HasAdoption, int CompanyID)
        {
            using (GarratixObjectContext _objectContext = new GarratixObjectContext(ConnectionString))
            {
                System.Data.Objects.ObjectParameter ProductID = new System.Data.Objects.ObjectParameter("ProductID", typeof(int));

                _objectContext.SP_MW_Product_Ins(Name, CommonName, PacketPCName, SaleCoefficient, SaleAVGPoint, ProductGroupID, BrandID, IsActive, HasGrade, HasAdoption, GarratixContext.Current.User.UserID, CompanyID, ProductID);

                return int.Parse(ProductID.Value.ToString());
            }
        }
        public void CreateProductCode(string ProductCodeStr , int ProductID)
        {
            using (GarratixObjectContext _objectContext = new GarratixObjectContext(ConnectionString))
            {
                // The catch rethrows with throw;, which keeps the original stack trace, so the
                // caller sees the procedure's exception as if there were no try block. The string
                // is passed through without parsing.
                try
                {
                    _objectContext.SP_MW_ProductCode_Ins(ProductCodeStr, ProductID, GarratixContext.Current.User.UserID);
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }
        public void CreateProductPrice(string ProductPriceStr, int ProductID)
        {
            using (GarratixObjectContext _objectContext = new GarratixObjectContext(ConnectionString))
            {
                try
                {
                    // The price string goes to the procedure as given, and any failure reaches the
                    // caller through the same rethrow.
                    _objectContext.SP_MW_ProductPrice_Ins(ProductPriceStr, ProductID, GarratixContext.Current.User.UserID);
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }
        public void CreatePubProductPrice(string PubProductPriceStr, int PubProductID)
        {
            using (GarratixObjectContext _objectContext = new GarratixObjectContext(ConnectionString))
            {
                try
                {
                    // This is the same pattern for PubProduct prices, keyed by PubProductID rather
                    // than ProductID.
                    _objectContext.SP_MW_PubProductPrice_Ins(PubProductPriceStr, PubProductID, GarratixContext.Current.User.UserID);
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }
        

        /// <summary>
        /// As in CreateProduct, CompanyID follows the user ID in the procedure's argument list.
        /// </summary>
        public void UpdateProduct(int ProductID, string Name, string CommonName, string PacketPCName, double? SaleCoefficient, int? SaleAVGPoint, int ProductGroupID, int BrandID, bool IsActive, bool HasGrade, bool HasAdoption, int CompanyID)
        {
            using (GarratixObjectContext _objectContext = new GarratixObjectContext(ConnectionString))
            {
                _objectContext.SP_MW_Product_Up(ProductID, Name, CommonName, PacketPCName, SaleCoefficient, SaleAVGPoint, ProductGroupID, BrandID, IsActive, HasGrade, HasAdoption, GarratixContext.Current.User.UserID, CompanyID);
            }
        }

        public void DeleteProduct(int ProductID)
        {
            using (GarratixObjectContext _objectContext = new GarratixObjectContext(ConnectionString))
            {
                _objectContext.SP_MW_Product_Del(ProductID, GarratixContext.Current.User.UserID);
            }
        }

        #endregion

        #region PubProductType
        /// <summary>
        /// This returns null when no type matches and throws when the ID is duplicated.
        /// </summary>
        public PubProductType GetPubProductTypeByID(int PubProductTypeID)
        {
            using (GarratixObjectContext _objectContext = new GarratixObjectContext(ConnectionString))
            {
                var result = _objectContext.PubProductTypes.Where(t => t.PubProductTypeID == PubProductTypeID);
                return result.SingleOrDefault();
            }
        }

        public int CreatePubProductType(string Name, int? ParentID, bool IsActive)
        {
            using (GarratixObjectContext _objectContext = new GarratixObjectContext(ConnectionString))
            {
                System.Data.Objects.ObjectParameter PubProductTypeID = new System.Data.Objects.ObjectParameter("PubProductTypeID", typeof(int));

                _objectContext.SP_MW_PubProductType_Ins(Name, ParentID, IsActive, GarratixContext.Current.User.UserID, PubProductTypeID);

                return int.Parse(PubProductTypeID.Value.ToString());
            }
        }

        public void UpdatePubProductType(int PubProductTypeID, string Name, int? ParentID, bool IsActive)
        {
            using (GarratixObjectContext _objectContext = new GarratixObjectContext(ConnectionString))
            {
                _objectContext.SP_MW_PubProductType_Up(PubProductTypeID, Name, ParentID, IsActive, GarratixContext.Current.User.UserID);
            }
        }

        public void DeletePubProductType(int PubProductTypeID)
        {
            using (GarratixObjectContext _objectContext = new GarratixObjectContext(ConnectionString))
            {
                _objectContext.SP_MW_PubProductType_Del(PubProductTypeID, GarratixContext.Current.User.UserID);
            }
        }

        #endregion   

        #region PubProduct

        /// <summary>
        /// ProductID and SampleType may be null and are passed through unchanged. The new key comes
        /// from the PubProductID output parameter.
        /// </summary>
        public int CreatePubProduct(int PubProductTypeID, string Name, string PacketPCName, string Code, int? ProductID, int? SampleType, bool IsActive)
        {
            using (GarratixObjectContext _objectContext = new GarratixObjectContext(ConnectionString))
            {
                System.Data.Objects.ObjectParameter PubProductID = new System.Data.Objects.ObjectParameter("PubProductID", typeof(int));

                _objectContext.SP_MW_PubProduct_Ins(PubProductTypeID, Name, PacketPCName, Code, ProductID, SampleType, IsActive, GarratixContext.Current.User.UserID, PubProductID);

                return int.Parse(PubProductID.Value.ToString());
            }
        }

        #endregion

        #endregion CRUD

        #region Search
        /// <summary>
        /// The ID-list filters are plain strings handed to the procedure. IsActive is an int? so
        /// that a null can be sent. StartIndex and RecordNum go both to the procedure and to the
        /// PagedList.
        /// </summary>
        public PagedList<Department_Search> SearchDepartments(string Name, string SazmanIDs, string SazmanMarkazIDs,
                                                          string ParentDepartmentIDs, int? IsActive,
                                                          int StartIndex, int RecordNum)
        {
            using (var _objectContext = new GarratixObjectContext(ConnectionString))
            {
                System.Data.Objects.ObjectParameter TotalCount = new System.Data.Objects.ObjectParameter("TotalCount", typeof(int));
                var Query = _objectContext.SP_MW_Department_Search(Name, SazmanIDs, SazmanMarkazIDs,
                                                                   ParentDepartmentIDs, IsActive, StartIndex, RecordNum,
                                                                   TotalCount);
                // Query.ToList() is evaluated before int.Parse reads TotalCount, because C#
                // evaluates arguments from left to right. The output of a procedure that returns
                // rows is filled only after the rows have been read, so this order must stay.
                PagedList<Department_Search> pagedList = new PagedList<Department_Search>(Query.ToList(), StartIndex, RecordNum, int.Parse(TotalCount.Value.ToString()));
                return pagedList;
            }
        }
        /// <summary>
        /// This follows the same paging pattern as SearchDepartments, with PakhshMarkazIDs as a
        /// string filter.
        /// </summary>
        public PagedList<PakhshSearch> SearchPakhsh(string Name, string Code, string Address, string Tel, int? IsActive, string Website, string Email, int? IsCodeUnique, string PakhshMarkazIDs, int StartIndex, int RecordNum)
        {
            using (var _objectContext = new GarratixObjectContext(ConnectionString))
            {
                System.Data.Objects.ObjectParameter TotalCount = new System.Data.Objects.ObjectParameter("TotalCount", typeof(int));

                var Query = _objectContext.SP_MW_Pakhsh_Search(Name, Code, Address, Tel, IsActive, Website, Email, IsCodeUnique, PakhshMarkazIDs,
                                                                StartIndex, RecordNum, TotalCount);

                PagedList<PakhshSearch> pagedList = new PagedList<PakhshSearch>(Query.ToList(), StartIndex, RecordNum, int.Parse(TotalCount.Value.ToString()));
                return pagedList;
            }
        }

        public PagedList<PakhshMarkazSearch> SearchPakhshMarkaz(string Name, string PakhshIDs, string PakhshMarkazCode, int? IsActive,
                                                        int? IsCentralStock, string Tel, string Fax, string WebSite, string Email, string Address, int StartIndex, int RecordNum)
        {
            using (var _objectContext = new GarratixObjectContext(ConnectionString))
            {
                System.Data.Objects.ObjectParameter TotalCount = new System.Data.Objects.ObjectParameter("TotalCount", typeof(int));

                // The procedure receives the filters in the method's own order, followed by the
                // paging values and TotalCount.
                var query = _objectContext.SP_MW_PakhshMarkaz_Search(Name, PakhshIDs, PakhshMarkazCode, IsActive, IsCentralStock, Tel, Fax, WebSite, Email, Address, StartIndex, RecordNum, TotalCount);

                PagedList<PakhshMarkazSearch> pagedList = new PagedList<PakhshMarkazSearch>(query.ToList(), StartIndex, RecordNum, int.Parse(TotalCount.Value.ToString()));
                return pagedList;
            }
        }
        public PagedList<ProductGroup_Search> SearchProductGroups(string Name, int? ParentID, string ProductIDs, int? IsActive,
                                                               int StartIndex, int RecordNum)
        {
            using (var _objectContext = new GarratixObjectContext(ConnectionString))
            {
                System.Data.Objects.ObjectParameter TotalCount = new System.Data.Objects.ObjectParameter("TotalCount",
                                                                                                        typeof(int));

                // The procedure takes ProductIDs before ParentID, the reverse of this method's
                // parameter order. Swapping them would send the ID list into the parent filter.
                var query = _objectContext.SP_MW_ProductGroup_Search(Name, ProductIDs, ParentID, IsActive, StartIndex, RecordNum, TotalCount);

                PagedList<ProductGroup_Search> pagedList = new PagedList<ProductGroup_Search>(query.ToList(), StartIndex, RecordNum,
                                                                                              int.Parse(TotalCount.Value.ToString()));
                return pagedList;
            }
        }
        public PagedList<PubProductType_Search> SearchPubProductTypes(string Name, int? ParentID, string PubProductIDs, int? IsActive, int StartIndex, int RecordNum)
        {
            using (var _objectContext = new GarratixObjectContext(ConnectionString))
            {
                System.Data.Objects.ObjectParameter TotalCount = new System.Data.Objects.ObjectParameter("TotalCount", typeof(int));

                // As in SearchProductGroups, PubProductIDs comes before ParentID in the procedure
                // call.
                var query = _objectContext.SP_MW_PubProductType_Search(Name, PubProductIDs, ParentID, IsActive, StartIndex, RecordNum, TotalCount);

                PagedList<PubProductType_Search> pagedList = new PagedList<PubProductType_Search>(query.ToList(), StartIndex, RecordNum, int.Parse(TotalCount.Value.ToString()));
                return pagedList;
            }
        }
        #endregion
    }
}
