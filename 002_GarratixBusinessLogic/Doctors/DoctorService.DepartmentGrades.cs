/*
 * Looks up departments and users for grade selection, saves and reads doctor department grades
 * through stored procedures, checks whether a user's action plan window is open today, and runs
 * the stored CDC status check. Each method opens its own GarratixObjectContext and materializes
 * its result before the context is disposed. The name search filters departments and users by the
 * ID arrays the resource managers supply. The action plan check reads the user's range rows and
 * tests today's Persian date ID against each row's window, returning as soon as one row matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.BusinessLogic.Rs;
using Garratix.BusinessLogic.Profile;
using Garratix.BusinessLogic.Data;
using Garratix.Common;

namespace Garratix.BusinessLogic.Doctors
{
    public partial class DoctorService : IDoctorService
    {
        /// <summary>
        /// Returns one combined list of departments and users whose names contain the search text,
        /// ordered by DepartmentID. Each flag switches its half on only when it equals 1; any other
        /// value makes that half empty.
        /// </summary>
        public List<DepartmentUser> GetAllDoctorDepGradeByName(string name, int flagForInsGradeForDep, int flagForInsGradeForUser)
        {
            // These ID arrays limit both halves to departments and users that the resource
            // managers expose.
            var arrdep = _resourceManager.GetResManager<DepartmentResource>("").DepartmentWhereArr;
            var arruser = _resourceManager.GetResManager<UserResource>().UserWhereArr;

            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {

                // Department rows carry UserID 0, which sets them apart from the user rows built
                // below.
                var query1Which_Return_Grade_ForDoc = context.Departments.
                Where(d => (d.Name.Contains(name)) && arrdep.Contains(d.DepartmentID) && flagForInsGradeForDep == 1 && d.IsActive==true).
                Select(d => new DepartmentUser { UserID = 0, DepartmentID = d.DepartmentID, DepUserText = d.Name });

                // The join keeps only users whose DepartmentID matches a department, and the text
                // reads "department - user" for display.
                var query3Which_Return_Grade_ForUser =  context.Users.
                Join(context.Departments, u => u.DepartmentID, d => d.DepartmentID, (u, d) => new { u, d }).
                Where(h => (h.u.DisplayName.Contains(name)) && arruser.Contains(h.u.UserID) && flagForInsGradeForUser == 1 && h.u.IsActive == true).
                Select(h1 => new DepartmentUser
                {
                    UserID = h1.u.UserID,
                    DepartmentID = h1.u.NpDepartment.DepartmentID,
                    DepUserText = h1.d.Name + " - " + h1.u.DisplayName,
                });

                // Union removes rows that are equal in all three fields, and both queries come
                // from one context, so they can be combined before anything runs.
                var finalQuery = query1Which_Return_Grade_ForDoc.Union(query3Which_Return_Grade_ForUser).OrderBy(x=> x.DepartmentID);

                // The list has to be built here, because the context is disposed when the using
                // block ends and the query could not run after that.
                return finalQuery.ToList();
            }
        }

        public DepartmentUser GetDepartmentGradeByUserId(int UserId)
        {

            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {

                var query3Which_Return_Grade_ForDoC = context.Users.
                Join(context.Departments, u => u.DepartmentID, d => d.DepartmentID, (u, d) => new { u, d }).
                Where(h => (h.u.UserID==UserId) && h.u.IsActive == true).
                Select(h1 => new DepartmentUser
                {
                    UserID = h1.u.UserID,
                    DepartmentID = h1.u.NpDepartment.DepartmentID,
                    DepUserText = h1.d.Name + " - " + h1.u.DisplayName,
                    DepName = h1.d.Name,
                });

                // Returns null when the user is missing or inactive, and throws if the join yields
                // more than one row.
                return query3Which_Return_Grade_ForDoC.SingleOrDefault();
            }
        }

        public void DoctorDepartmentGradeInsUp(int doctorID,string DoctorDepartmentGradeStr)
        {

            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // The procedure receives the current user's ID alongside the doctor and the grade
                // string, so GarratixContext.Current.User must be set before this call.
                context.SP_MW_DoctorDepartmentGrade_InsUp(doctorID,GarratixContext.Current.User.UserID,DoctorDepartmentGradeStr);

            }

        }
        public List<DoctorDepartmentGrade_Tab> GetAllDoctorDepartmentGradeByIds_Tab(string doctorIds, string deviceToken)
        {
            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {
                // The requesting user is resolved from the device token instead of the current
                // context.
                var doctor_Tab = context.SP_MW_DoctorDepartmentGrade_Tab(doctorIds, GarratixContext.Current.GetUser(deviceToken).UserID);
                
                return doctor_Tab.ToList();
            }
        }

        /// <summary>
        /// Returns true when the user is named admin, when the first range row is inactive, or when
        /// today falls inside the window of any range row; otherwise false. A null StartDateID is
        /// treated as 0 in every day difference.
        /// </summary>
        public bool CheckActionPlanRangeByCurrentUserID(int UserID,int? StartDateID)
        {
            bool flag = false;

            // The admin check uses the logged-in user, not the UserID argument.
            if (GarratixContext.Current.User.ClearUserName.ToLower() == "admin")
            {
                flag = true;
                return flag;
            }

            using (GarratixObjectContext _garratixContextForRead = new GarratixObjectContext(ConnectionString))
            {
                var ActionPlanRanges = _garratixContextForRead.SP_MW_GetUserActionPlanRangeDetailByUserID(UserID).ToList();

                // Only the first row's IsActive is read. An empty list gives null here, the loop
                // below then does nothing, and the method returns false.
                var IsActive = ActionPlanRanges.FirstOrDefault()?.IsActive;

                if(IsActive == false)
                {
                    flag =  true; 
                    return flag;
                }


                var dic = new Dictionary<int, string>();

                // One timestamp feeds every derived date part, so the month, day and weekday stay
                // consistent.
                var dt = DateTime.Now;

                var ptoday = IoC.Resolve<IDoctorService>().GetPersianMonthID(dt);

                int Date = IoC.Resolve<IDoctorService>().GetPersianDateID(dt);
                var Year = IoC.Resolve<IDoctorService>().GetPersianYearID(dt);
                var Day = IoC.Resolve<IDoctorService>().GetPersianDayID(dt);
                string PersianWeekDayName = weekdays.getPersianWeekDay(dt.DayOfWeek);

                foreach (var item in ActionPlanRanges)
                {
                    if (item.ActionPlanRangeType == 1)
                    {
                       
                        // Type 1 matches when the day difference lies in [Range, Range + Limit -
                        // 1]; for example Range 3 and Limit 2 accept 3 and 4. A null Range or
                        // Limit makes both comparisons false.
                        int DiffDayBetween2Date = IoC.Resolve<ICmnService>().GetDiffBetween2Dates(Date, StartDateID.GetValueOrDefault());
                        if (DiffDayBetween2Date >= item.Range && DiffDayBetween2Date <= item.Range + item.Limit - 1)
                        {
                            flag = true;
                            return flag;
                        }
                        else
                        {
                            flag = false;
                        }
                    }
                    else if (item.ActionPlanRangeType == 2)
                    {
                        var WeekDayNumTody = weekdays.getPersianWeekDayNumber((short)dt.DayOfWeek);


                        // Type 2 rows are tested only on the weekday that the row's DayNum names.
                        if (weekdays.getPersianWeekDay(item.DayNum) == PersianWeekDayName)
                        {
                           
                            var weekdayNumber = weekdays.getPersianWeekDayNumber(PersianWeekDayName);

                            int? first;

                            // First is the offset 8 minus today's weekday number, so weekday 3
                            // gives 5. Range 0 starts the window at 0, Range 1 at First, and
                            // higher ranges add 7 days per extra week: Range 2 gives 12.
                            int First = 7 - WeekDayNumTody + 1;


                            if (item.Range == 0)
                            {
                                first = item.Range;
                            }
                            else if(item.Range==1)
                            {
                                first = First;
                            }
                            else
                            {
                                first = (item.Range - 1) * 7 + First;
                            }

                            var diff = IoC.Resolve<ICmnService>().GetDiffBetween2Dates(Date, StartDateID.GetValueOrDefault());
                            // The window length is Limit whole weeks minus one day, so Limit 1
                            // gives 6 and the window for Range 2 is [12, 18].
                            int second2 = (item.Limit.GetValueOrDefault()) * (7) - 1;

                            // With Range 0 only the rest of the current week counts: weekday 3 and
                            // Limit 1 give 4, so the window is [0, 4].
                            if (item.Range==0)
                            {
                                int First2=7-WeekDayNumTody;
                                second2 = First2 + (item.Limit.GetValueOrDefault() - 1) * 7;
                            }

                            // A null Range leaves first null, so this comparison is false and the
                            // row cannot match.
                            if (diff >= first && diff <= (first + second2))
                            {
                                flag = true;
                                return flag;
                            }
                            else
                            {
                                flag = false;
                            }
                        }

                    }
                    else if (item.ActionPlanRangeType == 3)
                    {
                        // Type 3 rows are tested only on the day of the month that the row's
                        // DayNum gives.
                        if (item.DayNum == Convert.ToInt32(Day))
                        {
                            int DiffDayBetween2Date = 0;
                            int difff = 0;


                            int DiffDayBetween2Date2 = IoC.Resolve<ICmnService>().GetDiffBetween2Dates(Date, StartDateID.GetValueOrDefault());

                           

                            // The window starts Range months after the current month; for example
                            // month 11 with Range 3 gives 14, which wraps to month 2 of the next
                            // year.
                            ptoday = IoC.Resolve<IDoctorService>().GetPersianMonthID(dt) + item.Range.GetValueOrDefault();
                            Year = IoC.Resolve<IDoctorService>().GetPersianYearID(dt);
                           

                            if(ptoday>12)
                            {
                                // 12 بخش باقی مانده بر 
                                //چند ماه بیشتر از سال شمسی ورودی است
                                Year = Year + (ptoday / 12);


                                //مانده تقسیم بر 12
                                // ماه شمسی اولیه با در نظر گرفتن ماه های مازاد از سال جاری
                                ptoday = ptoday % 12;

                            }

                            // A multiple of 12 leaves remainder 0, which stands for month 12 of
                            // the year before the one just computed.
                            if (ptoday == 0) { ptoday = 12; Year = Year - 1; }
                            string MM = ptoday < 10 ? "0" + ptoday.ToString() : ptoday.ToString();
                           
                            // Range 0 starts the window on today's day of the current month; any
                            // other Range starts it on day 01.
                            string DD = item.Range == 0 ? Day < 10 ? "0" + Day.ToString() : Day.ToString() : "01";
                            
                            string YYYYMMDD = Year.ToString() + MM.ToString() + DD.ToString();

                            // This is the day difference between today and the window start, on
                            // the same scale as DiffDayBetween2Date2.
                            DiffDayBetween2Date = IoC.Resolve<ICmnService>().GetDiffBetween2Dates(Date, Convert.ToInt32(YYYYMMDD));


                            ptoday = ptoday + item.Limit.GetValueOrDefault();


                            if (ptoday > 12)
                            {
                                // 12 بخش باقی مانده بر 
                                //چند ماه بیشتر از سال شمسی ورودی است
                                Year = Year + (ptoday / 12);


                                //مانده تقسیم بر 12
                                // ماه شمسی اولیه با در نظر گرفتن ماه های مازاد از سال جاری
                                ptoday = ptoday % 12;

                            }

                            if (ptoday == 0) { ptoday = 12; Year = Year - 1; }
                            MM = ptoday < 10 ? "0" + ptoday.ToString() : ptoday.ToString();
                           

                            DD = "01";
                            string EndYYYYMMDD = Year.ToString() + MM.ToString() + DD.ToString();



                            // The window length in days runs from its start to the first day of
                            // the month Limit months later, wrapped the same way.
                            difff = IoC.Resolve<ICmnService>().GetDiffBetween2Dates(Convert.ToInt32(YYYYMMDD), Convert.ToInt32(EndYYYYMMDD));


                            // Today matches when its offset from the start date lies in [window
                            // offset, window offset + length - 1].
                            if (DiffDayBetween2Date2 >= DiffDayBetween2Date && DiffDayBetween2Date2 <= (DiffDayBetween2Date + difff - 1))
                            {
                                flag = true;
                                return flag;
                            }
                            else
                            {
                                flag = false;
                            }
                        }
                    }
                }
                // Only a matching row returns true, so reaching here always returns false.
                return flag;
            }
        }

        public List<string> Check_CDC_Enable()
        {

            using (GarratixObjectContext context = new GarratixObjectContext(ConnectionString))
            {

                // The strings are returned exactly as the stored procedure produces them, and the
                // list is built before the context is disposed.
                return context.ExecuteStoreQuery<string>("SP_MW_CheckCDCStatus").ToList();

            }
        }
    }
}
