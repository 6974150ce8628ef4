using Garratix.BusinessLogic.App.DTO;
using Garratix.BusinessLogic.Account.DTO;
using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Settings;
using Garratix.Common;
using Garratix.Common.Exceptions;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Garratix.BusinessLogic.SMS;
using Garratix.BusinessLogic.Security.DTO;
using Garratix.BusinessLogic.Security;
using Garratix.BusinessLogic.DTO;
using Garratix.BusinessLogic.Account;
using System.Dynamic;
using Garratix.BusinessLogic.Doctors.DTO;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Darokhanes.DTO;
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Darokhanes.DTO.FavoriteDarokhanes;
using Garratix.BusinessLogic.Doctors.DTO.Reserve;

namespace Garratix.BusinessLogic.App
{
    public partial class AppService : IAppService
    {
        public List<DoctorTime> DoctorTimes(int UserID)
        {
            using (GarratixObjectContext db = new GarratixObjectContext(ConnectionString))
            {
                List<int> darokhaneDoctors = db.DarokhaneDoctors.Where(d => db.FavoriteDarokhanes.Any(fd => fd.UserID == UserID && fd.DarokhaneID == d.DarokhaneID) || db.ActionPlans.Any(p => p.NemaiandeID == UserID && p.EntityObjectID == d.DarokhaneID && p.EntityID == 1)).Select(d => d.DoctorID).ToList();

                return db.DoctorTimes.Where(dt => db.FavoriteDoctors.Any(fd => fd.UserID == UserID && fd.DoctorID == dt.DoctorID) || db.ActionPlans.Any(p => p.NemaiandeID == UserID && p.EntityObjectID == dt.DoctorID && p.EntityID == 2) || darokhaneDoctors.Contains(dt.DoctorID)).ToList();
            }
        }
    }
}
