/*
 * Reads and writes PubProduct, Company, Location, Brand, Skill, DorehMaly and Definition data for
 * CmnService. Each method opens its own GarratixObjectContext from ConnectionString in a using
 * block, so no context or transaction is shared between calls, and each context is disposed when
 * the method returns. Reads are LINQ queries that run inside the block through ToList or
 * SingleOrDefault. Creates, updates, deletes and searches call SP_MW_* stored procedures. Every
 * create, update and delete also passes GarratixContext.Current.User.UserID as the acting user.
 * New IDs and search totals come back through ObjectParameter output values that are read after
 * the procedure has run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Garratix.BusinessLogic.Data;using Garratix.BusinessLogic.Doctors;

using Dapper;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using System.IdentityModel.Selectors;
using Garratix.BusinessLogic.Rs;
using System.Runtime.Hosting;
using Garratix.Common;
using System.Linq.Expressions;

namespace Garratix.BusinessLogic.Cmn
{
    public partial class CmnService : ICmnService
    {

        #region [ PubProduct ]
        /// <summary>
        /// Sends every field to SP_MW_PubProduct_Up as given. A null ProductID or SampleType goes
        /// to the procedure as null rather than being replaced with a default.
        /// </summary>
        public void UpdatePubProduct(int PubProductID, int PubProductTypeID, string Name, string PacketPCName, string Code, int? ProductID, int? SampleType, bool IsActive)
        {
            using (GarratixObjectContext unitOfWork = new GarratixObjectContext(ConnectionString))
            {
                // The user ID is read when the call is made, so GarratixContext.Current.User must
                // be set. If it is null, this line throws a NullReferenceException before the
                // procedure runs.
                unitOfWork.SP_MW_PubProduct_Up(PubProductID, PubProductTypeID, Name,PacketPCName, Code, ProductID,SampleType, IsActive, GarratixContext.Current.User.UserID);
            }
        }
        public void DeletePubProduct(int PubProductID)
        {
            using (GarratixObjectContext unitOfWork = new GarratixObjectContext(ConnectionString))
            {

                // Removal is done entirely by SP_MW_PubProduct_Del, with the acting user ID passed
                // alongside. No row is loaded or checked here first.
                unitOfWork.SP_MW_PubProduct_Del(PubProductID, GarratixContext.Current.User.UserID);
            }
        }
        #endregion
        #region [ Company ]
        public Company GetCompanyByID(int CompanyID)
        {
            // The query has to run before the using block ends. SingleOrDefault does that, so the
            // caller gets a loaded entity rather than a query tied to a disposed context.
            using (GarratixObjectContext unitOfWork = new GarratixObjectContext(ConnectionString))
            {
                // Returns null when no Company has this ID. It throws InvalidOperationException if
                // more than one row matches.
                var res = (from c in unitOfWork.Companies where c.CompanyID == CompanyID select c).SingleOrDefault();
                return res;
            }
        }
        public List<Location> GetAllCountries()
        {
            using (GarratixObjectContext unitOfWork = new GarratixObjectContext(ConnectionString))
            {
                // Only active Location rows whose Code equals 1 are returned. No ordering is
                // applied, so the order is whatever the store produces.
                var res =( from l in unitOfWork.Locations where l.IsActive== true && l.Code==1 select l ).ToList();
                return res;
            }

        }
        public List<Company> GetAllCompanies()
        {
            using (GarratixObjectContext unitOfWork = new GarratixObjectContext(ConnectionString))
            {
                // Excludes inactive companies and sorts by Name. GetCompanies below returns the
                // same set without the IsActive filter.
                var res = (from c in unitOfWork.Companies where c.IsActive == true orderby c.Name select c).ToList();
                return res;
            }

        }
        public List<Company> GetCompanies()
        {
            using (GarratixObjectContext unitOfWork = new GarratixObjectContext(ConnectionString))
            {
                // Includes inactive companies as well.
                var res = (from c in unitOfWork.Companies orderby c.Name select c).ToList();
                return res;
            }
        }
       
        public List<Brand> GetAllBrandsForCompany(int CompanyID)
        {
            using (GarratixObjectContext unitOfWork = new GarratixObjectContext(ConnectionString))
            {
                // Unlike GetAllBrands, there is no IsActive filter here, so a company's inactive
                // brands are included.
                var res = (from b in unitOfWork.Brands where b.CompanyID == CompanyID orderby b.Name select b).ToList();
                return res;
            }
        }
        public List<Brand> GetAllBrands()
        {
            using (GarratixObjectContext unitOfWork = new GarratixObjectContext(ConnectionString))
            {
                var res = (from b in unitOfWork.Brands where b.IsActive == true orderby b.Name select b).ToList();
                return res;
            }
        }
        public List<Brand> GetAllBrands_Resource(string token )
        {
            // The allowed BrandID array is fetched for the given token before the context is
            // opened. The query below then limits active brands to those IDs.
            var arrResource = _resourceManager.GetResManager<BrandResource>(token).BrandWhereArr;
            using (GarratixObjectContext unitOfWork = new GarratixObjectContext(ConnectionString))
            {
                // The array Contains call becomes an IN list in the generated SQL. If the resource
                // array is empty, no brands are returned.
                var res = (from b in unitOfWork.Brands where b.IsActive == true&& arrResource.Contains(b.BrandID) orderby b.Name select b ).ToList();
                return res;
            }
        }
        public int CreateCompany(string Name, int? LocationID, bool IsActive, string Tel, string Website, string Email, string Address)
        {
            using (GarratixObjectContext unitOfWork = new GarratixObjectContext(ConnectionString))
            {
                // The output parameter is empty until SP_MW_Company_Ins has executed. The new
                // CompanyID can only be read after that call.
                System.Data.Objects.ObjectParameter objCompanyID = new System.Data.Objects.ObjectParameter("CompanyID", typeof(int));
                unitOfWork.SP_MW_Company_Ins(Name, LocationID,  IsActive, Tel, Website, Email, Address, GarratixContext.Current.User.UserID, objCompanyID);
                // The direct int cast throws if the procedure leaves the output value null.
                return (int)objCompanyID.Value;
            }
        }
        public void UpdateCompany(int CompanyID,string Name, int? LocationID, bool IsActive, string Tel, string Website, string Email, string Address)
        {
            using (GarratixObjectContext unitOfWork = new GarratixObjectContext(ConnectionString))
            {
                unitOfWork.SP_MW_Company_Up(CompanyID,Name, LocationID,  IsActive, Tel, Website, Email, Address, GarratixContext.Current.User.UserID);
            }
        }
        public void DeleteCompany(int CompanyID)
        {
            using (GarratixObjectContext unitOfWork = new GarratixObjectContext(ConnectionString))
            {

                unitOfWork.SP_MW_Company_Del(CompanyID, GarratixContext.Current.User.UserID);
            }
        }
        public PagedList<Company_Search> SearchCompanies(string Name, string LocationIDs, string Tel, string Website, string Email, string Address, int? IsActive, int StartIndex, int RecordNum)
        {
            using (GarratixObjectContext unitOfWork = new GarratixObjectContext(ConnectionString))
            {
                // Receives the total number of rows matching the filters, across all pages, not
                // just the count of the page returned.
                System.Data.Objects.ObjectParameter objTotalCount = new System.Data.Objects.ObjectParameter("TotalCount", typeof(int));
                // Entity Framework fills output parameters only after the result rows have been
                // read completely. That is why the rows must be materialized before TotalCount is
                // used.
                System.Data.Objects.ObjectResult<Company_Search> objComColl = unitOfWork.SP_MW_Company_Search(Name, LocationIDs, IsActive, Tel, Website, Email, Address, StartIndex, RecordNum, objTotalCount);
                // C# evaluates arguments left to right, so ToList reads every row before
                // objTotalCount.Value is taken. For example, with StartIndex 0, RecordNum 20 and
                // 45 matches, the list holds at most 20 rows and the total is 45.
                PagedList<Company_Search> res = new PagedList<Company_Search>(objComColl.ToList(), StartIndex, RecordNum, (int)objTotalCount.Value);
                return res;
            }
        }
        #endregion
        #region [ Brand ]
        public Brand GetBrandByID(int BrandID)
        {
            using (GarratixObjectContext unitOfWork = new GarratixObjectContext(ConnectionString))
            {
                // Returns null when no Brand has this ID. It throws if the ID matches more than
                // one row.
                var res = (from b in unitOfWork.Brands where b.BrandID == BrandID select b).SingleOrDefault();
                return res;
            }
        }
        public int CreateBrand(string Name, int CompanyID, bool IsActive)
        {
            using (GarratixObjectContext unitOfWork = new GarratixObjectContext(ConnectionString))
            {
                System.Data.Objects.ObjectParameter objBrandID = new System.Data.Objects.ObjectParameter("BrandID", typeof(int));
                // CompanyID is passed straight to the procedure without checking that the company
                // exists or is active. The new BrandID is read from the output parameter
                // afterwards.
                unitOfWork.SP_MW_Brand_Ins(Name, CompanyID, IsActive, GarratixContext.Current.User.UserID, objBrandID);
                return (int)objBrandID.Value;
            }
        }
        public void UpdateBrand(int BrandID, string Name, int CompanyID, bool IsActive)
        {
            using (GarratixObjectContext unitOfWork = new GarratixObjectContext(ConnectionString))
            {
                unitOfWork.SP_MW_Brand_Up(BrandID, Name, CompanyID, IsActive, GarratixContext.Current.User.UserID);
            }
        }
        public PagedList<Brand_Search> SearchBrands(string Name, string CompanyIDs, int? IsActive, int StartIndex, int RecordNum)
        {
            using (GarratixObjectContext unitOfWork = new GarratixObjectContext(ConnectionString))
            {
                System.Data.Objects.ObjectParameter objTotalCount = new System.Data.Objects.ObjectParameter("TotalCount", typeof(int));
                System.Data.Objects.ObjectResult<Brand_Search> objColl = unitOfWork.SP_MW_Brand_Search(Name, CompanyIDs, IsActive, StartIndex, RecordNum, objTotalCount);
                // As in SearchCompanies, the rows are listed before TotalCount is read. Reading
                // the total first would find it not yet filled.
                PagedList<Brand_Search> res = new PagedList<Brand_Search>(objColl.ToList(), StartIndex, RecordNum, (int)objTotalCount.Value);
                return res;
            }
        }
        public void DeleteBrand(int BrandID)
        {
            using (GarratixObjectContext unitOfWork = new GarratixObjectContext(ConnectionString))
            {

                // Deletion and any dependency handling happen inside SP_MW_Brand_Del. The acting
                // user ID is passed alongside.
                unitOfWork.SP_MW_Brand_Del(BrandID, GarratixContext.Current.User.UserID);
            }
        }
        #endregion

        #region [ Skill ]
        public Skill GetSkillByID_Resource(int SkillID)
        {
            using (GarratixObjectContext unitOfWork = new GarratixObjectContext(ConnectionString))
            {
                // Looks up the Skill by SkillID only, with no resource filtering applied. Returns
                // null when the ID is missing.
                var res = (from s in unitOfWork.Skills where s.SkillID == SkillID select s).SingleOrDefault();
                return res;
            }
        }
        public int CreateSkill(string Name, int? ParentID, bool IsActive)
        {
            using (GarratixObjectContext unitOfWork = new GarratixObjectContext(ConnectionString))
            {
                System.Data.Objects.ObjectParameter objSkillID = new System.Data.Objects.ObjectParameter("SkillID", typeof(int));
                // A null ParentID is passed through to the procedure, which decides how a skill
                // without a parent is stored. The new SkillID comes back in the output parameter.
                unitOfWork.SP_MW_Skill_Ins(Name, ParentID, IsActive, GarratixContext.Current.User.UserID, objSkillID);
                return (int)objSkillID.Value;
            }
        }
        public void UpdateSkill(int SkillID, string Name, int? ParentID, bool IsActive)
        {
            using (GarratixObjectContext unitOfWork = new GarratixObjectContext(ConnectionString))
            {
                unitOfWork.SP_MW_Skill_Up(SkillID, Name, ParentID, IsActive, GarratixContext.Current.User.UserID);
            }
        }
        public void DeleteSkill(int SkillID)
        {
            using (GarratixObjectContext unitOfWork = new GarratixObjectContext(ConnectionString))
            {
                unitOfWork.SP_MW_Skill_Del(SkillID, GarratixContext.Current.User.UserID);
            }
        }
        public PagedList<Skill_Search> SearchSkills(string Name, string ParentIDs, int? IsActive, int StartIndex, int RecordNum)
        {
            using (GarratixObjectContext unitOfWork = new GarratixObjectContext(ConnectionString))
            {
                System.Data.Objects.ObjectParameter objTotalCount = new System.Data.Objects.ObjectParameter("TotalCount", typeof(int));
                // ParentIDs is handed to the procedure as a single string and is not parsed here.
                System.Data.Objects.ObjectResult<Skill_Search> objSkillColl = unitOfWork.SP_MW_Skill_Search(Name, ParentIDs, IsActive, StartIndex, RecordNum, objTotalCount);
                PagedList<Skill_Search> res = new PagedList<Skill_Search>(objSkillColl.ToList(), StartIndex, RecordNum, (int)objTotalCount.Value);
                return res;
            }
        }
        #endregion

        #region [ DorehMaly ]
        /// <summary>
        /// چک کنیم دوره مالی وارد شده در بازه دوره های تعریف شده قرار داره یا خیر
        /// </summary>
        public bool CheckDoreMaly(int ResidDateID, int Today)
        {
            using (GarratixObjectContext unitOfWork = new GarratixObjectContext(ConnectionString))
            {
                // The first filter keeps DorehMaly rows whose AzTarikhID to TaTarikhID range
                // contains Today, with both ends inclusive. The second requires the same row to
                // also contain ResidDateID. Both filters compose into one SQL query. For example,
                // a row from 100 to 200 with Today 150 and ResidDateID 120 matches, but
                // ResidDateID 90 does not.
                var res = (from d in unitOfWork.DorehMalys where d.AzTarikhID <= Today && d.TaTarikhID >= Today select d).Where(s => s.AzTarikhID <= ResidDateID && s.TaTarikhID >= ResidDateID).FirstOrDefault();
                // True as soon as any single row covers both values. Two separate rows, one
                // covering each value, do not count.
                return res == null ? false : true;
            }
        }
        public List<DorehMaly> GetAllDoreMaly()
        {
            using (GarratixObjectContext unitOfWork = new GarratixObjectContext(ConnectionString))
            {
                // Sorted by DorehMalyID ascending.
                var res = (from d in unitOfWork.DorehMalys select d).OrderBy(d => d.DorehMalyID).ToList();
                return res;
            }
        }

        public DorehMaly GetDoreMalyByID(int DoreMalyID)
        {
            using (GarratixObjectContext unitOfWork = new GarratixObjectContext(ConnectionString))
            {
                // At most one row can match, so the OrderBy does not change the result.
                // SingleOrDefault returns null if nothing matches.
                var res = (from d in unitOfWork.DorehMalys where d.DorehMalyID == DoreMalyID select d).OrderBy(d => d.DorehMalyID).SingleOrDefault();
                return res;
            }
        }
        public int CreateDoreMaly(string DoreMalyName, int AzTarikh, int TaTarikh)
        {
            using (GarratixObjectContext unitOfWork = new GarratixObjectContext(ConnectionString))
            {
                System.Data.Objects.ObjectParameter objDoreMalyID = new System.Data.Objects.ObjectParameter("DorehMalyID", typeof(Int32));
                var id = unitOfWork.SP_MW_DoreMaly_Ins(DoreMalyName, AzTarikh, TaTarikh, GarratixContext.Current.User.UserID, objDoreMalyID);
                // Convert.ToInt32 turns a null output value into 0. The (int) casts in the other
                // create methods would throw in that case instead.
                return (Convert.ToInt32(objDoreMalyID.Value));
            }
        }
        public void DeleteDoreMaly(int DoreMalyID)
        {
            using (GarratixObjectContext unitOfWork = new GarratixObjectContext(ConnectionString))
            {

                unitOfWork.SP_MW_DoreMaly_Del(DoreMalyID, GarratixContext.Current.User.UserID);
            }
        }
        public void UpdateDoreMaly(int DoreMalyID, string DoreMalyName, int AzTarikh, int TaTarikh)
        {
            using (GarratixObjectContext unitOfWork = new GarratixObjectContext(ConnectionString))
            {
                // The update is done by the procedure with the new name and date bounds. No
                // overlap or ordering of AzTarikh and TaTarikh is checked here.
                var id = unitOfWork.SP_MW_DoreMaly_Up(DoreMalyID, DoreMalyName, AzTarikh, TaTarikh, GarratixContext.Current.User.UserID);
            }
        }
        #endregion

        public List<DorehMalyTreeNode> GetDoremalyTree_Resource()
        {
            using (GarratixObjectContext unitOfWork = new GarratixObjectContext(ConnectionString))
            {
                var q = unitOfWork.SP_MW_GetDorehMalyTree();
                // The procedure's rows are copied into a list while the context is still open.
                // They are returned in the order the procedure produces them.
                return q.ToList();
            }
        }
        public List<Definition> GetAllDefByParentIDDfnID(int ID)
        {
            using (GarratixObjectContext unitOfWork = new GarratixObjectContext(ConnectionString))
            {
                // Combines the Definition whose DfnID is ID with its direct children, the rows
                // whose ParentDfnID is ID, and applies no active filter. Union removes rows that
                // appear in both halves. For ID 5, a row with DfnID 5 and ParentDfnID 5 appears
                // only once.
                var res = (from d in unitOfWork.Definitions where d.DfnID == ID select d).Union(from f in unitOfWork.Definitions where f.ParentDfnID == ID select f).ToList();
                return res;
            }
        }
        /// <summary>
        /// Get Definitions مربوطه بر اساس شماره تعریفات
        /// و وضعیت آن که فعال باشد
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public List<Definition> GetAllActiveDefByParentIDDfnID(int ID)
        {
            using (GarratixObjectContext unitOfWork = new GarratixObjectContext(ConnectionString))
            {
                // Both halves of the Union apply the same filter, so the result is the direct
                // children of ID that are active and have ValNum equal to 1. The Definition with
                // DfnID equal to ID is not included unless it is its own parent.
                var res = (from d in unitOfWork.Definitions where d.ParentDfnID == ID
                           && d.IsActive == true && d.ValNum==1
                           select d).Union(from f in unitOfWork.Definitions where f.ParentDfnID == ID && f.IsActive == true
                           && f.ValNum == 1
                                           select f).ToList();
                return res;
            }
        }
    }
}
