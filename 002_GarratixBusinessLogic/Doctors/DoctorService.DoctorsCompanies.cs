/*
 * Handles action plan inserts and deletes, company lookups, doctor lookups and searches, and
 * device login tokens. Every method opens its own GarratixObjectContext on ConnectionString and
 * disposes it before returning, so no entity or connection outlives a call. Company queries filter
 * by ID arrays that _resourceManager returns for a resource type, with or without a token. Several
 * doctor and company methods parse comma-separated ID strings into int arrays so that Contains can
 * be translated into an SQL IN list. Stored-procedure calls that page or create rows hand back
 * counts or new IDs through ObjectParameter outputs, which are read only after the call.
 */
using Dapper;
using Garratix.BusinessLogic.ComplexTypes;
using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.BusinessLogic.Rs;
using Garratix.Common;
using Garratix.Common.Utils;
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;

namespace Garratix.BusinessLogic.Doctors
{
     public partial class DoctorService : IDoctorService
    {

         /// <summary>
         /// برنامه ساز تکی
         /// در این برنامه فقط یکبار ایجاد می شود
         /// </summary>
         public int CreateActionPlanSingle(ActionPlan actionPlan)
         {
             // Result codes are the new ID from the procedure's output parameter on success, -1
             // for a duplicate when EntityID is 2, -2 for a duplicate with any other EntityID, and
             // -3 when the range check fails.
             int ActionPlanId;

             using (GarratixObjectContext Db = new GarratixObjectContext(ConnectionString))
             {
                 // The range check runs for the current user against StartDateID only, and it sits
                 // outside the try block. An exception from it reaches the caller without passing
                 // through the catch.
                 bool isValidActionPlanRange = CheckActionPlanRangeByCurrentUserID(GarratixContext.Current.User.UserID, actionPlan.StartDateID);

                 // This output parameter is filled by SP_MW_ActionPlan_Ins_Single and is only read
                 // after the insert has run.
                 var _ActionPlanID = new ObjectParameter("ActionPlanID", typeof(int));

             try
             {
                     if (isValidActionPlanRange)
                     {

                         // Both branches run the same duplicate query. Only the returned code
                         // differs, so the caller can tell a doctor entity (EntityID 2) from any
                         // other entity.
                         if (actionPlan.EntityID == 2)
                         {
                             // A row counts as a duplicate only when all five fields match:
                             // StartDateID, ToDateID, EntityObjectID, EntityID and NemaiandeID. An
                             // existing plan with the same dates but a different NemaiandeID does
                             // not block the insert.
                             ActionPlan ActionPlanByDoctor = Db.ActionPlans.Where(ap => ap.StartDateID == actionPlan.StartDateID &&
                                ap.ToDateID == actionPlan.ToDateID && ap.EntityObjectID == actionPlan.EntityObjectID
                                && ap.EntityID == actionPlan.EntityID && ap.NemaiandeID == actionPlan.NemaiandeID).FirstOrDefault();

                             if (ActionPlanByDoctor != null)
                             {
                                 ActionPlanId = -1;
                                 return ActionPlanId;
                             }
                         }
                         else
                         {

                             ActionPlan ActionPlanByUser = Db.ActionPlans.Where(ap => ap.StartDateID == actionPlan.StartDateID &&
                                 ap.ToDateID == actionPlan.ToDateID && ap.EntityObjectID == actionPlan.EntityObjectID
                                 && ap.EntityID == actionPlan.EntityID && ap.NemaiandeID == actionPlan.NemaiandeID).FirstOrDefault();
                             if (ActionPlanByUser != null)
                             {
                                 ActionPlanId = -2;
                                 return ActionPlanId;
                             }
                         }

                         // متن فراخوانی کوتاه شو
                         actionPlan.EntityMsg = CommonHelper.EnsureMaximumLength(actionPlan.EntityMsg, 128);
                         // متن فراخوانی کوتاه شو
                         actionPlan.Description = CommonHelper.EnsureMaximumLength(actionPlan.Description, 512);

                         // The arguments are positional and must follow the procedure's parameter
                         // order. The two literal nulls after ToDateID fill parameters that are
                         // never taken from actionPlan. EntityMsg and Description have just been
                         // cut to 128 and 512 characters.
                         Db.SP_MW_ActionPlan_Ins_Single(
                                                actionPlan.InsertUserID,
                                                actionPlan.ActionPlanTypeID,
                                                actionPlan.ActionPlanClockSetID,
                                                actionPlan.CallTypeID,
                                                actionPlan.StartDateID,
                                                actionPlan.ToDateID, null, null,
                                                actionPlan.EntityID,
                                                actionPlan.EntityObjectID,
                                                actionPlan.Pri,
                                                actionPlan.NemaiandeID,
                                                actionPlan.ConfirmUserID,
                                                actionPlan.RecommendUserID,
                                                actionPlan.IsConfirmed,
                                                actionPlan.EntityMsg,
                                                actionPlan.IsActive,
                                                actionPlan.EntityVisitID,
                                                actionPlan.EntityVisitAddressID,
                                                actionPlan.EntityVisitLocationID,
                                                actionPlan.EntityVisitDateID,
                                                actionPlan.EntityVisitTourID,
                                                actionPlan.EntityVisitClockSetID,
                                                actionPlan.Description,
                                                actionPlan.ActionPlanStatusDfnID,
                                                actionPlan.ActionPlanDeviceTypeID,
                                                _ActionPlanID);

                     }
                     else { ActionPlanId = -3; return ActionPlanId; }
                 }
                 catch (Exception ex)
                 {
                     // Exceptions from the duplicate query or the insert reach the caller with no
                     // logging, unlike the _tab variant.
                     throw ex;
                 }
                 
                 // This line runs only after a successful insert, because every early return skips
                 // it. The cast needs the procedure to have set the output to an integer.
                 ActionPlanId = (int)_ActionPlanID.Value;
             }

            
             return ActionPlanId;
         }
         /// <summary>
         /// Works like CreateActionPlanSingle but skips the range check, so it never returns -3. It
         /// also writes an exception log entry before rethrowing; the other codes are the same (-1,
         /// -2, or the new ID).
         /// </summary>
         public int CreateActionPlanSingle_tab(ActionPlan actionPlan)
         {
             // The inserting user is copied before the try so the log entry in the catch can
             // record it as UserID.
             int? savedID = actionPlan.InsertUserID;

             int ActionPlanId;

             using (GarratixObjectContext Db = new GarratixObjectContext(ConnectionString))
             {
                 var _ActionPlanID = new ObjectParameter("ActionPlanID", typeof(int));
            
             try
             {
                     // The same five-field duplicate test as in CreateActionPlanSingle, giving -1
                     // for EntityID 2 and -2 otherwise.
                     if (actionPlan.EntityID == 2)
                     {
                         ActionPlan ActionPlanByDoctor = Db.ActionPlans.Where(ap => ap.StartDateID == actionPlan.StartDateID &&
                             ap.ToDateID == actionPlan.ToDateID && ap.EntityObjectID == actionPlan.EntityObjectID
                             && ap.EntityID == actionPlan.EntityID && ap.NemaiandeID == actionPlan.NemaiandeID).FirstOrDefault();

                         if (ActionPlanByDoctor != null)
                         {
                             ActionPlanId = -1;
                             return ActionPlanId;
                         }
                     }
                     else
                     {

                         ActionPlan ActionPlanByUser = Db.ActionPlans.Where(ap => ap.StartDateID == actionPlan.StartDateID &&
                                 ap.ToDateID == actionPlan.ToDateID && ap.EntityObjectID == actionPlan.EntityObjectID
                                 && ap.EntityID == actionPlan.EntityID && ap.NemaiandeID == actionPlan.NemaiandeID).FirstOrDefault();
                         if (ActionPlanByUser != null)
                         {
                             ActionPlanId = -2;
                             return ActionPlanId;
                         }
                     }

                     // متن فراخوانی کوتاه شو
                     actionPlan.EntityMsg = CommonHelper.EnsureMaximumLength(actionPlan.EntityMsg, 128);
                     // متن فراخوانی کوتاه شو
                     actionPlan.Description = CommonHelper.EnsureMaximumLength(actionPlan.Description, 512);

                     // The same positional procedure call as in CreateActionPlanSingle, with the
                     // new ID returned through _ActionPlanID.
                     Db.SP_MW_ActionPlan_Ins_Single(
                                                actionPlan.InsertUserID,
                                                actionPlan.ActionPlanTypeID,
                                                actionPlan.ActionPlanClockSetID,
                                                actionPlan.CallTypeID,
                                                actionPlan.StartDateID,
                                                actionPlan.ToDateID, null, null,
                                                actionPlan.EntityID,
                                                actionPlan.EntityObjectID,
                                                actionPlan.Pri,
                                                actionPlan.NemaiandeID,
                                                actionPlan.ConfirmUserID,
                                                actionPlan.RecommendUserID,
                                                actionPlan.IsConfirmed,
                                                actionPlan.EntityMsg,
                                                actionPlan.IsActive,
                                                actionPlan.EntityVisitID,
                                                actionPlan.EntityVisitAddressID,
                                                actionPlan.EntityVisitLocationID,
                                                actionPlan.EntityVisitDateID,
                                                actionPlan.EntityVisitTourID,
                                                actionPlan.EntityVisitClockSetID,
                                                actionPlan.Description,
                                                actionPlan.ActionPlanStatusDfnID,
                                                actionPlan.ActionPlanDeviceTypeID,
                                                _ActionPlanID);
                }
                 catch (Exception ex)
                 {
                     // The log service is resolved through IoC. The entry records the class, the
                     // method name, actionPlan.ToString() as JSONValue and the message, and the
                     // rethrow then passes the failure on to the caller.
                     IoC.Resolve<IDoctorService>().CreateExeptionLog(new ExceptionLog { ClassName = "DoctorService", UserID = savedID, FunctionName = "CreateActionPlanSingle_tab", JSONValue = actionPlan.ToString(), ErrorMessage = ex.Message });
                     throw ex;
                 }
                

                 // This line is reached only when the insert returned normally, not on a duplicate
                 // or an exception.
                 ActionPlanId = (int)_ActionPlanID.Value;
             }
             return ActionPlanId;
         }


        /// <summary>
        /// حذف کچند برنامه همزمان
        /// </summary>
        /// <param name="actionPlanIds">شماره هایی که بوسیله ویرگول از یکدیگر جدا شده باشند</param>
         public void DeleteActionPlans(string actionPlanIds)
         {
             using (GarratixObjectContext Db = new GarratixObjectContext(ConnectionString))
             {
                 // The comma-separated string goes to the procedure unparsed, together with the
                 // current user's ID. This method does no splitting or validation of the IDs.
                 Db.SP_MW_ActionPlan_Del(GarratixContext.Current.User.UserID, actionPlanIds);
             }
         }


        /// <summary>
        /// Returns the first clock set whose ID matches, or null when no row matches.
        /// </summary>
        public ActionPlanClockSet GetActionPlanClockSetByID( byte? actionplanclocksetID)
        {
            using (GarratixObjectContext Db = new GarratixObjectContext(ConnectionString))
           {
               IQueryable<ActionPlanClockSet> q = Db.ActionPlanClockSets.Where(ap =>(Int32?)ap.ActionPlanClockSetID == actionplanclocksetID);
            
            return q.FirstOrDefault();
           }
            
        }

         public List<Company> GetAllCompany(string token)
        {
            // The token picks which company IDs the caller may see. An empty array makes the
            // Contains filter match nothing, so the result is an empty list.
            int[] arrResource = _resourceManager.GetResManager<CompanyResource>(token).CompanyWhereArr;

            using (GarratixObjectContext Db = new GarratixObjectContext(ConnectionString))
            {

                // Only active companies whose ID is in the allowed array are returned, sorted by
                // Name.
                var q = Db.Companies
                    .Where(c => c.IsActive==true && arrResource.Contains((int)c.CompanyID))
                    .OrderBy(c => c.Name);

                List<Company> CompanyList = q.ToList();


                return CompanyList;
            }
        }


        /// <summary>
        /// Needs both a company allow-list and a brand allow-list from the same token.
        /// </summary>
        public List<Company> GetAllCompanyForCompanyBrand(string token)
        {
            int[] arrResource = _resourceManager.GetResManager<CompanyResource>(token).CompanyWhereArr;
            int[] arrBrandResource = _resourceManager.GetResManager<BrandResource>(token).BrandWhereArr;

            using (GarratixObjectContext Db = new GarratixObjectContext(ConnectionString))
            {

                // The inner join keeps a company only if it is active, allowed, and has at least
                // one active brand whose BrandID is allowed. Distinct collapses the repeats that a
                // company with several matching brands would produce.
                var q = Db.Companies.Join(Db.Brands,
                                        c => c.CompanyID,
                                        b => b.CompanyID,
                                        (c, b) => new { c, b })
                                          .Where(h => h.c.IsActive == true && h.b.IsActive == true && arrBrandResource.Contains(h.b.BrandID) && arrResource.Contains((int)h.c.CompanyID))
                    .OrderBy(h => h.c.Name).Select(h => h.c).Distinct();

                List<Company> CompanyList = q.ToList();


                return CompanyList;
            }
        }

        public List<Company> GetAllCompanyForGenerateForm(string token)
        {
            int[] arrResource = _resourceManager.GetResManager<CompanyResource>(token).CompanyWhereArr;

            using (GarratixObjectContext Db = new GarratixObjectContext(ConnectionString))
            {

                // Applies the same filter as GetAllCompany, with the sort added in the next
                // statement before the list is built.
                var q = Db.Companies.Where(c => c.IsActive == true && arrResource.Contains((int)c.CompanyID));
                List<Company> CompanyList = q.OrderBy(s => s.Name).ToList();


                return CompanyList;
            }
        }

        public List<Company> GetAllCompanyByName(string name)
        {
            // Uses the GetResManager overload that takes no token.
            int[] arrResource = _resourceManager.GetResManager<CompanyResource>().CompanyWhereArr;

            using (GarratixObjectContext Db = new GarratixObjectContext(ConnectionString))
            {

                // Name.Contains makes this a substring match on the company name. Unlike the other
                // company lists, the result is not sorted.
                var q = Db.Companies
                    .Where(c => c.IsActive == true && arrResource.Contains((int)c.CompanyID) && c.Name.Contains(name));
                List<Company> CompanyList = q.ToList();


                return CompanyList;
            }
        }

        public List<Company> GetAllCompanyByIds(string companyIds)
        {

            // The input must be integers separated by commas. An empty entry, as in "3,,5" or a
            // trailing comma, makes int.Parse throw FormatException.
            var arrCompaniesString = companyIds.Split(',');
            int[] arrResource = _resourceManager.GetResManager<CompanyResource>().CompanyWhereArr;

            int[] arrCompanies = new int[arrCompaniesString.Count()];


            for (int i = 0; i < arrCompaniesString.Count(); i++)
            {
                // For example, "4,7" becomes [4, 7]. The query then keeps only companies whose ID
                // is in this array and in the allowed array and that are active.
                arrCompanies[i] = int.Parse(arrCompaniesString[i]);
            }


            using (GarratixObjectContext Db = new GarratixObjectContext(ConnectionString))
            {

                var q = Db.Companies
                    .Where(c => arrCompanies.Contains((int)c.CompanyID) && arrResource.Contains((int)c.CompanyID) && c.IsActive == true).OrderBy(c => c.Name);

                return q.ToList();
            }
        }

        public Company GetCompanyById(Int32? companyId)
        {

            using (GarratixObjectContext Db = new GarratixObjectContext(ConnectionString))
            {
                // Has no IsActive or resource filter, so any company with a matching ID is
                // returned, or null when none matches.
                var q = Db.Companies
                    .Where(c => (Int32?)c.CompanyID == companyId);
      


                return q.FirstOrDefault();
            }
        }

         public List<AutoComplete> DoctorAutoCompleteSearch(string Name)
         {
             using (GarratixObjectContext Db = new GarratixObjectContext(ConnectionString))
             {
                // Matches by substring of DisplayName, sorts by name and caps the result at 15
                // rows. Inactive doctors are included.
                IQueryable<AutoComplete> q = Db.Doctors.Where(d=>d.DisplayName.Contains(Name)).OrderBy(d=>d.DisplayName).Select(d=>new AutoComplete{ID=d.DoctorID,Value=d.DisplayName});

                return q.Take(15).ToList();
             }

         }

         public List<AutoComplete> GetAllDoctorsByIds(string ID_Str)
        {

            // The input is split again on every loop pass, and each entry is converted with
            // Convert.ToInt32. A non-numeric or empty entry throws FormatException.
            var arrDoctorIDs = new int[ID_Str.Split(',').Length];
            for (int i = 0; i < ID_Str.Split(',').Length; i++)
                arrDoctorIDs[i] = Convert.ToInt32(ID_Str.Split(',')[i]);


            using (GarratixObjectContext Db = new GarratixObjectContext(ConnectionString))
            {

                // Has no IsActive filter. It projects each doctor to an ID and DisplayName pair
                // and does not sort them.
                var q = Db.Doctors.Where(d => arrDoctorIDs.Contains(d.DoctorID))
            .Select(d => new AutoComplete
            {
                ID = d.DoctorID,
                Value = d.DisplayName
            });

                List<AutoComplete> doctorList = q.ToList();
                return doctorList;

            }
        }

        public List<Doctor> GetAllDoctors()
        {
            using (GarratixObjectContext Db = new GarratixObjectContext(ConnectionString))
            {
               // Returns active doctors only, with the highest DoctorID first.
               var q= Db.Doctors.Where(c => c.IsActive == true).OrderByDescending(c=>c.DoctorID);
               List<Doctor> DoctorList = q.ToList();

                    
                return DoctorList;
            }
        }


        public List<GetDoctorResource> GetAllDoctorsByID(string doctorIds)
        {
            using (GarratixObjectContext Db = new GarratixObjectContext(ConnectionString))
            {
               // The raw ID string and the current user's ID are passed to the stored procedure,
               // which does all filtering.
               var q= Db.SP_MW_GetDoctorResource(doctorIds, GarratixContext.Current.User.UserID);
               List<GetDoctorResource> DoctorList = q.ToList();

                    
                return DoctorList;
            }
        }
    

         /// <summary>
         /// Parses the same way as GetAllDoctorsByIDsForm but returns only active doctors.
         /// </summary>
         public List<Doctor> GetAllDoctorsByID_tab(string doctorIds)
         {
             var arrDoctorString = doctorIds.Split(',');
             int[] arrdoctorsIds = new int[arrDoctorString.Length];
             for (int i = 0; i < arrDoctorString.Length; i++)
             {
                 // Convert.ToInt32 throws FormatException for an empty or non-numeric entry. For
                 // example, "12,40" becomes [12, 40].
                 arrdoctorsIds[i] = Convert.ToInt32(arrDoctorString[i]);
             }

             using (GarratixObjectContext Db = new GarratixObjectContext(ConnectionString))
             {
                 var q = from d in Db.Doctors
                         where arrdoctorsIds.Contains(d.DoctorID) && d.IsActive ==true
                         select d;

                 List<Doctor> doctorList = q.ToList<Doctor>();

                 return doctorList;
             }

         }

        public List<Doctor> GetAllDoctorsByIDsForm(string doctorIds)
         {
             var arrDoctorString = doctorIds.Split(',');
             int[] arrdoctorsIds = new int[arrDoctorString.Length];
             for (int i = 0; i < arrDoctorString.Length; i++)
             {
                 arrdoctorsIds[i] = Convert.ToInt32(arrDoctorString[i]);
             }

             using (GarratixObjectContext Db = new GarratixObjectContext(ConnectionString))
             {
                 // Has no IsActive filter, so inactive doctors with the listed IDs are returned
                 // too.
                 var q = from d in Db.Doctors
                         where arrdoctorsIds.Contains(d.DoctorID)
                         select d;

                 List<Doctor> doctorList = q.ToList<Doctor>();

                 return doctorList;
             }

         }

         public List<Device> GetAllDeviceForLogin()
         {
             using (GarratixObjectContext Db = new GarratixObjectContext(ConnectionString))
             {
                // IsActive here is a numeric flag compared with 1, not the boolean used on other
                // entities.
                var q= Db.Devices.Where(d => d.IsActive == 1);
                List<Device> DeviceList = q.ToList();

                     
                 return DeviceList;
             }
         }

         /// <summary>
         /// Inserts a login token row for a device through a stored procedure. The token ID is not
         /// returned to the caller.
         /// </summary>
         public void AddDeviceTocken(int UserID, string SerialNumber)
         {
             DeviceTocken deviceTocken = new DeviceTocken();
             DateTime loginDate = DateTime.Now;
             Guid GuidID = Guid.NewGuid();

             // The token ID is a new GUID in string form, so each login gets a distinct token.
             deviceTocken.DeviceTockenID = GuidID.ToString();
             // The time is stored in 24-hour format, so 2:05:09 PM becomes "14:05:09". The date is
             // converted to a Persian date ID through the IoC-resolved service.
             deviceTocken.LoginTime = string.Format("{0:HH:mm:ss}", loginDate);
             deviceTocken.LoginDate = IoC.Resolve<IDoctorService>().GetPersianDateID(loginDate);



             using (GarratixObjectContext db = new GarratixObjectContext(ConnectionString))
             {

                 db.SP_MW_DeviceTocken_Ins(deviceTocken.DeviceTockenID, UserID, deviceTocken.LoginTime, deviceTocken.LoginDate, SerialNumber);
             }




         }


        public PagedList<DoctorSearch_Compact> DoctorSearch_Compact(string Name, string Nezam, string Address, string LocationIDs, string SkillIDs, string FavoriteIDs, int StartIndex, int RecordNum)
        {
            using (GarratixObjectContext Db = new GarratixObjectContext(ConnectionString))
            {
                // Receives the total matching row count from the procedure, which is separate from
                // the RecordNum rows in this page.
                var _totalCount = new ObjectParameter("TotalCount", typeof(int));
                int UserID = GarratixContext.Current.User.UserID;

                var r = Db.SP_MW_DoctorSearch_Compact(Name, Nezam, Address, LocationIDs, SkillIDs, FavoriteIDs, UserID, StartIndex, RecordNum, _totalCount);
                // The results are read into a list before TotalCount is read, because Entity
                // Framework fills output parameters only after the result reader has been
                // consumed.
                List<DoctorSearch_Compact> DoctorSearch_CompactList = r.ToList();
                // The cast to int needs the procedure to have set TotalCount. SearchDoctors guards
                // the same case against DBNull.
                PagedList<DoctorSearch_Compact> DoctorSearch_CompactPagedList = new PagedList<DoctorSearch_Compact>(DoctorSearch_CompactList, StartIndex, RecordNum, (int)_totalCount.Value);
                return DoctorSearch_CompactPagedList;

            }
        }
        
        public PagedList<DoctorSearch> SearchDoctors(
            string name,
            Int32? doctorID,
            string nezam,
            int gradeID,
            int actionTypeID,
            string address,string postcode, string tel,string mobile,
            string whereStr,
            string locationIds,
            string skillIds,
            string darokhaneDoctorIds,
            string doctorHospitalIds,
            string doctorHamayeshIds,
            string favoriteUserIDs,
            int isMoreThanOneUserFavorite,
            int doctorProductGradeProduct,
            Int32? doctorProductGradeCode,
            int doctorProductAdoptionProductId,
            int doctorProductAdoptionProductAdoptionId,
            string doctorDepartmentGradeDepartmentUserID,
            int doctorDepartmentGradeCode,
            string DayOfWeeksIds,
            string RouteIds,
            string docDescStr,
            int frequencyResult,
            byte docIsActive,
            int startIndex,
            int pageSize,
            int hasDoctorAddressRoute,
            string doctorBirthdateFrom,
            string doctorBirthdateTo
            )
        {

            ObjectParameter totalRecords = new ObjectParameter("TotalCount", typeof(int));

            using (GarratixObjectContext Db = new GarratixObjectContext(ConnectionString))
            {
                // The two literal empty strings and the literal 0 fill procedure parameters that
                // callers cannot set. docDescStr is lowercased first, so passing null throws
                // NullReferenceException.
                var q = Db.SP_MW_DoctorSearch(doctorID, name, nezam, gradeID, actionTypeID, GarratixContext.Current.User.UserID, address, postcode, tel, mobile, whereStr, locationIds, skillIds, darokhaneDoctorIds, "", doctorHospitalIds, "", doctorHamayeshIds, favoriteUserIDs, isMoreThanOneUserFavorite, doctorProductGradeProduct, doctorProductGradeCode, doctorProductAdoptionProductId, doctorProductAdoptionProductAdoptionId, doctorDepartmentGradeDepartmentUserID, doctorDepartmentGradeCode, DayOfWeeksIds,RouteIds,docDescStr.ToLower(), docIsActive, 0, frequencyResult, hasDoctorAddressRoute,doctorBirthdateFrom,doctorBirthdateTo,  startIndex, pageSize, totalRecords);
                // The rows are read here first so that totalRecords is filled before the check
                // below.
                List<DoctorSearch> DoctorSearchList = q.ToList();


                // When the procedure leaves TotalCount unset, an error entry is logged with the
                // current user's ID and time. The search still returns the rows it got.
                if (totalRecords.Value == DBNull.Value)
                {
                    IoC.Resolve<IDoctorService>().CreateExeptionLog(new ExceptionLog { ClassName = "DoctorService", ErrorMessage = "تعداد رکورد های محاسبه شده نامعتبر است ", FunctionName = "SearchDoctors", UserID = GarratixContext.Current.User.UserID, LogDateTime = DateTime.Now });
                }
                // A missing total is treated as 0, so the PagedList is still built with whatever
                // rows came back.
                PagedList<DoctorSearch> DoctorSearchPagedList = new PagedList<DoctorSearch>(DoctorSearchList, startIndex, pageSize, totalRecords.Value == DBNull.Value ? 0 : (int)totalRecords.Value);//محاسبه تعداد کل با پیج بندی

                return DoctorSearchPagedList;
            }

        }

        public List<DoctorSearch_Tab> SearchDoctors_Tab(string name, string nezam, string skillName, string address, int userID, Int32? locationID, Int32? departmentID, Int32? nemaiandeID, string code_DepartmentGrade,int resultCount)
        {
            using (GarratixObjectContext Db = new GarratixObjectContext(ConnectionString))
            {
                var q = Db.SP_MW_DoctorSearch_Tab(name, nezam, skillName, address, locationID, departmentID, nemaiandeID, code_DepartmentGrade, userID);
                // Take runs over the procedure's result in memory, so the procedure itself is not
                // limited. Reading stops after resultCount rows. userID comes from the caller
                // rather than from the current context.
                List<DoctorSearch_Tab> rm = q.Take(resultCount).ToList();

                return rm;
            }
        }
        public List<Rpt_DoctorSearch> SearchRptDoctor(string name, string favoriteUserID, string locationIds, string address)
        {
            // The value "-1" is turned into an empty string, so the procedure treats both values
            // the same way.
            if (favoriteUserID == "-1") favoriteUserID = "";
            using (GarratixObjectContext Db = new GarratixObjectContext(ConnectionString))
            {
                // The current user's ID is passed with the filters, and all matching rows are
                // returned with no paging.
                var q = Db.SP_MW_Rpt_DoctorSearch(name, favoriteUserID, locationIds,GarratixContext.Current.User.UserID,address);
                return q.ToList();
            }
        }
    }
}
