/*
 * Finds the active doctors a user is tied to, either directly through a favorite or an EntityID 2
 * action plan, or through a Darokhane the user favorited or has an EntityID 1 action plan for.
 */
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Data;

namespace Garratix.BusinessLogic.Doctors
{
	public partial class DoctorService : IDoctorService
	{
		public ICollection<Doctor> GetAllDoctorsWithRelations(int userId)
		{
			using (GarratixObjectContext garratixObjectContext = new GarratixObjectContext(ConnectionString))
			{
				// This first round trip materializes the DoctorIDs of the linked Darokhanes. For
				// example, if the user favorited Darokhane 3 and it has DarokhaneDoctor rows for
				// doctors 10 and 11, the list is [10, 11].
				List<int> darokhaneDoctors = Queryable.Select<DarokhaneDoctor, int>(Queryable.Where<DarokhaneDoctor>(garratixObjectContext.DarokhaneDoctors, (DarokhaneDoctor d) => Queryable.Any<FavoriteDarokhane>(garratixObjectContext.FavoriteDarokhanes, (FavoriteDarokhane fd) => fd.UserID == (int?)userId && fd.DarokhaneID == d.DarokhaneID) || Queryable.Any<ActionPlan>(garratixObjectContext.ActionPlans, (ActionPlan p) => p.NemaiandeID == (int?)userId && p.EntityObjectID == d.DarokhaneID && p.EntityID == 1)), (DarokhaneDoctor d) => d.DoctorID).ToList();
				// The Includes load the related data before the context is disposed. A doctor that
				// matches several conditions still appears only once, and an inactive doctor 11
				// from the example above is dropped.
				List<Doctor> result = Queryable.Where<Doctor>(garratixObjectContext.Doctors.Include("NpDoctorAddresses").Include("NpGrade").Include("NpDoctorDepartmentGrades")
					.Include("NpDoctorVisitFrequencyCalcs"), (Doctor d) => d.IsActive == true && (Queryable.Any<FavoriteDoctor>(garratixObjectContext.FavoriteDoctors, (FavoriteDoctor fd) => fd.UserID == (int?)userId && fd.DoctorID == d.DoctorID) || Queryable.Any<ActionPlan>(garratixObjectContext.ActionPlans, (ActionPlan p) => p.NemaiandeID == (int?)userId && p.EntityObjectID == d.DoctorID && p.EntityID == 2) || darokhaneDoctors.Contains(d.DoctorID))).ToList();
				return result.ToList();
			}
		}
	}
}
