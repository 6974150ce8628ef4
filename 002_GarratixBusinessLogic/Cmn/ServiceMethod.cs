/*
 * Reads and maintains warehouse-related reference data, namely warehouse types, warehouses,
 * warehouse sections, measurement units and grades, and also serves doctor-building lookups, rival
 * company/brand trees and a stock balance query. Each method opens its own GarratixObjectContext
 * on ConnectionString and disposes it before returning, so results are materialized with ToList,
 * Single or FirstOrDefault while the context is still open. All create, update and delete work
 * goes through SP_MW_* stored procedures, and every one of those calls also passes
 * GarratixContext.Current.User.UserID. Create methods read the new key from an output
 * ObjectParameter after the procedure has run.
 */
using Garratix.Common;
using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Doctors;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Objects;
using System.Data.Objects.SqlClient;

namespace Garratix.BusinessLogic.Cmn
{
    partial class CmnService
    {
        /// <summary>
        /// Returns the scalar result of the database function dbo.ufn_GetMojodiUser for one user,
        /// product and date.
        /// </summary>
        public int GetMojodiCanHavalehOutTourBack(int PupProductID, int UserID, int DateID)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // The function takes UserID first, then PupProductID, then DateID, which is not
                // the method's parameter order. ExecuteStoreQuery sends the {0}..{2} placeholders
                // as parameters rather than splicing text, and Single expects exactly one result
                // row.
                int Mojodi = context.ExecuteStoreQuery<int>("select dbo.ufn_GetMojodiUser({0},{1},{2})", UserID, PupProductID, DateID).Single();
                return Mojodi;
            }
        }

        public int GetShomareFormByKardexID(int ResultKardexID)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // Selects the form number of the Kardex row with the given ID.
                IQueryable<Kardex> entity = from l in context.Kardexes where l.KardexID == ResultKardexID select l;
                // If no Kardex matches, FirstOrDefault yields null and reading ShomarehForm throws
                // NullReferenceException instead of returning a default.
                return entity.FirstOrDefault().ShomarehForm;
            }
        }

        #region Tips

        public AnbarType GetAnbarTypeByID_Resource(int AnbarTypeID)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // SingleOrDefault returns null when no row matches and throws
                // InvalidOperationException if more than one does. The same holds for the Anbar
                // and AnbarGhesmat lookups below.
                IQueryable<AnbarType> entity = from t in context.AnbarTypes where t.AnbarTypeID == AnbarTypeID select t;
                return entity.SingleOrDefault();
            }
        }

        public Anbar GetAnbarByID_Resource(int AnbarID)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                IQueryable<Anbar> entity = from a in context.Anbars where a.AnbarID == AnbarID select a;
                return entity.SingleOrDefault();
            }
        }

        public AnbarGhesmat GetAnbarGhesmatByID_Resource(int AnbarGhesmatID)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                IQueryable<AnbarGhesmat> entity = from a in context.AnbarGhesmats where a.AnbarGhesmatID == AnbarGhesmatID select a;
                return entity.SingleOrDefault();
            }
        }

        public List<AnbarType> GetAllAnbarTypes_Resource()
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // Returns every type with no active filter and no ordering.
                return context.AnbarTypes.ToList();
            }
        }

        public List<Anbar> GetAllAnbars_Resource()
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // Only active warehouses, sorted by Name.
                return context.Anbars.Where(a => a.IsActive == true).OrderBy(a => a.Name).ToList();
            }
        }

        public List<Anbar> GetAllAnbars_Res()
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // Same as GetAllAnbars_Resource but keeps inactive warehouses too.
                return context.Anbars.OrderBy(a => a.Name).ToList();
            }
        }

        #endregion

        #region AnbarType

        public int CreateAnbarType(String Name, String Code, Boolean IsActive)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // Output parameter the procedure fills with the new key. Its Value is only
                // meaningful after the call returns.
                ObjectParameter AnbarTypeID = new ObjectParameter("AnbarTypeID", typeof(int));
                context.SP_MW_AnbarType_Ins(Name, Code, IsActive, GarratixContext.Current.User.UserID, AnbarTypeID);
                // A null output value makes this unboxing cast throw NullReferenceException.
                return (int)AnbarTypeID.Value;
            }
        }

        public int CreateAnbar(String Name, int AnbarTypeID, String Code, String Tel, String Address, Boolean IsActive)
        {
            int PakhshMarkazID;
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // Takes the PakhshMarkazID of the single PakhshMarkaz row with PakhshID 3. If
                // there is no such row this becomes 0, and if there are several SingleOrDefault
                // throws.
                PakhshMarkazID = context.PakhshMarkazs.Where(d => d.PakhshID == 3).Select(d => d.PakhshMarkazID).SingleOrDefault();
                ObjectParameter AnbarID = new ObjectParameter("AnbarID", typeof(int));
                // The procedure takes Code before AnbarTypeID and Address before Tel, unlike this
                // method's signature, and receives the fixed value 3 plus the looked-up
                // PakhshMarkazID.
                context.SP_MW_Anbar_Ins(Name, Code, AnbarTypeID, Address, Tel, 3, PakhshMarkazID, IsActive, GarratixContext.Current.User.UserID, AnbarID);
                // Unlike the other create methods, a null output is returned as 0 instead of
                // throwing.
                if (AnbarID.Value != null)
                    return (int)AnbarID.Value;
                else
                    return 0;
            }
        }

        public int CreateAnbarGhesmat(String Name, int AnbarID, String Code, Byte? Tabaghe, Byte? Rahro, int? Ghafase, Byte? Satr, Byte? Sotoon, double? Tool, double? Arz, double? Ertefa, int? LengthUnit, double? MaxWeight, int? WeightUnit, Boolean IsActive)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                ObjectParameter AnbarGhesmatID = new ObjectParameter("AnbarGhesmatID", typeof(int));
                // Arguments are passed in the method's own order, with the nullable dimension
                // fields forwarded as-is, the user ID, and finally the output parameter that
                // receives the new key.
                context.SP_MW_AnbarGhesmat_Ins(Name, AnbarID, Code, Tabaghe, Rahro, Ghafase, Satr, Sotoon, Tool, Arz, Ertefa, LengthUnit, MaxWeight, WeightUnit, IsActive, GarratixContext.Current.User.UserID, AnbarGhesmatID);
                return (int)AnbarGhesmatID.Value;
            }
        }

        public void UpdateAnbarType(int AnbarTypeID, String Name, String Code, Boolean IsActive)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                context.SP_MW_AnbarType_Up(AnbarTypeID, Name, Code, IsActive, GarratixContext.Current.User.UserID);
            }
        }

        public void UpdateAnbar(int AnbarID, String Name, int AnbarTypeID, String Code, String Tel, String Address, Boolean IsActive)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // As in CreateAnbar, Code precedes AnbarTypeID and Address precedes Tel. The two
                // fixed values 3 and 41 are passed directly, with no lookup.
                context.SP_MW_Anbar_Up(AnbarID, Name, Code, AnbarTypeID, Address, Tel, 3, 41, IsActive, GarratixContext.Current.User.UserID);
            }
        }

        public void UpdateAnbarGhesmat(int AnbarGhesmatID, String Name, int AnbarID, String Code, Byte? Tabaghe, Byte? Rahro, int? Ghafase, Byte? Satr, Byte? Sotoon, double? Tool, double? Arz, double? Ertefa, int? LengthUnit, double? MaxWeight, int? WeightUnit, Boolean IsActive)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // Forwards every field, so callers must supply the full current state of the
                // section and not just the changed fields.
                context.SP_MW_AnbarGhesmat_Up(AnbarGhesmatID, Name, AnbarID, Code, Tabaghe, Rahro, Ghafase, Satr, Sotoon, Tool, Arz, Ertefa, LengthUnit, MaxWeight, WeightUnit, IsActive, GarratixContext.Current.User.UserID);
            }
        }

        public void DeleteAnbarType(int AnbarTypeID)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // Nothing is returned, so the outcome depends entirely on the procedure.
                context.SP_MW_AnbarType_Del(AnbarTypeID, GarratixContext.Current.User.UserID);
            }
        }

        public void DeleteAnbar(int AnbarID)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                context.SP_MW_Anbar_Del(AnbarID, GarratixContext.Current.User.UserID);
            }
        }

        public void DeleteAnbarGhesmat(int AnbarGhesmatID)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                context.SP_MW_AnbarGhesmat_Del(AnbarGhesmatID, GarratixContext.Current.User.UserID);
            }
        }

        #endregion

        #region Vahed

        public List<Vahed> GetAllSizeUnits()
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // Only units whose NoeVahed equals 1.
                var entity = from v in context.Vaheds
                             where v.NoeVahed == 1
                             select v;
                return entity.ToList();
            }
        }

        public List<Vahed> GetAllWeightUnits()
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // Only units whose NoeVahed equals 2.
                var entity = from v in context.Vaheds
                             where v.NoeVahed == 2
                             select v;
                return entity.ToList();
            }
        }

        public int CreateVahed(String Name, Double ZaribTabdil, Boolean IsBase, int NoeVahedDfnID)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                ObjectParameter VahedID = new ObjectParameter("VahedID", typeof(int));
                // The procedure expects NoeVahedDfnID before ZaribTabdil, the reverse of this
                // method's parameters.
                context.SP_MW_Vahed_Ins(Name, NoeVahedDfnID, ZaribTabdil, IsBase, GarratixContext.Current.User.UserID, VahedID);
                return (int)VahedID.Value;
            }
        }

        public void DeleteVahed(int VahedID)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                context.SP_MW_Vahed_Del(VahedID, GarratixContext.Current.User.UserID);
            }
        }

        public void UpdateVahed(int VahedID, String Name, Double ZaribTabdil, Boolean IsBase, int NoeVahedDfnID)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // The key VahedID goes last here, after the user ID, unlike the other update
                // procedures in this class where the key comes first.
                context.SP_MW_Vahed_Up(Name, NoeVahedDfnID, ZaribTabdil, IsBase, GarratixContext.Current.User.UserID, VahedID);
            }
        }

        public PagedList<Vahed_Search> SearchVaheds(String Name, Double ZaribTabdil, Int32 IsBase, int NoeVahedDfnID, Int32 StartIndex, Int32 RecordNum)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // Filled by the procedure with the total number of matches across all pages.
                ObjectParameter TotalCount = new ObjectParameter("TotalCount", typeof(int));

                // IsBase is an Int32 here rather than a Boolean, so the procedure can receive
                // values other than true and false.
                ObjectResult<Vahed_Search> result = context.SP_MW_Vahed_Search(Name, NoeVahedDfnID, ZaribTabdil, IsBase, StartIndex, RecordNum, TotalCount);

                // result.ToList() must run before TotalCount.Value is read, because Entity
                // Framework only populates output parameters once the result reader has been fully
                // consumed. Reversing the order leaves Value null and the cast throws.
                var page = new PagedList<Vahed_Search>(result.ToList(), StartIndex, RecordNum, (int)TotalCount.Value);
                return page;
            }
        }

        public Vahed GetVahedById(int VahedId)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // The descending sort has no effect on the outcome, because the filter is equality
                // on VahedID, so every matching row carries the same ID.
                var entity = from c in context.Vaheds.OrderByDescending(c => c.VahedID)
                             where
                             c.VahedID == VahedId
                             select c;

                var queryResult = entity.FirstOrDefault();
                return queryResult;
            }
        }

        #endregion

        #region DoctorBuilding

        public PagedList<DoctorBuildingSearch_Compact> DoctorBuildingSearch_Compact(String Name, String Address, String LocationIDs, Int32 StartIndex, Int32 RecordNum)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                ObjectParameter TotalCount = new ObjectParameter("TotalCount", typeof(int));
                // The current user's ID is passed so the procedure can scope results to that user.
                var userid = GarratixContext.Current.User.UserID;

                ObjectResult<DoctorBuildingSearch_Compact> result = context.SP_MW_DoctorBuildingSearch_Compact(Name , Address , LocationIDs , userid ,StartIndex, RecordNum, TotalCount);

                // The result list is read first so that TotalCount is populated, for the same
                // reason as in SearchVaheds.
                var page = new PagedList<DoctorBuildingSearch_Compact>(result.ToList(), StartIndex, RecordNum, (int)TotalCount.Value);
                return page;
            }
        }

        public List<AutoComplete> DoctorBuildingAutoCompleteSearch(String Name)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // Contains becomes a substring match on BuildingName, so "ab" matches any name
                // containing "ab" anywhere.
                var entity = from b in context.DoctorBuildings
                             where b.BuildingName.Contains(Name)
                             orderby b.BuildingName
                             select new AutoComplete { ID = b.DoctorBuildingID, Value = b.BuildingName };
                // Sorting happens before Take, so this returns the first 15 matches
                // alphabetically.
                return entity.Take(15).ToList();
            }
        }

        public List<AutoComplete> GetAllDoctorBuildingsByIds(string doctorBuildingIds)
        {
            // Turns a comma-separated ID string into an int array. For example, "4,9" becomes [4,
            // 9]. A null string throws on Split, and an empty segment such as the one in "4,,9"
            // makes Convert.ToInt32 throw FormatException.
            int[] arrDoctorBuildingIds = new int[doctorBuildingIds.Split(',').Length];
            for (int i = 0; i < doctorBuildingIds.Split(',').Length; i++)
                arrDoctorBuildingIds[i] = Convert.ToInt32(doctorBuildingIds.Split(',')[i]);

            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // Contains on the local array becomes an IN list in SQL. IDs with no matching
                // building are silently absent from the result.
                var entity = from b in context.DoctorBuildings
                             where arrDoctorBuildingIds.Contains(b.DoctorBuildingID)
                             select new AutoComplete { ID = b.DoctorBuildingID, Value = b.BuildingName };
                return entity.ToList();
            }
        }
        #endregion

        #region Grade

        public List<DepartmentGrade> GetAllDepartmentGrades()
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // Only active department grades.
                var entity = from dg in context.DepartmentGrades
                             where dg.IsActive == true
                             select dg;
                return entity.ToList();
            }
        }

        public List<ProductGrade> GetAllProductGrades()
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // Only active product grades.
                var entity = from pg in context.ProductGrades
                             where pg.IsActive == true
                             select pg;
                return entity.ToList();
            }
        }

        public int CreateGrade(String Name, Boolean IsActive)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                ObjectParameter GradeID = new ObjectParameter("GradeID", typeof(int));
                // The new key arrives in the GradeID output parameter after the call.
                context.SP_MW_Grade_Ins(Name, IsActive, GarratixContext.Current.User.UserID, GradeID);
                return (int)GradeID.Value;
            }
        }

        public void DeleteGrade(int GradeID)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                context.SP_MW_Grade_Del(GradeID, GarratixContext.Current.User.UserID);
            }
        }

        public void UpdateGrade(int GradeID, String Name, Boolean IsActive)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // As with UpdateVahed, the grade key is passed last, after the user ID.
                context.SP_MW_Grade_Up(Name, IsActive, GarratixContext.Current.User.UserID, GradeID);
            }
        }

        public Grade GetGradeByID(int GradeID)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                var entity = from g in context.Grades
                             where g.GradeID == GradeID
                             select g;
                // Returns null when no grade has this ID.
                return entity.FirstOrDefault();
            }
        }

        public PagedList<Grade_Search> SearchGrades(String Name, int? IsActive, Int32 StartIndex, Int32 RecordNum)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                ObjectParameter TotalCount = new ObjectParameter("TotalCount", typeof(int));

                ObjectResult<Grade_Search> result = context.SP_MW_Grade_Search(Name, IsActive, StartIndex, RecordNum, TotalCount);

                // The list is materialized before reading TotalCount, because the output value
                // only exists after the results have been read.
                var page = new PagedList<Grade_Search>(result.ToList(), StartIndex, RecordNum, (int)TotalCount.Value);
                return page;
            }
        }
        #endregion

        #region Rival

        public List<GradeTreeNode> GetGrade_Resource()
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // The tree rows come ready-shaped from the stored procedure, and ToList reads them
                // while the context is open.
                var result = context.SP_MW_GetGradeTree();
                return result.ToList();
            }
        }

        /// <summary>
        /// Builds a two-level tree with companies as roots and their brands as children, suitable
        /// for a tree control that links nodes by EntityID and ParentID.
        /// </summary>
        public List<RivalCompanyBrandTreeNode> GetRivalCompanyBrandTree()
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                var entity = from RC in context.RivalCompanies
                             select new RivalCompanyBrandTreeNode
                             {
                                 // StringConvert left-pads numbers to a fixed width, so Trim is
                                 // needed. The "c" prefix keeps company IDs distinct from brand
                                 // IDs, so company 5 becomes "c5" while brand 5 becomes "b5".
                                 EntityID = "c" + SqlFunctions.StringConvert((double)RC.RivalCompanyID).Trim(),
                                 ParentID = null,
                                 Text = RC.Name,
                                 FullText = RC.Name
                             };
                // An inner join, so a brand whose RivalCompanyID has no matching company produces
                // no node. Each brand's ParentID reuses the "c" form of its company ID, which ties
                // it to the root node built above.
                var entity2 = context.RivalBrands.Join(context.RivalCompanies,
                                                        RB => RB.RivalCompanyID,
                                                        RC => RC.RivalCompanyID,
                                                        (RB, RC) => new RivalCompanyBrandTreeNode
                                                        {
                                                            EntityID = "b" + SqlFunctions.StringConvert((double)RB.RivalBrandID).Trim(),
                                                            ParentID = "c" + SqlFunctions.StringConvert((double)RC.RivalCompanyID).Trim(),
                                                            Text = RB.Name,
                                                            FullText = RC.Name + " - " + RB.Name
                                                        });
                // Union has set semantics, so identical rows are merged, and the final list is
                // built in a single query.
                return
                    entity.Union(entity2).ToList();
            }
        }

        #endregion
    }
}
