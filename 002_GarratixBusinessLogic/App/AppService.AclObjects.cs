/*
 * Reads per-user lookup data for the app service. Each method opens its own GarratixObjectContext
 * from ConnectionString, runs one query and calls ToList so the rows are loaded before the context
 * is disposed. Buildings, locations and trustees are filtered by UserID, while ObjectWebMappers
 * and ACLObjects ignore it and return every row.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Http;
using System.ServiceModel;

using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Rs;
using Garratix.BusinessLogic.Profile;

namespace Garratix.BusinessLogic.App
{
    public partial class AppService : IAppService
    {
        public List<DoctorBuilding> DoctorBuildings(Int32 UserID)
        {
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                // A building is kept if any doctor linked to it through DoctorDoctorBuildings is
                // one of this user's favorite doctors. Because the filter uses nested Any rather
                // than a join, a building shared by several favorites still appears once.
                var query = from b in db.DoctorBuildings
                            where db.DoctorDoctorBuildings.Any(ddb =>
                                ddb.DoctorBuildingID == b.DoctorBuildingID &&
                                db.FavoriteDoctors.Any(fd =>
                                    fd.UserID == UserID &&
                                    fd.DoctorID == ddb.DoctorID))
                            select b;
                return query.ToList();
            }
        }

        public List<Location> Locations(Int32 UserID)
        {
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                // The allowed location IDs come from the user's LocationResource. If that array is
                // empty, Contains matches nothing and the method returns an empty list.
                Int32[] clinicArr = _resourceManager.GetResManager<LocationResource>(UserID).LocationWhereArr;
                var query = from L in db.Locations
                            where clinicArr.Contains(L.LocationID)
                            && L.IsActive
                            && (L.Code == 2 || L.Code == 4 || L.Code == 5)
                            select L;
                return query.ToList();
            }
        }

        public List<ObjectWebMapper> ObjectWebMappers(Int32 UserID)
        {
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                var query = db.ObjectWebMappers;
                return query.ToList();
            }
        }

        public List<ACLObject> ACLObjects(Int32 UserID)
        {
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                var query = db.ACLObjects;
                return query.ToList();
            }

        }

        public List<UserObjectTrustee> UserObjectTrustees(Int32 UserID)
        {
            using (var db = new GarratixObjectContext(ConnectionString))
            {
                // Only the trustee rows belonging to this user are returned.
                var query = from o in db.UserObjectTrustees
                            where o.UserID == UserID
                            select o;
                return query.ToList();
            }
        }
    }
}
