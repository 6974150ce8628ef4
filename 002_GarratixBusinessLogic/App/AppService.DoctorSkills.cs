/*
 * Returns the doctor-skill rows a user may see, keeping only skill IDs listed in that user's skill
 * resource and only doctors linked to the user. A doctor is linked when the user favorited it, has
 * an action plan on it with EntityID 2, or works at a darokhane the user favorited or planned with
 * EntityID 1.
 */
using Garratix.BusinessLogic.Data;
using Garratix.BusinessLogic.Darokhanes;
using Garratix.BusinessLogic.Doctors;
using Garratix.BusinessLogic.Messages;
using Garratix.BusinessLogic.Rs;
using Garratix.Common;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Data.Objects;
using System.Linq;
using System.Linq.Expressions;
using Dapper;

namespace Garratix.BusinessLogic.App
{
    public partial class AppService : IAppService
    {
        public List<DoctorSkill> DoctorSkills(int UserID)
        {
            // An empty array makes the Contains filter false for every row, so nothing is
            // returned.
            var SkillWhereArr = _resourceManager.GetResManager<SkillResource>(UserID).SkillWhereArr;

            using (var db = new GarratixObjectContext(ConnectionString))
            {
                // Materialized first so the second query can test these doctor IDs as an in-memory
                // list; duplicate IDs are harmless.
                var darokhaneDoctors = (from d in db.DarokhaneDoctors
                                        where
                                            db.FavoriteDarokhanes.Any(fd => fd.UserID == (int?)UserID && fd.DarokhaneID == d.DarokhaneID) ||
                                            db.ActionPlans.Any(p => p.NemaiandeID == UserID && p.EntityObjectID == d.DarokhaneID && p.EntityID == (int?)1)
                                        select d.DoctorID).ToList();

                // ToList runs the query before the context is disposed.
                return (from d in db.DoctorSkills
                        where
                            SkillWhereArr.Contains(d.SkillID) &&
                            (
                                db.FavoriteDoctors.Any(fd => fd.UserID == UserID && fd.DoctorID == d.DoctorID) ||
                            db.ActionPlans.Any(p => p.NemaiandeID == UserID && p.EntityObjectID == d.DoctorID && p.EntityID == (int?)2) ||
                            darokhaneDoctors.Contains(d.DoctorID)
                            )
                        select d).ToList();
            }
        }
    }
}
