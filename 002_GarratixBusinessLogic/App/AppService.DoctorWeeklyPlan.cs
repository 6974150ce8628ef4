/*
 * Builds the weekly-plan rows for the current user's favorite doctors and returns them as one
 * page. First it loads skills, addresses, hospitals, locations, grades, visit-frequency records
 * and recent action plans in bulk, keyed by the selected doctor IDs. Then it matches those lists
 * to each doctor in memory and sorts the rows by display name. With no filters, paging happens
 * before the data is loaded and the total is the whole favorite count. With filters, every
 * favorite is built, the rows are filtered in memory, and then the result is paged.
 */
using Garratix.BusinessLogic.ActionPlans;
using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Doctors;
using System;
using System.Globalization;
using System.Linq;

namespace Garratix.BusinessLogic.App
{
	public partial class AppService : IAppService
	{
		/// <summary>
		/// pageNumber is 1-based, so page 1 skips zero rows. First throws InvalidOperationException
		/// if currentUserId has no user row. returnAllData skips both paging and filtering.
		/// </summary>
		public PaginatedList<DoctorWeeklyPlan> GetDoctorInfos(int currentUserId, int pageNumber, int pageSize, RequestDoctorActionPlanFilters actionPlanFilters, bool returnAllData = false)
		{
			using (var db = new GarratixObjectContext(ConnectionString))
			{
				// Get user's department
				var user = db.Users.First(u => u.UserID == currentUserId);
				var currentDepartmentId = user.DepartmentID;

				// The count is taken before any Skip/Take, so it is the total the unfiltered
				// PaginatedList reports, not the size of the current page.
				var doctorList = FavoriteDoctorOfUser(currentUserId);
				var allDoctorsCount = doctorList.Count();
				// Paging this early limits the bulk queries below to one page of doctors. It is
				// only correct when no filter will later drop rows; otherwise pages would come out
				// short.
				if (!returnAllData && actionPlanFilters.IsEmpty())
				{
					doctorList = doctorList
						.Skip((pageNumber - 1) * pageSize)
						.Take(pageSize)
						.ToList();
				}

				// Every bulk query below is restricted to these IDs, so the per-doctor lookups in
				// the projection never go back to the database.
				var doctorIds = doctorList.Select(d => d.DoctorID).ToList();
				var doctorSkills = db.DoctorSkills.Where(ds => doctorIds.Contains(ds.DoctorID)).ToList();
				var skills = db.Skills.ToList();
				var addresses = db.DoctorAddresses.Where(da => doctorIds.Contains(da.DoctorID)).ToList();
				var hospitals = db.DoctorHospitals.Where(dh => doctorIds.Contains(dh.DoctorID)).ToList();

				var grades = db.Grades.ToList();
				// Frequency records are limited to the current user, so another user's visit
				// history never sets the status.
				var frequencyCalcs = db.DoctorVisitFrequencyCalcs.Where(df => doctorIds.Contains(df.DoctorID) && df.UserID == currentUserId).ToList();
				var config = db.Configs.FirstOrDefault();
				var doctorDepartmentGrades = db.DoctorDepartmentGrades.Where(ddg => doctorIds.Contains(ddg.DoctorID)).ToList();

				// When the config flag selects department grades, this list maps a
				// DepartmentGradeID to the Code shown as the grade.
				var departmentGrades = DepartmentGrades(currentUserId);

				var hospitalIds = hospitals.Select(dh => dh.HospitalID).ToList();
				var hospitalDetails = db.Hospitals.Where(h => hospitalIds.Contains(h.HospitalID)).ToList();
				var hospitalAddresses = db.HospitalAddresses.Where(ha => hospitalIds.Contains(ha.HospitalID)).ToList();
				var addressLocationIds = addresses.Select(da => da.LocationID).ToList();
				var hospitalAddressLocationIds = hospitalAddresses.Select(ha => ha.LocationID).ToList();
				var locationDetails = db.Locations.Where(l =>
					addressLocationIds.Contains(l.LocationID) || hospitalAddressLocationIds.Contains(l.LocationID)
				).ToList();

				// Action plans are kept only if their start date falls within the last 14 days or
				// later.
				var actionPlanDate = DateTime.Now.AddDays(-14);
				var pc = new PersianCalendar();
				// StartDateID is compared as an integer of Persian year, two-digit month and
				// two-digit day. For example, month 3 day 5 appends "03" and "05" to the year
				// digits, which keeps the integer order the same as date order.
				var actionPlanDateOffset = int.Parse(pc.GetYear(actionPlanDate).ToString() + pc.GetMonth(actionPlanDate).ToString("00") + pc.GetDayOfMonth(actionPlanDate).ToString("00"));
				// Fetch action plans for these doctors
				var actionPlans = db.ActionPlans
					.Where(ap => ap.NemaiandeID == currentUserId && doctorIds.Contains((int)ap.EntityObjectID)
					&& ap.EntityID == (int)EntityEnum.Doctor && ap.IsActive && ap.StartDateID >= actionPlanDateOffset)
					.ToList();

				var tempActionPlans = GetFilteredTempActionPlans(currentUserId, (int)EntityEnum.Doctor);
				// Stored plans and temporary plans are combined here, so each doctor's ActionPlans
				// list can contain both.
				var tempActionPlansAndActionPlans = UnionActionPlanWithTempActionPlans(actionPlans, tempActionPlans);

				var responseList = doctorList.Select(d =>
				{
					var skillsForDoctorIds = doctorSkills.Where(ds => ds.DoctorID == d.DoctorID).Select(ds => ds.SkillID).ToList();
					var skillsForDoctor = skills
						.Where(s => skillsForDoctorIds.Contains(s.SkillID))
						.Select(s => s.Name).ToList();
					var grade = string.Empty;
					// A config value of 1 switches from the doctor's own GradeID to per-department
					// grades. A missing config row falls to the else branch.
					if (config?.DoctorDepartmentGrade == 1)
					{
						var doctorGrade = doctorDepartmentGrades.FirstOrDefault(ddg => ddg.DoctorID == d.DoctorID && ddg.UserID == currentUserId);
						var departmentGrade = doctorDepartmentGrades.FirstOrDefault(ddg => ddg.DoctorID == d.DoctorID && ddg.DepartmentID == currentDepartmentId);
						if (doctorGrade != null || departmentGrade != null)
						{
							// A grade set by this user wins over the department-wide grade,
							// because the user's row comes first in the ?? chain.
							var gradeID = (doctorGrade ?? departmentGrade).DepartmentGradeID;
							grade = departmentGrades.FirstOrDefault(g => g.DepartmentGradeID == gradeID)?.Code ?? string.Empty;
						}
					}
					else
					{
						// An inactive grade leaves the grade empty, just as a missing one does.
						var gradeEntity = grades.FirstOrDefault(g => g.GradeID == d.GradeID && g.IsActive);
						grade = gradeEntity?.Name ?? string.Empty;
					}

					var doctorAddresses = addresses.Where(da => da.DoctorID == d.DoctorID).ToList();
					var doctorHospitals = hospitals.Where(dh => dh.DoctorID == d.DoctorID).ToList();
					// Hospitals count as addresses, so a doctor with two home addresses and one
					// hospital reports 3.
					var addressCount = doctorAddresses.Count + doctorHospitals.Count;
					//Information of Address
					var hospitalInfos = doctorHospitals.Select(h => new HospitalInfo
					{
						HospitalID = h.HospitalID,
						Name = hospitalDetails.FirstOrDefault(hd => hd.HospitalID == h.HospitalID)?.Name,
						Address = hospitalAddresses.FirstOrDefault(ha => ha.HospitalID == h.HospitalID)?.Address,
						TreeCode = locationDetails.FirstOrDefault(l => l.LocationID == hospitalAddresses.FirstOrDefault(ha => ha.HospitalID == h.HospitalID)?.LocationID)?.TreeCode,
					}).ToList();

					var addressInfos = doctorAddresses.Select(a => new AddressInfo
					{
						Address = a.Address,
						TreeCode = locationDetails.FirstOrDefault(l => l.LocationID == a.LocationID)?.TreeCode
					}).ToList();

					var locationInfos = doctorAddresses.Select(a => new LocationInfo
					{
						Address = locationDetails.FirstOrDefault(l => l.LocationID == a.LocationID)?.LocationText,
						TreeCode = locationDetails.FirstOrDefault(l => l.LocationID == a.LocationID)?.TreeCode
					}).Distinct().ToList();

					// The frequency record with the highest LastVisitDateID is the doctor's
					// latest. If there are no records, FrequencyCalcs is null.
					var latestFrequency = frequencyCalcs
						.Where(fc => fc.DoctorID == d.DoctorID)
						.OrderByDescending(fc => fc.LastVisitDateID)
						.FirstOrDefault();

					var frequencyInfo = latestFrequency == null ? null : new FrequencyCalcInfo
					{
						DoctorVisitFrequencyCalcID = latestFrequency.DoctorVisitFrequencyCalcID,
						ResultDfnID = latestFrequency.ResultDfnID,
						Ok_LastDate = latestFrequency.Ok_LastDate,
						Warning_LastDate = latestFrequency.Warning_LastDate,
						Error_LastDate = latestFrequency.Error_LastDate,
						Lost_LastDate = latestFrequency.Lost_LastDate

					};

					var actionPlanForDoctor = tempActionPlansAndActionPlans.Where(ap => ap.EntityObjectID == d.DoctorID && ap.EntityID == (int)EntityEnum.Doctor)
								.Select(ap => new ActionPlanInfo
								{
									ActionPlanID = ap.ActionPlanID,
									ActionPlanTypeID = ap.ActionPlanTypeID,
									ActionPlanClockSetID = ap.ActionPlanClockSetID,
									EntityID = ap.EntityID,
									EntityObjectID = ap.EntityObjectID,
									StartDateID = ap.StartDateID,
									Description = ap.Description,
									CallTypeID = ap.CallTypeID,
								}).ToList();

					return new DoctorWeeklyPlan
					{
						EntityID = (int)EntityEnum.Doctor,
						EntityObjectID = d.DoctorID,
						DisplayName = d.DisplayName,
						AddressCount = addressCount,
						SkillCount = skillsForDoctor.Count,
						Grade = grade,
						Info = "تخصص:\n" + string.Join("\n", skillsForDoctor),
						DoctorSkills = skillsForDoctorIds,
						DoctorNezam = d.Nezam,

						Hospitals = hospitalInfos,
						Addresses = addressInfos,
						Location = locationInfos,
						FrequencyCalcs = frequencyInfo,
						ActionPlans = actionPlanForDoctor,
					};
				})
				.OrderBy(d => d.DisplayName)
				.ToList();

				PaginatedList<DoctorWeeklyPlan> procedsedResponse;
				// Unfiltered rows were already paged above, so they are wrapped as they are with
				// the pre-paging total.
				if (returnAllData || actionPlanFilters.IsEmpty())
				{
					procedsedResponse = new PaginatedList<DoctorWeeklyPlan>(responseList, pageNumber, allDoctorsCount, pageSize);
					return procedsedResponse;
				}
				#region FilterLog

				var DoctorFilter_Name = actionPlanFilters.Name;
				// The filter and each doctor's Nezam go through NormalizeNezam, so the substring
				// test compares the same normalized form.
				var DoctorFilter_Nezam = NormalizeNezam(actionPlanFilters.Nezam ?? string.Empty);
				uint? DoctorFilter_Skill = actionPlanFilters.SkillId;
				var DoctorFilter_Grade = actionPlanFilters.Grade;
				uint? FrequencyFilterDate = actionPlanFilters.FrequencyDate;
				uint? filter_Frequency_statusID = actionPlanFilters.Frequency;
				var DoctorFilter_Location = actionPlanFilters.LocationId;
				var DoctorFilter_Address = actionPlanFilters.Address;

				#endregion
				var filteredResponseList = responseList
				.Where(dp =>
				{
					if (!string.IsNullOrEmpty(DoctorFilter_Name) && !dp.DisplayName.Contains(DoctorFilter_Name))
						return false;

					if (!string.IsNullOrEmpty(DoctorFilter_Nezam) && !NormalizeNezam(dp.DoctorNezam).Contains(DoctorFilter_Nezam))
						return false;

					// A row passes only if its skill-ID list contains the requested skill. An
					// empty list always fails.
					if (DoctorFilter_Skill.HasValue && dp.DoctorSkills.All(ds => ds != DoctorFilter_Skill.Value))
						return false;

					if (!string.IsNullOrEmpty(DoctorFilter_Grade) && DoctorFilter_Grade !=dp.Grade)
						return false;

					// The frequency filter applies only when both a date and a status are given;
					// either one alone is ignored.
					if (FrequencyFilterDate.HasValue && filter_Frequency_statusID.HasValue)
					{
						var latestFrequency = frequencyCalcs
						.Where(fc => fc.DoctorID == dp.EntityObjectID)
						.OrderByDescending(fc => fc.LastVisitDateID)
						.FirstOrDefault();
						if (latestFrequency != null)
						{
							// OK and Error need the filter date to be on or before their last
							// date, while Warning and Lost need their last date to be on or before
							// the filter date. For example, filter date 100 and Ok_LastDate 120
							// make OKConditation true.
							bool OKConditation = FrequencyFilterDate <= latestFrequency.Ok_LastDate && FrequencyFilterDate.HasValue && latestFrequency.Ok_LastDate.HasValue;
							bool WarningConditation = latestFrequency.Warning_LastDate <= FrequencyFilterDate && latestFrequency.Warning_LastDate.HasValue && FrequencyFilterDate.HasValue;
							bool ErrorConditation = FrequencyFilterDate <= latestFrequency.Error_LastDate && FrequencyFilterDate.HasValue && latestFrequency.Error_LastDate.HasValue;
							bool Lost_Condation = latestFrequency.Lost_LastDate <= FrequencyFilterDate && latestFrequency.Lost_LastDate.HasValue && FrequencyFilterDate.HasValue;
							bool NoneCondation = OKConditation || WarningConditation || ErrorConditation || Lost_Condation ? false : true; // 1310105 -> none
							int? frequencyStatusID = null;
							// For statuses other than none, the first true condition in the order
							// OK, Warning, Error, Lost decides, and the row must match exactly. If
							// both OK and Error hold, the status is OK.
							if (filter_Frequency_statusID != 1310105)
							{
								if (OKConditation) frequencyStatusID = 1310101; //OK
								else if (WarningConditation) frequencyStatusID = 1310102; // Warning
								else if (ErrorConditation) frequencyStatusID = 1310103; // Error
								else if (Lost_Condation) frequencyStatusID = 1310104; // Lost
								else frequencyStatusID = 1310105; // none

								if (frequencyStatusID != filter_Frequency_statusID)
									return false;
							}
							else if (filter_Frequency_statusID == 1310105 && NoneCondation == true)
							{
								// none status matches; continue with the location and address filters
							}
							else
							{
								return false;
							}
						}
						else
						{
							// A doctor with no frequency record can only match the none status.
							if (filter_Frequency_statusID != 1310105)
								return false;
						}
					}
					// With no location and no address filter, every row that got this far passes.
					if (string.IsNullOrEmpty(DoctorFilter_Location.ToString()) && string.IsNullOrEmpty(DoctorFilter_Address))
					{
						return true;
					}
					else
					{
						// Three lists are checked, and a match in any one is enough. A text filter
						// matches by substring; a location filter matches when the id equals one
						// whole dot-separated segment of the TreeCode. For example, "1.12.305"
						// matches 12 but not 30.
						bool addressCondation = dp.Addresses.Any(da =>
									(!string.IsNullOrEmpty(DoctorFilter_Address) && da.Address != null && da.Address.Contains(DoctorFilter_Address))
									|| (DoctorFilter_Location != null && da.TreeCode != null && da.TreeCode.Split('.').Contains(DoctorFilter_Location.ToString()))
								);
						bool hospitalCondation = dp.Hospitals.Any(ha =>
									(!string.IsNullOrEmpty(DoctorFilter_Address) && ha.Address != null && ha.Address.Contains(DoctorFilter_Address))
									|| (DoctorFilter_Location != null && ha.TreeCode != null && ha.TreeCode.Split('.').Contains(DoctorFilter_Location.ToString()))
								);

						bool locationCondation = dp.Location.Any(l =>
									(!string.IsNullOrEmpty(DoctorFilter_Address) && l.Address != null && l.Address.Contains(DoctorFilter_Address))
									|| (DoctorFilter_Location != null && l.TreeCode != null && l.TreeCode.Split('.').Contains(DoctorFilter_Location.ToString()))
								);

						return addressCondation || hospitalCondation || locationCondation;
					}
				})
				.ToList();


				// Paging happens after filtering, so the total passed on is the filtered count,
				// not allDoctorsCount.
				var fullyFilteredResponseList =
				filteredResponseList
				.Skip((pageNumber - 1) * pageSize)
				.Take(pageSize)
				.ToList();
				procedsedResponse = new PaginatedList<DoctorWeeklyPlan>(fullyFilteredResponseList, pageNumber, filteredResponseList.Count(), pageSize);
				return procedsedResponse;
			}
		}
	}
}
