/*
 * Declares map report queries: in-field data for one device and date, ForooshStats over a date ID
 * range and locations, and the devices of a user.
 */
using Garratix.BusinessLogic.Doctors;
using System.Collections.Generic;

namespace Garratix.BusinessLogic.MapReports
{
    public interface IMapReportsService
    {
        List<UserInFieldData> GetUserInFieldData( int DeviceID, int DateID, int MinimumInterval, int ActionPlanClockSetID);
        List<ForooshStat> GetForooshStats(int FromDateID,int ToDateID,string LocationIDs);
        List<Device> GetAllDeviceByUser(int UserID);
    }
}
