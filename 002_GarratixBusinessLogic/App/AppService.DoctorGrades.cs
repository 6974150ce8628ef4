using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Rs;
using System.Collections.Generic;
using System.Linq;

namespace Garratix.BusinessLogic.App
{
    public partial class AppService : IAppService
    {
        /// <summary>
        /// Grades come only for doctors the user favorites or plans with EntityID 2, and only in
        /// departments allowed by the user's department resource.
        /// </summary>
        public List<DoctorDepartmentGrade> DoctorDepartmentGrades(int UserID)
        {
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                var userRes = _resourceManager.GetResManager<UserResource>(UserID).UserWhereArr;
                var depRes = _resourceManager.GetResManager<DepartmentResource>(UserID).DepartmentWhereArr;

                // Loaded as an array so that the Contains check below can be sent to the database
                // as a plain list.
                var activeUserIds = db.Users
                    .Where(u => u.IsActive == true && userRes.Contains(u.UserID))
                    .Select(u => u.UserID).ToArray();

                return db.DoctorDepartmentGrades
                .Where(ddg =>
                    ((db.FavoriteDoctors.Any(fd =>
                        fd.UserID == UserID && fd.DoctorID == ddg.DoctorID))
                    || (db.ActionPlans.Any(p =>
                        p.NemaiandeID == UserID && p.EntityID == 2 && p.EntityObjectID == ddg.DoctorID)))
                    && (
                        ddg.UserID == null ||
                        activeUserIds.Contains(ddg.UserID.Value)
                    )
                    && depRes.Contains((int)ddg.DepartmentID)
                )
                .ToList();
            }
        }
    }
}
