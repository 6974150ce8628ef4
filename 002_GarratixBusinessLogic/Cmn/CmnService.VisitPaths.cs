using System.Collections.Generic;
using System.Linq;
using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Infrastructure;
using Garratix.BusinessLogic.Profile;
using Garratix.BusinessLogic.Tours;

namespace Garratix.BusinessLogic.Cmn
{
    public partial class CmnService : ICmnService
    {
        /// <summary>
        /// Gets the number of adoptions and grades that visits recorded for the product
        /// </summary>
        public int CheckHasVisitwithAdoption(int ProductID)
        {
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                // Three separate COUNT queries are added together. For example, 2 doctor
                // adoptions, 1 pharmacy adoption and 0 grades give 3. Zero means the product has
                // none of these records.
                return ctx.DoctorProductAdoptions.Count(a => a.ProductID == ProductID)
                       + ctx.DarokhaneProductAdoptions.Count(a => a.ProductID == ProductID)
                       + ctx.DoctorProductGrades.Count(g => g.ProductID == ProductID);
            }
        }

        public List<Tour> CheckResourceTypeUsesInTour(int ResourceObjectID, int ResType)
        {
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                return ctx.SP_MW_CheckResourceTypeUsesInTour(ResourceObjectID, ResType).ToList();
            }
        }

        public List<VisitPathInfo> GetAllVisitByDeviceAndDate(int deviceId, int dateId)
        {
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                return ctx.SP_MW_GetAllVisitByDeviceAndDate(deviceId, dateId).ToList();
            }
        }

        public List<VisitPathInfo> LoadGpsPointTodayPlans(int deviceId, int dateId)
        {
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                return ctx.SP_MW_LoadGpsPointTodayPlans(deviceId, dateId).ToList();
            }
        }

        public List<VisitPathInfo> GetAllDoctorDarokhanePointsByDeviceAndDates(int deviceId, int dateId)
        {
            using (var ctx = new GarratixObjectContext(ConnectionString))
            {
                return ctx.SP_MW_GetAllDoctorDarokhanePointsByDeviceAndDates(deviceId, dateId).ToList();
            }
        }

        /// <summary>
        /// Gets the DeviceUser of a device (callers pass the DeviceID) whose user is active
        /// </summary>
        public DeviceUser GetDeviceUserById(int userId)
        {
            // IUserService is resolved from the container on every call and is not cached, and the
            // argument is passed straight through.
            return IoC.Resolve<IUserService>().GetUserForDeviceUser(userId);
        }

        public User GetUserStausByDeviceId(int deviceId)
        {
            // Despite the called method's name, this returns the User object, not just an ID.
            return IoC.Resolve<IUserService>().GetUserIDByDeviceID(deviceId);
        }
    }
}
