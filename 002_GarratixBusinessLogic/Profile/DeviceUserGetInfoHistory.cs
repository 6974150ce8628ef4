/*
 * Record of one device report for a user: user and device IDs, device date and time, server time,
 * version and description. It carries collection navigation properties to users and devices.
 */
using Garratix.BusinessLogic.Base;
using Garratix.BusinessLogic.Cmn;
using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Doctors;
using System;
using System.Collections.Generic;

namespace Garratix.BusinessLogic.Profile;

public class DeviceUserGetInfoHistory : Base.BaseEntity
{
    public int DeviceUserGetInfoHistoryID { get; set; }
    public int UserID { get; set; }
    public string _DisplayName { get; set; }
    /// <summary>
    /// A read passes the stored _DisplayName through BaseStatic.ReplaceFunction, while a write
    /// stores the raw value, so a value read back may differ from what was set. DeviceTime,
    /// VersionNo and Description work the same way. The public underscore properties skip the
    /// conversion.
    /// </summary>
    public string DisplayName { get { return BaseStatic.ReplaceFunction(_DisplayName); } set { _DisplayName = value; } }
    public int DeviceID { get; set; }
    public int DeviceDateID { get; set; }
    public string _DeviceTime { get; set; }
    public string DeviceTime { get { return BaseStatic.ReplaceFunction(_DeviceTime); } set { _DeviceTime = value; } }
    public DateTime ServerDateTime { get; set; }
    public string _VersionNo { get; set; }
    public string VersionNo { get { return BaseStatic.ReplaceFunction(_VersionNo); } set { _VersionNo = value; } }
    public string _Description { get; set; }
    public string Description { get { return BaseStatic.ReplaceFunction(_Description); } set { _Description = value; } }



    public virtual ICollection<User> NpUser { get; set; }
    public virtual ICollection<Device> NpDevice { get; set; }

}
