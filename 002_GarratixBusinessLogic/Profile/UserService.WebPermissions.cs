using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Doctors;
using System.Collections.Generic;
using System.Linq;

namespace Garratix.BusinessLogic.Profile
{
    public partial class UserService : IUserService
    {
        /// <summary>
        /// Gets the number of active devices that active users hold,
        /// leaving out the devices of userId and the device deviceId
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="deviceId"></param>
        /// <returns></returns>
        public int HasEnaughDevice(int userId, int deviceId)
        {
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                // Counts each device once, because Distinct runs after the joins. Only rows of
                // userId are dropped, so a device that userId shares with another active user
                // still counts. Example: device 4 held by users 2 and 9, device 5 by user 3. With
                // userId 9 and deviceId 5 the result is 1.
                var devices = (from du in garratix.DeviceUsers
                               join d in garratix.Devices on du.DeviceID equals d.DeviceID
                               join u in garratix.Users on du.UserID equals u.UserID
                               where d.IsActive == 1 && u.IsActive == true
                                     && du.UserID != userId && du.DeviceID != deviceId
                               select du.DeviceID).Distinct();
                return devices.Count();
            }
        }

        /// <summary>
        /// Clears the IsLast flag of the tokens the user has on the device
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="deviceId"></param>
        /// <returns>the number of tokens changed</returns>
        public int updateFlag(int userId, int deviceId)
        {
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                // Token rows are matched to the device by SerialNumber, not by DeviceID. Only rows
                // still flagged IsLast are loaded.
                var tockens = (from dt in garratix.DeviceTockens
                               join d in garratix.Devices on dt.SerialNumber equals d.SerialNumber
                               where dt.UserID == userId && d.DeviceID == deviceId && dt.IsLast == true
                               select dt).ToList();
                foreach (var tocken in tockens)
                    tocken.IsLast = false;
                // Returns the number of rows written, so 0 means the user had no IsLast token on
                // that device. GetUserIDByToken stops resolving the cleared tokens.
                return garratix.SaveChanges();
            }
        }

        /// <summary>
        /// Gets the ObjectWebMappers of a web container whose object the user holds
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="container"></param>
        /// <returns></returns>
        public List<ObjectWebMapper> GetAllObjectWebMapperByWebContainer(int userId, string container)
        {
            // The ACL list comes from the per-user cache, so trustee changes show here only after
            // UpdateUser removes that entry.
            var aclObjects = GetAllACLObjectsByUserId(userId);
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                var objectWebMappers = (from o in garratix.ObjectWebMappers
                                        where o.WebContainer == container
                                        select o).ToList();
                // The match runs in memory: the ACL list is a local list, and IsObjectOfMapper
                // cannot be turned into SQL.
                return objectWebMappers.Where(o => aclObjects.Any(a => IsObjectOfMapper(a, o))).ToList();
            }
        }

        /// <summary>
        /// Whether the user holds an object that a web service url is mapped to
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="webServiceUrl">e.g. /WebAPI/ApiUser/EditUser</param>
        /// <returns></returns>
        public bool UserHasWebServiceUrlPermission(int userId, string webServiceUrl)
        {
            var aclObjects = GetAllACLObjectsByUserId(userId);
            using (var garratix = new GarratixObjectContext(ConnectionString))
            {
                var objectWebMappers = (from o in garratix.ObjectWebMappers
                                        where o.WebServiceUrl == webServiceUrl
                                        select o).ToList();
                // False when no mapper exists for the URL, so an unmapped URL is refused, not
                // allowed.
                return objectWebMappers.Any(o => aclObjects.Any(a => IsObjectOfMapper(a, o)));
            }
        }

        /// <summary>
        /// Whether the user holds an object that a web service url is mapped to (tablet: userId read from the token)
        /// </summary>
        public bool UserHasWebServiceUrlPermission(int userId, string webServiceUrl, string token)
        {
            // The token is not read; the result depends only on userId and the URL.
            return UserHasWebServiceUrlPermission(userId, webServiceUrl);
        }

        /// <summary>
        /// A match needs the application ID, container and object name to agree, all three.
        /// </summary>
        private static bool IsObjectOfMapper(ACLObject aclObject, ObjectWebMapper objectWebMapper)
        {
            return aclObject.ApplicationID == objectWebMapper.WindowsApplicationID
                   && aclObject.Container == objectWebMapper.WindowsContainer
                   && aclObject.Name == objectWebMapper.WindowsObjectName;
        }
    }
}
