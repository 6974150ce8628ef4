/*
 * Read-side queries and a few helpers for the DoctorService partial class. Most methods open a new
 * GarratixObjectContext on ConnectionString, run a LINQ query or stored procedure, and materialize
 * the result with ToList or FirstOrDefault before the using block disposes the context. Callers
 * therefore get in-memory results that do not touch the database again. Several product type
 * queries keep only IDs in the PubProductTypeWhereArr array from PubProductTypeResource, which is
 * fetched with the caller's token in one method and without a token in the others. A separate
 * group turns a DateTime into integer parts of the Persian calendar.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Globalization;
using System.Linq;
using System.Transactions;
using System.Web.Caching;
using Garratix.BusinessLogic.Caching;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Rs;

namespace Garratix.BusinessLogic.Doctors
{
    public partial class DoctorService : IDoctorService
    {
        /// <summary>
        /// Keeps product types whose ID is in the token's resource array, ordered by TreeCode.
        /// arr.Contains becomes an IN list in SQL, so an empty array returns no rows.
        /// </summary>
        public List<PubProductType> GetAllPubProductTypes(string token)
        {
            int[] arr = _resourceManager.GetResManager<PubProductTypeResource>(token).PubProductTypeWhereArr;

            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                var tbl = from pg in ctx.PubProductTypes
                          where arr.Contains(pg.PubProductTypeID)
                          orderby pg.TreeCode
                          select pg;
                // The query is deferred, so ToList must run here, inside the using block, before
                // the context is disposed on return.
                var res = tbl.ToList();
                return res;
            }


        }

        /// <summary>
        /// Same ordering as GetAllPubProductTypes but with no resource filter, so every
        /// PubProductTypes row is returned.
        /// </summary>
        public List<PubProductType> GetAllPubProductTypes_Resource()
        {
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                var tbl = from pg in ctx.PubProductTypes
                          orderby pg.TreeCode
                          select pg;
                var res = tbl.ToList();
                return res;
            }


        }
        
        /// <summary>
        /// Sends the token user's UserID and a fixed second argument of 3 to
        /// SP_MW_GetAllTreeCodeTypeOrder. GetAllPubProductTypes_order_Form is identical except that
        /// it passes 8.
        /// </summary>
        public List<GetAllTreeCodeTypeOrder> GetAllPubProductTypes_order(string token)
        {
            int UserID = GarratixContext.Current.GetUser(token).UserID;
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                var tbl = ctx.SP_MW_GetAllTreeCodeTypeOrder(UserID, 3);
                var res = tbl.ToList();
                return res;
            }

          
        }

        public List<GetAllTreeCodeTypeOrder> GetAllPubProductTypes_order_Form(string token)
        {

            int UserID = GarratixContext.Current.GetUser(token).UserID;
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                var tbl = ctx.SP_MW_GetAllTreeCodeTypeOrder(UserID, 8);
                var res = tbl.ToList();
                return res;
            }

        }

        /// <summary>
        /// Uses the resource array fetched without a token, plus a substring match on Name, which
        /// LINQ to Entities turns into a LIKE pattern. Results are ordered by TreeCode.
        /// </summary>
        public List<PubProductType> GetAllPubProductTypesByName(string name)
        {
            int[] arr = _resourceManager.GetResManager<PubProductTypeResource>().PubProductTypeWhereArr;

            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                var tbl = from pg in ctx.PubProductTypes
                          where arr.Contains(pg.PubProductTypeID)
                          && pg.Name.Contains(name)
                          orderby pg.TreeCode
                          select pg;
                var res = tbl.ToList();
                return res;
            }


        }

        /// <summary>
        /// Splits a comma-separated ID string, so "4,7,12" becomes [4,7,12]. A row is returned only
        /// if its ID is in both that list and the resource array and IsActive is true, and results
        /// are sorted by Name. An empty or non-numeric piece, as in "4,,7" or a trailing comma,
        /// makes int.Parse throw before any query runs. A null argument fails at Split.
        /// </summary>
        public List<PubProductType> GetAllPubProductTypesByIds(string pubProductTypespIds)
        {
            string[] arrStr = pubProductTypespIds.Split(',');
            int[] arrRes = _resourceManager.GetResManager<PubProductTypeResource>().PubProductTypeWhereArr;
            int[] arr = new int[arrStr.Count()];
            for (int i = 0; i < arrStr.Count(); i++)
            {
                arr[i] = int.Parse(arrStr[i]);
            }
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                var tbl = from pg in ctx.PubProductTypes
                          where arr.Contains(pg.PubProductTypeID)
                          && arrRes.Contains(pg.PubProductTypeID)
                          && pg.IsActive == true
                          orderby pg.Name
                          select pg;
                var res = tbl.ToList();
                return res;
            }


        }

        /// <summary>
        /// FirstOrDefault returns null when no row has the given ID, so callers must handle a
        /// missing type.
        /// </summary>
        public PubProductType GetPubProductTypeById(int pubProductTypeID)
        {
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                var tbl = from pg in ctx.PubProductTypes
                          where pg.PubProductTypeID == pubProductTypeID
                          select pg;
                var ppt = tbl.FirstOrDefault();
                return ppt;
            }
        }

        /// <summary>
        /// Returns the first row from SP_MW_GetWeekDates for weekType, or null when the procedure
        /// returns no rows.
        /// </summary>
        public WeekDate GetWeekDate(int weekType)
        {
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
               var ppt = ctx.SP_MW_GetWeekDates(weekType).FirstOrDefault();
                return ppt;
            }
        }

        /// <summary>
        /// Delegates to _cacheManager.Clear; what gets emptied depends on that manager.
        /// </summary>
        public void ClearCach()
        {
            _cacheManager.Clear();
        }

        /// <summary>
        /// Builds an Entity SQL predicate string of the form it.LocationID IN{...} from
        /// LocationWhereIn. It is applied through the string overload of ObjectQuery.Where, so any
        /// syntax error in that list only shows up when the query executes.
        /// </summary>
        public List<DoctorBuilding> GetRptAllDoctorBuildingsSearch(string locationTreeCode, string doctorBuildingName)
        {
            var locationwhereIn = "it.LocationID IN{" +
                                  _resourceManager.GetResManager<LocationResource>().LocationWhereIn + "}";
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                // The join keeps buildings whose LocationID passes the location filter.
                // BuildingName must contain doctorBuildingName, and the location's TreeCode must
                // start with locationTreeCode, so a shorter code matches more locations. Include
                // eager-loads NpDoctorDoctorBuildings so the navigation data is still readable
                // after the context is disposed.
                var tbl = from db in ctx.DoctorBuildings.Include("NpDoctorDoctorBuildings")
                    join l in ctx.Locations.Where(locationwhereIn) on db.LocationID equals l.LocationID
                    where db.BuildingName.Contains(doctorBuildingName) && l.TreeCode.StartsWith(locationTreeCode)
                    orderby db.BuildingName
                          select  db;

                var dbList = tbl.ToList();
                return dbList;
            }
        }
        
        /// <summary>
        /// Returns active AnbarTypes with no ordering, so row order is whatever the database
        /// returns.
        /// </summary>
        public List<AnbarType> GetAllAnbarType()
        {
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                var tbl = from at in ctx.AnbarTypes
                          where at.IsActive == true
                          select at;
                var anbarType = tbl.ToList();
                return anbarType;
            }
        }
        
        /// <summary>
        /// Runs SP_MW_ImportHamkaran_Errors first. If it returns any rows, they are returned and
        /// the import procedure is skipped. Otherwise SP_MW_ImportHamkaran_Kardex runs and the
        /// method returns null, so null means the import procedure was called and a list holds the
        /// reported errors. Both procedures get the same four IDs in the same order.
        /// </summary>
        public List<ImportHamkaran_Errors> CreateKardex_Hamkaran(int TourID, int SubTourID,int AnbarID,int AnbarGhesmatID, string KardexHamkaranStr)
        {
           
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
              
                var errorHam = ctx.SP_MW_ImportHamkaran_Errors(AnbarID, AnbarGhesmatID,TourID,SubTourID).ToList();
                if (errorHam.Count > 0)
                    return errorHam;
                ctx.SP_MW_ImportHamkaran_Kardex(AnbarID, AnbarGhesmatID, TourID, SubTourID);
                return null;
            }
        }
        
        /// <summary>
        /// Returns active AnbarGhesmat rows belonging to the given AnbarID; an unknown ID yields an
        /// empty list.
        /// </summary>
        public List<AnbarGhesmat> GetAnbarGhesmatByAnbarId(int AnbarId)
        {
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                var tbl = from at in ctx.AnbarGhesmats
                          where at.IsActive == true && at.AnbarID == AnbarId
                          select at;
                var anbarGhesmat = tbl.ToList();
                return anbarGhesmat;
            }
        }

        /// <summary>
        /// The inner join drops any Anbar whose AnbarTypeID has no matching type row. The Anbar and
        /// its type must both be active, whereas GetAllAnbar checks only the Anbar's own IsActive.
        /// </summary>
        public List<Anbar> GetAllAnbarFromAnbarType()
        {
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                var tbl = from a in ctx.Anbars
                          join at in ctx.AnbarTypes on a.AnbarTypeID equals at.AnbarTypeID
                          where a.IsActive == true && at.IsActive == true
                          select a;
               var anbar = tbl.ToList();
                return anbar;
            }
        }
        
        public List<Anbar> GetAllAnbar()
        {
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                var tbl = from a in ctx.Anbars
                          where a.IsActive == true
                          select a;
                var anbar = tbl.ToList();
                return anbar;
            }
        }
        
        /// <summary>
        /// Builds autocomplete entries from two sources. The first is active anbars under active
        /// types where either name contains the search text; they get Type "a" and a Value of type
        /// name, hyphen, anbar name, so type X with anbar Y gives "X-Y". The second is active types
        /// whose name contains the text, tagged "at". An ID can appear in both sources, so callers
        /// need the Type tag to tell them apart.
        /// </summary>
        public List<AutoComplete> GetAllAnbarsByName(string name)
        {
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                var anbarType = from a in ctx.Anbars
                               join at in ctx.AnbarTypes on a.AnbarTypeID equals at.AnbarTypeID
                               where a.IsActive == true && at.IsActive == true && (at.Name.Contains(name) || a.Name.Contains(name) )
                                select new{
                                    ID= a.AnbarID,
                                    Value = at.Name + "-" + a.Name,
                                    Type = "a"
                                };

                var anbarTypes = ctx.AnbarTypes.Where(t => t.IsActive == true && t.Name.Contains(name)).Select(t => new AutoComplete()
                {
                    ID = t.AnbarTypeID,
                    Value = t.Name,
                    Type = "at"
                });
                
                // Union removes entries equal in ID, Value and Type. Because the Type tags differ,
                // an anbar entry and a type entry are never merged, even when their IDs match.
                var tbl = anbarType.Select(t => new AutoComplete()
                {
                    ID = t.ID,
                    Value = t.Value,
                    Type = t.Type
                }).Union(anbarTypes);

                var count=tbl.Count();
                var anb = new List<AutoComplete>(tbl.ToList());
                return anb;
            }
        }
        /// <summary>
        /// Passes AnbarTypeID first and AnbarID second to SP_MW_GetChildAnbarTypeAnbar, the reverse
        /// of this method's own parameter order.
        /// </summary>
        public List<ChildAnbarEntity> GetChildAnbarTypeByAnbarEntityId(int AnbarID, int AnbarTypeID)
        {
           
                using (var ctx = new GarratixObjectContext(ConnectionString))
                {
                return ctx.SP_MW_GetChildAnbarTypeAnbar(AnbarTypeID, AnbarID).ToList();
            }


        }

        /// <summary>
        /// Builds an integer from the Persian year, then the month and day each zero-padded to two
        /// digits; for example, year Y, month 3 and day 5 give Y0305. The padding keeps every ID
        /// the same width and makes numeric order follow date order. Without it, month 1 day 12 and
        /// month 11 day 2 would both produce the year followed by 112. PersianCalendar throws
        /// ArgumentOutOfRangeException for a DateTime earlier than its supported minimum.
        /// </summary>
        public int GetPersianDateID(DateTime dt)
        {
            string month = "";
            string day = "";
            string dtm = string.Empty;
            PersianCalendar pc = new PersianCalendar();
            string dtvalue = string.Format("{0}{1}{2}", pc.GetYear(dt), pc.GetMonth(dt), pc.GetDayOfMonth(dt));
            if (pc.GetMonth(dt).ToString().Length == 2)
            {
                month = pc.GetMonth(dt).ToString();
            }
            else
            {
                month = "0" + pc.GetMonth(dt).ToString();
            }
            if (pc.GetDayOfMonth(dt).ToString().Length == 2)
            {
                day = pc.GetDayOfMonth(dt).ToString();
            }
            else
            {
                day = "0" + pc.GetDayOfMonth(dt).ToString();
            }
            dtm = pc.GetYear(dt).ToString() + month + day;
            return Convert.ToInt32(dtm);
        }


        /// <summary>
        /// Returns only the Persian year as an integer; the formatted string and the month and day
        /// locals do not affect the result.
        /// </summary>
        public int GetPersianYearID(DateTime dt)
        {
            string month = "";
            string day = "";
            string dtm = string.Empty;
            PersianCalendar pc = new PersianCalendar();
            string dtvalue = string.Format("{0}{1}{2}", pc.GetYear(dt), pc.GetMonth(dt), pc.GetDayOfMonth(dt));
            return Convert.ToInt32(pc.GetYear(dt));
        }

        /// <summary>
        /// Returns the Persian day of month, 1 to 31. Parsing the padded string drops the leading
        /// zero, so "05" becomes 5.
        /// </summary>
        public int GetPersianDayID(DateTime dt)
        {
            string month = "";
            string day = "";
            PersianCalendar pc = new PersianCalendar();
            string dtvalue = string.Format("{0}{1}{2}", pc.GetYear(dt), pc.GetMonth(dt), pc.GetDayOfMonth(dt));
            if (pc.GetDayOfMonth(dt).ToString().Length == 2)
                day = pc.GetDayOfMonth(dt).ToString();
            else
                day = "0" + pc.GetDayOfMonth(dt).ToString();
            return Convert.ToInt32(day);
        }

        /// <summary>
        /// Returns the Persian month, 1 to 12. As with the day, Convert.ToInt32 removes the padding
        /// zero.
        /// </summary>
        public int GetPersianMonthID(DateTime dt)
        {
            string month = "";
            string day = "";
            PersianCalendar pc = new PersianCalendar();
            string dtvalue = string.Format("{0}{1}{2}", pc.GetYear(dt), pc.GetMonth(dt), pc.GetDayOfMonth(dt));
            if (pc.GetMonth(dt).ToString().Length == 2)
                month = pc.GetMonth(dt).ToString();
            else
                month = "0" + pc.GetMonth(dt).ToString();

            return Convert.ToInt32(month);
        }

        /// <summary>
        /// Returns every Entities row, unfiltered and unordered.
        /// </summary>
        public List<Entity> GetTotalEntitys()
        {

            using (var ctx = new GarratixObjectContext(ConnectionString))
            {


                var tbl = from en in ctx.Entities
                          select en;
                var entityList = tbl.ToList();
                return entityList;
            }
        }
        
        /// <summary>
        /// Each of the remaining methods passes the doctor's ID to one stored procedure and returns
        /// its rows as a list, materialized before the context closes. An unknown ID gives whatever
        /// the procedure returns, usually an empty list.
        /// </summary>
        public List<DoctorsFile> ShowDoctorVisitActionPlanCounter(int doctorId)
        {
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                var tbl = ctx.Sp_MW_DoctorFileVisit_ActionPlan(doctorId);
                return tbl.ToList();
            }
        }

        public List<DoctorsFileDetails> ShowDoctorVisitDetail(int doctorId)
        {
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                var tbl = ctx.SP_MW_DoctorsFileDetails(doctorId);
                return tbl.ToList();
            }
        }
        
        public List<DoctorsFileForm> ShowDoctorsFileForms(int doctorId)
        {
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                var tbl = ctx.SP_MW_DoctorsFileForms(doctorId);
                return tbl.ToList();
            }
        }

        /// <summary>
        /// Calls the Group variant of the product adoption procedure; ShowDoctorAdoptionDetails
        /// calls the non-group variant for the same doctor.
        /// </summary>
        public List<DoctorsFileProduct> ShowDoctorProductAdoption(int doctorId)
        {
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                var tbl = ctx.SP_MW_DoctorsFileProductAdoptionGroup(doctorId);
                return tbl.ToList();
            }
        }

        public List<DoctorsFileProductDetails> ShowDoctorAdoptionDetails(int doctorId)
        {
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                var tbl = ctx.SP_MW_DoctorsFileProductAdoption(doctorId);
                return tbl.ToList();
            }
        }
        
        /// <summary>
        /// Calls the non-group product grade procedure; ShowDoctorProductGrade below calls the
        /// Group variant.
        /// </summary>
        public List<DoctorsFileProductGradeDetails> ShowDoctorProductGradeDetails(int doctorid)
        {
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                var tbl = ctx.SP_MW_DoctorsFileProductGrade(doctorid);
                return tbl.ToList();
            }
        }
        
        public List<DoctorsFileProductGrade> ShowDoctorProductGrade(int doctorid)
        {
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                var tbl = ctx.SP_MW_DoctorsFileProductGradeGroup(doctorid);
                return tbl.ToList();
            }
        }
    }
}
