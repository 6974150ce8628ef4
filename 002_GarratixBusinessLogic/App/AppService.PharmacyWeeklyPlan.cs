/*
 * Builds a page of the current user's favourite pharmacies, each with a grade label, an address
 * count and its recent action plans. GetPharmacyInfos loads the favourites and their addresses
 * once, optionally narrows them by intersecting the address, location, name and grade filter
 * results, counts and pages them, then joins the last fourteen days of action plans and temporary
 * plans. Each pharmacy becomes a PharmacyWeeklyPlan. NormalizeNezam is a separate helper that
 * turns Persian digits into ASCII digits.
 */
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Doctors;
using Garratix.Common.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using Garratix.BusinessLogic.ActionPlans;
using Garratix.BusinessLogic.Profile;
using System.Data.Entity;
using Garratix.Common;
using Garratix.BusinessLogic.Enums;

namespace Garratix.BusinessLogic.App
{
    public partial class AppService : IAppService
    {
        /// <summary>
        /// Replaces each Persian digit with the ASCII digit at the same index of the two parallel
        /// arrays and leaves every other character as it is, so "۱۲a" becomes "12a".
        /// </summary>
        private string NormalizeNezam(string nezam)
        {
            string[] persianDigits = { "۰", "۱", "۲", "۳", "۴", "۵", "۶", "۷", "۸", "۹" };
            string[] englishDigits = { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" };

            for (int i = 0; i < persianDigits.Length; i++)
            {
                nezam = nezam.Replace(persianDigits[i], englishDigits[i]);
            }

            return nezam;
        }

        /// <summary>
        /// With returnAllData set, both the filters and paging are skipped and every favourite is
        /// returned in one list.
        /// </summary>
        public PaginatedList<PharmacyWeeklyPlan> GetPharmacyInfos(int currentUserId, int pageNumber, int pageSize, RequestPharmaciesActionPlanFilters actionPlanFilters, bool returnAllData = false)
        {
            using (var context = new GarratixObjectContext(ConnectionString))
            {
                var selectedPharmacies = FavoriteDarokhaneOfUser(currentUserId);
                var totalCount =  selectedPharmacies.Count();

                var grades = context.Grades.ToList();
                var pharmaciesIds = selectedPharmacies.Select(ph => ph.DarokhaneID).ToList();
                // Addresses are loaded into memory once and reused by the address and location
                // filters and by the per-pharmacy address count.
                var darokhaneAddresses = context.DarokhaneAddresses.Where(da => pharmaciesIds.Contains(da.DarokhaneID)).ToList();
                var darokhaneAddressLocationIds = darokhaneAddresses.Select(da => da.LocationID).ToList();

                // Filtering runs only when paging is in effect and at least one filter is set.
                if (!returnAllData && !actionPlanFilters.IsEmpty())
                {

                    var DoctorFilter_Name = actionPlanFilters.Name;
                    var DoctorFilter_Grade = actionPlanFilters.Grade;
                    var DoctorFilter_Location = actionPlanFilters.LocationId;
                    var DoctorFilter_Address = actionPlanFilters.Address;

                    // A list stays null when its filter is not given, or when the grade name
                    // matches no grade; all four lists then go to GetCommonElements.
                    List<int> pharmaciesIdfilteredByAddress = null;
                    List<int> pharmaciesIdfitleredByLocation = null;
                    List<int> pharmaciesIdfilteredByName = null;
                    List<int> pharmaciesIdfileredByGrade = null;

                    if (!string.IsNullOrEmpty(DoctorFilter_Address))
                    {
                        pharmaciesIdfilteredByAddress = darokhaneAddresses.Where(da => da.Address.Contains(DoctorFilter_Address)).Select(da => da.DarokhaneID).ToList();
                    }

                    if (DoctorFilter_Location.HasValue)
                    {
                        var locations = context.Locations.Where(l => darokhaneAddressLocationIds.Contains(l.LocationID)).ToList();
                        // A location matches when any dot-separated segment of its TreeCode equals
                        // the requested id, so descendants match too: with filter 5, TreeCode
                        // "1.5.12" matches but "1.15" does not.
                        var darokhaeLocationIdFiltered = locations.Where(l => l.TreeCode.Split('.').Contains(DoctorFilter_Location.ToString())).Select(l => l.LocationID).ToList();
                        // Addresses without a LocationID can never pass the location filter.
                        pharmaciesIdfitleredByLocation = darokhaneAddresses.Where(da => da.LocationID.HasValue && darokhaeLocationIdFiltered.Contains(da.LocationID.Value))
                            .Select(da => da.DarokhaneID).ToList();
                    }

                    if (!string.IsNullOrEmpty(DoctorFilter_Name))
                    {
                        pharmaciesIdfilteredByName = selectedPharmacies.Where(ph => ph.Name.Contains(DoctorFilter_Name)).Select(ph => ph.DarokhaneID).ToList();
                    }

                    if (!string.IsNullOrEmpty(DoctorFilter_Grade))
                    {
                        // The grade is resolved by exact name match, and only its first match is
                        // used.
                        var pharmaciesGradeId = context.Grades.Where(g => g.Name == actionPlanFilters.Grade).FirstOrDefault()?.GradeID;
                        if (pharmaciesGradeId.HasValue)
                        {
                            pharmaciesIdfileredByGrade = selectedPharmacies.Where(ph => ph.GradeID == pharmaciesGradeId).Select(ph => ph.DarokhaneID).ToList();
                        }
                    }

                    pharmaciesIds = CollectionHelper.GetCommonElements(pharmaciesIdfilteredByAddress, pharmaciesIdfitleredByLocation, pharmaciesIdfilteredByName, pharmaciesIdfileredByGrade);
                    // pharmaciesIds is overwritten with the intersection, which also limits the
                    // action-plan query below to the filtered pharmacies.
                    selectedPharmacies = selectedPharmacies.Where(ph => pharmaciesIds.Contains(ph.DarokhaneID)).ToList();

                }

                // The count is taken after filtering but before paging, so it reports all matching
                // pharmacies rather than just the current page.
                totalCount = selectedPharmacies.Count();

                if (!returnAllData)
                {
                    // The page is one-based: page 3 with size 10 skips 20 items and takes the next
                    // 10.
                    selectedPharmacies = selectedPharmacies.Skip((pageNumber - 1) * pageSize).Take(pageSize).ToList();
                }

                // Only active plans of this user that start on or after fourteen days ago are
                // kept. The cut-off is converted to the Shamsi integer format so it can be
                // compared with StartDateID.
                DateTime startDate = DateTime.Now.AddDays(-14);
                int dateOffset = CalenderHelper.GetShamsiGarratixFormat(startDate);
                var actionPlans = context.ActionPlans
                    .Where(ap => ap.EntityID == (byte)EntityType.Darokhane && pharmaciesIds.Contains((int)ap.EntityObjectID) && ap.IsActive && ap.StartDateID >= dateOffset && ap.NemaiandeID == currentUserId).ToList();

                // Temporary plans for pharmacies are merged with the stored ones before they are
                // grouped per pharmacy.
                var tempAcitonPlan = GetFilteredTempActionPlans(currentUserId, (byte)EntityType.Darokhane);
                var allActionPlans = UnionActionPlanWithTempActionPlans(actionPlans, tempAcitonPlan);

                // Department grades are loaded for all favourites, not just the filtered page.
                var pharmacies = FavoriteDarokhaneOfUser(currentUserId);

                var darokhaneIds = pharmacies.Select(d => d.DarokhaneID).ToList();
                var darokhaneDepartmentGrades = context.DarokhaneDepartmentGrades
                    .Where(ddg => darokhaneIds.Contains(ddg.DarokhaneID)).ToList();

                var departmentGrades = DepartmentGrades(currentUserId);

                var config = context.Configs.FirstOrDefault();

                var currentUser = context.Users.First(u => u.UserID == currentUserId);
                var currentDepartmentId = currentUser.DepartmentID;

                var result = selectedPharmacies.Select(ph =>
                {
                    string gradeName = string.Empty;
                    // A config value of 1 switches the label to department grades; otherwise the
                    // pharmacy's own grade is used.
                    if (config != null && config.DarokhaneDepartmentGrade == 1)
                    {
                        var specificDepartmentGrade = darokhaneDepartmentGrades.FirstOrDefault(ddg => ddg.DarokhaneID == ph.DarokhaneID && ddg.UserID == currentUserId);
                        var generalDepartmentGrade = darokhaneDepartmentGrades.FirstOrDefault(ddg => ddg.DarokhaneID == ph.DarokhaneID && ddg.DepartmentID == currentDepartmentId);
                        if (specificDepartmentGrade != null || generalDepartmentGrade != null)
                        {
                            // A grade set for this user wins over one set for the user's
                            // department; if only the department grade exists, its id is used.
                            var gradeID = specificDepartmentGrade?.DepartmentGradeID ?? generalDepartmentGrade.DepartmentGradeID;
                            gradeName = departmentGrades.FirstOrDefault(g => g.DepartmentGradeID == gradeID)?.Code ?? string.Empty;
                        }
                    }

                    else
                    {
                        // A grade that is missing or inactive yields an empty label.
                        var grade = grades.FirstOrDefault(g => g.GradeID == ph.GradeID && g.IsActive);
                        gradeName = grade?.Name ?? string.Empty;
                    }

                    var addresses = darokhaneAddresses.Where(da => da.DarokhaneID == ph.DarokhaneID).ToList();
                    // Plans are matched to the pharmacy by EntityObjectID. Plans for pharmacies
                    // outside the page are simply not picked up.
                    var pharmacyActionPlans = allActionPlans.Where(ap => ap.EntityObjectID == ph.DarokhaneID).ToList();

                    return new PharmacyWeeklyPlan
                    {
                        EntityID = (byte)EntityType.Darokhane,
                        EntityObjectID = ph.DarokhaneID,
                        DisplayName = ph.Name,
                        AddressCount = addresses.Count(),
                        Grade = gradeName,
                        ActionPlans = pharmacyActionPlans,
                    } ;
                }).ToList();

                // The list carries the current page, the pre-paging total and the page size.
                return new PaginatedList<PharmacyWeeklyPlan>(result, pageNumber, totalCount, pageSize);
            }
        }

    }
}
